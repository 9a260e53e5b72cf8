/*
 * An accepted or rejected state, serialized as "1" or "2".
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [Serializable()]
    public enum EstadoType
    {
        [XmlEnum("1")]
        Aceptado = 1,
        [XmlEnum("2")]
        Rechazado = 2
    }
}
