/*
 * One additional tax entry: a tax code, its rate and up to three amounts, collected in lists by
 * ImpuestosAdicionales and TablaImpuestoAdicional.
 */
namespace WelneRa.DGII.Comun;

public class ImpuestoAdicional {

    /// <summary>
    /// TipoImpuesto and the rate are plain value types, so they are always serialized, as 0 when
    /// unset; the nullable amounts below appear only when assigned.
    /// </summary>
    [XmlElement("TipoImpuesto")]
    public CodificacionTipoImpuestosType TipoImpuesto { get; set; }
    [XmlElement("TasaImpuestoAdicional")]
    public decimal TasaImpuestoAdicional { get; set; }
    [XmlElement("MontoImpuestoSelectivoConsumoEspecifico")]
    public decimal? MontoImpuestoSelectivoConsumoEspecifico { get; set; }
    [XmlElement("MontoImpuestoSelectivoConsumoAdvalorem")]
    public decimal? MontoImpuestoSelectivoConsumoAdvalorem { get; set; }
    [XmlElement("OtrosImpuestosAdicionales")]
    public decimal? OtrosImpuestosAdicionales { get; set; }

}
