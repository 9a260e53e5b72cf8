/*
 * Describes one additional tax applied to an item: a tax code, a rate and optional amounts. The
 * rate is written only when it is positive.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using WelneRa.DGII.Types;

    public class ImpuestoAdicional
    {
        [XmlElement("TipoImpuesto")]
        public CodificacionTipoImpuestosType TipoImpuesto { get; set; }
        [XmlElement("TasaImpuestoAdicional")]
        public decimal TasaImpuestoAdicional { get; set; }
        /// <summary>
        /// XmlSerializer calls this by name before writing the rate. For example, 16 is written,
        /// while 0 or a negative rate omits the element. This lets a tax carried only as fixed
        /// amounts leave the rate out.
        /// </summary>
        public bool ShouldSerializeTasaImpuestoAdicional()
        {
            return TasaImpuestoAdicional > 0;
        }
        [XmlElement("MontoImpuestoSelectivoConsumoEspecifico")]
        public decimal? MontoImpuestoSelectivoConsumoEspecifico { get; set; }
        [XmlElement("MontoImpuestoSelectivoConsumoAdvalorem")]
        public decimal? MontoImpuestoSelectivoConsumoAdvalorem { get; set; }
        [XmlElement("OtrosImpuestosAdicionales")]
        public decimal? OtrosImpuestosAdicionales { get; set; }
    }
}
