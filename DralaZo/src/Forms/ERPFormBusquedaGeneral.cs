/*
 * Shows a modal lookup grid over a table or view. OnLoad builds the grid columns from columnas and
 * runs a first Buscar. Each Buscar builds one SELECT from TablaOVista, FiltroEstatico, the typed
 * text and Limite, then binds the returned DataTable to the grid. Enter in the text box searches
 * and Down moves focus to the grid. Enter or a double click on a row calls Aceptar, which stores
 * the bound DataRow in FilaSelecionada and closes with OK. Cancel or Escape closes without
 * touching FilaSelecionada.
 */
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace DralaZo.Forms
{
    /// <summary>
    /// Búsqueda general: lista TablaOVista (con FiltroEstatico) en las columnas dadas y filtra por
    /// el texto escrito con CondicionABuscar (@aBuscar) o, sin ella, en DefaultColumnaBusqueda o
    /// las columnas mostradas. Aceptar deja la fila en FilaSelecionada y cierra con OK.
    /// </summary>
    public class ERPFormBusquedaGeneral : ERPFromSuperBase
    {
        private readonly VelreFenTextBox txtABuscar = new VelreFenTextBox { Name = "txtABuscar", Dock = DockStyle.Fill };
        /// <summary>
        /// The grid is read-only with single full-row selection, so CurrentRow always means one
        /// whole record for Aceptar. AutoGenerateColumns starts false, and OnLoad turns it on only
        /// when no columns are given.
        /// </summary>
        private readonly DataGridView dtgDatos = new DataGridView
        {
            Name = "dtgDatos",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            RowHeadersVisible = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public string titulo { get; set; } = "BUSQUEDA GENERAL";
        public string TablaOVista { get; set; } = "";
        public string FiltroEstatico { get; set; } = "";

        /// <summary>Condición SQL de la búsqueda con @aBuscar.</summary>
        public string CondicionABuscar { get; set; } = "";
        public string DefaultColumnaBusqueda { get; set; } = "";
        /// <summary>
        /// Each entry's NombreCampo names and binds a grid column. When neither CondicionABuscar
        /// nor DefaultColumnaBusqueda is set, these NombreCampo values are also the fields searched
        /// with LIKE.
        /// </summary>
        public MyColumna[] columnas { get; set; }

        /// <summary>Máximo de filas de cada consulta.</summary>
        public int Limite { get; set; } = 300;

        /// <summary>Fila elegida (null si se canceló).</summary>
        public DataRow FilaSelecionada { get; set; }

        /// <summary>
        /// The grid is added before the two panels. WinForms docks the last-added control first, so
        /// the panels take the top and bottom edges and the Fill grid gets the space left.
        /// </summary>
        public ERPFormBusquedaGeneral()
        {
            Size = new Size(820, 520);
            StartPosition = FormStartPosition.CenterParent;
            var pnBusqueda = new TableLayoutPanel { Dock = DockStyle.Top, Height = 40, ColumnCount = 2, Padding = new Padding(6) };
            pnBusqueda.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pnBusqueda.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            var btnBuscar = new VelreFenButton { Name = "btnBuscar", Text = "Buscar", Dock = DockStyle.Fill, TipoBoton = TbTipoBoton.Buscar };
            pnBusqueda.Controls.Add(txtABuscar, 0, 0);
            pnBusqueda.Controls.Add(btnBuscar, 1, 0);
            var pnBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            // Its DialogResult closes the modal form as Cancel with no handler.
            var btnCancelar = new VelreFenButton { Name = "btnCancelar", Text = "Cancelar", Width = 120, Height = 34, TipoBoton = TbTipoBoton.Cancelar, DialogResult = DialogResult.Cancel };
            var btnAceptar = new VelreFenButton { Name = "btnAceptar", Text = "Aceptar", Width = 120, Height = 34, TipoBoton = TbTipoBoton.Aceptar };
            pnBotones.Controls.Add(btnCancelar);
            pnBotones.Controls.Add(btnAceptar);
            Controls.Add(dtgDatos);
            Controls.Add(pnBusqueda);
            Controls.Add(pnBotones);
            CancelButton = btnCancelar;

            btnBuscar.Click += (s, e) => Buscar();
            btnAceptar.Click += (s, e) => Aceptar();
            txtABuscar.KeyDown += (s, e) =>
            {
                // Suppressing the key press keeps Enter from also being handled as a key by the
                // text box.
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Buscar(); }
                else if (e.KeyCode == Keys.Down) dtgDatos.Focus();
            };
            dtgDatos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Aceptar(); };
            // Without suppression, Enter would move the grid to the next row before Aceptar reads
            // CurrentRow.
            dtgDatos.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Aceptar(); } };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = titulo;
            dtgDatos.Columns.Clear();
            foreach (MyColumna col in columnas ?? Array.Empty<MyColumna>())
            {
                var columna = new DataGridViewTextBoxColumn { Name = col.NombreCampo, DataPropertyName = col.NombreCampo, HeaderText = col.HeaderText };
                // A negative Ancho, such as -1, stretches the column to fill. Any other value,
                // such as 120, is a fixed width in pixels.
                if (col.Ancho < 0) columna.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                else columna.Width = col.Ancho;
                if (!string.IsNullOrEmpty(col.Formato)) columna.DefaultCellStyle.Format = col.Formato;
                dtgDatos.Columns.Add(columna);
            }
            // With no configured columns, the grid creates one column per field the query returns.
            dtgDatos.AutoGenerateColumns = dtgDatos.Columns.Count == 0;
            dtgDatos.ApplyStandardTheme();
            // The first search runs with an empty text box, so the grid opens with the first
            // Limite rows that pass FiltroEstatico alone.
            Buscar();
            txtABuscar.Focus();
        }

        /// <summary>Consulta TablaOVista con el filtro fijo y el texto escrito.</summary>
        public void Buscar()
        {
            IDataBD db = ObtenerDbOperativo();
            // With no database or no source name, the grid keeps whatever it showed before.
            if (db == null || string.IsNullOrWhiteSpace(TablaOVista)) return;
            try
            {
                string texto = txtABuscar.Text.Trim();
                var parametros = new List<Parametro>();
                // With Limite 300 and source X, this yields "SELECT TOP 300 * FROM X WHERE 1 = 1".
                // The constant condition lets every later filter be appended with a plain AND.
                string sql = "SELECT " + (Limite > 0 ? "TOP " + Limite + " " : "") + "* FROM " + TablaOVista + " WHERE 1 = 1";
                if (!string.IsNullOrWhiteSpace(FiltroEstatico)) sql += " AND (" + FiltroEstatico + ")";
                if (texto != "")
                {
                    if (!string.IsNullOrWhiteSpace(CondicionABuscar))
                    {
                        // The condition gets the trimmed text unchanged as @aBuscar. Any wildcards
                        // must come from the condition itself.
                        sql += " AND (" + CondicionABuscar + ")";
                        parametros.Add(new Parametro("@aBuscar", texto));
                    }
                    else
                    {
                        // DefaultColumnaBusqueda, when set, is the only field searched. Otherwise
                        // every non-blank NombreCampo is searched.
                        IEnumerable<string> campos = !string.IsNullOrWhiteSpace(DefaultColumnaBusqueda)
                            ? new[] { DefaultColumnaBusqueda }
                            : (columnas ?? Array.Empty<MyColumna>()).Select(c => c.NombreCampo).Where(c => !string.IsNullOrWhiteSpace(c));
                        // With fields Codigo and Nombre and text "ana", this adds "AND (Codigo
                        // LIKE @aBuscarPatron OR Nombre LIKE @aBuscarPatron)" with the value
                        // "%ana%". With no fields, no text filter is added.
                        var condiciones = campos.Select(c => c + " LIKE @aBuscarPatron").ToList();
                        if (condiciones.Count > 0)
                        {
                            sql += " AND (" + string.Join(" OR ", condiciones) + ")";
                            parametros.Add(new Parametro("@aBuscarPatron", "%" + texto + "%"));
                        }
                    }
                }
                // Rows are sorted only when DefaultColumnaBusqueda is set. Otherwise they come in
                // the order the database returns them.
                if (!string.IsNullOrWhiteSpace(DefaultColumnaBusqueda)) sql += " ORDER BY " + DefaultColumnaBusqueda;
                dtgDatos.DataSource = db.GetSQL(sql, parametros);
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the grid keeps the previous result.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "Buscar");
            }
        }

        private void Aceptar()
        {
            // The row is null when the grid is empty or not bound to DataRowView items. In that
            // case the dialog simply stays open.
            DataRow? fila = (dtgDatos.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (fila == null) return;
            FilaSelecionada = fila;
            // The inherited lOK flag is set alongside DialogResult so callers may check either.
            lOK = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
