using DralaZo.Enums;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Regla de validación de un campo del registro, evaluada por ValidationEngine sobre la fila
    /// de DSDatos. comtrol es el control donde se marca el error (puede ser null).
    /// </summary>
    public class Valida
    {
        public Control comtrol { get; set; }
        public string NombreCampo { get; set; } = "";
        public string Mensaje { get; set; } = "";
        public TbTipoValidacion TipoValidacion { get; set; } = TbTipoValidacion.NoEstarVacio;
        public string Valor1 { get; set; }
        public string Valor2 { get; set; }
    }

    /// <summary>Gravedad de un hallazgo de VisualLayoutAuditor.</summary>
    public enum VisualIssueSeverity
    {
        Warning,
        Error
    }

    /// <summary>Tipo de hallazgo de VisualLayoutAuditor.</summary>
    public enum VisualIssueKind
    {
        OutOfBounds,
        UndersizedButton,
        TruncatedText,
        ContrastFailure,
        ZOrderMaskingLabel,
        SiblingOverlap,
        DpiScalingAnomaly,
        CollapsedControl
    }
}
