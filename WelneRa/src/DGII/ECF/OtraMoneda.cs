/*
 * Carries the document totals in another currency, together with the currency type and exchange
 * rate, for XML serialization. Every member is nullable, so the type itself requires none of them.
 * Nothing here converts amounts with TipoCambio, so each figure is stored exactly as set.
 */
using WelneRa.DGII.Comun;
using WelneRa.DGII.Types;
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    public class OtraMoneda
    {
        [XmlElement("TipoMoneda")]
        public TipoMonedaType? TipoMoneda { get; set; }
        [XmlElement("TipoCambio")]
        public decimal? TipoCambio { get; set; }
        [XmlElement("MontoGravadoTotalOtraMoneda")]
        public decimal? MontoGravadoTotalOtraMoneda { get; set; }
        /// <summary>
        /// The numbered 1 to 3 figures follow the MontoGravadoI1 to I3 and TotalITBIS1 to 3 fields
        /// of the header totals that ECFToRFCE copies.
        /// </summary>
        [XmlElement("MontoGravado1OtraMoneda")]
        public decimal? MontoGravado1OtraMoneda { get; set; }
        [XmlElement("MontoGravado2OtraMoneda")]
        public decimal? MontoGravado2OtraMoneda { get; set; }
        [XmlElement("MontoGravado3OtraMoneda")]
        public decimal? MontoGravado3OtraMoneda { get; set; }
        [XmlElement("MontoExentoOtraMoneda")]
        public decimal? MontoExentoOtraMoneda { get; set; }
        [XmlElement("TotalITBISOtraMoneda")]
        public decimal? TotalITBISOtraMoneda { get; set; }
        [XmlElement("TotalITBIS1OtraMoneda")]
        public decimal? TotalITBIS1OtraMoneda { get; set; }
        [XmlElement("TotalITBIS2OtraMoneda")]
        public decimal? TotalITBIS2OtraMoneda { get; set; }
        [XmlElement("TotalITBIS3OtraMoneda")]
        public decimal? TotalITBIS3OtraMoneda { get; set; }
        [XmlElement("MontoImpuestoAdicionalOtraMoneda")]
        public decimal? MontoImpuestoAdicionalOtraMoneda { get; set; }
        [XmlElement("ImpuestosAdicionalesOtraMoneda")]
        public ImpuestosAdicionalesOtraMoneda? ImpuestosAdicionalesOtraMoneda { get; set; }
        [XmlElement("MontoTotalOtraMoneda")]
        public decimal? MontoTotalOtraMoneda { get; set; }
    }
}
