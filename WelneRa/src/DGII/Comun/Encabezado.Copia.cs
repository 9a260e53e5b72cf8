/*
 * Header block of an e-CF that groups the document identity, issuer, buyer, additional shipping
 * data, transport, totals and foreign-currency sections as child elements, plus the security code.
 * Every section is a nullable reference, so a section left null is simply not written to the XML.
 */
namespace WelneRa.DGII.Comun;

public class Encabezado {

    [XmlElement("IdDoc")]
    public IdDoc? IdDoc { get; set; }
    [XmlElement("Emisor")]
    public Emisor? Emisor { get; set; }
    [XmlElement("Comprador")]
    public Comprador? Comprador { get; set; }
    [XmlElement("InformacionesAdicionales")]
    public InformacionesAdicionales? InformacionesAdicionales { get; set; }
    [XmlElement("Transporte")]
    public Transporte? Transporte { get; set; }
    [XmlElement("Totales")]
    public Totales? Totales { get; set; }
    [XmlElement("OtraMoneda")]
    public OtraMoneda? OtraMoneda { get; set; }
    /// <summary>
    /// Código de Seguridad eCF
    /// </summary>
    [XmlElement(ElementName = "CodigoSeguridadeCF")]
    public string? CodigoSeguridadeCF { get; set; }   
    /// <summary>
    /// Version is a non-nullable value that starts at VersionType._1_0, so it is written even when
    /// every other section is null.
    /// </summary>
    [XmlElement("Version")]
    public VersionType Version { get; set; } = VersionType._1_0;

}
