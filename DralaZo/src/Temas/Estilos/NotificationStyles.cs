/*
 * Supplies colors and font for the four notification kinds; each read returns a new
 * NotificationStyleDefinition.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class NotificationStyleDefinition {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public Font Font { get; set; }
	}

	public static class NotificationStyles {
		/// <summary>
		/// All four keep TextPrimary text and the Notification font, so only the pale background
		/// and the Notification border token tell the kinds apart. Warning takes WarningBg where
		/// the others take a Light token.
		/// </summary>
		public static NotificationStyleDefinition Success => new NotificationStyleDefinition {
			BackColor = ColorTokens.SuccessLight,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.NotificationSuccess,
			Font = TypographyTokens.Notification
		};

		public static NotificationStyleDefinition Warning => new NotificationStyleDefinition {
			BackColor = ColorTokens.WarningBg,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.NotificationWarning,
			Font = TypographyTokens.Notification
		};

		public static NotificationStyleDefinition Error => new NotificationStyleDefinition {
			BackColor = ColorTokens.ErrorLight,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.NotificationError,
			Font = TypographyTokens.Notification
		};

		public static NotificationStyleDefinition Info => new NotificationStyleDefinition {
			BackColor = ColorTokens.InfoLight,
			ForeColor = ColorTokens.TextPrimary,
			BorderColor = ColorTokens.NotificationInfo,
			Font = TypographyTokens.Notification
		};
	}
}
