/*
 * Written as "0" for SinITBIS, which is the default, or "1" for ConITBIS.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorMontoGravadoType")]
    public enum IndicadorMontoGravadoType
    {
        [XmlEnum("0")]
        SinITBIS = 0,
        [XmlEnum("1")]
        ConITBIS = 1
    }
}
