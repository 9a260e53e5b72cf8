/*
 * A billing indicator from "1" to "4" with no "0" member, so the default value cannot be
 * serialized.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorFacturacionDRType")]
    public enum IndicadorFacturacionDRType
    {
        [XmlEnum("1")]
        ITBIS1 = 1,
        [XmlEnum("2")]
        ITBIS2 = 2,
        [XmlEnum("3")]
        ITBIS3 = 3,
        [XmlEnum("4")]
        Exento = 4
    }
}
