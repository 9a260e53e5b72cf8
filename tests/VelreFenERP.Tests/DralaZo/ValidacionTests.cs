/*
 * Exercises ValidationEngine rules against a single data row. Each check builds a fresh one-row
 * table, runs one Valida rule through EjecutarValidacion with its own ErrorProvider, and reads
 * back the pass flag, the error count and the accumulated message. The cases cover a valid record,
 * each field failing in turn, and an empty email being allowed while an empty RNC is not.
 */
using DralaZo.Enums;
using DralaZo.Utilidades;
using System.Data;
using System.Windows.Forms;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.DralaZo
{
    /// <summary>Reglas de ValidationEngine sobre la fila de un registro.</summary>
    [Collection(Ventanas.Coleccion)]
    public class ValidacionTests
    {
        /// <summary>
        /// Builds a four-column table and adds one row; the values are passed in column order
        /// (name, email, RNC, amount), not in parameter order.
        /// </summary>
        static DataRow Fila(string email, string rnc, object monto, string nombre)
        {
            var dt = new DataTable();
            dt.Columns.Add("Nombre", typeof(string));
            dt.Columns.Add("Email", typeof(string));
            dt.Columns.Add("CedulaRNC", typeof(string));
            dt.Columns.Add("Monto", typeof(decimal));
            return dt.Rows.Add(nombre, email, rnc, monto);
        }

        /// <summary>
        /// The engine adds to the error count and message through ref parameters, so each call
        /// starts from 0 and an empty message to isolate one rule.
        /// </summary>
        static (bool ok, int errores, string mensaje) Validar(Valida regla, DataRow fila)
        {
            int errores = 0;
            string mensaje = "";
            // A new ErrorProvider per call keeps error marks from one rule out of the next, and it
            // is disposed when the helper returns.
            using var proveedor = new ErrorProvider();
            bool ok = ValidationEngine.EjecutarValidacion(regla, fila, new ERPUtils(), proveedor, ref errores, ref mensaje);
            return (ok, errores, mensaje);
        }

        [Fact]
        public void Reglas_AceptanUnRegistroCorrecto()
        {
            DataRow fila = Fila("ventas@empresa.com.do", "131000002", 500m, "Cliente");
            // A rule with only NombreCampo uses the default validation type; here it accepts a
            // non-blank name.
            Assert.True(Validar(new Valida { NombreCampo = "Nombre" }, fila).ok);
            Assert.True(Validar(new Valida { NombreCampo = "Email", TipoValidacion = TbTipoValidacion.EMAIL }, fila).ok);
            Assert.True(Validar(new Valida { NombreCampo = "CedulaRNC", TipoValidacion = TbTipoValidacion.RncCedulaDGII }, fila).ok);
            // EnRango takes its bounds as strings in Valor1 and Valor2; 500 lies between 1 and
            // 1000.
            Assert.True(Validar(new Valida { NombreCampo = "Monto", TipoValidacion = TbTipoValidacion.EnRango, Valor1 = "1", Valor2 = "1000" }, fila).ok);
        }

        [Fact]
        public void Reglas_RechazanCadaCampoInvalido()
        {
            // Each value is built to break one rule: an email with no at sign, an RNC the tests
            // treat as invalid, an amount just above 1000, and a name of spaces only.
            DataRow fila = Fila("ventas-empresa", "131000003", 1000.01m, "  ");
            var vacio = Validar(new Valida { NombreCampo = "Nombre" }, fila);
            // The whitespace-only name counts as empty: the rule fails and adds exactly one error.
            Assert.Equal((false, 1), (vacio.ok, vacio.errores));
            Assert.Contains("No Puede Estar Vacío", vacio.mensaje);
            Assert.False(Validar(new Valida { NombreCampo = "Email", TipoValidacion = TbTipoValidacion.EMail }, fila).ok);
            Assert.False(Validar(new Valida { NombreCampo = "CedulaRNC", TipoValidacion = TbTipoValidacion.RncCedulaDGII }, fila).ok);
            // 1000.01 is outside the 1–1000 range and also fails MenorOIgualA with 1000, so the
            // upper bound is compared to the cents.
            Assert.False(Validar(new Valida { NombreCampo = "Monto", TipoValidacion = TbTipoValidacion.EnRango, Valor1 = "1", Valor2 = "1000" }, fila).ok);
            Assert.False(Validar(new Valida { NombreCampo = "Monto", TipoValidacion = TbTipoValidacion.MenorOIgualA, Valor1 = "1000" }, fila).ok);
        }

        [Fact]
        public void EMail_EsOpcionalCuandoEstaVacio()
        {
            DataRow fila = Fila("", "", 0m, "Cliente");
            // The email rule accepts an empty string and a DBNull value, so email is optional.
            Assert.True(Validar(new Valida { NombreCampo = "Email", TipoValidacion = TbTipoValidacion.EMAIL }, fila).ok);
            fila["Email"] = DBNull.Value;
            Assert.True(Validar(new Valida { NombreCampo = "Email", TipoValidacion = TbTipoValidacion.EMAIL }, fila).ok);
            // The same empty value fails the RNC rule, so that field is required.
            Assert.False(Validar(new Valida { NombreCampo = "CedulaRNC", TipoValidacion = TbTipoValidacion.RncCedulaDGII }, fila).ok);
        }
    }
}
