/*
 * Describes one named subtotal: its number, description, order, taxed amounts overall and at three
 * levels, ITBIS overall and at three levels, additional tax, exempt amount, total and line count.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class Subtotal
    {
        [XmlElement("NumeroSubTotal")]
        public int? NumeroSubTotal { get; set; }
        /// <summary>
        /// The only non-nullable-looking text field; a null description is still omitted, since
        /// XmlSerializer skips null strings.
        /// </summary>
        [XmlElement("DescripcionSubtotal")]
        public string DescripcionSubtotal { get; set; }
        [XmlElement("Orden")]
        public int? Orden { get; set; }
        [XmlElement("SubTotalMontoGravadoTotal")]
        public decimal? SubTotalMontoGravadoTotal { get; set; }
        [XmlElement("SubTotalMontoGravadoI1")]
        public decimal? SubTotalMontoGravadoI1 { get; set; }
        [XmlElement("SubTotalMontoGravadoI2")]
        public decimal? SubTotalMontoGravadoI2 { get; set; }
        [XmlElement("SubTotalMontoGravadoI3")]
        public decimal? SubTotalMontoGravadoI3 { get; set; }
        /// <summary>
        /// The XML names are fixed by the attribute strings. Renaming a property leaves the output
        /// unchanged, but editing these strings changes the element names the receiver sees.
        /// </summary>
        [XmlElement("SubTotaITBIS")]
        public decimal? SubTotaITBIS { get; set; }
        [XmlElement("SubTotaITBIS1")]
        public decimal? SubTotaITBIS1 { get; set; }
        [XmlElement("SubTotaITBIS2")]
        public decimal? SubTotaITBIS2 { get; set; }
        [XmlElement("SubTotaITBIS3")]
        public decimal? SubTotaITBIS3 { get; set; }
        [XmlElement("SubTotalImpuestoAdicional")]
        public decimal? SubTotalImpuestoAdicional { get; set; }
        [XmlElement("SubTotalExento")]
        public decimal? SubTotalExento { get; set; }
        /// <summary>
        /// The subtotal amount is stored as supplied; nothing here recomputes it from the parts
        /// above.
        /// </summary>
        [XmlElement("MontoSubTotal")]
        public decimal? MontoSubTotal { get; set; }
        [XmlElement("Lineas")]
        public int? Lineas { get; set; }
    }
}
