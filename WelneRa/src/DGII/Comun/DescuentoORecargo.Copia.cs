namespace WelneRa.DGII.Comun;

/// <summary>
/// One global discount or surcharge line. Its sign and the amounts it affects depend on TipoAjuste
/// and IndicadorFacturacionDescuentooRecargo.
/// </summary>
public class DescuentoORecargo {

    /// <summary>
    /// The line number is not nullable, so it is always written and 0 goes out if it is never set.
    /// Number the lines from 1.
    /// </summary>
    [XmlElement("NumeroLinea")]
    public int NumeroLinea { get; set; }
    /// <summary>
    /// Cuando se trate de un Recargo TipoAjuste debe ser “R” y cuando se trate de un
    /// descuento TipoAjuste debe ser“D”.
    /// </summary>
    [XmlElement("TipoAjuste")]
    public TipoAjusteType TipoAjuste { get; set; }
    /// <summary>
    /// An optional indicator, written as an integer.
    /// </summary>
    [XmlElement("IndicadorNorma1007")]
    public int? IndicadorNorma1007 { get; set; }
    /// <summary>
    /// Descripción libre para especificar tipo de descuento o recargo
    /// </summary>
    [XmlElement("DescripcionDescuentooRecargo")]
    public string? DescripcionDescuentooRecargo { get; set; }
    /// <summary>
    /// “$” Si el descuento o recargo se expresa en un monto fijo
    /// “%” Si el descuento o recargo viene dado en términos de porcentaje
    /// </summary>
    [XmlElement("TipoValor")]
    public TipoDescuentoRecargoType? TipoValor { get; set; }
    /// <summary>
    /// The meaning depends on TipoValor: a fixed amount or a percentage. For example, with "%", 10
    /// on an item total of 200 gives a MontoDescuentooRecargo of 20, written as -20 for a discount.
    /// </summary>
    [XmlElement("ValorDescuentooRecargo")]
    public decimal? ValorDescuentooRecargo {get; set; }
    /// <summary>
    /// Monto del RecargoGlobal o DescuentoGlobal que se aplica. Se calcula de la multiplicación del ValorDescuentooRecargo * totalMontoItem de cada item para el cálculo del total de descuento global. Signo negativo (-) para el caso de Descuento y signo positivo para el caso de Recargo. 
    /// </summary>
    [XmlElement("MontoDescuentooRecargo")]
    public decimal? MontoDescuentooRecargo { get; set; }
    /// <summary>
    /// The same amount in the foreign currency given in OtraMoneda.
    /// </summary>
    [XmlElement("MontoDescuentooRecargoOtraMoneda")]
    public decimal? MontoDescuentooRecargoOtraMoneda { get; set; }
    /// <summary>
    /// 1 = Indica que este Descuento o Recargo Global no afecta la
    /// facturación, pero esta información afectará la BASE DE CÁLCULO de ITBIS,
    /// ISC y otros Impuestos Adicionales
    /// 2 = Indica que este Descuento o Recargo Global no afecta la
    /// facturación, pero esta información afectará la BASE DE CÁLCULO para Otros Impuestos o Montos No Facturables
    /// 3 = Indica que este DESCUENTOoRECARGO GLOBAL SÍ afecta la
    /// facturación y también afectará la BASE DE CÁLCULO de todos los Impuestos y
    /// Montos No Facturables en general
    /// Por defecto
    /// 1 = Indica que este DescuentoORecargo NO afecta la facturación, PERO
    /// esta información SÍ afectará la BASE DE CÁLCULO de TODOS LOS IMPUESTOS
    /// </summary>
    [XmlElement("IndicadorFacturacionDescuentooRecargo")]
    public int? IndicadorFacturacionDescuentooRecargo { get; set; }

}
