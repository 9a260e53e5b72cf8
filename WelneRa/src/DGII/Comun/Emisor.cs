/*
 * Holds the issuer block of the document as optional values that XmlSerializer maps onto
 * same-named elements. Every property is nullable, and null values are omitted from the output.
 * Most fields are free text, so the caller is responsible for their formats. The one exception is
 * the internal order number, which is numeric.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using WelneRa;

    public class Emisor
    {
        [XmlElement("RNCEmisor")]
        public string? RNCEmisor { get; set; }
        [XmlElement("RazonSocialEmisor")]
        public string? RazonSocialEmisor { get; set; }
        [XmlElement("NombreComercial")]
        public string? NombreComercial { get; set; }
        [XmlElement("Sucursal")]
        public string? Sucursal { get; set; }
        [XmlElement("DireccionEmisor")]
        public string? DireccionEmisor { get; set; }
        [XmlElement("Municipio")]
        public string? Municipio { get; set; }
        [XmlElement("Provincia")]
        public string? Provincia { get; set; }
        /// <summary>
        /// A nested type, serialized as a child element with its own structure. When null, the
        /// whole element is left out.
        /// </summary>
        [XmlElement("TablaTelefonoEmisor")]
        public TablaTelefonoEmisor? TablaTelefonoEmisor { get; set; }
        [XmlElement("CorreoEmisor")]
        public string? CorreoEmisor { get; set; }
        [XmlElement("WebSite")]
        public string? WebSite { get; set; }
        [XmlElement("ActividadEconomica")]
        public string? ActividadEconomica { get; set; }
        [XmlElement("CodigoVendedor")]
        public string? CodigoVendedor { get; set; }
        [XmlElement("NumeroFacturaInterna")]
        public string? NumeroFacturaInterna { get; set; }
        /// <summary>
        /// Unlike the surrounding text fields, this is a decimal, so any value that is not numeric
        /// has to be handled before it reaches this object.
        /// </summary>
        [XmlElement("NumeroPedidoInterno")]
        public decimal? NumeroPedidoInterno { get; set; }
        [XmlElement("ZonaVenta")]
        public string? ZonaVenta { get; set; }
        [XmlElement("RutaVenta")]
        public string? RutaVenta { get; set; }
        [XmlElement("InformacionAdicionalEmisor")]
        public string? InformacionAdicionalEmisor { get; set; }
        /// <summary>
        /// The issue date is a string, written exactly as supplied, with no date formatting applied
        /// here.
        /// </summary>
        [XmlElement("FechaEmision")]
        public string? FechaEmision { get; set; }
    }
}
