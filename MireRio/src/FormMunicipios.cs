namespace MireRio;

public partial class FormMunicipios : DralaZo.Forms.FormPlantillaIndex
{
    /// <summary>
    /// Inicializacion del formulario
    /// </summary>
    public FormMunicipios() => InitializeComponent();
}
