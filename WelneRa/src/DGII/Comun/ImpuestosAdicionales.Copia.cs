namespace WelneRa.DGII.Comun;

/// <summary>
/// Indicación de uno o varios impuestos adicionales sobre el ítem
/// </summary>
public class ImpuestosAdicionales
{
    /// <summary>
    /// Each item becomes a repeated ImpuestoAdicional element.
    /// </summary>
    [XmlElement("ImpuestoAdicional")] 
    public List<ImpuestoAdicional>? ImpuestoAdicionalList { get; set; }
}
