namespace WelneRa.DGII.Comun;

/// <summary>
/// Reference to the receipt that a debit or credit note modifies.
/// </summary>
public class InformacionReferencia {

    /// <summary>
    /// Este campo NCFModificado siempre debe informarse para los tipos
    /// Notas de Débito y Notas de Crédito
    /// </summary>
    [XmlElement("NCFModificado")]
    public string? NCFModificado { get; set; }
    /// <summary>
    /// RNC of another taxpayer linked to the modified receipt.
    /// </summary>
    [XmlElement("RNCOtroContribuyente")]
    public string? RNCOtroContribuyente { get; set; }
    /// <summary>
    /// Campo de longitud variable de 10 caracteres en formato DD-MM-YYYY donde YYYY=año, MM=mes,
    /// DD=día. El emisor debe representar fecha de emisión del e-NCF modificado o de la
    /// Factura de Consumo Electrónica en caso de que sea un e-CF 32 menor de RD$
    /// 250,000.
    /// </summary>
    [XmlElement("FechaNCFModificado")]
    public string? FechaNCFModificado { get; set; }
    /// <summary>
    /// Para el caso de NC o ND es Obligatorio. Indica si el código es:
    /// 1 = Anulación Total
    /// 2 = Corrección de Texto
    /// 3 = Corrección de monto
    /// </summary>
    [XmlElement("CodigoModificacion")]
    public CodigoModificacionType CodigoModificacion { get; set; }
    /// <summary>
    /// Valores posibles:
    /// 1 = Anulación
    /// 2 = Corrección de Texto
    /// 3 = Corrección de montos
    /// 4 = Reemplazo
    /// 5 = Descuento por Pronto Pago
    /// 6 = Ajuste por pos-venta
    /// </summary>
    [XmlElement("RazonModificacion")]

    public string? RazonModificacion { get; set; }

}
