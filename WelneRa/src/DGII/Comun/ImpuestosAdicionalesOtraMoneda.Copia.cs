namespace WelneRa.DGII.Comun;

/// <summary>
/// Indicación de uno o varios impuestos adicionales sobre el ítem expresados en otra moneda. Deberá existir tantos campos ImpuestoAdicionalOtraMoneda
/// como impuestos adicionales existan de acuerdo a la moneda extranjera
/// </summary>
public class ImpuestosAdicionalesOtraMoneda
{

    /// <summary>
    /// Keep one item per additional tax in ImpuestoAdicionales, so the two lists stay the same
    /// length.
    /// </summary>
    [XmlElement("ImpuestoAdicionalOtraMoneda")]

    public List<ImpuestoAdicionalOtraMoneda>? ImpuestoAdicionalOtraMonedaList { get; set; }
}
