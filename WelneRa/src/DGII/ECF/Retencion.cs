/*
 * Holds retention information: an agent indicator and amounts withheld for ITBIS and ISR. Each
 * value is nullable and omitted when unset.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class Retencion
    {
        [XmlElement("IndicadorAgenteRetencionoPercepcion")]
        public IndicadorAgenteRetencionoPercepcionType? IndicadorAgenteRetencionoPercepcion { get; set; }
        /// <summary>
        /// Each withheld amount is serialized independently, so either one may appear without the
        /// other.
        /// </summary>
        [XmlElement("MontoITBISRetenido")]
        public decimal? MontoITBISRetenido { get; set; }
        [XmlElement("MontoISRRetenido")]
        public decimal? MontoISRRetenido { get; set; }
    }
}
