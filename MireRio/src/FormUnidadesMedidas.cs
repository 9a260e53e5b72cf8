/*
 * Lists TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS rows in a read-only grid, naming
 * FormUnidadesMedidasR as record form.
 */
using DralaZo.Forms;

namespace MireRio;

public partial class FormUnidadesMedidas : FormPlantillaIndex
{
    public FormUnidadesMedidas()
    {
        InitializeComponent();
    }
}
