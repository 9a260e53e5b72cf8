using System.ComponentModel.DataAnnotations;

namespace WelneRa.DGII.Comun;

/// <summary>
/// Document identification: the receipt type, the eNCF, payment terms and paging.
/// </summary>
[XmlRoot("IdDoc", Namespace = "")]
public class IdDoc {

    /// <summary>
    /// The receipt type is not nullable, so it is always written. An unset value goes out as the
    /// enum's first member.
    /// </summary>
    [XmlElement("TipoeCF")]
    public TipoeCFType TipoeCF { get; set; }

    /// <summary>
    /// 41 dígitos
    /// </summary>
    [XmlElement("eNCF")]
    public string? eNCF { get; set; }
    /// <summary>
    /// Only relevant for credit notes.
    /// </summary>
    [XmlElement("IndicadorNotaCredito")]
    public IndicadorNotaCreditoType? IndicadorNotaCredito { get; set; }
    /// <summary>
    /// LG.2H Campo de longitud variable de 10 caracteres en formato DD-MM-YYYY donde YYYY=año, MM=mes,
    /// DD=día. Fecha de vencimiento de la secuencia en caso de Notasde Débito y Facturas de
    /// Crédito Fiscal
    /// </summary>
    [XmlElement("FechaVencimientoSecuencia")]
    public string? FechaVencimientoSecuencia { get; set; }
    /// <summary>
    /// These indicators are optional enums. Only the enum members are valid values.
    /// </summary>
    [XmlElement("IndicadorEnvioDiferido")]
    public IndicadorEnvioDiferidoType? IndicadorEnvioDiferido { get; set; }
    [XmlElement("IndicadorMontoGravado")]
    public IndicadorMontoGravadoType? IndicadorMontoGravado { get; set; }
    [XmlElement("IndicadorServicioTodoIncluido")]
    public IndicadorServicioTodoIncluidoType? IndicadorServicioTodoIncluido { get; set; }
    /// <summary>
    /// The income type, taken from the validation enum.
    /// </summary>
    [XmlElement("TipoIngresos")]
    public TipoIngresosValidationType? TipoIngresos { get; set; }
    /// <summary>
    /// Tipo de Pago</br>
    /// Tipo de pago:</br>
    /// 1 = Contado</br>
    /// 2 = Crédito </br>
    /// 3 = Gratuito </br>
    /// Por defecto 1 = Contado
    /// </summary>
    [XmlElement("TipoPago")]
    public TipoPagoType? TipoPago { get; set; }
    /// <summary>
    /// Fecha límite para realizar pago. Campo de longitud variable de 10 caracteres en
    /// formato DD-MM-YYYY donde YYYY=año, MM=mes, DD=día
    /// </summary>
    [XmlElement("FechaLimitePago")]
    public string? FechaLimitePago { get; set; }   
    /// <summary>
    /// Payment terms as free text.
    /// </summary>
    [XmlElement("TerminoPago")]
    public string? TerminoPago { get; set; }   
    /// <summary>
    /// The payment methods are nested in their own table element.
    /// </summary>
    [XmlElement("TablaFormasPago")]
    public TablaFormasPago? TablaFormasPago { get; set; }   
    /// <summary>
    /// Account type, number and bank are the details of the account used for payment.
    /// </summary>
    [XmlElement("TipoCuentaPago")]
    public TipoCuentaPagoType? TipoCuentaPago { get; set; }   
    [XmlElement("NumeroCuentaPago")]
    public string? NumeroCuentaPago { get; set; }  
    [XmlElement("BancoPago")]
    public string? BancoPago { get; set; }
    /// <summary>
    /// Fecha desde para periodo facturacion. Campo de longitud variable de 10 caracteres 
    /// en formato DD-MM-YYYY donde YYYY=año, MM=mes, DD=día
    /// </summary>
    [XmlElement("FechaDesde")]
    public string? FechaDesde { get; set; }
    /// <summary>
    /// Fecha hasta para periodo facturacion. Campo de longitud variable de 10 caracteres en formato
    /// DD-MM-YYYY donde YYYY=año, MM=mes, DD=día. Debe ser mayor a fechadesde(Desde tiene que dar
    /// hacia adelante )
    /// </summary>
    [RegularExpression("(3[01]|[12][0-9]|0?[1-9])\\-(1[012]|0?[1-9])\\-((19|20)\\d{2})")]
    [XmlElement("FechaHasta", Form = XmlSchemaForm.Unqualified)]
    public string? FechaHasta { get; set; }
    /// <summary>
    /// En caso de presentar múltiples páginas.
    /// Máximo 9999
    /// Validación XSD
    /// </summary>
    [RegularExpression("[0-9]{1,4}")]
    [XmlElement("TotalPaginas", Form = XmlSchemaForm.Unqualified)]
    public short? TotalPaginas { get; set; }

}
