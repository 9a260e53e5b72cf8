/*
 * Collects a damage or incident record for one rental and saves it through AlquileresBLL. The
 * parameterless constructor passes 0 as the rental id. Load fills both combo lists and selects
 * their first entries. GrabarDatos calls Grabar, which checks the inputs, builds a
 * Talquileres_Danos and, when registration succeeds, closes the form with DialogResult.OK.
 */
using IxteTro.Alquileres;
using WelneRa;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;

namespace GalraVio;
public partial class FormAlquileresDanos : ERPFormRegistro
{
    private int _alquilerId = 0;
    private IxteTro.Alquileres.AlquileresBLL _alquileresBLL;

    public FormAlquileresDanos() : this(0)
    {
    }

    public FormAlquileresDanos(int alquilerId)
    {
        InitializeComponent();
        // In the designer the constructor stops here, so _alquilerId keeps 0 and _alquileresBLL
        // stays null.
        if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

        _alquilerId = alquilerId;
        _alquileresBLL = new IxteTro.Alquileres.AlquileresBLL(null);
    }

    private void FormAlquileresDanos_Load(object sender, EventArgs e)
    {
        try
        {
            NombreCampoID = "Danio_Id";
            TablaEncabezado = "TALQUILERES_DANOS";

            cboTipoDanio.Items.Clear();
            cboTipoDanio.Items.AddRange(new object[] { 
                "Rayón / Golpe Leve", 
                "Rotura / Daño Moderado", 
                "Avería Mecánica / Mal Uso", 
                "Pérdida de Pieza / Accesorio", 
                "Pérdida Total", 
                "Limpieza Profunda Requerida" 
            });
            // Selecting index 0 means SelectedItem is already set when saving, so the "Otro"
            // fallback in Grabar applies only if the selection is later cleared.
            cboTipoDanio.SelectedIndex = 0;

            cboMetodoCobro.Items.Clear();
            cboMetodoCobro.Items.AddRange(new object[] { 
                "Deducir del Depósito de Garantía", 
                "Facturación Adicional al Cliente", 
                "Cobro Inmediato en Caja",
                "Condonado / Cortesía"
            });
            cboMetodoCobro.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            objUtil.MostrarMensajeError($"Error al cargar formulario de daños: {ex.Message}", "¡Error Inesperado!", "¡Error!", "FormAlquileresDanos_Load");
        }
    }

    public bool Grabar()
    {
        // Only the description is required; an empty or whitespace-only entry stops the save
        // before anything is parsed.
        if (string.IsNullOrWhiteSpace(txtDescripcion.Text))
        {
            objUtil.MostrarMensajeAdvertencia("Debe especificar la descripción del daño o avería.");
            return false;
        }

        // Blank input charges 0.00 and unparsable input such as "abc" is rejected; parsing follows
        // the current culture.
        if (!string.IsNullOrWhiteSpace(txtCostoCobrado.Text) && !decimal.TryParse(txtCostoCobrado.Text, out _))
        {
            objUtil.MostrarMensajeAdvertencia("El monto cobrado no es un número válido.");
            return false;
        }
        decimal montoCobrado = decimal.TryParse(txtCostoCobrado.Text, out decimal m) ? m : 0.00m;
        // An estimate that is blank or does not parse takes the charged amount. For example,
        // charged "1500" with a blank estimate stores 1500 for both, and a blank charged amount
        // with estimate "abc" stores 0.00 for both.
        decimal costoEstimado = decimal.TryParse(txtCostoEstimado.Text, out decimal c) ? c : montoCobrado;

        // Estado_Incidencia is always "Pendiente_Cobro" here, whichever collection method is
        // chosen.
        var danio = new Talquileres_Danos
        {
            Alquiler_Id = _alquilerId,
            Empresa_Id = EmpresaId,
            Tipo_Danio = cboTipoDanio.SelectedItem?.ToString() ?? "Otro",
            Descripcion = txtDescripcion.Text.Trim(),
            Costo_Estimado = costoEstimado,
            Costo_Cobrado = montoCobrado,
            Metodo_Cobro = cboMetodoCobro.SelectedItem?.ToString() ?? "Deducir del Depósito de Garantía",
            Estado_Incidencia = "Pendiente_Cobro"
        };

        // On failure RegistrarDano reports the reason through error, which is shown to the user;
        // Grabar then returns false.
        if (_alquileresBLL.RegistrarDano(danio, NombreUsuario, out string error))
        {
            objUtil.MostrarMensajeInformacion("Daño / incidencia registrado con éxito.");
            return true;
        }
        else
        {
            objUtil.MostrarMensajeError($"Error al registrar daño: {error}", "¡Error Inesperado!", "¡Error!", "Grabar");
            return false;
        }
    }

    /// <summary>
    /// Nothing is awaited, so this runs synchronously. It returns 1 after a successful save, and 0
    /// when validation or registration fails, leaving the form open.
    /// </summary>
    public override async Task<int> GrabarDatos()
    {
        if (Grabar())
        {
            DialogResult = DialogResult.OK;
            Close();
            return 1;
        }
        return 0;
    }

    protected override void ApplyThemeStyles()
    {
        base.ApplyThemeStyles();
        var tc = ColorTokens.Surface;
        var tt = ColorTokens.TextPrimary;
        // Only the editable controls get the surface and primary text colors; the labels keep
        // whatever styling the base call set.
        if (cboTipoDanio != null) { cboTipoDanio.BackColor = tc; cboTipoDanio.ForeColor = tt; }
        if (txtDescripcion != null) { txtDescripcion.BackColor = tc; txtDescripcion.ForeColor = tt; }
        if (txtCostoEstimado != null) { txtCostoEstimado.BackColor = tc; txtCostoEstimado.ForeColor = tt; }
        if (txtCostoCobrado != null) { txtCostoCobrado.BackColor = tc; txtCostoCobrado.ForeColor = tt; }
        if (cboMetodoCobro != null) { cboMetodoCobro.BackColor = tc; cboMetodoCobro.ForeColor = tt; }
    }
}
