/*
 * Marks an item as a good ("1") or a service ("2").
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("IndicadorBienoServicioType")]
    public enum IndicadorBienoServicioType
    {
        [XmlEnum("1")]
        Bien = 1,
        [XmlEnum("2")]
        Servicio = 2
    }
}
