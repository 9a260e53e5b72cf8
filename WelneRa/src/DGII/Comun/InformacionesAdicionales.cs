using System.ComponentModel.DataAnnotations;

namespace WelneRa.DGII.Comun;

/// <summary>
/// Shipping data, mostly used for exports.
/// </summary>
public class InformacionesAdicionales {

    /// <summary>
    /// Campo de longitud variable de 10 caracteres en formato DD-MM-YYYY donde YYYY=año,
    /// MM=mes,
    /// DD=día
    /// </summary>
    [XmlElement("FechaEmbarque")]
    public string? FechaEmbarque { get; set; }
    /// <summary>
    /// Shipment and container numbers are free text.
    /// </summary>
    [XmlElement("NumeroEmbarque")]
    public string? NumeroEmbarque { get; set; }
    [XmlElement("NumeroContenedor")]
    public string? NumeroContenedor { get; set; }
    /// <summary>
    /// Número al cual hace referencia el embarque.
    /// </summary>
    [XmlElement("NumeroReferencia")]
    public int? NumeroReferencia { get; set; }
    [XmlElement("NombrePuertoEmbarque")]
    public string? NombrePuertoEmbarque { get; set; }
    [XmlElement("CondicionesEntrega")]
    public string? CondicionesEntrega { get; set; }
    [XmlElement("TotalFob")]
    public decimal? TotalFob { get; set; }
    [XmlElement("Seguro")]
    public decimal? Seguro { get; set; }
    [XmlElement("Flete")]
    public decimal? Flete { get; set; }
    [XmlElement("OtrosGastos")]
    public decimal? OtrosGastos { get; set; }
    [XmlElement("TotalCif")]
    public decimal? TotalCif { get; set; }
    [XmlElement("RegimenAduanero")]
    public string? RegimenAduanero { get; set; }
    [XmlElement("NombrePuertoSalida")]
    public string? NombrePuertoSalida { get; set; }
    [XmlElement("NombrePuertoDesembarque")]
    public string? NombrePuertoDesembarque { get; set; }
    /// <summary>
    /// Peso bruto de la mercancía embarcada.
    /// </summary>
    [RegularExpression("[0-9]{1,16}(\\.[0-9]{1,2})?")]
    [XmlElement("PesoBruto", Form = XmlSchemaForm.Unqualified)]
    public decimal? PesoBruto { get; set; }   
    /// <summary>
    /// Net weight has no pattern, unlike PesoBruto. Its unit is set in UnidadPesoNeto.
    /// </summary>
    [XmlElement("PesoNeto")]
    public decimal? PesoNeto { get; set; }
    /// <summary>
    /// Unidad de media del peso bruto, utilizar la clasificación en formato
    /// numérico de acuerdo a la tabla ITEM_UNIT_INS (Anexo Parte 1)
    /// </summary>
    [XmlElement("UnidadPesoBruto")]
    public UnidadMedidaType? UnidadPesoBruto { get; set; }
    /// <summary>
    /// Unidad de media del peso neto, utilizar la clasificación en formato
    /// numérico de acuerdo a la tabla ITEM_UNIT_INS (Anexo Parte 1)
    /// </summary>
    [XmlElement("UnidadPesoNeto")]
    public UnidadMedidaType? UnidadPesoNeto { get; set; }
    /// <summary>
    /// Cantidad de bultos del embarque
    /// </summary>
    [XmlElement("CantidadBulto")]
    public decimal? CantidadBulto { get; set; }    
    /// <summary>
    /// Units for package count and volume use the UnidadMedidaType codes.
    /// </summary>
    [XmlElement("UnidadBulto")]

    public UnidadMedidaType? UnidadBulto { get; set; }  
    /// <summary>
    /// The volume of the packages. Its unit is set in UnidadVolumen.
    /// </summary>
    [XmlElement("VolumenBulto")]
    public decimal? VolumenBulto { get; set; }   
    /// <summary>
    /// The unit for VolumenBulto.
    /// </summary>
    [XmlElement("UnidadVolumen")]
    public UnidadMedidaType? UnidadVolumen { get; set; }

}
