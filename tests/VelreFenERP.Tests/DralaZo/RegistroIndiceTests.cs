using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Utilidades;
using System.Data;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>
    /// El registro base graba en TablaEncabezado lo que muestran sus controles enlazados; el índice
    /// base lo lista, lo encuentra y lo abre en FormularioRegistro por su nombre (TSISTEMA_MONEDAS,
    /// clave Unico, como FormMonedas).
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class RegistroIndiceTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>Pantalla de registro hecha como las del diseñador: controles enlazados a DSDatos.</summary>
        private sealed class FormMonedaR : ERPFormRegistro
        {
            public readonly VelreFenTextBox txtCodigo = new VelreFenTextBox { CampoData = "Codigo" };
            public readonly VelreFenTextBox txtNombre = new VelreFenTextBox { CampoData = "Nombre" };
            public readonly VelreFenNumericUpDown numCompra = new VelreFenNumericUpDown { CampoData = "Valor_Compra", DecimalPlaces = 2, Maximum = 1000 };

            public FormMonedaR()
            {
                TablaEncabezado = "TSISTEMA_MONEDAS";
                NombreCampoID = "Unico";
                foreach (var c in new Control[] { txtCodigo, txtNombre, numCompra }) Controls.Add(c);
                txtCodigo.DSData = txtNombre.DSData = numCompra.DSData = DSDatos;
                AValidar = new[] { new Valida { comtrol = txtNombre, NombreCampo = "Nombre" } };
                objUtil.ModoSilencioso = true;
            }
        }

        private readonly DatabaseFixture _db;

        public RegistroIndiceTests(DatabaseFixture db) => _db = db;

        [Fact]
        public async Task RegistroGrabado_LoListaYBuscaElIndice()
        {
            int id;
            using (var nuevo = new FormMonedaR { EmpresaId = 1 })
            {
                Assert.True(nuevo.GetData());
                nuevo.txtCodigo.Text = "EUR";
                Assert.Equal(0, await nuevo.GrabarDatos());
                nuevo.txtNombre.Text = "EURO";
                nuevo.numCompra.Value = 62m;
                id = await nuevo.GrabarDatos();
                Assert.True(id > 0);
                Assert.False(nuevo.esNuevo);
            }

            using (var edicion = new FormMonedaR { EmpresaId = 1, VALOR_ID = id.ToString() })
            {
                Assert.True(edicion.GetData());
                Assert.Equal(("EUR", 62m), (edicion.txtCodigo.Text, edicion.numCompra.Value));
                edicion.txtNombre.Text = "EURO EUROPEO";
                Assert.Equal(id, await edicion.GrabarDatos());
            }

            using var indice = new FormPlantillaIndex { TablaOVista = "TSISTEMA_MONEDAS", NombreCampoID = "Unico", EmpresaId = 1, FormularioRegistro = typeof(FormMonedaR).FullName };
            var grilla = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false };
            grilla.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Codigo" });
            grilla.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nombre" });
            indice.Controls.Add(grilla);
            indice.DataGridConsulta = grilla;
            indice.objUtil.ModoSilencioso = true;
            indice.Show();
            Application.DoEvents();

            DataRow fila = Assert.Single(indice.MyData.Select("Unico = " + id));
            Assert.Equal(("EUR", "EURO EUROPEO", 1), (fila["Codigo"], fila["Nombre"], Convert.ToInt32(fila["Empresa_Id"])));

            indice.textoABuscar = "europeo";
            indice.GetData(1);
            Assert.Equal(new[] { id }, indice.MyData.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Unico"])));

            string? nombreAbierto = null;
            using (Ventanas.AlAbrir<FormMonedaR>(f => { nombreAbierto = f.txtNombre.Text; f.Close(); }))
            {
                indice.Modificar();
            }
            Assert.Equal("EURO EUROPEO", nombreAbierto);
        }
    }
}
