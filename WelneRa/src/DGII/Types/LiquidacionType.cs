/*
 * Provisional ("1") or final ("2"). The default 0 cannot be serialized.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("LiquidacionType")]
    public enum LiquidacionType
    {
        [XmlEnum("1")]
        Provisional = 1,
        [XmlEnum("2")]
        Final = 2
    }
}
