/*
 * Nested breakdown of a page's additional-tax subtotal into the specific selective-consumption
 * part and other taxes.
 */
namespace WelneRa.DGII.ECF;

public class SubtotalImpuestoAdicional {

    [XmlElement("SubtotalImpuestoSelectivoConsumoEspecificoPagina")]
    public decimal? SubtotalImpuestoSelectivoConsumoEspecificoPagina { get; set; }
    [XmlElement("SubtotalOtrosImpuesto")]
    public decimal? SubtotalOtrosImpuesto { get; set; }

}
