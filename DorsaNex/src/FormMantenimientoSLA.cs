/*
 * Lets the user view and edit, per company, the first-response and maximum-resolution hours for
 * each case priority. On load the form applies the theme, fills the priority combo and the grid
 * from the business layer, then enters new-record mode. Two flags coordinate the grid's events:
 * _cargando mutes SelectionChanged while the grid is rebound, and _modoNuevo keeps a cleared
 * selection from refilling the editor. Saving builds a Tsla_Config from the editor, passes it to
 * CasosBLL, then reloads the combo and grid and returns to new-record mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using WelneRa;
using IxteTro;

namespace DorsaNex
{
    public partial class FormMantenimientoSLA : ERPFormRegistro
    {
        /// <summary>
        /// Built once in the constructor from the form's objDB and used for every load and save of
        /// SLA rows.
        /// </summary>
        private readonly CasosBLL _casosBLL;
        /// <summary>
        /// True only while CargarGrillaSLA rebinds the grid, so the SelectionChanged events raised
        /// by rebinding do not copy a row into the editor.
        /// </summary>
        private bool _cargando;
        /// <summary>
        /// True after Nuevo or a save; a cell click sets it back to false.
        /// </summary>
        private bool _modoNuevo;

        public FormMantenimientoSLA()
        {
            InitializeComponent();
            // Replaces the window caption set in InitializeComponent.
            this.Text = "CONFIGURACIÓN DE SLA DE TICKETS";
            _casosBLL = new CasosBLL(this.objDB);
        }

        /// <summary>
        /// The order matters: the combo must be filled before any row is loaded, because rows are
        /// matched to combo items by name. The final call leaves the editor cleared and in new mode
        /// instead of showing the first grid row.
        /// </summary>
        private void FormMantenimientoSLA_Load(object sender, EventArgs e)
        {
            ApplyThemeStyles();
            CargarComboPrioridadBD();
            CargarGrillaSLA();
            btnNuevoSLA_Click(sender, e);
        }

        #region Implementación de Acciones Estructurales (D, E, S)

        /// <summary>
        /// Runs the same handler as the Guardar button and returns 1 once it finishes; errors are
        /// shown by the handler in a message box rather than thrown here.
        /// </summary>
        public override async System.Threading.Tasks.Task<int> GrabarDatos()
        {
            btnGuardarSLA_Click(this, EventArgs.Empty);
            return await System.Threading.Tasks.Task.FromResult(1);
        }

        #endregion

        #region Estilos y Temas Tokensizados ERP 3.1

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            RefrescarEstilosTema();
            // Guards against theming being requested before the grid exists.
            if (dgvSLA == null) return;
            dgvSLA.ApplyStandardTheme();
        }

        #endregion

        #region Métodos Ciudadanos y Helpers

        /// <summary>
        /// Prefers the form's own EmpresaId, then objDB.EMPRESA_ID, for example EmpresaId 0 and
        /// EMPRESA_ID 3 gives 3. If both are zero or less, or objDB is null and EmpresaId is not
        /// positive, it throws, so callers inside try blocks stop before querying anything.
        /// </summary>
        private int ObtenerEmpresaValida()
        {
            int empresaId = (this.EmpresaId > 0) ? this.EmpresaId : (this.objDB != null && this.objDB.EMPRESA_ID > 0 ? this.objDB.EMPRESA_ID : 0);
            if (empresaId <= 0)
            {
                throw new InvalidOperationException("Aislamiento Multi-Tenant: La empresa actual no es válida o no está inicializada en la sesión.");
            }
            return empresaId;
        }

        private void CargarComboPrioridadBD()
        {
            try
            {
                // Called first so that a missing company ends the method before the combo is
                // touched.
                int empresaId = ObtenerEmpresaValida();
                if (_casosBLL != null)
                {
                    _casosBLL.ObtenerPrioridadesCaso(empresaId, false);
                }

                if (this.objDB != null)
                {
                    // The combo receives the connection and its table, display and value members,
                    // then LlenarCombo fills it; items are expected to carry Nombre, which the row
                    // matching and the save rely on.
                    cmbPrioridadSLA.objDB = this.objDB;
                    cmbPrioridadSLA.EsTablaSistema = false;
                    cmbPrioridadSLA.TablaOVistaConsulta = "TCASOS_PRIORIDAD";
                    cmbPrioridadSLA.DisplayMember = "Nombre";
                    cmbPrioridadSLA.ValueMember = "Prioridad_Id";
                    cmbPrioridadSLA.OrdenAlfabetico = false;
                    cmbPrioridadSLA.LlenarCombo("", "");
                }
            }
            catch
            {
            }
        }

        private void RefrescarEstilosTema()
        {
            this.BackColor = ThemeManager.Background;
            pnlContenedorPrincipal.BackColor = ThemeManager.Background;
            pnlTopHeader.BackColor = ThemeManager.SurfaceVariant;
            if (lblTituloPantalla != null)
            {
                lblTituloPantalla.Text = "Configuración de SLA y Tiempos de Respuesta de Tickets";
                lblTituloPantalla.Font = TypographyTokens.Heading;
                lblTituloPantalla.ForeColor = ColorTokens.TextPrimary;
            }
            pnlEdicion.BackColor = ThemeManager.SurfaceVariant;
            lblPrioridad.ForeColor = ThemeManager.TextPrimary;
            lblHorasRespuesta.ForeColor = ThemeManager.TextPrimary;
            lblHorasResolucion.ForeColor = ThemeManager.TextPrimary;
            chkActivoSLA.ForeColor = ThemeManager.TextPrimary;

            cmbPrioridadSLA.BackColor = ThemeManager.Surface;
            cmbPrioridadSLA.ForeColor = ThemeManager.TextPrimary;
            
            numHorasRespuesta.BackColor = ThemeManager.Surface;
            numHorasRespuesta.ForeColor = ThemeManager.TextPrimary;
            
            numHorasResolucion.BackColor = ThemeManager.Surface;
            numHorasResolucion.ForeColor = ThemeManager.TextPrimary;

            if (dgvSLA != null)
            {
                dgvSLA.ApplyStandardTheme();
                dgvSLA.BackgroundColor = ThemeManager.Surface;
            }
        }

        /// <summary>
        /// Rebinds the grid to the company's SLA list, then hides key and audit columns and sets
        /// headers and widths, each only if a column with that name was generated.
        /// </summary>
        private void CargarGrillaSLA()
        {
            try
            {
                _cargando = true;
                int empresaId = ObtenerEmpresaValida();
                List<Tsla_Config> listaSLA = _casosBLL.ObtenerSLAConfigs(empresaId);

                // Clearing DataSource before assigning the new list makes the grid rebuild its
                // columns from the list.
                dgvSLA.DataSource = null;
                dgvSLA.DataSource = listaSLA;

                if (dgvSLA.Columns.Contains("SLA_Config_Id")) dgvSLA.Columns["SLA_Config_Id"].Visible = false;
                if (dgvSLA.Columns.Contains("Prioridad_Id")) dgvSLA.Columns["Prioridad_Id"].Visible = false;
                if (dgvSLA.Columns.Contains("Empresa_Id")) dgvSLA.Columns["Empresa_Id"].Visible = false;
                if (dgvSLA.Columns.Contains("Adicionado_Por")) dgvSLA.Columns["Adicionado_Por"].Visible = false;

                if (dgvSLA.Columns.Contains("Prioridad"))
                {
                    dgvSLA.Columns["Prioridad"].HeaderText = "Prioridad Caso";
                    dgvSLA.Columns["Prioridad"].Width = 150;
                }
                if (dgvSLA.Columns.Contains("Horas_Respuesta"))
                {
                    dgvSLA.Columns["Horas_Respuesta"].HeaderText = "Horas 1ª Respuesta";
                    dgvSLA.Columns["Horas_Respuesta"].Width = 150;
                }
                if (dgvSLA.Columns.Contains("Horas_Resolucion"))
                {
                    dgvSLA.Columns["Horas_Resolucion"].HeaderText = "Horas Resolución Máx.";
                    dgvSLA.Columns["Horas_Resolucion"].Width = 170;
                }
                if (dgvSLA.Columns.Contains("EsActivo"))
                {
                    dgvSLA.Columns["EsActivo"].HeaderText = "Estado Activo";
                    dgvSLA.Columns["EsActivo"].Width = 100;
                }
                if (dgvSLA.Columns.Contains("Fecha_Adicionado"))
                {
                    dgvSLA.Columns["Fecha_Adicionado"].HeaderText = "Fecha Registro";
                    dgvSLA.Columns["Fecha_Adicionado"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar configuración de SLA: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reset in finally so that a failed load does not leave SelectionChanged muted.
                _cargando = false;
            }
        }

        /// <summary>
        /// The defaults after clearing are 4 and 12 hours; both fall inside the spinners' ranges
        /// (1–1000 and 1–2000), so no clamping is needed.
        /// </summary>
        private void LimpiarFormulario()
        {
            cmbPrioridadSLA.Text = "";
            cmbPrioridadSLA.SelectedIndex = -1;
            numHorasRespuesta.Value = 4;
            numHorasResolucion.Value = 12;
            chkActivoSLA.Checked = true;
            cmbPrioridadSLA.Focus();
        }

        /// <summary>
        /// A click on a data row (RowIndex 0 or more, header is -1) leaves new mode and loads that
        /// row even when the selection did not change.
        /// </summary>
        private void dgvSLA_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                _modoNuevo = false;
                CargarRegistroSeleccionado();
            }
        }

        private void dgvSLA_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores selection changes while the grid is rebinding or while the editor holds a
            // new record.
            if (_cargando || _modoNuevo) return;
            CargarRegistroSeleccionado();
        }

        /// <summary>
        /// Copies the current row's Tsla_Config into the editor; any exception is swallowed and the
        /// editor keeps whatever was already copied.
        /// </summary>
        private void CargarRegistroSeleccionado()
        {
            try
            {
                if (dgvSLA.CurrentRow != null)
                {
                    var s = dgvSLA.CurrentRow.DataBoundItem as Tsla_Config;
                    if (s != null)
                    {
                        string prioridadName = s.Prioridad ?? "";

                        // Búsqueda por nombre exacto ignorando mayúsculas/minúsculas en el ComboBox
                        int indexMatch = -1;
                        // Combo items are matched by text, not by Prioridad_Id: for DataRowView
                        // items the Nombre column is used, otherwise ToString, compared without
                        // regard to case, so "alta" matches "Alta".
                        for (int i = 0; i < cmbPrioridadSLA.Items.Count; i++)
                        {
                            var item = cmbPrioridadSLA.Items[i];
                            if (item != null)
                            {
                                string itemText = "";
                                if (item is DataRowView drv)
                                {
                                    itemText = drv["Nombre"]?.ToString() ?? drv["Codigo"]?.ToString() ?? "";
                                }
                                else
                                {
                                    itemText = item.ToString() ?? "";
                                }

                                if (string.Equals(itemText, prioridadName, StringComparison.OrdinalIgnoreCase))
                                {
                                    indexMatch = i;
                                    break;
                                }
                            }
                        }

                        if (indexMatch >= 0)
                        {
                            cmbPrioridadSLA.SelectedIndex = indexMatch;
                        }
                        else
                        {
                            // With no matching item, the row's priority name is written to the
                            // combo text instead.
                            cmbPrioridadSLA.Text = prioridadName;
                        }

                        decimal resp = Convert.ToDecimal(s.Horas_Respuesta);
                        decimal reso = Convert.ToDecimal(s.Horas_Resolucion);
                        // Stored hours are clamped into each spinner's range, since assigning an
                        // out-of-range Value throws: Horas_Respuesta 1500 shows as 1000, and 0
                        // shows as 1.
                        numHorasRespuesta.Value = Math.Max(numHorasRespuesta.Minimum, Math.Min(numHorasRespuesta.Maximum, resp));
                        numHorasResolucion.Value = Math.Max(numHorasResolucion.Minimum, Math.Min(numHorasResolucion.Maximum, reso));
                        chkActivoSLA.Checked = s.EsActivo;
                    }
                }
            }
            catch
            {
            }
        }

        private void btnNuevoSLA_Click(object sender, EventArgs e)
        {
            // Set before ClearSelection so the SelectionChanged raised by clearing returns early
            // and does not reload a row.
            _modoNuevo = true;
            try { dgvSLA.ClearSelection(); } catch { }
            LimpiarFormulario();
        }

        /// <summary>
        /// Resolves the priority name from the selected item's Nombre, then the item's text, then
        /// the combo's typed text; an empty result stops with a warning before any save.
        /// </summary>
        private void btnGuardarSLA_Click(object sender, EventArgs e)
        {
            try
            {
                string valorPrioridadStr = "";
                if (cmbPrioridadSLA.SelectedItem is DataRowView drv)
                {
                    valorPrioridadStr = drv["Nombre"]?.ToString()?.Trim() ?? drv["Codigo"]?.ToString()?.Trim() ?? "";
                }
                else if (cmbPrioridadSLA.SelectedItem != null)
                {
                    valorPrioridadStr = cmbPrioridadSLA.SelectedItem.ToString()?.Trim() ?? "";
                }

                if (string.IsNullOrWhiteSpace(valorPrioridadStr))
                {
                    valorPrioridadStr = cmbPrioridadSLA.Text?.Trim() ?? "";
                }

                if (string.IsNullOrWhiteSpace(valorPrioridadStr))
                {
                    MessageBox.Show("Por favor seleccione el nombre de la prioridad (Ej. Urgente, Alta, Media, Baja).", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbPrioridadSLA.Focus();
                    return;
                }

                int empresaId = ObtenerEmpresaValida();
                // The user name from objDB is recorded as the author, or "SYSTEM" when there is no
                // connection or its name is blank.
                string adicionadoPor = (this.objDB != null && !string.IsNullOrWhiteSpace(this.objDB.NOMBRE_USUARIO)) ? this.objDB.NOMBRE_USUARIO : "SYSTEM";

                // No SLA_Config_Id is set; the row is identified to GuardarSLAConfig by company
                // and priority name along with the hour values.
                Tsla_Config nuevoSLA = new Tsla_Config
                {
                    Empresa_Id = empresaId,
                    Prioridad = valorPrioridadStr,
                    Horas_Respuesta = Convert.ToInt32(numHorasRespuesta.Value),
                    Horas_Resolucion = Convert.ToInt32(numHorasResolucion.Value),
                    EsActivo = chkActivoSLA.Checked,
                    Adicionado_Por = adicionadoPor
                };

                _casosBLL.GuardarSLAConfig(nuevoSLA);
                MessageBox.Show($"Configuración de SLA para la prioridad '{nuevoSLA.Prioridad}' guardada con éxito.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // After a save the combo and grid are reloaded, and the final call clears the
                // editor and sets new mode again.
                _modoNuevo = false;
                CargarComboPrioridadBD();
                CargarGrillaSLA();
                btnNuevoSLA_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al guardar configuración de SLA: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnGestionarPrioridades_Click(object sender, EventArgs e)
        {
            try
            {
                // The priority maintenance dialog gets the same connection, runs modally, and is
                // disposed on close; the combo and grid are then reloaded so priorities added or
                // renamed there show up here.
                using (var frm = new FormMantenimientoPrioridadesCaso())
                {
                    frm.objDB = this.objDB;
                    frm.ShowDialog(this);
                }
                CargarComboPrioridadBD();
                CargarGrillaSLA();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al abrir mantenimiento de prioridades: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
