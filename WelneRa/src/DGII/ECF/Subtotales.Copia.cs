/*
 * Wrapper whose repeated Subtotal elements fill one list, in document order.
 */
namespace WelneRa.DGII.ECF;

public class Subtotales {

    [XmlElement("Subtotal")]
    public List<Subtotal>? SubtotalList { get; set; }

}
