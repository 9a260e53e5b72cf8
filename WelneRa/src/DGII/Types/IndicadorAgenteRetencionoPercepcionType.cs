/*
 * Marks retention or perception, written to XML as "1" or "2" respectively.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorAgenteRetencionoPercepcionType")]
    public enum IndicadorAgenteRetencionoPercepcionType
    {
        [XmlEnum("1")]
        Retencion = 1,
        [XmlEnum("2")]
        Percepcion = 2
    }
}
