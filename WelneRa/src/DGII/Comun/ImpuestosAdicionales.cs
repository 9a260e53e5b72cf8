/*
 * Groups additional-tax entries under one element.
 */
namespace WelneRa.DGII.Comun
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class ImpuestosAdicionales
    {
        /// <summary>
        /// Each entry is written as a repeated ImpuestoAdicional element; the List suffix on the
        /// property name never appears in the XML.
        /// </summary>
        [XmlElement("ImpuestoAdicional")]
        public List<ImpuestoAdicional>? ImpuestoAdicionalList { get; set; }
    }
}
