/*
 * Holds SubDescuento entries, written as repeated sibling elements with no wrapping element.
 */
using WelneRa.DGII.ECF;
using System.Xml.Serialization;

namespace WelneRa.DGII.Comun
{
    public class TablaSubDescuento
    {
        [XmlElement("SubDescuento")]
        public List<SubDescuento> SubDescuentoList { get; set; }
    }
}
