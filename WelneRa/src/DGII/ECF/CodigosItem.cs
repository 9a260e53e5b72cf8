/*
 * Maps one item code entry to XML, pairing a code type with the code value.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    public class CodigosItem
    {
        [XmlElement("TipoCodigo")]
        public string? TipoCodigo { get; set; }
        [XmlElement("CodigoItem")]
        public string? CodigoItem { get; set; }
    }
}
