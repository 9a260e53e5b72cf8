/*
 * Payment-method table where each FormaDePago element becomes one list entry, with no extra
 * wrapper.
 */
namespace WelneRa.DGII.Comun;

public class TablaFormasPago {
    [XmlElement("FormaDePago")]
    public List<FormaDePago>? FormaDePagoList { get; set; }
}
