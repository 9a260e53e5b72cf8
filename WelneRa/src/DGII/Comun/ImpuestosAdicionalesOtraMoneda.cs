/*
 * Groups the foreign-currency additional-tax entries; each entry is written as a repeated element
 * with no inner wrapper.
 */
namespace WelneRa.DGII.Comun
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class ImpuestosAdicionalesOtraMoneda
    {
        [XmlElement("ImpuestoAdicionalOtraMoneda")]
        public List<ImpuestoAdicionalOtraMoneda>? ImpuestoAdicionalOtraMonedaList { get; set; }
    }
}
