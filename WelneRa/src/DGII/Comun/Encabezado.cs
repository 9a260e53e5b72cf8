/*
 * Assembles the document header from the identification, issuer, buyer, additional-information,
 * transport, totals and foreign-currency blocks, plus a security code and a version. XmlSerializer
 * writes these child elements from the nested objects assigned here. Any block left null is
 * omitted from the output.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using WelneRa.DGII.ECF;
    using WelneRa.DGII.Types;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Schema;

    public class Encabezado
    {
        [XmlElement("IdDoc")]
        public IdDoc IdDoc { get; set; }
        [XmlElement("Emisor")]
        public Emisor Emisor { get; set; }
        [XmlElement("Comprador")]
        public Comprador? Comprador { get; set; }
        [XmlElement("InformacionesAdicionales")]
        public InformacionesAdicionales InformacionesAdicionales { get; set; }
        [XmlElement("Transporte")]
        public Transporte Transporte { get; set; }
        [XmlElement("Totales")]
        public Totales Totales { get; set; }
        [XmlElement("OtraMoneda")]
        public OtraMoneda? OtraMoneda { get; set; }
        /// <summary>
        /// Uses the named ElementName form, which produces the same mapping as the positional form
        /// used elsewhere. A null value leaves the element out.
        /// </summary>
        [XmlElement(ElementName = "CodigoSeguridadeCF")]
        public string CodigoSeguridadeCF { get; set; }
        /// <summary>
        /// The initializer means a newly constructed header already carries VersionType._1_0. On
        /// deserialization, that value is kept whenever the input has no Version element.
        /// </summary>
        [XmlElement("Version")]
        public VersionType Version { get; set; } = VersionType._1_0;
    }
}
