/*
 * Edits one contract template row of TALQUILERES_CONTRATOS_TEMPLATES for the current company. On
 * load it fills the rental-type list and the variable list, hooks the tab change, and, for an
 * existing record, parses VALOR_ID and loads that row by company and id. Double-clicking a
 * variable pastes its code into the active editor tab, and opening the preview tab renders the
 * body plus the terms in the browser. GrabarDatos calls Grabar, which checks the title and then
 * either updates the row or inserts a new one with the next id. _templateId, set in Load, is what
 * decides between update and insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxteTro.Alquileres;
using DralaZo.Forms;
using DralaZo.Temas;
using Microsoft.Data.SqlClient;

namespace GalraVio
{
    public partial class FormAlquileresContratoTemplatesR : ERPFormRegistro
    {
        private readonly AlquileresBLL _alquileresBLL;
        /// <summary>
        /// Stays 0 for a new template; Load sets it only when VALOR_ID parses to a positive number,
        /// and Grabar treats 0 as "insert".
        /// </summary>
        private int _templateId = 0;

        public FormAlquileresContratoTemplatesR()
        {
            InitializeComponent();
            _alquileresBLL = new AlquileresBLL();
        }

        private void FormAlquileresContratoTemplatesR_Load(object sender, EventArgs e)
        {
            try
            {
                // These two properties are set before anything else, so the base form knows the
                // key column and table name for this record.
                this.NombreCampoID = "Template_Id";
                this.TablaEncabezado = "TALQUILERES_CONTRATOS_TEMPLATES";

                // Config ComboBox
                cboTipoAlquiler.Items.Clear();
                cboTipoAlquiler.Items.AddRange(new object[] { 
                    "General", "Vehiculos", "Maquinaria_Pesada", "Equipos_Audiovisuales", 
                    "Herramientas", "Mobiliario_Eventos" 
                });
                // "General" is selected up front so a new template has a type, and so a stored
                // type that is not in this list leaves "General" in place when the row loads.
                cboTipoAlquiler.SelectedIndex = 0;

                // Load calls this only once, so the double-click handler is attached only once.
                CargarListaVariables();

                // Evento tab cambio para vista previa dinámica
                tabEditor.SelectedIndexChanged += TabEditor_SelectedIndexChanged;

                // Pasaje automático: si no es nueva plantilla, buscar detalle y poblar
                if (!this.esNuevo && int.TryParse(this.VALOR_ID, out int p) && p > 0)
                {
                    _templateId = p;
                    CargarDatosExistentes(_templateId);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    $"Error al inicializar editor de contratos: {ex.Message}",
                    "¡Error Inesperado!",
                    "¡Error!",
                    nameof(FormAlquileresContratoTemplatesR_Load),
                    47);
            }
        }

        private void CargarDatosExistentes(int templateId)
        {
            try
            {
                // The lookup is filtered by both company and template id; when no row comes back,
                // the controls keep their defaults.
                DataTable dt = _alquileresBLL.ObtenerTemplateContratoDetalle(EmpresaId, templateId);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    txtTitulo.Text = objUtil.GetAsString("Titulo", row);
                    txtCodigo.Text = objUtil.GetAsString("Codigo", row);
                    
                    string tipo = objUtil.GetAsString("Tipo_Alquiler", row);
                    // The stored type is applied only when it matches one of the fixed combo
                    // entries exactly, so an unknown value leaves the current selection unchanged.
                    if (!string.IsNullOrEmpty(tipo) && cboTipoAlquiler.Items.Contains(tipo))
                    {
                        cboTipoAlquiler.SelectedItem = tipo;
                    }
                    
                    // A NULL flag counts as unchecked; otherwise the value is converted to a
                    // boolean.
                    chkPredeterminado.Checked = (row["EsPredeterminado"] != DBNull.Value && Convert.ToBoolean(row["EsPredeterminado"]));
                    txtCuerpoHtml.Text = objUtil.GetAsString("Cuerpo_Contrato_Html", row);
                    txtTerminos.Text = objUtil.GetAsString("Terminos_Y_Condiciones", row);
                }
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    $"Error al cargar plantilla existente: {ex.Message}",
                    "¡Error Inesperado!",
                    "¡Error!",
                    nameof(CargarDatosExistentes),
                    75);
            }
        }

        private void CargarListaVariables()
        {
            lstVariables.Items.Clear();
            // Each catalog entry becomes one "Variable - Descripcion" line, and the double-click
            // handler below parses that format back.
            var variables = AlquileresContratosEngine.ObtenerCatalogoVariables();
            foreach (var v in variables)
            {
                lstVariables.Items.Add($"{v.Variable} - {v.Descripcion}");
            }

            lstVariables.DoubleClick += (s, e) =>
            {
                if (lstVariables.SelectedItem != null)
                {
                    string selected = lstVariables.SelectedItem.ToString();
                    // Everything before the first hyphen is taken and trimmed, so an item "A - B"
                    // yields "A".
                    string varCode = selected.Split('-')[0].Trim();

                    // Insertar en tab activo
                    if (tabEditor.SelectedTab == tabHtml)
                    {
                        // Paste puts the code at the caret and replaces any selected text; when
                        // the preview tab is active, nothing is inserted.
                        txtCuerpoHtml.Paste(varCode);
                    }
                    else if (tabEditor.SelectedTab == tabTerminos)
                    {
                        txtTerminos.Paste(varCode);
                    }
                }
            };
        }

        /// <summary>
        /// The preview is built only when the user switches to the preview tab, so later edits
        /// appear only on the next switch.
        /// </summary>
        private void TabEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabEditor.SelectedTab == tabPreview)
            {
                string cuerpo = txtCuerpoHtml.Text;
                if (!string.IsNullOrEmpty(txtTerminos.Text))
                {
                    // Terms are appended after the body in a separate block, with each newline
                    // turned into a line break. Empty terms add nothing.
                    cuerpo += "<div style='margin-top:20px; border-top:1px solid #ccc;'>" +
                              "<h3>TÉRMINOS Y CONDICIONES</h3>" +
                              txtTerminos.Text.Replace("\n", "<br/>") +
                              "</div>";
                }
                wbPreview.DocumentText = cuerpo;
            }
        }

        /// <summary>
        /// Returns true only after the SQL has run. On any failure it shows a message and returns
        /// false, so GrabarDatos keeps the form open.
        /// </summary>
        public bool Grabar()
        {
            if (string.IsNullOrWhiteSpace(txtTitulo.Text))
            {
                objUtil.MostrarMensajeAdvertencia("Debe ingresar un título para la plantilla.");
                return false;
            }

            try
            {
                string sql;
                var parameters = new List<SqlParameter>();
                // An update needs both an existing record and a loaded id. If either is missing, a
                // new row is inserted.
                bool actualizar = !esNuevo && _templateId > 0;

                if (actualizar)
                {
                    sql = @"
                        UPDATE dbo.TALQUILERES_CONTRATOS_TEMPLATES SET
                            Codigo = @Codigo,
                            Titulo = @Titulo,
                            Tipo_Alquiler = @Tipo_Alquiler,
                            Cuerpo_Contrato_Html = @Cuerpo_Contrato_Html,
                            Terminos_Y_Condiciones = @Terminos_Y_Condiciones,
                            EsPredeterminado = @EsPredeterminado,
                            Modificado_Por = @Usuario,
                            Fecha_Modificado = GETDATE()
                        WHERE Template_Id = @Template_Id AND Empresa_Id = @Empresa_Id";
                    
                    // Template id and company id together pick the row, so the update cannot
                    // change a row that belongs to another company.
                    parameters.Add(new SqlParameter("@Template_Id", _templateId));
                    parameters.Add(new SqlParameter("@Empresa_Id", this.EmpresaId));
                }
                else
                {
                    // The new id comes from the business layer for this company before the INSERT
                    // runs, and the row starts active with EsActivo set to 1.
                    int newId = _alquileresBLL.ObtenerSiguienteTemplateId(EmpresaId);
                    sql = @"
                        INSERT INTO dbo.TALQUILERES_CONTRATOS_TEMPLATES (
                            Template_Id, Empresa_Id, Codigo, Titulo, Tipo_Alquiler, Cuerpo_Contrato_Html,
                            Terminos_Y_Condiciones, EsPredeterminado, EsActivo, Adicionado_Por, Fecha_Adicionado
                        ) VALUES (
                            @Template_Id, @Empresa_Id, @Codigo, @Titulo, @Tipo_Alquiler, @Cuerpo_Contrato_Html,
                            @Terminos_Y_Condiciones, @EsPredeterminado, 1, @Usuario, GETDATE()
                        )";
                    
                    parameters.Add(new SqlParameter("@Template_Id", newId));
                    parameters.Add(new SqlParameter("@Empresa_Id", this.EmpresaId));
                }

                // These parameters are the same for insert and update, so both SQL texts must use
                // exactly these names.
                parameters.Add(new SqlParameter("@Codigo", (object)txtCodigo.Text.Trim() ?? DBNull.Value));
                parameters.Add(new SqlParameter("@Titulo", txtTitulo.Text.Trim()));
                // If nothing is selected, the type falls back to "General".
                parameters.Add(new SqlParameter("@Tipo_Alquiler", cboTipoAlquiler.SelectedItem?.ToString() ?? "General"));
                parameters.Add(new SqlParameter("@Cuerpo_Contrato_Html", txtCuerpoHtml.Text));
                parameters.Add(new SqlParameter("@Terminos_Y_Condiciones", (object)txtTerminos.Text ?? DBNull.Value));
                parameters.Add(new SqlParameter("@EsPredeterminado", chkPredeterminado.Checked));
                parameters.Add(new SqlParameter("@Usuario", this.NombreUsuario));

                // The success message wording depends on whether the save was an update or an
                // insert.
                objDB.EjecutarSQL(sql, parameters);
                objUtil.MostrarMensajeInformacion(actualizar ? "Plantilla de contrato actualizada exitosamente." : "Plantilla de contrato guardada exitosamente.");
                return true;
            }
            catch (Exception ex)
            {
                objUtil.MostrarMensajeError(
                    $"Error al guardar plantilla: {ex.Message}",
                    "¡Error Inesperado!",
                    "¡Error!",
                    nameof(Grabar),
                    193);
                return false;
            }
        }

        public override async Task<int> GrabarDatos()
        {
            // A successful save sets DialogResult to OK and closes the form, and the method
            // returns 1. A failed save returns 0 and leaves the form open for correction.
            if (Grabar())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return 1;
            }
            return 0;
        }

        protected override void ApplyThemeStyles()
        {
            // The base styles are applied first, and the settings below then override them for
            // this form's panels and editors.
            base.ApplyThemeStyles();

            Color surfaceColor = ColorTokens.Surface;
            Color textColor = ColorTokens.TextPrimary;

            // Every control is checked for null before use, so any control that does not exist yet
            // is simply skipped.
            if (pnlTop != null) pnlTop.BackColor = surfaceColor;
            if (pnlVariables != null) pnlVariables.BackColor = surfaceColor;
            if (pnlCentro != null) pnlCentro.BackColor = surfaceColor;
            
            if (lblVarTitle != null) lblVarTitle.ForeColor = ColorTokens.Primary;
            
            if (txtTitulo != null) { txtTitulo.BackColor = surfaceColor; txtTitulo.ForeColor = textColor; }
            if (txtCodigo != null) { txtCodigo.BackColor = surfaceColor; txtCodigo.ForeColor = textColor; }
            if (cboTipoAlquiler != null) { cboTipoAlquiler.BackColor = surfaceColor; cboTipoAlquiler.ForeColor = textColor; }
            // Only the variable list uses the elevated surface colour, which makes it stand out
            // from the editors.
            if (lstVariables != null) { lstVariables.BackColor = ColorTokens.SurfaceElevated; lstVariables.ForeColor = textColor; }
            if (txtCuerpoHtml != null) { txtCuerpoHtml.BackColor = surfaceColor; txtCuerpoHtml.ForeColor = textColor; }
            if (txtTerminos != null) { txtTerminos.BackColor = surfaceColor; txtTerminos.ForeColor = textColor; }

            if (tabHtml != null) tabHtml.BackColor = surfaceColor;
            if (tabTerminos != null) tabTerminos.BackColor = surfaceColor;
            if (tabPreview != null) tabPreview.BackColor = surfaceColor;
        }
    }
}
