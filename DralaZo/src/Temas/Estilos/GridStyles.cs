/*
 * Holds header, row, selection and grid-line colors, fonts and heights for data grids; Standard is
 * the only preset and is rebuilt from tokens on each read.
 */
using System.Drawing;

namespace DralaZo.Temas.Estilos {
	public class GridStyleDefinition {
		public Color HeaderBg { get; set; }
		public Color HeaderFg { get; set; }
		public Color RowBg { get; set; }
		public Color AlternateRowBg { get; set; }
		public Color SelectedBg { get; set; }
		public Color SelectedFg { get; set; }
		public Color GridLinesColor { get; set; }
		public Font HeaderFont { get; set; }
		public Font CellFont { get; set; }
		public int RowHeight { get; set; }
		public int HeaderHeight { get; set; }
	}

	public static class GridStyles {
		/// <summary>
		/// Header rows are set 4 taller than body rows (36 against 32).
		/// </summary>
		public static GridStyleDefinition Standard => new GridStyleDefinition {
			HeaderBg = ColorTokens.GridHeader,
			HeaderFg = ColorTokens.TextPrimary,
			RowBg = ColorTokens.GridRow,
			AlternateRowBg = ColorTokens.GridAlternateRow,
			SelectedBg = ColorTokens.GridSelection,
			SelectedFg = ColorTokens.SelectionFg,
			GridLinesColor = ColorTokens.GridBorder,
			HeaderFont = TypographyTokens.GridHeader,
			CellFont = TypographyTokens.GridCell,
			RowHeight = 32,
			HeaderHeight = 36
		};
	}
}
