/*
 * Holds the buyer block of an electronic fiscal document as a flat set of string properties.
 * XmlSerializer maps each property one-to-one onto an element of the same name, and the class has
 * no logic of its own. The caller fills it, and it is written or read as part of the enclosing
 * header. Because every field is a string, dates and identifiers are emitted exactly as the caller
 * formats them.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using WelneRa;
    using WelneRa.DGII.Types;

    public class Comprador
    {
        /// <summary>
        /// With no IsNullable setting, a null string leaves the element out of the output entirely,
        /// while an empty string still produces an empty element. The same holds for every property
        /// below.
        /// </summary>
        [XmlElement("RNCComprador")]
        public string RNCComprador { get; set; }
        [XmlElement("IdentificadorExtranjero")]
        public string IdentificadorExtranjero { get; set; }
        [XmlElement("RazonSocialComprador")]
        public string RazonSocialComprador { get; set; }
        [XmlElement("ContactoComprador")] 
        public string ContactoComprador { get; set; }
        [XmlElement("CorreoComprador")]
        public string CorreoComprador { get; set; }
        [XmlElement("DireccionComprador")]
        public string DireccionComprador { get; set; }
        [XmlElement("MunicipioComprador")]
        public string MunicipioComprador { get; set; }
        [XmlElement("ProvinciaComprador")]
        public string ProvinciaComprador { get; set; }
        /// <summary>
        /// Kept as text, so no date parsing or formatting happens here: whatever the caller puts in
        /// is written verbatim, and an invalid date only surfaces when the receiver validates it.
        /// </summary>
        [XmlElement("FechaEntrega")]
        public string FechaEntrega { get; set; }
        [XmlElement("ContactoEntrega")]
        public string ContactoEntrega { get; set; }
        [XmlElement("DireccionEntrega")]
        public string DireccionEntrega { get; set; }
        [XmlElement("TelefonoAdicional")]
        public string TelefonoAdicional { get; set; }
        /// <summary>
        /// Also plain text. The format of this date is the caller's responsibility, just like
        /// FechaEntrega.
        /// </summary>
        [XmlElement("FechaOrdenCompra")]
        public string FechaOrdenCompra { get; set; }
        [XmlElement("NumeroOrdenCompra")]
        public string NumeroOrdenCompra { get; set; }
        [XmlElement("CodigoInternoComprador")]
        public string CodigoInternoComprador { get; set; }
        [XmlElement("ResponsablePago")]
        public string ResponsablePago { get; set; }
        [XmlElement("InformacionAdicionalComprador")]
        public string InformacionAdicionalComprador { get; set; }
    }
}
