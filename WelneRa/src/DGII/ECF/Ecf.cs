/*
 * Defines the root ECF element, grouping header, line items, subtotals, discounts or surcharges,
 * pagination, reference information and the signature timestamp as child elements.
 */
using WelneRa.DGII.Comun;
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    [XmlRoot("ECF")]
    public class Ecf
    {
        [XmlElement("Encabezado")]
        public Encabezado? Encabezado { get; set; }
        [XmlElement("DetallesItems")]
        public DetallesItems? DetallesItems { get; set; }
        [XmlElement("Subtotales")]
        public Subtotales? Subtotales { get; set; }
        [XmlElement("DescuentosORecargos")]
        public DescuentosORecargos? DescuentosORecargos { get; set; }
        [XmlElement("Paginacion")]
        public Paginacion? Paginacion { get; set; }
        [XmlElement("InformacionReferencia")]
        public InformacionReferencia? InformacionReferencia { get; set; }
        /// <summary>
        /// Kept as a string, so the serializer writes the timestamp text exactly as set, with no
        /// date formatting.
        /// </summary>
        [XmlElement("FechaHoraFirma")]
        public string? FechaHoraFirma { get; set; }
    }
}
