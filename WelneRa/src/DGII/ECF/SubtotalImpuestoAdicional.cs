/*
 * Holds a page's additional-tax subtotals: the specific selective consumption tax and other taxes.
 * Both are nullable and omitted when unset.
 */
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class SubtotalImpuestoAdicional
    {
        [XmlElement("SubtotalImpuestoSelectivoConsumoEspecificoPagina")]
        public decimal? SubtotalImpuestoSelectivoConsumoEspecificoPagina { get; set; }
        /// <summary>
        /// Independent of the selective-tax subtotal; either may be present alone.
        /// </summary>
        [XmlElement("SubtotalOtrosImpuesto")]
        public decimal? SubtotalOtrosImpuesto { get; set; }
    }
}
