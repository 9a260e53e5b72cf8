/*
 * Holds the subtotals for one page of a multi-page e-CF. It gives the page number and the range of
 * item lines the page covers. It also holds the taxed, exempt, ITBIS, additional-tax and
 * non-billable sums for those lines. Every field is nullable, so any value left unset is omitted
 * from the XML.
 */
namespace WelneRa.DGII.ECF;

public class Pagina {

    [XmlElement("PaginaNo")]
    public int? PaginaNo { get; set; }    
    /// <summary>
    /// NoLineaDesde and NoLineaHasta mark the first and last item lines summed on this page.
    /// </summary>
    [XmlElement("NoLineaDesde")]
    public int? NoLineaDesde { get; set; }    
    [XmlElement("NoLineaHasta")]
    public int? NoLineaHasta { get; set; }    
    /// <summary>
    /// The taxed subtotal comes first, followed by its numbered parts 1 to 3; the ITBIS fields
    /// below use the same numbering.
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
    /// <summary>
    /// This single amount sits next to the nested SubtotalImpuestoAdicional element, which holds
    /// separate selective-consumption and other-tax sums.
    /// </summary>
    [XmlElement("SubtotalImpuestoAdicionalPagina")]
    public decimal? SubtotalImpuestoAdicionalPagina { get; set; }   
    [XmlElement("SubtotalImpuestoAdicional")]
    public SubtotalImpuestoAdicional? SubtotalImpuestoAdicional { get; set; }   
    [XmlElement("MontoSubtotalPagina")]
    public decimal? MontoSubtotalPagina { get; set; }   
    [XmlElement("SubtotalMontoNoFacturablePagina")]
    public decimal? SubtotalMontoNoFacturablePagina { get; set; }   

}
