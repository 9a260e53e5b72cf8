/*
 * Describes one invoice line for XML serialization: line number, codes, billing and
 * good-or-service indicators, quantities and units, prices, dates, discounts, surcharges, extra
 * taxes, foreign-currency amounts and the line total. Nothing is computed or checked here, and
 * each property maps to the element of the same name.
 */
using WelneRa.DGII.Comun;
using WelneRa.DGII.Types;
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    public class Item
    {
        /// <summary>
        /// Non-nullable, so it is always written and reads back as 0 when the element is missing.
        /// </summary>
        [XmlElement("NumeroLinea")]
        public int NumeroLinea { get; set; }
        [XmlElement("TablaCodigosItem")]
        public TablaCodigosItem? TablaCodigosItem { get; set; }
        [XmlElement("IndicadorFacturacion")]
        public IndicadorFacturacionType IndicadorFacturacion { get; set; }
        [XmlElement("Retencion")]
        public Retencion? Retencion { get; set; }
        [XmlElement("NombreItem")]
        public string? NombreItem { get; set; }
        [XmlElement("IndicadorBienoServicio")]
        public IndicadorBienoServicioType IndicadorBienoServicio { get; set; }
        [XmlElement("DescripcionItem")]
        public string? DescripcionItem { get; set; }
        /// <summary>
        /// Required figures such as this, PrecioUnitarioItem and MontoItem are plain decimals and
        /// are always serialized. The optional amounts are decimal? instead.
        /// </summary>
        [XmlElement("CantidadItem")]
        public decimal CantidadItem { get; set; }
        [XmlElement("UnidadMedida")]
        public UnidadMedidaType? UnidadMedida { get; set; }
        [XmlElement("CantidadReferencia")]
        public decimal? CantidadReferencia { get; set; }
        [XmlElement("UnidadReferencia")]
        public UnidadMedidaType? UnidadReferencia { get; set; }
        [XmlElement("TablaSubcantidad")]
        public TablaSubcantidad? TablaSubcantidad { get; set; }
        [XmlElement("GradosAlcohol")]
        public decimal? GradosAlcohol { get; set; }
        [XmlElement("PrecioUnitarioReferencia")]
        public decimal? PrecioUnitarioReferencia { get; set; }
        /// <summary>
        /// Dates stay strings, so their text goes out exactly as set, with no date formatting by
        /// the serializer.
        /// </summary>
        [XmlElement("FechaElaboracion")]
        public string? FechaElaboracion { get; set; }
        [XmlElement("FechaVencimientoItem")]
        public string? FechaVencimientoItem { get; set; }
        [XmlElement("PrecioUnitarioItem")]
        public decimal PrecioUnitarioItem { get; set; }
        [XmlElement("DescuentoMonto")]
        public decimal? DescuentoMonto { get; set; }
        [XmlElement("TablaSubDescuento")]
        public TablaSubDescuento? TablaSubDescuento { get; set; }
        [XmlElement("RecargoMonto")]
        public decimal? RecargoMonto { get; set; }
        [XmlElement("TablaSubRecargo")]
        public TablaSubRecargo? TablaSubRecargo { get; set; }
        [XmlElement("TablaImpuestoAdicional")]
        public TablaImpuestoAdicional? TablaImpuestoAdicional { get; set; }
        /// <summary>
        /// Holds this line's price, discount, surcharge and amount fields for another currency.
        /// </summary>
        [XmlElement("OtraMonedaDetalle")]
        public OtraMonedaDetalle? OtraMonedaDetalle { get; set; }
        [XmlElement("MontoItem")]
        public decimal MontoItem { get; set; }
    }
}
