using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    /// <summary>
    /// Describes one sub-surcharge with a type, an optional percentage and an optional amount.
    /// </summary>
    public class SubRecargo
    {
        /// <summary>
        /// Unlike TipoSubDescuento, this is non-nullable, so it is always written, falling back to
        /// the enum's default member when unset.
        /// </summary>
        [XmlElement("TipoSubRecargo")]
        public TipoDescuentoRecargoType TipoSubRecargo { get; set; }
        [XmlElement("SubRecargoPorcentaje")]
        public decimal? SubRecargoPorcentaje { get; set; }
        [XmlElement("MontoSubRecargo")]
        public decimal? MontoSubRecargo { get; set; }
    }
}
