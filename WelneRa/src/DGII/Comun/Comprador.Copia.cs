namespace WelneRa.DGII.Comun;

/// <summary>
/// Buyer data for the header. XmlSerializer writes elements in declaration order, so reordering the
/// properties changes the XML.
/// </summary>
public class Comprador {

    /// <summary>
    /// Local buyers are identified by RNC. For foreign buyers in exports, IdentificadorExtranjero
    /// is used instead.
    /// </summary>
    [XmlElement("RNCComprador")]
    public string? RNCComprador { get; set; }
    /// <summary>
    /// Número de identificación del Comprador extranjero solo en el caso
    /// de las exportaciones cuando no contenga RNC
    /// </summary>
    [XmlElement("IdentificadorExtranjero")]
    public string? IdentificadorExtranjero { get; set; }

    /// <summary>
    /// The buyer's legal name. It is the one non-nullable string here, so set it on every receipt.
    /// </summary>
    [XmlElement("RazonSocialComprador")]
    public string RazonSocialComprador { get; set; }
    /// <summary>
    /// Nombre completo de la persona a contactar
    /// </summary>
    [XmlElement("ContactoComprador")]
    public string? ContactoComprador { get; set; }
    /// <summary>
    /// Dirección de correo electrónico a donde remitir el eCF
    /// </summary>
    [XmlElement("CorreoComprador")]
    public string? CorreoComprador { get; set; }
    /// <summary>
    /// Lugar donde está localizado el cliente
    /// </summary>
    [XmlElement("DireccionComprador")]
    public string? DireccionComprador { get; set; }
    /// <summary>
    /// Municipality and province are sent as plain strings. The values must follow the authority's
    /// codes.
    /// </summary>
    [XmlElement("MunicipioComprador")]
    public string? MunicipioComprador { get; set; }
    [XmlElement("ProvinciaComprador")]
    public string? ProvinciaComprador { get; set; }
    /// <summary>
    /// Hasta un máximo de diez (10) fechas 
    /// en la que se hará entrega de las mercancías, separadas por una coma (,)
    /// </summary>
    [XmlElement("FechaEntrega")]
    public string? FechaEntrega { get; set; }
    /// <summary>
    /// Nombre completo de la persona designada para recibir las mercancias en 
    /// dirección de entrega especifíca
    /// </summary>
    [XmlElement("ContactoEntrega")]
    public string? ContactoEntrega { get; set; }
    /// <summary>
    /// Localización donde serán entregadas las mercancias, solo debe usarse en caso
    /// que el RNC corresponda a una matriz o para establecer entregas a
    /// direcciones diferentes
    /// </summary>
    [XmlElement("DireccionEntrega")]
    public string? DireccionEntrega { get; set; }
    /// <summary>
    /// Registro del teléfono del cliente, separado por "-" en caso de más de uno
    /// </summary>
    [XmlElement("TelefonoAdicional")]
    public string? TelefonoAdicional { get; set; }
    /// <summary>
    /// Fecha en que el cliente realizó la orden de compra, si aplica formato por espacio "-"
    /// </summary>
    [XmlElement("FechaOrdenCompra")]
    public string? FechaOrdenCompra { get; set; }
    /// <summary>
    /// Número de referencia de la orden de compra emitida por el cliente
    /// </summary>
    [XmlElement("NumeroOrdenCompra")]
    public string? NumeroOrdenCompra { get; set; }
    /// <summary>
    /// Código intenro asignado al comprador a propósitos de control 
    /// en el sistema de información del emisor
    /// </summary>
    [XmlElement("CodigoInternoComprador")]
    public string? CodigoInternoComprador { get; set; }
    /// <summary>
    /// Solo si aplican diferentes condiciones de pago de un cliente a
    /// las deudas del mismo, en caso contrario debe ser omitido
    /// </summary>
    [XmlElement("ResponsablePago")]
    public string? ResponsablePago { get; set; }
    /// <summary>
    /// Estandar de Intercambio Electrónico de Datos
    /// </summary>
    [XmlElement("InformacionAdicionalComprador")]
    public string? InformacionAdicionalComprador { get; set; }

}
