/*
 * Its single member has the value 0 and is written as "1", so even an unset field writes "1".
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorServicioTodoIncluidoType")]
    public enum IndicadorServicioTodoIncluidoType
    {
        [XmlEnum("1")]
        ServicioTodoIncluido = 0
    }
}
