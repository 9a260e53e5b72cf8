/*
 * Its only member has the value 0 but is written as "1", so even the default writes "1".
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorEnvioDiferidoType")]
    public enum IndicadorEnvioDiferidoType
    {
        [XmlEnum("1")]
        EnvioDiferidoAutorizado = 0
    }
}
