/*
 * Describes the identification block of the document, serialized with XmlSerializer. XmlSerializer
 * looks for public methods named ShouldSerialize followed by a property name and calls them to
 * decide whether that property is written. Here, those methods combine "has a value" with the
 * document type in TipoeCF. TipoeCF must therefore be set before serializing, or optional fields
 * may be dropped or kept for the wrong document type. The RegularExpression attributes take effect
 * only when the object is checked through DataAnnotations validation; XmlSerializer ignores them.
 */
namespace WelneRa.DGII.Comun
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using WelneRa;
    using WelneRa.DGII.Types;
    using System.Xml.Schema;

    /// <summary>
    /// The empty namespace applies when IdDoc itself is the root being serialized. When it is
    /// nested, the parent's mapping decides its element.
    /// </summary>
    [XmlRootAttribute("IdDoc", Namespace = "")]
    public class IdDoc
    {
        [XmlElement("TipoeCF")]
        public TipoeCFType TipoeCF { get; set; }
        [XmlElement("eNCF")]
        public string eNCF { get; set; }
        [XmlElement("IndicadorNotaCredito")]
        public IndicadorNotaCreditoType? IndicadorNotaCredito { get; set; }
        [XmlElement("FechaVencimientoSecuencia")]
        public string FechaVencimientoSecuencia { get; set; }
        [XmlElement("IndicadorEnvioDiferido")]
        public IndicadorEnvioDiferidoType? IndicadorEnvioDiferido { get; set; }
        [XmlElement("IndicadorMontoGravado")]
        public IndicadorMontoGravadoType? IndicadorMontoGravado { get; set; }
        [XmlElement("IndicadorServicioTodoIncluido")]
        public IndicadorServicioTodoIncluidoType? IndicadorServicioTodoIncluido { get; set; }
        [XmlElement("TipoIngresos")]
        public TipoIngresosValidationType? TipoIngresos { get; set; }
        [XmlElement("TipoPago")]
        public TipoPagoType? TipoPago { get; set; }
        [XmlElement("FechaLimitePago")]
        public string? FechaLimitePago { get; set; }
        [XmlElement("TerminoPago")]
        public string? TerminoPago { get; set; }
        [XmlElement("TablaFormasPago")]
        public TablaFormasPago? TablaFormasPago { get; set; }
        [XmlElement("TipoCuentaPago")]
        public TipoCuentaPagoType? TipoCuentaPago { get; set; }
        [XmlElement("NumeroCuentaPago")]
        public string NumeroCuentaPago { get; set; }
        [XmlElement("BancoPago")]
        public string BancoPago { get; set; }
        [XmlElement("FechaDesde")]
        public string? FechaDesde { get; set; }
        /// <summary>
        /// RegularExpressionAttribute requires the whole value to match, giving a day-month-year
        /// date joined by hyphens. For example, "31-12-2024" and "1-2-2024" pass, while
        /// "2024-12-31" and "31/12/2024" fail. The year must begin with 19 or 20. Null or empty
        /// values are not checked by this attribute.
        /// </summary>
        [RegularExpression("(3[01]|[12][0-9]|0?[1-9])\\-(1[012]|0?[1-9])\\-((19|20)\\d{2})")]
        [XmlElement("FechaHasta", Form = XmlSchemaForm.Unqualified)]
        public string? FechaHasta { get; set; }
        /// <summary>
        /// Validation checks the number's text against one to four digits, so 0 through 9999 pass.
        /// A negative value fails because the minus sign is not a digit.
        /// </summary>
        [RegularExpression("[0-9]{1,4}")]
        [XmlElement("TotalPaginas", Form = XmlSchemaForm.Unqualified)]
        public Int16? TotalPaginas { get; set; }

        /// <summary>
        /// The credit-note indicator is written only on NotaCreditoElectronica documents. A value
        /// set on any other type, such as FacturaConsumoElectronica, is silently left out.
        /// </summary>
        public bool ShouldSerializeIndicadorNotaCredito()
        {
            return IndicadorNotaCredito is not null &&
                   TipoeCF == TipoeCFType.NotaCreditoElectronica;
        }

        /// <summary>
        /// Written only when a value exists and the type is a fiscal-credit or consumer invoice.
        /// The same value on, for example, a credit note is dropped.
        /// </summary>
        public bool ShouldSerializeIndicadorEnvioDiferido()
        {
            return IndicadorEnvioDiferido.HasValue &&
                   (TipoeCF == TipoeCFType.FacturaCreditoFiscalElectronica || TipoeCF == TipoeCFType.FacturaConsumoElectronica);
        }

        /// <summary>
        /// Same gate as the deferred-send indicator: a value is written only on fiscal-credit or
        /// consumer invoices.
        /// </summary>
        public bool ShouldSerializeIndicadorServicioTodoIncluido()
        {
            return IndicadorServicioTodoIncluido.HasValue &&
                   (TipoeCF == TipoeCFType.FacturaCreditoFiscalElectronica || TipoeCF == TipoeCFType.FacturaConsumoElectronica);
        }

        /// <summary>
        /// The inverse form: the income type is written for every document type except
        /// ComprasElectronico, GastosMenoresElectronico and ComprobantePagosExteriorElectronico,
        /// and only when it has a value.
        /// </summary>
        public bool ShouldSerializeTipoIngresos()
        {
            return TipoIngresos.HasValue &&
                   TipoeCF != TipoeCFType.ComprasElectronico &&
                   TipoeCF != TipoeCFType.GastosMenoresElectronico &&
                   TipoeCF != TipoeCFType.ComprobantePagosExteriorElectronico;
        }

        /// <summary>
        /// Excludes just two types. Unlike TipoIngresos, ComprasElectronico still gets this
        /// indicator when it is set.
        /// </summary>
        public bool ShouldSerializeIndicadorMontoGravado()
        {
            return IndicadorMontoGravado.HasValue &&
                   TipoeCF != TipoeCFType.GastosMenoresElectronico &&
                   TipoeCF != TipoeCFType.ComprobantePagosExteriorElectronico;
        }

        /// <summary>
        /// A whitespace-only string counts as absent. In the pattern, "or" combines the three cases
        /// inside the is-expression, so the date is written only for a non-blank value on one of
        /// those three types.
        /// </summary>
        public bool ShouldSerializeFechaDesde()
        {
            return !string.IsNullOrWhiteSpace(FechaDesde) &&
                   TipoeCF is TipoeCFType.FacturaCreditoFiscalElectronica
                   or TipoeCFType.RegimenesEspecialesElectronico
                   or TipoeCFType.GubernamentalElectronico;
        }

        /// <summary>
        /// Mirrors FechaDesde exactly, so a period range is written with both ends or neither end
        /// for the same document types. The blank-value rule is checked independently for each
        /// date.
        /// </summary>
        public bool ShouldSerializeFechaHasta()
        {
            return !string.IsNullOrWhiteSpace(FechaHasta) &&
                   TipoeCF is TipoeCFType.FacturaCreditoFiscalElectronica
                   or TipoeCFType.RegimenesEspecialesElectronico
                   or TipoeCFType.GubernamentalElectronico;
        }

        /// <summary>
        /// The sequence expiry date is written for every type except consumer invoices and credit
        /// notes; whitespace counts as absent.
        /// </summary>
        public bool ShouldSerializeFechaVencimientoSecuencia()
        {
            return !string.IsNullOrWhiteSpace(FechaVencimientoSecuencia) &&
                   TipoeCF != TipoeCFType.FacturaConsumoElectronica &&
                   TipoeCF != TipoeCFType.NotaCreditoElectronica;
        }
    }
}
