/*
 * Shows support-ticket metrics for one company in six KPI cards and two read-only grids. On Load
 * the theme is applied first and the data second; the refresh button reruns only the data load.
 * CargarDashboard makes sure a data context and a CasosBLL exist, resolves the company id, fetches
 * one CasoDashboardDTO and writes its counts and breakdown lists into the controls. _db and
 * _casosBLL may start null and are filled lazily from the inherited objDB. Any failure while
 * loading is shown in a message box instead of being thrown to the caller.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Forms;
using VelreFenDAL;
using IxteTro;
using WelneRa;
using DralaZo.Utilidades;
using DralaZo.Temas;
using DralaZo.Enums;
using DralaZo.Controles;

namespace DorsaNex
{
    public partial class FormCasoDashboard : ERPFromSuperBase
    {
        /// <summary>
        /// Data context, set by the second constructor or taken from objDB on the first load.
        /// </summary>
        private DataDB _db;
        /// <summary>
        /// Built from _db and reused by every load; while it stays null, CargarDashboard does
        /// nothing.
        /// </summary>
        private CasosBLL _casosBLL;

        /// <summary>
        /// Leaves both fields null, so loading depends on objDB being set before Load fires.
        /// </summary>
        public FormCasoDashboard()
        {
            InitializeComponent();
        }

        public FormCasoDashboard(DataDB db)
        {
            InitializeComponent();
            _db = db;
            // A null context builds no CasosBLL here; CargarDashboard tries again when it runs.
            if (_db != null)
            {
                _casosBLL = new CasosBLL(_db);
            }
        }

        /// <summary>
        /// The order matters: RestablecerColoresTarjetas writes fixed trend texts, and
        /// CargarDashboard then replaces the texts on kpiActivos and kpiCerrados with SLA figures,
        /// so swapping the calls would hide those figures.
        /// </summary>
        private void FormCasoDashboard_Load(object sender, EventArgs e)
        {
            ApplyThemeStyles();
            CargarDashboard();
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            RefrescarEstilosTema();
        }

        private void RefrescarEstilosTema()
        {
            this.BackColor = ThemeManager.Background;
            pnlGrid.BackColor = ThemeManager.Background;
            pnlBottom.BackColor = ThemeManager.SurfaceVariant;
            pnlTop.BackColor = ThemeManager.SurfaceVariant;

            if (lblTitulo != null)
            {
                lblTitulo.ForeColor = ColorTokens.TextPrimary;
                lblTitulo.Font = TypographyTokens.Heading;
            }

            // The grid backgrounds are assigned after ApplyStandardTheme, so ThemeManager.Surface
            // is the final value whatever that call sets.
            dgvDesgloseEstado?.ApplyStandardTheme();
            dgvDesglosePrioridad?.ApplyStandardTheme();
            
            if (dgvDesgloseEstado != null) dgvDesgloseEstado.BackgroundColor = ThemeManager.Surface;
            if (dgvDesglosePrioridad != null) dgvDesglosePrioridad.BackgroundColor = ThemeManager.Surface;

            if (lblTitleTabla != null)
            {
                lblTitleTabla.ForeColor = ThemeManager.TextPrimary;
                lblTitleTabla.Font = TypographyTokens.Section;
            }
            if (lblTitlePrioridad != null)
            {
                lblTitlePrioridad.ForeColor = ThemeManager.TextPrimary;
                lblTitlePrioridad.Font = TypographyTokens.Section;
            }

            RestablecerColoresTarjetas();
        }

        /// <summary>
        /// Restores each card's accent, title and trend text. Calling it after a load reverts the
        /// SLA trend texts on kpiActivos and kpiCerrados until the next CargarDashboard.
        /// </summary>
        private void RestablecerColoresTarjetas()
        {
            pnlTop.BackColor = ThemeManager.SurfaceVariant;
            lblTitulo.ForeColor = ColorTokens.TextPrimary;

            if (kpiActivos != null)
            {
                kpiActivos.AccentColor = ColorTokens.Primary;
                kpiActivos.Titulo = "TICKETS ACTIVOS";
                kpiActivos.TextoTendencia = "Tickets en proceso";
            }
            if (kpiCerrados != null)
            {
                kpiCerrados.AccentColor = ColorTokens.Success;
                kpiCerrados.Titulo = "TICKETS RESUELTOS";
                kpiCerrados.TextoTendencia = "Cerrados exitosamente";
            }
            if (kpiPausa != null)
            {
                kpiPausa.AccentColor = ColorTokens.TextSecondary;
                kpiPausa.Titulo = "TICKETS EN PAUSA";
                kpiPausa.TextoTendencia = "En espera de cliente";
            }
            if (kpiEscalados != null)
            {
                kpiEscalados.AccentColor = ColorTokens.Danger;
                kpiEscalados.Titulo = "ESCALADOS A GERENCIA";
                kpiEscalados.TextoTendencia = "Atención requerida";
            }
            if (kpiHoy != null)
            {
                kpiHoy.AccentColor = ColorTokens.Warning;
                kpiHoy.Titulo = "TICKETS DE HOY";
                kpiHoy.TextoTendencia = "Registro diario";
            }
            if (kpiMes != null)
            {
                kpiMes.AccentColor = ColorTokens.Accent;
                kpiMes.Titulo = "TICKETS DEL MES";
                kpiMes.TextoTendencia = "Acumulado mensual";
            }
        }

        /// <summary>
        /// The first positive value wins, in this order: the form's EmpresaId, then _db.EMPRESA_ID,
        /// then objDB.EMPRESA_ID. For example, EmpresaId 0 and _db.EMPRESA_ID 7 give 7. If none is
        /// positive it throws, and CargarDashboard turns that into a message box.
        /// </summary>
        private int ObtenerEmpresaValida()
        {
            int empresaId = this.EmpresaId > 0 ? this.EmpresaId : (_db != null && _db.EMPRESA_ID > 0 ? _db.EMPRESA_ID : (objDB != null && objDB.EMPRESA_ID > 0 ? objDB.EMPRESA_ID : 0));
            if (empresaId <= 0)
            {
                throw new InvalidOperationException("Aislamiento Multi-Tenant: La empresa actual no es válida o no está inicializada en la sesión.");
            }
            return empresaId;
        }

        private void CargarDashboard()
        {
            try
            {
                // Lazy setup for the parameterless constructor, where the context only arrives
                // through objDB.
                if (_db == null && objDB != null) _db = objDB;
                if (_casosBLL == null && _db != null) _casosBLL = new CasosBLL(_db);

                // With no data access the method returns silently, and the cards keep their
                // previous values ("0" from the designer on the first load).
                if (_casosBLL == null) return;
                int empresaId = ObtenerEmpresaValida();

                CasoDashboardDTO dto = _casosBLL.ObtenerDashboard(empresaId);

                // 1. KPI: Tickets Activos
                kpiActivos.Valor = dto.CasosActivos.ToString();
                // Any expired SLA switches the text to a warning. For example, 3 expired and 2 at
                // risk show "🚨 3 SLA Vencidos | 2 En Riesgo"; with 0 expired and 95 percent
                // compliance it shows "🟢 95% Cumplimiento SLA".
                kpiActivos.TextoTendencia = dto.CasosSLAVencidos > 0 
                    ? $"🚨 {dto.CasosSLAVencidos} SLA Vencidos | {dto.CasosSLAPorVencer} En Riesgo" 
                    : $"🟢 {dto.PorcentajeCumplimientoSLA}% Cumplimiento SLA";
                
                // 2. KPI: Tickets Resueltos
                kpiCerrados.Valor = dto.CasosCerrados.ToString();
                // Overwrites the fixed text that RestablecerColoresTarjetas set.
                kpiCerrados.TextoTendencia = $"{dto.CasosSLACumplidos} Resueltos en SLA";

                // 3. KPI: En Pausa
                kpiPausa.Valor = dto.CasosEnPausa.ToString();

                // 4. KPI: Escalados
                kpiEscalados.Valor = dto.CasosEscalados.ToString();

                // 5. KPI: Creados Hoy
                kpiHoy.Valor = dto.CreadosHoy.ToString();

                // 6. KPI: Creados en el Mes en Curso
                kpiMes.Valor = dto.CreadosEsteMes.ToString();

                // Populate Status Breakdown Grid
                dgvDesgloseEstado.DataSource = null;
                // Setting null first drops the previous binding and its generated columns before
                // the new list is bound. The column lookups below work by property name, and the
                // Contains checks skip any column that the bound items do not produce.
                dgvDesgloseEstado.DataSource = dto.DesglosePorEstado;
                
                // Ocultar el código de color HEX al usuario en la grilla
                if (dgvDesgloseEstado.Columns.Contains("ColorHex"))
                {
                    dgvDesgloseEstado.Columns["ColorHex"].Visible = false;
                }

                // Amigabilizar los encabezados
                if (dgvDesgloseEstado.Columns.Contains("Estado"))
                {
                    dgvDesgloseEstado.Columns["Estado"].HeaderText = "Estado del Ticket";
                }
                if (dgvDesgloseEstado.Columns.Contains("Cantidad"))
                {
                    dgvDesgloseEstado.Columns["Cantidad"].HeaderText = "Cantidad de Tickets";
                    dgvDesgloseEstado.Columns["Cantidad"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // Populate Priority Breakdown Grid
                dgvDesglosePrioridad.DataSource = null;
                dgvDesglosePrioridad.DataSource = dto.DesglosePorPrioridad;

                // Ocultar el código de color HEX al usuario en la grilla de prioridades
                if (dgvDesglosePrioridad.Columns.Contains("ColorHex"))
                {
                    dgvDesglosePrioridad.Columns["ColorHex"].Visible = false;
                }

                // Amigabilizar los encabezados de la grilla de prioridades
                if (dgvDesglosePrioridad.Columns.Contains("Prioridad"))
                {
                    dgvDesglosePrioridad.Columns["Prioridad"].HeaderText = "Nivel de Prioridad";
                    // These fixed widths sit alongside the grid's Fill column sizing mode set in
                    // the designer.
                    dgvDesglosePrioridad.Columns["Prioridad"].Width = 140;
                }
                if (dgvDesglosePrioridad.Columns.Contains("Cantidad"))
                {
                    dgvDesglosePrioridad.Columns["Cantidad"].HeaderText = "Cantidad Tickets";
                    dgvDesglosePrioridad.Columns["Cantidad"].Width = 110;
                    dgvDesglosePrioridad.Columns["Cantidad"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                if (dgvDesglosePrioridad.Columns.Contains("Porcentaje"))
                {
                    dgvDesglosePrioridad.Columns["Porcentaje"].HeaderText = "% del Total";
                    dgvDesglosePrioridad.Columns["Porcentaje"].Width = 90;
                    // "N1" shows numbers with one decimal, so 33.333 displays as 33.3; it only
                    // affects numeric values.
                    dgvDesglosePrioridad.Columns["Porcentaje"].DefaultCellStyle.Format = "N1";
                    dgvDesglosePrioridad.Columns["Porcentaje"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the company check, the BLL call and the grid setup alike;
                // cards already updated before the failure keep their new values.
                MessageBox.Show($"Error al cargar dashboard: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the data without reapplying the theme, so the SLA trend texts stay in place.
            CargarDashboard();
        }
    }
}
