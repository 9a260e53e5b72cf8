/*
 * Describes one sub-discount, given as a type with an optional percentage and amount. All three
 * values are nullable, so an empty instance writes no child elements.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class SubDescuento
    {
        [XmlElement("TipoSubDescuento")]
        public TipoDescuentoRecargoType? TipoSubDescuento { get; set; }
        /// <summary>
        /// The percentage and the amount are independent fields; no calculation links them here.
        /// </summary>
        [XmlElement("SubDescuentoPorcentaje")]
        public decimal? SubDescuentoPorcentaje { get; set; }
        [XmlElement("MontoSubDescuento")]
        public decimal? MontoSubDescuento { get; set; }
    }
}
