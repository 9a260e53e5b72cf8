/*
 * Wraps the discount/surcharge entries in a root element so the list can be serialized on its own.
 */
namespace WelneRa.DGII.Comun
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRootAttribute("DescuentosORecargos")]
    public class DescuentosORecargos
    {
        /// <summary>
        /// Marking the list with XmlElement writes each entry as a repeated sibling element with no
        /// extra wrapper. A null list writes no entries.
        /// </summary>
        [XmlElement("DescuentoORecargo")]
        public List<DescuentoORecargo>? DescuentoORecargo { get; set; }
    }
}
