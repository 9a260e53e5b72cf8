/*
 * The foreign-currency counterpart of ImpuestoAdicional, with each element name suffixed for the
 * other currency.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using WelneRa.DGII.Types;

    public class ImpuestoAdicionalOtraMoneda
    {
        [XmlElement("TipoImpuestoOtraMoneda")]
        public CodificacionTipoImpuestosType TipoImpuestoOtraMoneda { get; set; }
        /// <summary>
        /// No ShouldSerialize method exists here, so the rate is always written, including 0. This
        /// differs from ImpuestoAdicional, which drops a rate that is not positive.
        /// </summary>
        [XmlElement("TasaImpuestoAdicionalOtraMoneda")]
        public decimal TasaImpuestoAdicionalOtraMoneda { get; set; }
        [XmlElement("MontoImpuestoSelectivoConsumoEspecificoOtraMoneda")]
        public decimal? MontoImpuestoSelectivoConsumoEspecificoOtraMoneda { get; set; }
        [XmlElement("MontoImpuestoSelectivoConsumoAdvaloremOtraMoneda")]
        public decimal? MontoImpuestoSelectivoConsumoAdvaloremOtraMoneda { get; set; }
        [XmlElement("OtrosImpuestosAdicionalesOtraMoneda")]
        public decimal? OtrosImpuestosAdicionalesOtraMoneda { get; set; }
    }
}
