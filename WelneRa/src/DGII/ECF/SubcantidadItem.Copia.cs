/*
 * Extra quantity for an item, paired with a code from UnidadMedidaType.
 */
namespace WelneRa.DGII.ECF;

public class SubcantidadItem {

    [XmlElement("Subcantidad")]
    public decimal? Subcantidad { get; set; }
    [XmlElement("CodigoSubcantidad")]
    public UnidadMedidaType? CodigoSubcantidad { get; set; }

}
