/*
 * Root wrapper whose repeated DescuentoORecargo elements fill one list, in document order.
 */
namespace WelneRa.DGII.Comun;

[XmlRoot("DescuentosORecargos")]
public class DescuentosORecargos {

    [XmlElement("DescuentoORecargo")]
    public List<DescuentoORecargo>? DescuentoORecargo { get; set; }

}
