/*
 * One subtotal group, made up of a number, a description and an Orden value. It holds the taxed
 * amount with its parts 1 to 3 and the ITBIS amount split the same way. It also carries the
 * additional-tax, exempt and overall amounts and a line count. Every field is nullable and is
 * omitted when unset.
 */
namespace WelneRa.DGII.ECF;

public class Subtotal {

    [XmlElement("NumeroSubTotal")]
    public int? NumeroSubTotal { get; set; }
    [XmlElement("DescripcionSubtotal")]
    public string? DescripcionSubtotal { get; set; }
    [XmlElement("Orden")]
    public int? Orden { get; set; }
    [XmlElement("SubTotalMontoGravadoTotal")]
    public decimal? SubTotalMontoGravadoTotal { get; set; }
    [XmlElement("SubTotalMontoGravadoI1")]
    public decimal? SubTotalMontoGravadoI1 { get; set; }
    [XmlElement("SubTotalMontoGravadoI2")]
    public decimal? SubTotalMontoGravadoI2 { get; set; }
    [XmlElement("SubTotalMontoGravadoI3")]
    public decimal? SubTotalMontoGravadoI3 { get; set; }   
    /// <summary>
    /// The XML names come from these attribute strings rather than the property names, so the ITBIS
    /// elements are written exactly as SubTotaITBIS, SubTotaITBIS1 and so on.
    /// </summary>
    [XmlElement("SubTotaITBIS")]
    public decimal? SubTotaITBIS { get; set; }   
    [XmlElement("SubTotaITBIS1")]
    public decimal? SubTotaITBIS1 { get; set; }   
    [XmlElement("SubTotaITBIS2")]
    public decimal? SubTotaITBIS2 { get; set; }   
    [XmlElement("SubTotaITBIS3")]
    public decimal? SubTotaITBIS3 { get; set; }   
    [XmlElement("SubTotalImpuestoAdicional")]
    public decimal? SubTotalImpuestoAdicional { get; set; }   
    [XmlElement("SubTotalExento")]
    public decimal? SubTotalExento { get; set; }   
    [XmlElement("MontoSubTotal")]
    public decimal? MontoSubTotal { get; set; }   
    [XmlElement("Lineas")]
    public int? Lineas { get; set; }  

}
