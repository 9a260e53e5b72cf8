using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    /// <summary>
    /// Pairs a sub-quantity with its unit-of-measure code. Both are nullable and omitted when
    /// unset.
    /// </summary>
    public class SubcantidadItem
    {
        [XmlElement("Subcantidad")]
        public decimal? Subcantidad { get; set; }
        /// <summary>
        /// Uses the same unit enum type as item quantities, so only its defined members can be
        /// serialized.
        /// </summary>
        [XmlElement("CodigoSubcantidad")]
        public UnidadMedidaType? CodigoSubcantidad { get; set; }
    }
}
