/*
 * Holds the transport section of a document as a plain data class that XmlSerializer maps to XML,
 * one element per property, named by its attribute. No logic here reads or sets the values;
 * callers fill them before serializing.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Schema;
using System.Xml.Serialization;
using WelneRa.DGII.Types;

namespace WelneRa.DGII.Comun
{
    /// <summary>
    /// Shipping details for the document; every field is optional and left out when null.
    /// </summary>
    public class Transporte
    {
        /// <summary>
        /// The text written for this element comes from the enum's member names, or from their
        /// XmlEnum attributes if they have any.
        /// </summary>
        [XmlElement("ViaTransporte")]
        public ViaTransporteType? ViaTransporte { get; set; }

        [XmlElement("PaisOrigen")]
        public string? PaisOrigen { get; set; }

        [XmlElement("DireccionDestino")]
        public string? DireccionDestino { get; set; }

        /// <summary>
        /// The length and pattern checks run only under DataAnnotations validation, not during XML
        /// serialization.
        /// </summary>
        [XmlElement("PaisDestino", Form = XmlSchemaForm.Unqualified)]
        [MaxLength(60)]
        [RegularExpression("[a-zA-ZñÑáéíóúÁÉÍÓÚ,\\s]*")]
        public string? PaisDestino { get; set; }

        /// <summary>
        /// The element name keeps the uppercase RNC while the property uses Pascal casing, so
        /// renaming the property leaves the XML unchanged.
        /// </summary>
        [XmlElement("RNCIdentificacionCompaniaTransportista")]
        public string? RncIdentificacionCompaniaTransportista { get; set; }

        [XmlElement("NombreCompaniaTransportista")]
        public string? NombreCompaniaTransportista { get; set; }

        [XmlElement("NumeroViaje")]
        public string? NumeroViaje { get; set; }

        [XmlElement("Conductor")]
        public string? Conductor { get; set; }

        /// <summary>
        /// Unlike its string neighbours, this is a nullable int, so it is written as a decimal
        /// number and cannot hold leading zeros or letters.
        /// </summary>
        [XmlElement("DocumentoTransporte")]
        public int? DocumentoTransporte { get; set; }

        [XmlElement("Ficha")]
        public string? Ficha { get; set; }

        [XmlElement("Placa")]
        public string? Placa { get; set; }

        [XmlElement("RutaTransporte")]
        public string? RutaTransporte { get; set; }

        [XmlElement("ZonaTransporte")]
        public string? ZonaTransporte { get; set; }

        [XmlElement("NumeroAlbaran")]
        public string? NumeroAlbaran { get; set; }
    }
}
