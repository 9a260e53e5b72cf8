/*
 * One sub-surcharge. Unlike SubDescuento, TipoSubRecargo is not nullable, so it is always
 * serialized.
 */
namespace WelneRa.DGII.ECF;

public class SubRecargo {

    [XmlElement("TipoSubRecargo")]
    public TipoDescuentoRecargoType TipoSubRecargo { get; set; }
    [XmlElement("SubRecargoPorcentaje")]
    public decimal? SubRecargoPorcentaje { get; set; }
    [XmlElement("MontoSubRecargo")]
    public decimal? MontoSubRecargo { get; set; }

}
