using DralaZo.Temas;
using DralaZo.Temas.Estilos;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Métodos de extensión para DataGridView.
    /// Centraliza y reutiliza la implementación del doble buffer y configuración base.
    /// </summary>
    public static class DataGridViewExtensions
    {
        // PropertyInfo cacheado del DoubleBuffered (protected en Control de .NET)
        private static readonly PropertyInfo _doubleBufferedProp =
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Habilita el Doble Buffer físico eliminando el parpadeo durante el scroll y navegación rápida.
        /// </summary>
        /// <param name="grid">Instancia de DataGridView.</param>
        public static void HabilitarDobleBufer(this DataGridView grid)
        {
            if (grid == null) return;
            try
            {
                _doubleBufferedProp?.SetValue(grid, true, null);
            }
            catch {}
        }

        /// <summary>
        /// Configura el estilo estándar de consulta del framework (solo lectura, fuentes modernas, columnas anchas).
        /// </summary>
        /// <param name="grid">Instancia de DataGridView.</param>
        public static void ConfigurarEstiloBaseConsulta(this DataGridView grid)
        {
            if (grid == null) return;

            // Activar optimización de renderizado anti-parpadeo
            grid.HabilitarDobleBufer();

            // Configuraciones base
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 28;
            
            // Altura mínima estandarizada para evitar colapso de filas de datos
            if (grid.RowTemplate.Height < 40)
                grid.RowTemplate.Height = 40;

            // Fuentes tipográficas del framework
            Font appFont = Temas.TypographyTokens.GetFont("Segoe UI", 11F, FontStyle.Regular);
            Font boldFont = Temas.TypographyTokens.GetFont("Segoe UI", 11F, FontStyle.Bold);

            grid.DefaultCellStyle.Font = appFont;

            // Ajustes en células y columnas de forma optimizada
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column is DataGridViewLinkColumn)
                {
                    // Negrita y ancho mínimo de 140px para las columnas de links
                    column.DefaultCellStyle.Font = boldFont;
                    if (column.Width < 140)
                    {
                        column.Width = 140;
                    }
                }
                else if (column.DefaultCellStyle.Font != null)
                {
                    // Preservar la negrita al estandarizar una fuente pequeña
                    if (column.DefaultCellStyle.Font.Size < 11F && column.DefaultCellStyle.Font.Bold)
                    {
                        column.DefaultCellStyle.Font = boldFont;
                    }
                    // Estandarizar las tipografías pequeñas del diseñador
                    else if (column.DefaultCellStyle.Font.Size < 11F)
                    {
                        column.DefaultCellStyle.Font = appFont;
                    }
                }
            }
        }

        /// <summary>
        /// Aplica el tema visual estándar del framework VelreFen a un DataGridView:
        /// header con los colores del estilo de grid, filas con colores semánticos alternos,
        /// selección uniforme y botones estandarizados en el grid.
        /// </summary>
        /// <param name="grid">La instancia de DataGridView a la que se le aplicará el tema.</param>
        public static void ApplyStandardTheme(this DataGridView grid)
        {
            // Applies the standard theme's colors, heights and fonts to the grid, its columns and
            // any rows it already has.
            if (grid == null) return;

            var gridStyle = Temas.Estilos.GridStyles.Standard;

            // Propiedades de renderizado y borde (sin bordes innecesarios, reglas suaves)
            grid.HabilitarDobleBufer();
            // Without this, the system header style ignores the header BackColor set below.
            grid.EnableHeadersVisualStyles = false;
            grid.BorderStyle = BorderStyle.None;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.BackgroundColor = ColorTokens.Surface;
            grid.GridColor = ColorTokens.GridBorder;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;

            // Altura de filas de datos según RowHeightMd, con un mínimo de 36px
            int defaultRowHeight = Math.Max(32, SpacingTokens.GetGridRowHeightMd(grid));
            // Example: a token of 30 gives 36, while a token of 40 gives 40.
            if (defaultRowHeight < 36)
            {
                defaultRowHeight = 36;
            }

            // Estandarizar altura mínima de cabecera (mínimo 36px)
            int minHeaderHeight = Math.Max(36, SpacingTokens.GetGridHeaderHeight(grid));
            if (minHeaderHeight < 36)
            {
                minHeaderHeight = 36;
            }

            // Altura de filas y cabecera
            grid.RowTemplate.Height = defaultRowHeight;
            grid.ColumnHeadersHeight = minHeaderHeight;
            // A fixed mode stops the grid from auto-resizing away the header height set above.
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // ====== HEADER del grid ======
            grid.ColumnHeadersDefaultCellStyle.BackColor = gridStyle.HeaderBg;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = gridStyle.HeaderFg;
            grid.ColumnHeadersDefaultCellStyle.Font = gridStyle.HeaderFont;
            // Header selection colors match the normal ones, so the header never looks
            // highlighted.
            grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = gridStyle.HeaderBg;
            grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = gridStyle.HeaderFg;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.ColumnHeadersDefaultCellStyle.Padding = new Padding(6, 4, 6, 4);

            // ====== DEFAULT CELL STYLE (Celdas normales) ======
            grid.DefaultCellStyle.BackColor = gridStyle.RowBg;
            grid.DefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
            grid.DefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
            grid.DefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
            grid.DefaultCellStyle.Font = gridStyle.CellFont;
            grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grid.DefaultCellStyle.Padding = new Padding(6, 2, 6, 2);

            // ====== ROW TEMPLATE (Estilo base de filas) ======
            grid.RowTemplate.DefaultCellStyle.BackColor = gridStyle.RowBg;
            grid.RowTemplate.DefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
            grid.RowTemplate.DefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
            grid.RowTemplate.DefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
            grid.RowTemplate.DefaultCellStyle.Font = gridStyle.CellFont;
            grid.RowTemplate.DefaultCellStyle.Padding = new Padding(6, 2, 6, 2);

            // ====== ALTERNATING ROWS STYLE ======
            grid.AlternatingRowsDefaultCellStyle.BackColor = gridStyle.AlternateRowBg;
            grid.AlternatingRowsDefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
            grid.AlternatingRowsDefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
            grid.AlternatingRowsDefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
            grid.AlternatingRowsDefaultCellStyle.Font = gridStyle.CellFont;
            grid.AlternatingRowsDefaultCellStyle.Padding = new Padding(6, 2, 6, 2);

            // ====== PERSONALIZACIÓN DE COLUMNAS ======
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column is DataGridViewButtonColumn buttonColumn)
                {
                    // Button cells show their BackColor only with the Flat style.
                    buttonColumn.FlatStyle = FlatStyle.Flat;
                    
                    // Botones de eliminar/borrar con colores de peligro
                    bool esBotonEliminar = (column.Name != null && (column.Name.IndexOf("eliminar", StringComparison.OrdinalIgnoreCase) >= 0 || column.Name.IndexOf("borrar", StringComparison.OrdinalIgnoreCase) >= 0)) ||
                                           (column.HeaderText != null && (column.HeaderText.IndexOf("eliminar", StringComparison.OrdinalIgnoreCase) >= 0 || column.HeaderText.IndexOf("borrar", StringComparison.OrdinalIgnoreCase) >= 0));
                    
                    if (esBotonEliminar)
                    {
                        buttonColumn.DefaultCellStyle.BackColor = ColorTokens.DangerSoft;
                        buttonColumn.DefaultCellStyle.ForeColor = ColorTokens.Danger;
                        buttonColumn.DefaultCellStyle.SelectionBackColor = ColorTokens.DangerSoft;
                        buttonColumn.DefaultCellStyle.SelectionForeColor = ColorTokens.Danger;
                    }
                    else
                    {
                        // Botones estándar con los colores primarios
                        buttonColumn.DefaultCellStyle.BackColor = ColorTokens.PrimarySoft;
                        buttonColumn.DefaultCellStyle.ForeColor = ColorTokens.Primary;
                        buttonColumn.DefaultCellStyle.SelectionBackColor = ColorTokens.PrimarySoft;
                        buttonColumn.DefaultCellStyle.SelectionForeColor = ColorTokens.Primary;
                    }
                }
                else if (column is DataGridViewLinkColumn linkColumn)
                {
                    linkColumn.LinkColor = ColorTokens.Primary;
                    linkColumn.ActiveLinkColor = ColorTokens.PrimaryActive;
                    linkColumn.VisitedLinkColor = ColorTokens.Primary;
                    column.DefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
                    column.DefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
                }
                else
                {
                    // Columnas normales (Text, DataGridViewColumn)
                    column.DefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
                    column.DefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
                    column.DefaultCellStyle.Font = gridStyle.CellFont;
                }
            }

            // ====== PERSONALIZACIÓN DE FILAS YA EXISTENTES ======
            if (grid.RowCount > 0)
            {
                for (int i = 0; i < grid.RowCount; i++)
                {
                    DataGridViewRow row = grid.Rows[i];
                    // Existing rows are set one by one because the template applies only to new
                    // rows.
                    row.Height = defaultRowHeight;
                    
                    // Aplicar alterno de filas
                    Color rowBgColor = (i % 2 == 0) ? gridStyle.RowBg : gridStyle.AlternateRowBg;
                    row.DefaultCellStyle.BackColor = rowBgColor;
                    row.DefaultCellStyle.ForeColor = ColorTokens.TextPrimary;
                    row.DefaultCellStyle.SelectionBackColor = gridStyle.SelectedBg;
                    row.DefaultCellStyle.SelectionForeColor = gridStyle.SelectedFg;
                }
            }
        }
    }
}
