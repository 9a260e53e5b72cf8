/*
 * Modification codes a document can reference, written to XML as the digits 1 to 5, each matching
 * the member's integer value.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("CodigoModificacionType")]
    public enum CodigoModificacionType
    {
        [XmlEnum("1")]
        AnulaNCFModificado = 1,
        [XmlEnum("2")]
        CorrigeTexto = 2,
        [XmlEnum("3")]
        CorrigeMontos = 3,
        [XmlEnum("4")]
        ReemplazoContingencia = 4,
        [XmlEnum("5")]
        ReferenciaConsumoElectronica = 5
    }
}
