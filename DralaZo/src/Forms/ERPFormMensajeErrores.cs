/*
 * Shows the messages stored for one process run. OnLoad reads them by TemporalId through
 * ObtenerDbOperativo, ordered by time. It binds them to a read-only grid and keeps them in
 * Mensajes for the caller. TemporalId must be set before the form is shown. The only button closes
 * the form with Cancel.
 */
using DralaZo.Utilidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace DralaZo.Forms
{
    /// <summary>
    /// Lista los mensajes que un procedimiento dejó en TSISTEMA_MENSAJES_ERRORES bajo
    /// TemporalId (la misma conexión, así se leen dentro de la transacción abierta).
    /// </summary>
    public class ERPFormMensajeErrores : ERPFromSuperBase
    {
        private readonly DataGridView dtgMensajes = new DataGridView
        {
            Name = "dtgMensajes",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        /// <summary>Identificador de la operación cuyos mensajes se muestran.</summary>
        public string TemporalId { get; set; } = "";

        /// <summary>Mensajes leídos.</summary>
        public DataTable Mensajes { get; private set; } = new DataTable();

        public ERPFormMensajeErrores()
        {
            Text = "MENSAJES DE ERROR DEL PROCESO";
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            var btnCerrar = new Button { Text = "Cerrar", Dock = DockStyle.Bottom, Height = 36, DialogResult = DialogResult.Cancel };
            Controls.Add(dtgMensajes);
            Controls.Add(btnCerrar);
            CancelButton = btnCerrar;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                IDataBD db = ObtenerDbOperativo();
                // With no database the grid stays empty and Mensajes keeps its empty table.
                if (db == null) return;
                // The query returns three columns in this order, and the placeholder row below
                // relies on that order.
                Mensajes = db.GetSQL("SELECT Nombre_Sp, Mensaje, Fecha_Adicionado FROM TSISTEMA_MENSAJES_ERRORES WHERE Identificadortemp = @temporalId ORDER BY Fecha_Adicionado",
                    new List<Parametro> { new Parametro("@temporalId", TemporalId ?? "") });
                if (Mensajes.Rows.Count == 0)
                {
                    // Values are positional: a blank procedure name, the notice and the current
                    // time. This way the user always sees at least one line.
                    Mensajes.Rows.Add("", "El proceso no se completó y no dejó mensajes.", DateTime.Now);
                }
                dtgMensajes.DataSource = Mensajes;
                dtgMensajes.ApplyStandardTheme();
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the form stays open with whatever the grid
                // held.
                objUtil.MostrarMensajeError(ex.Message, "¡Error Inesperado!", "¡Error!", "ERPFormMensajeErrores");
            }
        }
    }
}
