/*
 * Walks each master-data screen the way a user would. The list form is shown, Agregar opens its
 * record form, and a callback registered through Ventanas.AlAbrir fills the controls and calls
 * GrabarDatos. The test then looks up the saved row in the list's MyData table. Every record is
 * first saved with a required field missing, which must return 0 and show a validation message,
 * and then saved with complete data. Some tests first insert reference rows that the record forms
 * use for their combos, searches and joined names.
 */
using DralaZo.Forms;
using MireRio;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.MireRio
{
    /// <summary>
    /// Cada listado de maestros abre su registro como lo hace el programa (Agregar),
    /// el registro rechaza un dato inválido con su mensaje, graba el válido y la fila
    /// aparece en el listado. Los diálogos de mensaje se cierran desde un temporizador (Dialogos).
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class MaestrosTests : IClassFixture<DatabaseFixture>
    {
        private readonly DatabaseFixture _bd;

        public MaestrosTests(DatabaseFixture bd) => _bd = bd;

        #region Ayudantes

        /// <summary>
        /// Muestra el listado, pulsa Agregar y, abierto el registro, ejecuta editar sobre él y lo
        /// cierra; devuelve los mensajes mostrados.
        /// </summary>
        private static string Registrar<TRegistro>(FormPlantillaIndex listado, Action<TRegistro> editar) where TRegistro : ERPFormRegistro
        {
            // Created before the list is shown, so every message box raised while loading,
            // validating or saving ends up in the returned text.
            using var mensajes = new Dialogos();
            listado.Show();
            // Processing pending window messages lets the shown list finish loading before Agregar
            // is called.
            Application.DoEvents();
            using (Ventanas.AlAbrir<TRegistro>(r =>
            {
                // The finally block closes the record even when editar throws, so Agregar can
                // return while the exception still reaches the test.
                try { editar(r); }
                finally { r.Close(); }
            }))
            {
                listado.Agregar();
            }
            // Joining the messages into one string lets each test check for a message with a
            // single Assert.Contains.
            return string.Join(" | ", mensajes.Mensajes);
        }

        /// <summary>Graba el registro abierto y espera el resultado.</summary>
        private static int Grabar(ERPFormRegistro registro)
        {
            // The tests read a result of 0 as a save rejected by validation, -1 as a save stopped
            // by a conflict error, and a positive value as a saved record.
            var tarea = registro.GrabarDatos();
            Ventanas.Esperar(tarea);
            return tarea.Result;
        }

        private static void Escribir(Form form, string control, string texto) => Ventanas.Control<Control>(form, control).Text = texto;

        /// <summary>
        /// Both sides are compared as text, so an int such as 101 matches whatever numeric type the
        /// column holds. Null means no row matched, which is why the call sites use ?[] and !.
        /// </summary>
        private static DataRow? Fila(FormPlantillaIndex listado, string campo, object valor) =>
            listado.MyData.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[campo].ToString(), valor.ToString()));

        #endregion

        [Fact]
        public void Monedas_AgregaUnaMonedaYExigeSuNombre()
        {
            using var listado = new FormMonedas();
            int vacio = -1, grabado = -1;
            string mensajes = Registrar<FormMonedaR>(listado, r =>
            {
                Escribir(r, "txtCodigo", "EUR");
                // There is no name yet, so the save must return 0 and leave the required-field
                // message.
                vacio = Grabar(r);
                Escribir(r, "txtNombre", "EURO");
                Ventanas.Control<NumericUpDown>(r, "numValorCompra").Value = 63.5m;
                grabado = Grabar(r);
            });
            Assert.Equal(0, vacio);
            Assert.Contains("Nombre, No Puede Estar Vacío", mensajes);
            Assert.True(grabado > 0, mensajes);
            DataRow euro = Fila(listado, "Codigo", "EUR")!;
            // Convert.ToDecimal makes the comparison independent of the numeric type the
            // Valor_Compra column comes back with.
            Assert.Equal(("EURO", 63.5m), (euro["Nombre"], Convert.ToDecimal(euro["Valor_Compra"])));
        }

        [Fact]
        public void Municipios_AgregaUnMunicipioConSuProvincia()
        {
            using var listado = new FormMunicipios();
            int sinProvincia = -1;
            string mensajes = Registrar<FormMunicipiosR>(listado, r =>
            {
                Escribir(r, "txtNombre", "SANTO DOMINGO NORTE");
                sinProvincia = Grabar(r);
                // The list shows the province by name, so the value chosen in the combo is
                // verified through the joined Provincia column.
                Ventanas.Control<ComboBox>(r, "cbxProvincia").SelectedValue = 10000;
                Grabar(r);
            });
            Assert.Equal(0, sinProvincia);
            Assert.Contains("Provincia_Id, No Puede Estar Nulo", mensajes);
            Assert.Equal("DISTRITO NACIONAL", Fila(listado, "Nombre", "SANTO DOMINGO NORTE")?["Provincia"]);
        }

        [Fact]
        public void UnidadesMedidas_AgregaUnaUnidadConSuAbreviatura()
        {
            using var listado = new FormUnidadesMedidas();
            string mensajes = Registrar<FormUnidadesMedidasR>(listado, r =>
            {
                Escribir(r, "txtDescripcion", "CAJA");
                Grabar(r);
                Escribir(r, "txtAbreviatura", "CJ");
                Grabar(r);
            });
            Assert.Contains("Abreviatura, No Puede Estar Vacío", mensajes);
            Assert.Equal("CJ", Fila(listado, "Descripcion", "CAJA")?["Abreviatura"]);
        }

        [Fact]
        public void Cargos_AgregaUnCargoYReparaElTextoMalCodificado()
        {
            // The seeded name holds a mis-decoded accent. After RealizarBusquedaSencilla, the list
            // must show it spelled with a proper Ó.
            _bd.Db.EjecutarSQL("INSERT INTO TRRHH_CARGOS (Cargo_Id, Empresa_Id, Nombre) VALUES (50, 1, 'GERENTE DE PRODUCCIÃ“N')");
            using var listado = new FormCargos();
            string mensajes = Registrar<FormCargosR>(listado, r =>
            {
                // Saving the empty record first produces the required-name message.
                Grabar(r);
                Escribir(r, "txtNombre", "CONTADOR");
                Ventanas.Control<NumericUpDown>(r, "numSalarioMinimo").Value = 45000m;
                Grabar(r);
            });
            Assert.Contains("Nombre, No Puede Estar Vacío", mensajes);
            Assert.Equal(45000m, Convert.ToDecimal(Fila(listado, "Nombre", "CONTADOR")?["Salario_Minimo"]));
            listado.RealizarBusquedaSencilla();
            Assert.NotNull(Fila(listado, "Nombre", "GERENTE DE PRODUCCIÓN"));
        }

        [Fact]
        public void Representantes_AgregaUnGerenteConCedulaValida()
        {
            using var listado = new FormRepresentantes();
            string mensajes = Registrar<FormRepresentantesR>(listado, r =>
            {
                // The first cédula fails the check digit and produces the invalid-document
                // message. The second one, differing only in its last digit, lets the record save.
                Escribir(r, "txtCedula", "00112345670");
                Escribir(r, "txtNombres", "ANA");
                Escribir(r, "txtApellidos", "PEREZ");
                Ventanas.Control<CheckBox>(r, "chkEsgerente").Checked = true;
                Grabar(r);
                Escribir(r, "txtCedula", "00112345673");
                Grabar(r);
            });
            Assert.Contains("Cédula o RNC ingresado no es válido", mensajes);
            DataRow ana = Fila(listado, "Nombre_Completo", "ANA PEREZ")!;
            // The description combines the gerente flag with the name of the office.
            Assert.Equal("GERENTE (OFICINA PRINCIPAL)", ana["Descripcion"]);
        }

        [Fact]
        public void Almacenes_AgregaUnAlmacenConSuSupervisor()
        {
            // Employee 7 is the row the supervisor search must find by the name JUAN.
            _bd.Db.EjecutarSQL("INSERT INTO TRRHH_EMPLEADOS (Empleado_Id, Empresa_Id, Nombres, Apellidos, Cedularnc) VALUES (7, 1, 'JUAN', 'MARTE', '00112345673')");
            using var listado = new FormUbicacionFisica();
            string supervisor = "";
            string mensajes = Registrar<FormUbicacionFisicaR>(listado, r =>
            {
                Grabar(r);
                // btnBuscarSupervisor opens the employee list. The nested hook searches it and
                // presses tsbSeleccionar, which must send the employee back into the record's
                // supervisor fields.
                using (Ventanas.AlAbrir<FormEmpleados>(e =>
                {
                    Ventanas.Control<TextBox>(e, "txtABuscar").Text = "JUAN";
                    Ventanas.Control<Button>(e, "btnBuscar").PerformClick();
                    e.Controls.OfType<ToolStrip>().First().Items["tsbSeleccionar"].PerformClick();
                }))
                {
                    Ventanas.Control<Button>(r, "btnBuscarSupervisor").PerformClick();
                }
                supervisor = Ventanas.Control<Control>(r, "txtSupervisorNombre").Text;
                // The missing-name rejection above refers to this txtDescripcion field, which the
                // list shows under the Nombre column.
                Escribir(r, "txtDescripcion", "ALMACEN CENTRAL");
                Ventanas.Control<ComboBox>(r, "cbxOficina").SelectedValue = 1;
                Grabar(r);
            });
            Assert.Contains("Nombre, No Puede Estar Vacío", mensajes);
            Assert.Equal("JUAN MARTE", supervisor);
            Assert.Equal(7, Convert.ToInt32(Fila(listado, "Nombre", "ALMACEN CENTRAL")?["Supervisor_Id"]));
            // A name that was never saved must yield null from Fila.
            Assert.Null(Fila(listado, "Nombre", "NO ALMACEN"));
        }

        [Fact]
        public void TramosAlmacen_ExigenUnAlmacen()
        {
            // Location 20 is seeded so the combo has a value to pick and its name can be checked
            // in the Almacen column.
            _bd.Db.EjecutarSQL("INSERT INTO TUBICACIONES (Ubicacion_Id, Empresa_Id, Oficina_Id, Nombre) VALUES (20, 1, 1, 'ALMACEN NORTE')");
            using var listado = new FormUbicacionFisicaTramos();
            int sinAlmacen = -1;
            string mensajes = Registrar<FormUbicacionFisicaTramosR>(listado, r =>
            {
                Escribir(r, "txtDescripcion", "TRAMO A");
                sinAlmacen = Grabar(r);
                Ventanas.Control<ComboBox>(r, "cbxAlamacen").SelectedValue = 20;
                Grabar(r);
            });
            Assert.Equal(0, sinAlmacen);
            Assert.Contains("Ubicacion_Id, No Puede Estar Nulo", mensajes);
            Assert.Equal("ALMACEN NORTE", Fila(listado, "Nombre", "TRAMO A")?["Almacen"]);
        }

        [Fact]
        public void CodigoBarra_SeCambiaDesdeProductos()
        {
            _bd.Db.EjecutarSQL("INSERT INTO TCLASIFICADOR_PRODUCTOS (Producto_Id, Empresa_Id, Descripcion, Codigo_Barra) VALUES (101, 1, 'CABLE HDMI', '11111'), (102, 1, 'MOUSE USB', '22222')");
            using var listado = new FormProductos();
            using var mensajes = new Dialogos();
            listado.Show();
            Application.DoEvents();
            var grilla = Ventanas.Control<DataGridView>(listado, "dataGridView1");
            // The barcode form works on the grid's current row, so a cell of product 101 is
            // selected before tsbCodigoBarra is pressed.
            grilla.CurrentCell = grilla.Rows.Cast<DataGridViewRow>().First(f => f.Cells["Producto_Id"].Value.ToString() == "101").Cells["Descripcion"];
            (int corto, int repetido, string error) = (-1, -1, "");
            using (Ventanas.AlAbrir<FormProductoActualizaCodigoBarra>(r =>
            {
                Escribir(r, "txtCodigoBarra", "1234");
                // Four characters fall below the five-character minimum, so the save returns 0 and
                // a message box records the rule.
                corto = Grabar(r);
                Escribir(r, "txtCodigoBarra", "22222");
                // A code already held by product 102 is reported in ERPFormMensajeErrores rather
                // than in a message box. Its first error row is read and the form is closed, so
                // the save can return -1.
                using (Ventanas.AlAbrir<ERPFormMensajeErrores>(e => { error = e.Mensajes.Rows[0]["Mensaje"].ToString(); e.Close(); }))
                {
                    repetido = Grabar(r);
                }
                Escribir(r, "txtCodigoBarra", "7501234567");
                // A new ten-character code is accepted, and the list row for product 101 must then
                // show it.
                Grabar(r);
            }))
            {
                listado.Controls.OfType<ToolStrip>().First().Items["tsbCodigoBarra"].PerformClick();
            }
            Assert.Equal((0, -1), (corto, repetido));
            Assert.Contains(mensajes.Mensajes, m => m.Contains("5 caracteres mínimos"));
            Assert.Contains("ya está asignado al producto 102", error);
            Assert.Equal("7501234567", Fila(listado, "Producto_Id", 101)?["Codigo_Barra"]);
        }
    }
}
