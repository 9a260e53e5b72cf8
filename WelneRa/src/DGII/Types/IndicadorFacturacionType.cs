/*
 * A billing indicator written as "0" to "4". The default 0 is NoFacturable, so an unset field
 * still serializes as "0".
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorFacturacionType")]
    public enum IndicadorFacturacionType
    {
        [XmlEnum("0")]
        NoFacturable = 0,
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
