/*
 * Holds a document's totals block for XmlSerializer. Every property is nullable, so a value left
 * null is left out instead of being written as an empty or nil element. Callers set only the
 * totals that apply.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Comun
{
    public class Totales
    {
        [XmlElement("MontoGravadoTotal")]
        public decimal? MontoGravadoTotal { get; set; }

        [XmlElement("MontoGravadoI1")]
        public decimal? MontoGravadoI1 { get; set; }

        [XmlElement("MontoGravadoI2")]
        public decimal? MontoGravadoI2 { get; set; }

        [XmlElement("MontoGravadoI3")]
        public decimal? MontoGravadoI3 { get; set; }

        [XmlElement("MontoExento")]
        public decimal? MontoExento { get; set; }

        /// <summary>
        /// ITBIS1 through ITBIS3 are int, unlike the decimal amount fields, so they can hold only
        /// whole numbers.
        /// </summary>
        [XmlElement("ITBIS1")]
        public int? ITBIS1 { get; set; }

        [XmlElement("ITBIS2")]
        public int? ITBIS2 { get; set; }

        [XmlElement("ITBIS3")]
        public int? ITBIS3 { get; set; }

        /// <summary>
        /// TotalITBIS and its three parts are independent fields. Nothing here computes them or
        /// checks that the parts add up to the total.
        /// </summary>
        [XmlElement("TotalITBIS")]
        public decimal? TotalITBIS { get; set; }

        [XmlElement("TotalITBIS1")]
        public decimal? TotalITBIS1 { get; set; }

        [XmlElement("TotalITBIS2")]
        public decimal? TotalITBIS2 { get; set; }

        [XmlElement("TotalITBIS3")]
        public decimal? TotalITBIS3 { get; set; }

        [XmlElement("MontoImpuestoAdicional")]
        public decimal? MontoImpuestoAdicional { get; set; }

        /// <summary>
        /// When set, this is written as one nested element under this name.
        /// </summary>
        [XmlElement("ImpuestosAdicionales")]
        public ImpuestosAdicionales? ImpuestosAdicionales { get; set; }

        [XmlElement("MontoTotal")]
        public decimal? MontoTotal { get; set; }

        [XmlElement("MontoNoFacturable")]
        public decimal? MontoNoFacturable { get; set; }

        [XmlElement("MontoPeriodo")]
        public decimal? MontoPeriodo { get; set; }

        [XmlElement("SaldoAnterior")]
        public decimal? SaldoAnterior { get; set; }

        [XmlElement("MontoAvancePago")]
        public decimal? MontoAvancePago { get; set; }

        [XmlElement("ValorPagar")]
        public decimal? ValorPagar { get; set; }

        [XmlElement("TotalITBISRetenido")]
        public decimal? TotalITBISRetenido { get; set; }

        [XmlElement("TotalISRRetencion")]
        public decimal? TotalISRRetencion { get; set; }

        [XmlElement("TotalITBISPercepcion")]
        public decimal? TotalITBISPercepcion { get; set; }

        [XmlElement("TotalISRPercepcion")]
        public decimal? TotalISRPercepcion { get; set; }
    }
}
