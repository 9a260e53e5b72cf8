/*
 * Written as "0" for Menor30Dias, which is the default, or "1" for Mayor30Dias.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorNotaCreditoType")]
    public enum IndicadorNotaCreditoType
    {
        [XmlEnum("0")]
        Menor30Dias = 0,
        [XmlEnum("1")]
        Mayor30Dias = 1
    }
}
