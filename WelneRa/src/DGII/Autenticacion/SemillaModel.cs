/*
 * Maps the valor and fecha elements under the SemillaModel XML root to properties; Valor starts
 * out empty.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Autenticacion;

[XmlRoot("SemillaModel")]
public class SemillaModel
{
    [XmlElement("valor")]
    public string Valor { get; set; } = string.Empty;

    [XmlElement("fecha")]
    public DateTime Fecha { get; set; }
}
