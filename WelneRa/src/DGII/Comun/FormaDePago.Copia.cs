namespace WelneRa.DGII.Comun;

/// <summary>
/// One payment method and the amount paid with it.
/// </summary>
public class FormaDePago {

    /// <summary>
    /// <para>E.G. 1</para>
    /// Forma de pago:<br />
    /// <br />
    /// 1 = Efectivo<br />
    /// 2 = Cheque/ Transferencia/ Depósito<br />
    /// 3 = Tarjeta Débito/Crédito<br />
    /// 4 = Venta a Crédito <br />
    /// 5 = Bonos o Certificados de regalo<br />
    /// 6 = Permuta <br />
    /// 7 = Otras Formas de ventas 
    /// </summary>    
    [XmlElement("FormaPago")]
    public FormaPagoType FormaPago { get; set; }
    /// <summary>
    /// Monto pagado por la forma de pago
    /// </summary>
    [XmlElement("MontoPago")]
    public decimal MontoPago { get; set; }

}
