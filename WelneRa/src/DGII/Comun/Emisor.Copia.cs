namespace WelneRa.DGII.Comun;

/// <summary>
/// Issuer data for the header. XmlSerializer writes elements in declaration order.
/// </summary>
public class Emisor {

    /// <summary>
    /// RNC and legal name are required, which is why these strings are not nullable.
    /// </summary>
    [XmlElement("RNCEmisor")]
    public string RNCEmisor { get; set; }
    [XmlElement("RazonSocialEmisor")]
    public string RazonSocialEmisor { get; set; }
    /// <summary>
    /// Nombre comercial de la razón social del emisor, si es diferente a la
    /// razón social.
    /// </summary>
    [XmlElement("NombreComercial")]
    public string? NombreComercial { get; set; }
    /// <summary>
    /// Registro Nacional de Información que corresponde a una Sucursal del
    /// contribuyente emisor. (9 DÍGITOS)
    /// </summary>
    [XmlElement("Sucursal")]
    public string? Sucursal { get; set; }
    /// <summary>
    /// Calle, carretera, avenida, sector, etc.; número y lugar específico de
    /// una facilidad.
    /// </summary>
    [XmlElement("DireccionEmisor")]
    public string? DireccionEmisor { get; set; }   
    /// <summary>
    /// Municipality and province of the issuer. These element names differ from the buyer's
    /// MunicipioComprador and ProvinciaComprador.
    /// </summary>
    [XmlElement("Municipio")]
    public string? Municipio { get; set; }   
    [XmlElement("Provincia")]
    public string? Provincia { get; set; }
    /// <summary>
    /// A nested table of the issuer's phone numbers.
    /// </summary>
    [XmlElement("TablaTelefonoEmisor")]

    public TablaTelefonoEmisor? TablaTelefonoEmisor { get; set; }
    /// <summary>
    /// Correos electrónicos del establecimiento a donde se dirige el "Envío de
    /// Factura Electrónica por comprador", separados por ";".
    /// </summary>
    [XmlElement("CorreoEmisor")]
    public string? CorreoEmisor { get; set; }
    /// <summary>
    /// The issuer's website, sent as free text.
    /// </summary>
    [XmlElement("WebSite")]
    public string? WebSite { get; set; }
    /// <summary>
    /// Código Estadístico de la Actividad Económica según la
    /// Clasificación Nacional de Actividades Económicas CNAE. (6 DÍGITOS)
    /// </summary>
    [XmlElement("ActividadEconomica")]
    public string? ActividadEconomica { get; set; }
    /// <summary>
    /// Corresponde al código interno del vendedor, hasta de 20 caracteres
    /// alfanuméricos
    /// </summary>
    [XmlElement("CodigoVendedor")]
    public string? CodigoVendedor { get; set; }
    /// <summary>
    /// Número de factura interna en el sistema de punto de venta del emisor
    /// </summary>
    [XmlElement("NumeroFacturaInterna")]
    public string? NumeroFacturaInterna { get; set; }
    /// <summary>
    /// Número de Pedido Interno y/o numero de caja del puento de venta
    /// </summary>
    [XmlElement("NumeroPedidoInterno")]
    public decimal? NumeroPedidoInterno { get; set; }   
    /// <summary>
    /// Sales zone and route, sent as free text for the issuer's own use.
    /// </summary>
    [XmlElement("ZonaVenta")]
    public string? ZonaVenta { get; set; }   
    [XmlElement("RutaVenta")]
    public string? RutaVenta { get; set; }
    /// <summary>
    /// En caso de Factura de consumo menor de RD$250,000.00, este campo provee
    /// la información para generar el Código de Barras del formato impreso
    /// </summary>
    [XmlElement("InformacionAdicionalEmisor")]
    public string? InformacionAdicionalEmisor { get; set; }   
    /// <summary>
    /// Campo de longitud variable de 10 caracteres en formato DD-MM-YYYY
    /// donde YYYY=año, MM=mes, DD=día. Válido fechas entre 01-01-2010 y la
    /// fecha del sistema en el momento de la validación. 
    /// </summary>
    [XmlElement("FechaEmision")]
    public string FechaEmision { get; set; }
}
