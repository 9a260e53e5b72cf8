/*
 * Describes one discount or surcharge entry, mapped onto XML elements by XmlSerializer. The line
 * number and adjustment type are always written. Every other value is nullable, so it appears in
 * the output only when it has been set.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using WelneRa;
    using WelneRa.DGII.Types;

    public class DescuentoORecargo
    {
        /// <summary>
        /// A non-nullable int is always serialized, so an entry left unset is written with line
        /// number 0.
        /// </summary>
        [XmlElement("NumeroLinea")]
        public int NumeroLinea { get; set; }
        /// <summary>
        /// A non-nullable enum is also always written; if never assigned, it carries the enum's
        /// default member.
        /// </summary>
        [XmlElement("TipoAjuste")]
        public TipoAjusteType TipoAjuste { get; set; }
        /// <summary>
        /// Nullable value types with no IsNullable option are omitted when null, so leaving one
        /// unset drops the element rather than writing a zero. This applies to every nullable field
        /// that follows.
        /// </summary>
        [XmlElement("IndicadorNorma1007")]
        public int? IndicadorNorma1007 { get; set; }
        [XmlElement("DescripcionDescuentooRecargo")]
        public string? DescripcionDescuentooRecargo { get; set; }
        [XmlElement("TipoValor")]
        public TipoDescuentoRecargoType? TipoValor { get; set; }
        [XmlElement("ValorDescuentooRecargo")]
        public decimal? ValorDescuentooRecargo { get; set; }
        [XmlElement("MontoDescuentooRecargo")]
        public decimal? MontoDescuentooRecargo { get; set; }
        [XmlElement("MontoDescuentooRecargoOtraMoneda")]
        public decimal? MontoDescuentooRecargoOtraMoneda { get; set; }
        [XmlElement("IndicadorFacturacionDescuentooRecargo")]
        public int? IndicadorFacturacionDescuentooRecargo { get; set; }
    }
}
