namespace MireRio;

public partial class FormMonedas : DralaZo.Forms.FormPlantillaIndex
{
    /// <summary>
    /// Inicializacion del formulario
    /// </summary>
    public FormMonedas() => InitializeComponent();
}
