/*
 * Holds SubcantidadItem entries, each written as its own repeated element with no wrapper.
 */
using WelneRa.DGII.ECF;
using System.Xml.Serialization;

namespace WelneRa.DGII.Comun
{
    public class TablaSubcantidad
    {
        [XmlElement("SubcantidadItem")]
        public List<SubcantidadItem> SubcantidadItem { get; set; }
    }
}
