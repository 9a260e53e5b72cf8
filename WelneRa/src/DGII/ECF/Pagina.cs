/*
 * Describes one page of a paginated document. It holds the line range the page covers and the
 * per-page subtotals: taxed amounts overall and at three tax levels, exempt amount, ITBIS overall
 * and at three levels, additional taxes and non-billable amount. Nearly every value is nullable
 * and omitted when unset. The one exception is the nested additional-tax subtotal, which is a
 * reference type omitted only when null.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class Pagina
    {
        /// <summary>
        /// Together with NoLineaDesde and NoLineaHasta, this identifies which lines the page
        /// covers; nothing here checks that the range is ordered or consistent.
        /// </summary>
        [XmlElement("PaginaNo")]
        public int? PaginaNo { get; set; }
        [XmlElement("NoLineaDesde")]
        public int? NoLineaDesde { get; set; }
        [XmlElement("NoLineaHasta")]
        public int? NoLineaHasta { get; set; }
        /// <summary>
        /// The overall taxed subtotal sits alongside the three numbered ones; no code here checks
        /// that the parts add up to it.
        /// </summary>
        [XmlElement("SubtotalMontoGravadoPagina")]
        public decimal? SubtotalMontoGravadoPagina { get; set; }
        [XmlElement("SubtotalMontoGravado1Pagina")]
        public decimal? SubtotalMontoGravado1Pagina { get; set; }
        [XmlElement("SubtotalMontoGravado2Pagina")]
        public decimal? SubtotalMontoGravado2Pagina { get; set; }
        [XmlElement("SubtotalMontoGravado3Pagina")]
        public decimal? SubtotalMontoGravado3Pagina { get; set; }
        [XmlElement("SubtotalExentoPagina")]
        public decimal? SubtotalExentoPagina { get; set; }
        [XmlElement("SubtotalItbisPagina")]
        public decimal? SubtotalItbisPagina { get; set; }
        [XmlElement("SubtotalItbis1Pagina")]
        public decimal? SubtotalItbis1Pagina { get; set; }
        [XmlElement("SubtotalItbis2Pagina")]
        public decimal? SubtotalItbis2Pagina { get; set; }
        [XmlElement("SubtotalItbis3Pagina")]
        public decimal? SubtotalItbis3Pagina { get; set; }
        [XmlElement("SubtotalImpuestoAdicionalPagina")]
        public decimal? SubtotalImpuestoAdicionalPagina { get; set; }
        /// <summary>
        /// A nested element grouping the page's additional-tax breakdown, separate from the single
        /// decimal above it.
        /// </summary>
        [XmlElement("SubtotalImpuestoAdicional")]
        public SubtotalImpuestoAdicional SubtotalImpuestoAdicional { get; set; }
        /// <summary>
        /// The page's overall subtotal; like the other figures, it is stored exactly as supplied,
        /// with no computation in this class.
        /// </summary>
        [XmlElement("MontoSubtotalPagina")]
        public decimal? MontoSubtotalPagina { get; set; }
        [XmlElement("SubtotalMontoNoFacturablePagina")]
        public decimal? SubtotalMontoNoFacturablePagina { get; set; }
    }
}
