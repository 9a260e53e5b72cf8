/*
 * Withholding data: an agent indicator for retention or perception, and the ITBIS and ISR amounts
 * withheld. Each field is omitted when null.
 */
namespace WelneRa.DGII.ECF;

public class Retencion {

    [XmlElement("IndicadorAgenteRetencionoPercepcion")]
    public IndicadorAgenteRetencionoPercepcionType? IndicadorAgenteRetencionoPercepcion { get; set; }
    [XmlElement("MontoITBISRetenido")]
    public decimal? MontoITBISRetenido { get; set; }
    [XmlElement("MontoISRRetenido")]
    public decimal? MontoISRRetenido { get; set; }

}
