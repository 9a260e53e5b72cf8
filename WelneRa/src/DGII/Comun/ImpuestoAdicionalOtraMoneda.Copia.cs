/*
 * Foreign-currency counterpart of ImpuestoAdicional, with the same five fields and an OtraMoneda
 * suffix on every XML element name, collected by ImpuestosAdicionalesOtraMoneda.
 */
namespace WelneRa.DGII.Comun;

public class ImpuestoAdicionalOtraMoneda {

    /// <summary>
    /// The tax code and rate are never null, so both are always written, as 0 if unset, while the
    /// three amounts are left out whenever they are null.
    /// </summary>
    [XmlElement("TipoImpuestoOtraMoneda")]
    public CodificacionTipoImpuestosType TipoImpuestoOtraMoneda { get; set; }
    [XmlElement("TasaImpuestoAdicionalOtraMoneda")]
    public decimal TasaImpuestoAdicionalOtraMoneda { get; set; }
    [XmlElement("MontoImpuestoSelectivoConsumoEspecificoOtraMoneda")]
    public decimal? MontoImpuestoSelectivoConsumoEspecificoOtraMoneda { get; set; }
    [XmlElement("MontoImpuestoSelectivoConsumoAdvaloremOtraMoneda")]
    public decimal? MontoImpuestoSelectivoConsumoAdvaloremOtraMoneda { get; set; }
    [XmlElement("OtrosImpuestosAdicionalesOtraMoneda")]
    public decimal? OtrosImpuestosAdicionalesOtraMoneda { get; set; }

}
