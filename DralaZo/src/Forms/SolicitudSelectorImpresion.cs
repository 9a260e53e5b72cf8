/*
 * Holds the options of one print-selector request as settable properties. The defaults allow all
 * three output kinds, use the document code FACTURA_VENTA and an empty printer name, and every
 * other property starts at false or zero.
 */
namespace DralaZo.Forms
{
    public sealed class SolicitudSelectorImpresion
    {
        public string DocumentoCodigo { get; set; } = "FACTURA_VENTA";
        public int MetodoConfigurado { get; set; }
        public bool EsReimpresion { get; set; }
        public bool PermitirImpresion { get; set; } = true;
        public bool PermitirTicket { get; set; } = true;
        public bool PermitirMatricial { get; set; } = true;
        public bool MostrarCambio { get; set; }
        public double MontoADevolver { get; set; }
        public bool SoloVistaPrevia { get; set; }
        public bool ForzarSelector { get; set; }
        public string ImpresoraActual { get; set; } = string.Empty;
    }
}
