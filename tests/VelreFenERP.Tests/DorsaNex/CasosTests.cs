/*
 * Exercises the ticket module through its windows, reading results from the dialog stub's last
 * message, the grids and the list's data. CasosTests builds one ticket step by step on a form,
 * then checks that its invoice, comments and state reach the list. CasosDashboardTests creates
 * tickets through the temporary table and SP_CASOS_GRABAR, moves them between states and compares
 * the dashboard cards. CasosCatalogosTests fills the catalog forms one field at a time and checks
 * each validation message in turn before the record is saved and read back.
 */
using DorsaNex;
using VelreFenCombobox = DralaZo.Controles.VelreFenCombobox;
using DralaZo.UserControls;
using IxteTro;
using System.Data;
using System.Windows.Forms;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;

namespace VelreFenERP.Tests.DorsaNex
{
    /// <summary>El expediente del ticket, su bitácora, su estado y sus facturas, y la lista.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CasosTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _db;

        public CasosTests(DatabaseFixture db) => _db = db;

        /// <summary>Una factura de la empresa 1 con lo que falta por cobrar.</summary>
        private void Factura(long id, decimal monto, decimal cobrado) =>
            _db.Db.EjecutarSQL("INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Numero, Fecha, Nombre, NCF, Monto, Monto_Alcontado, Adicionado_Por) VALUES (@Id, 1, 1, @Id, GETDATE(), 'CLIENTE', 'B01' + CAST(@Id AS NVARCHAR(10)), @Monto, @Cobrado, 'ADMIN')",
                new List<Parametro> { new Parametro("@Id", id), new Parametro("@Monto", monto), new Parametro("@Cobrado", cobrado) });

        [Fact]
        public async Task Ticket_ComentariosEstadoYFacturaSeVenEnLaLista()
        {
            Factura(900, 1000m, 400m);
            using var dlg = new Dialogos();
            long casoId;
            using (var frm = Abrir<FormGestionCasosR>("DorsaNex.FormGestionCasosR"))
            {
                // El usuario escribe en la caja: tiene que aceptar texto.
                void Escribir(string caja, string texto)
                {
                    var c = Control<TextBox>(frm, caja);
                    // ReadOnly is checked first, because setting Text from code succeeds even on a
                    // read-only box.
                    Assert.False(c.ReadOnly, caja + " no acepta texto.");
                    c.Text = texto;
                }

                // Saving without a title returns 0 and reports Titulo_Caso as missing.
                Assert.Equal(0, await frm.GrabarDatos());
                Assert.StartsWith("Titulo_Caso, No Puede Estar", dlg.Ultimo);

                Escribir("txtTituloCaso", "IMPRESORA NO IMPRIME");
                Control<VelreFenCombobox>(frm, "cmbPrioridad").SelectedValue = "Alta";
                // Linking fills the pending balance label: 1000 invoiced minus 400 paid gives RD$
                // 600.00.
                Clic(frm, "btnVincularFactura");
                Assert.Equal("RD$ 600.00", Control<Label>(frm, "lblBalancePendiente").Text);
                // A positive id means the ticket was saved; the id is used later to find its row
                // in the list.
                casoId = await frm.GrabarDatos();
                Assert.True(casoId > 0);

                var pestanas = Control<TabControl>(frm, "tabControlMain");
                pestanas.SelectedTab = Control<TabPage>(frm, "tabComentarios");
                Clic(frm, "btnAgregarComentario");
                // An empty comment is refused before anything is stored.
                Assert.Equal("Escriba un comentario antes de guardar.", dlg.Ultimo);
                foreach (string texto in new[] { "Se revisa el cable", "Se cambia el tóner" })
                {
                    Escribir("txtComentarioNuevo", texto);
                    Clic(frm, "btnAgregarComentario");
                }

                var estado = Control<ComboBox>(frm, "cmbNuevoEstado");
                // Picking the state the ticket already has is refused, which shows a new ticket
                // starts in state 1.
                estado.SelectedValue = 1;
                Clic(frm, "btnCambiarEstado");
                Assert.Equal("El expediente ya se encuentra en el estado seleccionado.", dlg.Ultimo);
                Escribir("txtComentarioCambioEstado", "Asignado a soporte");
                // The move to state 2 is accepted along with its comment; state 6 is then refused
                // because the linked invoice still owes 600, so the ticket stays in state 2,
                // listed as En Proceso.
                estado.SelectedValue = 2;
                Clic(frm, "btnCambiarEstado");
                estado.SelectedValue = 6;
                Clic(frm, "btnCambiarEstado");
                Assert.Equal("No se puede cerrar el caso: tiene facturas vinculadas con balance pendiente.", dlg.Ultimo);
                // Comments come back newest first.
                Assert.Equal(new[] { "Se cambia el tóner", "Se revisa el cable" }, Control<DataGridView>(frm, "dgvComentarios").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Comentario"].Value));
            }

            // Otro ticket no puede tomar la factura mientras el primero siga abierto.
            using (var otro = Abrir<FormGestionCasosR>("DorsaNex.FormGestionCasosR"))
            {
                // A second ticket cannot link the invoice while the first is open; the message
                // names the first ticket by its TK- code.
                Clic(otro, "btnVincularFactura");
                Assert.StartsWith("La factura seleccionada ya posee el expediente de caso abierto [TK-", dlg.Ultimo);
            }

            using var lista = Abrir<FormGestionCasosList>("DorsaNex.FormGestionCasosList");
            // Filters the list's data by the saved id; Assert.Single fails unless exactly one row
            // matches.
            DataRow fila = Assert.Single(lista.MyData.Select("Caso_Id = " + casoId));
            // One linked invoice with 600 pending, still within its SLA time.
            Assert.Equal(("IMPRESORA NO IMPRIME", "En Proceso", "Alta", 1, 600m, "EN_TIEMPO"),
                ((string)fila["Titulo_Caso"], (string)fila["NombreEstado"], (string)fila["Prioridad"], Convert.ToInt32(fila["CantidadFacturasVinculadas"]), Convert.ToDecimal(fila["TotalBalancePendiente"]), (string)fila["Estado_SLA"]));
        }
    }

    /// <summary>Las cifras del tablero sobre tickets en distintos estados y SLA.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CasosDashboardTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _db;

        public CasosDashboardTests(DatabaseFixture db) => _db = db;

        private long Caso(string titulo, string prioridad, int horasLimite)
        {
            string temp = Guid.NewGuid().ToString("N");
            // A ticket starts as a temporary row in state 1; SP_CASOS_GRABAR turns it into a real
            // ticket and returns the new Caso_Id.
            _db.Db.EjecutarSQL("INSERT INTO TTEMPORAL_CASOS (IdentificadorTemp, Empresa_Id, Titulo_Caso, Prioridad, Estado_Id) VALUES (@T, 1, @Titulo, @Prioridad, 1)",
                new List<Parametro> { new Parametro("@T", temp), new Parametro("@Titulo", titulo), new Parametro("@Prioridad", prioridad) });
            long id = _db.Db.EjecutarSP("SP_CASOS_GRABAR", new List<Parametro> { new Parametro("IdentificadorTemp", temp), new Parametro("empresaId", 1), new Parametro("Autor", "ADMIN") });
            // Overrides the deadline to horasLimite hours plus 30 minutes from now: -2 gives 90
            // minutes ago, 2 gives 150 minutes ahead and 20 gives 1230 minutes ahead.
            _db.Db.EjecutarSQL("UPDATE TCASOS SET Fecha_Limite_Resolucion = DATEADD(MINUTE, @Minutos, GETDATE()) WHERE Caso_Id = @Id",
                new List<Parametro> { new Parametro("@Minutos", horasLimite * 60 + 30), new Parametro("@Id", id) });
            return id;
        }

        [Fact]
        public void Dashboard_CuentaEstadosYSLA()
        {
            var bll = new CasosBLL(_db.Db);
            // VENCIDO stays in state 1 with a past deadline, EN PAUSA moves to state 3 and
            // RESUELTO to state 5.
            Caso("VENCIDO", "Alta", -2);
            bll.CambiarEstadoCaso(Caso("EN PAUSA", "Media", 2), 1, 3, "ADMIN", "Esperando al cliente");
            bll.CambiarEstadoCaso(Caso("RESUELTO", "Media", 20), 1, 5, "ADMIN", "Listo");

            using var dlg = new Dialogos();
            using var frm = Abrir<FormCasoDashboard>("DorsaNex.FormCasoDashboard");
            var kpi = new[] { "kpiActivos", "kpiCerrados", "kpiPausa", "kpiEscalados", "kpiHoy", "kpiMes" }.Select(k => Control<VelreFenCardKPI>(frm, k).Valor);
            // Two active (the overdue ticket and the paused one), one closed, one paused, none
            // escalated, and all three created today and this month.
            Assert.Equal(new[] { "2", "1", "1", "0", "3", "3" }, kpi);
            // Of the two active tickets, one is overdue, and the paused one, 150 minutes from its
            // deadline, counts as at risk.
            Assert.Equal("🚨 1 SLA Vencidos | 1 En Riesgo", Control<VelreFenCardKPI>(frm, "kpiActivos").TextoTendencia);
            // RESUELTO was closed with 1230 minutes still left, so it counts as resolved within
            // SLA.
            Assert.Equal("1 Resueltos en SLA", Control<VelreFenCardKPI>(frm, "kpiCerrados").TextoTendencia);
            // Cantidad is cast to int, so a cell holding another numeric type would make the cast
            // throw.
            var prioridades = Control<DataGridView>(frm, "dgvDesglosePrioridad").Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells["Prioridad"].Value, r => (int)r.Cells["Cantidad"].Value);
            // EN PAUSA and RESUELTO are both Media.
            Assert.Equal(2, prioridades["Media"]);
        }
    }

    /// <summary>Estados, prioridades y SLA, con el mensaje de cada dato que falta.</summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CasosCatalogosTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _db;

        public CasosCatalogosTests(DatabaseFixture db) => _db = db;

        [Fact]
        public void EstadoCaso_SeGrabaConCodigoYNombre()
        {
            using var dlg = new Dialogos();
            using var frm = Abrir<FormMantenimientoEstadosCaso>("DorsaNex.FormMantenimientoEstadosCaso");
            Clic(frm, "btnGrabar");
            // Validation checks the code first and the name second, one message per click.
            Assert.Equal("Debe ingresar un código para el estado.", dlg.Ultimo);
            Control<TextBox>(frm, "txtCodigo").Text = "en_revision";
            Clic(frm, "btnGrabar");
            Assert.Equal("Debe ingresar un nombre para el estado.", dlg.Ultimo);
            Control<TextBox>(frm, "txtNombre").Text = "En Revisión";
            Control<ComboBox>(frm, "cmbTipoEstado").SelectedValue = 2;
            Clic(frm, "btnGrabar");
            // The code typed as en_revision is stored upper-cased as EN_REVISION.
            var estado = Assert.Single(new CasosBLL(_db.Db).ObtenerEstadosCaso(1, false), e => e.Codigo == "EN_REVISION");
            // The type chosen in the combo (2) is saved together with the name.
            Assert.Equal(("En Revisión", 2), (estado.Nombre, estado.Tipo_Estado_Id));

            // Un estado inactivo sigue en la lista, para poder reactivarlo.
            Control<TextBox>(frm, "txtCodigo").Text = "SUSPENDIDO";
            Control<TextBox>(frm, "txtNombre").Text = "Suspendido";
            Control<CheckBox>(frm, "chkActivo").Checked = false;
            Clic(frm, "btnGrabar");
            Assert.Contains("Suspendido", Control<DataGridView>(frm, "dgvEstados").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Nombre"].Value));
        }

        [Fact]
        public void PrioridadCaso_SeGrabaConCodigoYNombre()
        {
            using var dlg = new Dialogos();
            using var frm = Abrir<FormMantenimientoPrioridadesCaso>("DorsaNex.FormMantenimientoPrioridadesCaso");
            Clic(frm, "btnGrabar");
            Assert.Equal("Debe ingresar un código para la prioridad.", dlg.Ultimo);
            Control<TextBox>(frm, "txtCodigo").Text = "CRITICA";
            Control<TextBox>(frm, "txtNombre").Text = "Crítica";
            Clic(frm, "btnGrabar");
            // Saving a priority confirms with a message that names it.
            Assert.Equal("Prioridad 'Crítica' guardada exitosamente.", dlg.Ultimo);
            Assert.Contains("Crítica", Control<DataGridView>(frm, "dgvPrioridades").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Nombre"].Value));

            // Una prioridad inactiva sigue en la lista, para poder reactivarla.
            Control<TextBox>(frm, "txtCodigo").Text = "MINIMA";
            Control<TextBox>(frm, "txtNombre").Text = "Mínima";
            Control<CheckBox>(frm, "chkActivo").Checked = false;
            Clic(frm, "btnGrabar");
            Assert.Contains("Mínima", Control<DataGridView>(frm, "dgvPrioridades").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Nombre"].Value));
        }

        [Fact]
        public void SLA_SeGrabaPorPrioridad()
        {
            using var dlg = new Dialogos();
            using var frm = Abrir<FormMantenimientoSLA>("DorsaNex.FormMantenimientoSLA");
            Clic(frm, "btnGuardarSLA");
            // Nothing is saved until a priority is selected.
            Assert.StartsWith("Por favor seleccione el nombre de la prioridad", dlg.Ultimo);
            Control<ComboBox>(frm, "cmbPrioridadSLA").SelectedValue = 2;
            Control<NumericUpDown>(frm, "numHorasRespuesta").Value = 3;
            Control<NumericUpDown>(frm, "numHorasResolucion").Value = 10;
            Clic(frm, "btnGuardarSLA");
            Assert.Equal("Configuración de SLA para la prioridad 'Alta' guardada con éxito.", dlg.Ultimo);
            // Priority 2 appears as Alta, and the hours entered come back as 3 for response and 10
            // for resolution.
            var sla = Assert.Single(new CasosBLL(_db.Db).ObtenerSLAConfigs(1), s => s.Prioridad == "Alta");
            Assert.Equal((3, 10), (sla.Horas_Respuesta, sla.Horas_Resolucion));
        }
    }
}
