/*
 * Holds strings written as repeated TelefonoEmisor text elements with no wrapper.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Comun
{
    public class TablaTelefonoEmisor
    {
        [XmlElement("TelefonoEmisor")]
        public List<string> TelefonoEmisor { get; set; }
    }
}
