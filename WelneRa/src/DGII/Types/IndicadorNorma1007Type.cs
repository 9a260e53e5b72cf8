/*
 * Written as "0" for NoIncluir, which is the default, or "1" for Incluir.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorNorma1007Type")]
    public enum IndicadorNorma1007Type
    {
        [XmlEnum("0")]
        NoIncluir = 0,
        [XmlEnum("1")]
        Incluir = 1
    }
}
