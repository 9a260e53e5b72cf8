/*
 * Item-code table where each CodigosItem element becomes one entry in the list.
 */
namespace WelneRa.DGII.ECF;

public class TablaCodigosItem {
    [XmlElement("CodigosItem")]
    public List<CodigosItem> CodigosItem { get; set; }
}
