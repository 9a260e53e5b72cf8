/*
 * Shows support cases from the VCASOS view in a DataGridView inherited through FormPlantillaIndex,
 * hiding system columns, relabelling the rest and colouring priority, state and SLA cells. The
 * constructor configures the base index (source, key, date field, order, permissions), and the
 * designer partial supplies dgvData, which becomes DataGridConsulta. OnLoad then creates the
 * business object, hooks the grid's CellFormatting and DataBindingComplete events and formats the
 * columns once. Every later load through GetData or any rebind runs FormatearGridCasos again.
 * CellFormatting changes only what each cell displays at paint time and leaves the bound data
 * unchanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Forms;
using DralaZo.Utilidades;
using DralaZo.Temas;
using IxteTro;

namespace DorsaNex;

public partial class FormGestionCasosList : FormPlantillaIndex
{
    /// <summary>
    /// Created in OnLoad from the base form's objDB, so it stays null until the form has loaded and
    /// is never created in design mode.
    /// </summary>
    private CasosBLL? _casosBLL;

    /// <summary>
    /// Runs after the designer setup, so these assignments win over the designer's values; the
    /// title set here replaces the designer's "Gestión de Casos".
    /// </summary>
    public FormGestionCasosList()
    {
        InitializeComponent();

        // Configuramos titulo y parámetros base del Index
        this.Text = "GESTIÓN Y SEGUIMIENTO DE TICKETS DE SOPORTE";

        TablaOVista = "VCASOS";
        NombreCampoID = "Caso_Id";
        FormularioRegistro = "DorsaNex.FormGestionCasosR";
        // Fecha_Adicionado is the date column the base index uses for date filtering, and results
        // come newest case first through the descending Caso_Id order.
        NombreCampoFecha = "Fecha_Adicionado";
        ClausulaOrderBY = "Caso_Id DESC";
        CargarDataAlInicio = true;
        EsAgregar = true;
        EsModificar = true;
        EsFilasAMostrar = true;
        EsExcel = true;
        Limite = 100;

        // Re-points the base grid at dgvData in case the designer assignment did not take effect;
        // if dgvData were null the base would keep whatever grid it already had.
        if (dgvData != null)
        {
            DataGridConsulta = dgvData;
        }
    }

    /// <summary>
    /// Base OnLoad runs first so the base form finishes its own load before the styles and
    /// formatting below are applied.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Skipped inside the designer so no business object is built and no handlers are attached
        // while the form is only being drawn.
        if (!DesignMode)
        {
            _casosBLL = new CasosBLL(objDB);
            AplicarEstilosPOSIndex();
            FormatearGridCasos();
        }
    }

    /// <summary>
    /// Reapplies the grid theme whenever the base triggers a theme refresh, so the grid surface
    /// follows ThemeManager.Surface instead of keeping old colours.
    /// </summary>
    protected override void ApplyThemeStyles()
    {
        base.ApplyThemeStyles();
        if (DataGridConsulta != null)
        {
            DataGridViewExtensions.ApplyStandardTheme(DataGridConsulta);
            DataGridConsulta.BackgroundColor = ThemeManager.Surface;
        }
    }

    private void AplicarEstilosPOSIndex()
    {
        try
        {
            if (DataGridConsulta != null)
            {
                var dgv = DataGridConsulta;
                dgv.ApplyStandardTheme();
                dgv.BackgroundColor = ThemeManager.Surface;

                // Unsubscribing before subscribing keeps exactly one handler attached even if this
                // method runs more than once, so cells are not formatted twice.
                dgv.CellFormatting -= DataGridConsulta_CellFormatting;
                dgv.CellFormatting += DataGridConsulta_CellFormatting;

                dgv.DataBindingComplete -= DataGridConsulta_DataBindingComplete;
                dgv.DataBindingComplete += DataGridConsulta_DataBindingComplete;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Reruns the column setup after each rebind, so hidden columns, headers, widths and formats
    /// are set again on the grid's current column set.
    /// </summary>
    private void DataGridConsulta_DataBindingComplete(object? sender, DataGridViewBindingCompleteEventArgs e)
    {
        FormatearGridCasos();
    }

    private void DataGridConsulta_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
    {
        // Header cells arrive with index -1 and are ignored; only data cells are styled.
        if (DataGridConsulta == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;

        string colName = DataGridConsulta.Columns[e.ColumnIndex].Name;

        // 1. Colorear Prioridad (Alta, Media, Baja)
        if (colName == "Prioridad" && e.Value != null)
        {
            // Priority matches whole, trimmed values without regard to case, so "alta " is styled
            // as Alta while any other text keeps the default style.
            string prio = e.Value.ToString()?.Trim() ?? "";
            if (prio.Equals("Alta", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle.ForeColor = ColorTokens.Danger;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (prio.Equals("Media", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle.ForeColor = ColorTokens.Warning;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (prio.Equals("Baja", StringComparison.OrdinalIgnoreCase))
            {
                e.CellStyle.ForeColor = ColorTokens.TextSecondary;
                e.CellStyle.Font = TypographyTokens.Body;
            }
        }

        // 2. Colorear Estado Ticket
        if (colName == "NombreEstado" && e.Value != null)
        {
            string estado = e.Value.ToString()?.Trim() ?? "";
            // State matching uses substrings and runs in order, so a state containing "Abierto"
            // anywhere, such as "Reabierto", takes the Primary style before the later groups are
            // tried.
            if (estado.IndexOf("Abierto", StringComparison.OrdinalIgnoreCase) >= 0 ||
                estado.IndexOf("Nuevo", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                e.CellStyle.ForeColor = ColorTokens.Primary;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (estado.IndexOf("Cerrado", StringComparison.OrdinalIgnoreCase) >= 0 ||
                     estado.IndexOf("Resuelto", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                e.CellStyle.ForeColor = ColorTokens.Success;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (estado.IndexOf("Proceso", StringComparison.OrdinalIgnoreCase) >= 0 ||
                     estado.IndexOf("En Espera", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                e.CellStyle.ForeColor = ColorTokens.Accent;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
        }

        // 3. Colorear y amigabilizar Estado SLA e indicador HorasRestantesSLA
        if (colName == "Estado_SLA" && e.Value != null)
        {
            // Final states CUMPLIDO and INCUMPLIDO are shown as stored; any other value may be
            // downgraded to VENCIDO from the row's own data before it is rendered.
            string sla = e.Value.ToString()?.Trim() ?? "";

            // Verificar si está vencido comparando con la hora actual
            if (!sla.Equals("CUMPLIDO", StringComparison.OrdinalIgnoreCase) && !sla.Equals("INCUMPLIDO", StringComparison.OrdinalIgnoreCase))
            {
                // Every lookup below indexes into the grid with e.RowIndex.
                var dgv = DataGridConsulta;
                // HorasRestantesSLA is preferred; the resolution deadline is consulted only when
                // that column is absent or its cell is null or DBNull. Reading Cells[...].Value
                // gives the bound number, not the "hrs" text this handler displays, so parsing
                // still works. Example: stored EN_TIEMPO with HorasRestantesSLA -3 becomes VENCIDO
                // and is shown in red.
                if (dgv != null && dgv.Columns.Contains("HorasRestantesSLA") &&
                    dgv.Rows[e.RowIndex].Cells["HorasRestantesSLA"].Value != null &&
                    dgv.Rows[e.RowIndex].Cells["HorasRestantesSLA"].Value != DBNull.Value)
                {
                    if (int.TryParse(dgv.Rows[e.RowIndex].Cells["HorasRestantesSLA"].Value?.ToString(), out int hrs))
                    {
                        if (hrs < 0) sla = "VENCIDO";
                    }
                }
                else if (dgv != null && dgv.Columns.Contains("Fecha_Limite_Resolucion") &&
                         dgv.Rows[e.RowIndex].Cells["Fecha_Limite_Resolucion"].Value != DBNull.Value)
                {
                    // The deadline is compared with the local clock at paint time, so a row can
                    // turn to Vencido on a later repaint without the data being reloaded.
                    if (DateTime.TryParse(dgv.Rows[e.RowIndex].Cells["Fecha_Limite_Resolucion"].Value?.ToString(), out DateTime limiteFecha))
                    {
                        if (DateTime.Now > limiteFecha) sla = "VENCIDO";
                    }
                }
            }

            // Any value outside these five codes keeps its original text and default style.
            if (sla.Equals("VENCIDO", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = "🔴 Vencido";
                e.CellStyle.ForeColor = ColorTokens.Danger;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (sla.Equals("POR_VENCER", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = "🟡 Por Vencer";
                e.CellStyle.ForeColor = ColorTokens.Warning;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (sla.Equals("EN_TIEMPO", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = "🟢 En Tiempo";
                e.CellStyle.ForeColor = ColorTokens.Success;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (sla.Equals("CUMPLIDO", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = "🔵 Cumplido";
                e.CellStyle.ForeColor = ColorTokens.Primary;
                e.CellStyle.Font = TypographyTokens.BodyBold;
            }
            else if (sla.Equals("INCUMPLIDO", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = "⚪ Incumplido";
                e.CellStyle.ForeColor = ColorTokens.TextSecondary;
                e.CellStyle.Font = TypographyTokens.Body;
            }
        }
        // 4. Colorear celda numérica de Horas Restantes SLA
        if (colName == "HorasRestantesSLA" && e.Value != null)
        {
            // Only whole numbers are restyled; a value such as "2.5" fails int.TryParse and is
            // displayed unchanged.
            if (int.TryParse(e.Value.ToString(), out int hrs))
            {
                // Bands: below zero is overdue (Danger), 0 to 4 is close (Warning), above 4 is on
                // time (Success). Example: 4 shows "4 hrs" in Warning, 5 shows "5 hrs" in Success,
                // -1 shows "-1 hrs" in Danger.
                if (hrs < 0)
                {
                    e.Value = $"{hrs} hrs";
                    e.CellStyle.ForeColor = ColorTokens.Danger;
                    e.CellStyle.Font = TypographyTokens.BodyBold;
                }
                else if (hrs <= 4)
                {
                    e.Value = $"{hrs} hrs";
                    e.CellStyle.ForeColor = ColorTokens.Warning;
                    e.CellStyle.Font = TypographyTokens.BodyBold;
                }
                else
                {
                    e.Value = $"{hrs} hrs";
                    e.CellStyle.ForeColor = ColorTokens.Success;
                }
            }
        }
    }

    /// <summary>
    /// Formats after the base has loaded the data, so the column setup applies to the columns
    /// produced by this load.
    /// </summary>
    public override void GetData(int opcion = 0)
    {
        base.GetData(opcion);
        FormatearGridCasos();
    }

    private void FormatearGridCasos()
    {
        // Returns early when no data has been bound yet, since there are no columns to configure.
        if (DataGridConsulta == null || DataGridConsulta.Columns.Count == 0) return;

        // Ocultar columnas de sistema y redundantes
        string[] ocultar = {
            "Unico", "Empresa_Id", "Oficina_Id", "Entidad_Id", "Estado_Id", "Tipo_Estado_Id",
            "Responsable_Id", "Modificado_Por", "Fecha_Modificado",
            "CodigoTipoEstado", "ColorHexEstado", "Observaciones"
        };

        // Each name is checked with Contains, so a view lacking one of these columns is skipped
        // rather than raising an error.
        foreach (string colOcultar in ocultar)
        {
            if (DataGridConsulta.Columns.Contains(colOcultar))
                DataGridConsulta.Columns[colOcultar].Visible = false;
        }

        // Configurar encabezados amigables y anchos de columna
        if (DataGridConsulta.Columns.Contains("Caso_Id"))
        {
            DataGridConsulta.Columns["Caso_Id"].HeaderText = "N° Ticket";
            DataGridConsulta.Columns["Caso_Id"].Width = 85;
        }
        if (DataGridConsulta.Columns.Contains("Numero_Caso"))
        {
            DataGridConsulta.Columns["Numero_Caso"].HeaderText = "Código Ticket";
            DataGridConsulta.Columns["Numero_Caso"].Width = 130;
        }
        if (DataGridConsulta.Columns.Contains("Titulo_Caso"))
        {
            DataGridConsulta.Columns["Titulo_Caso"].HeaderText = "Asunto / Título del Ticket";
            DataGridConsulta.Columns["Titulo_Caso"].Width = 230;
        }
        if (DataGridConsulta.Columns.Contains("NombreCliente"))
        {
            DataGridConsulta.Columns["NombreCliente"].HeaderText = "Cliente / Solicitante";
            DataGridConsulta.Columns["NombreCliente"].Width = 180;
        }
        if (DataGridConsulta.Columns.Contains("NombreEstado"))
        {
            DataGridConsulta.Columns["NombreEstado"].HeaderText = "Estado Ticket";
            DataGridConsulta.Columns["NombreEstado"].Width = 120;
        }
        if (DataGridConsulta.Columns.Contains("Prioridad"))
        {
            DataGridConsulta.Columns["Prioridad"].HeaderText = "Prioridad Ticket";
            DataGridConsulta.Columns["Prioridad"].Width = 110;
        }
        // Columnas de Facturas vinculadas y balance consolidado
        if (DataGridConsulta.Columns.Contains("CantidadFacturasVinculadas"))
        {
            DataGridConsulta.Columns["CantidadFacturasVinculadas"].HeaderText = "Facturas";
            DataGridConsulta.Columns["CantidadFacturasVinculadas"].Width = 80;
            DataGridConsulta.Columns["CantidadFacturasVinculadas"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        if (DataGridConsulta.Columns.Contains("TotalBalancePendiente"))
        {
            DataGridConsulta.Columns["TotalBalancePendiente"].HeaderText = "Balance Pendiente";
            DataGridConsulta.Columns["TotalBalancePendiente"].Width = 130;
            // N2 shows two decimals with the current culture's separators, so 1234.5 appears as
            // 1,234.50 under an en-US culture.
            DataGridConsulta.Columns["TotalBalancePendiente"].DefaultCellStyle.Format = "N2";
            DataGridConsulta.Columns["TotalBalancePendiente"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        if (DataGridConsulta.Columns.Contains("Responsable_Nombre"))
        {
            DataGridConsulta.Columns["Responsable_Nombre"].HeaderText = "Técnico Asignado";
            DataGridConsulta.Columns["Responsable_Nombre"].Width = 145;
        }
        if (DataGridConsulta.Columns.Contains("Adicionado_Por"))
        {
            DataGridConsulta.Columns["Adicionado_Por"].HeaderText = "Creado Por";
            DataGridConsulta.Columns["Adicionado_Por"].Width = 110;
        }
        if (DataGridConsulta.Columns.Contains("Estado_SLA"))
        {
            DataGridConsulta.Columns["Estado_SLA"].HeaderText = "SLA Ticket";
            DataGridConsulta.Columns["Estado_SLA"].Width = 115;
        }
        if (DataGridConsulta.Columns.Contains("Fecha_Limite_Respuesta"))
        {
            DataGridConsulta.Columns["Fecha_Limite_Respuesta"].HeaderText = "Límite 1ª Resp.";
            DataGridConsulta.Columns["Fecha_Limite_Respuesta"].Width = 135;
            // Dates display day first with a 24-hour clock; the same format is used for every date
            // column below.
            DataGridConsulta.Columns["Fecha_Limite_Respuesta"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
        }
        if (DataGridConsulta.Columns.Contains("Fecha_Limite_Resolucion"))
        {
            DataGridConsulta.Columns["Fecha_Limite_Resolucion"].HeaderText = "Límite SLA Solución";
            DataGridConsulta.Columns["Fecha_Limite_Resolucion"].Width = 145;
            DataGridConsulta.Columns["Fecha_Limite_Resolucion"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
        }
        if (DataGridConsulta.Columns.Contains("Fecha_Primera_Respuesta"))
        {
            DataGridConsulta.Columns["Fecha_Primera_Respuesta"].HeaderText = "1ª Respuesta";
            DataGridConsulta.Columns["Fecha_Primera_Respuesta"].Width = 135;
            DataGridConsulta.Columns["Fecha_Primera_Respuesta"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
        }
        if (DataGridConsulta.Columns.Contains("Fecha_Cierre"))
        {
            DataGridConsulta.Columns["Fecha_Cierre"].HeaderText = "Fecha Cierre";
            DataGridConsulta.Columns["Fecha_Cierre"].Width = 135;
            DataGridConsulta.Columns["Fecha_Cierre"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
        }
        // The width and centring here only set the layout; the "hrs" text and colour come from
        // CellFormatting.
        if (DataGridConsulta.Columns.Contains("HorasRestantesSLA"))
        {
            DataGridConsulta.Columns["HorasRestantesSLA"].HeaderText = "Horas SLA";
            DataGridConsulta.Columns["HorasRestantesSLA"].Width = 95;
            DataGridConsulta.Columns["HorasRestantesSLA"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        if (DataGridConsulta.Columns.Contains("Fecha_Adicionado"))
        {
            DataGridConsulta.Columns["Fecha_Adicionado"].HeaderText = "Fecha Creación";
            DataGridConsulta.Columns["Fecha_Adicionado"].Width = 135;
            DataGridConsulta.Columns["Fecha_Adicionado"].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
        }
    }
}
