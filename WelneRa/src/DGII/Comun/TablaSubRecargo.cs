/*
 * Holds SubRecargo entries as repeated sibling elements, with no wrapper element.
 */
using WelneRa.DGII.ECF;
using System.Xml.Serialization;

namespace WelneRa.DGII.Comun
{
    public class TablaSubRecargo
    {
        [XmlElement("SubRecargo")]
        public List<SubRecargo> SubRecargoList { get; set; }
    }
}
