/*
 * One sub-discount: its value type, a percentage and an amount, each nullable and left out when
 * unset.
 */
namespace WelneRa.DGII.ECF;

public class SubDescuento {
    [XmlElement("TipoSubDescuento")]
    public TipoDescuentoRecargoType? TipoSubDescuento { get; set; }
    [XmlElement("SubDescuentoPorcentaje")]
    public decimal? SubDescuentoPorcentaje { get; set; }
    [XmlElement("MontoSubDescuento")]
    public decimal? MontoSubDescuento { get; set; }
}
