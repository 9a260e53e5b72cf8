namespace WelneRa.DGII.Comun;

/// <summary>
/// Indicación de uno o varios impuestos adicionales sobre el RetencionPorcentaje
/// </summary>
public class TablaImpuestoAdicional {

    /// <summary>
    /// Each item becomes a repeated ImpuestoAdicional element.
    /// </summary>
    [XmlElement("ImpuestoAdicional")]
    public List<ImpuestoAdicional>? ImpuestoAdicionalList { get; set; }

}
