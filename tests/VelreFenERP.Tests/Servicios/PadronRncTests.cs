using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaZo.Servicios.Padron;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// La actualización diaria del padrón RNC descarga el ZIP de PADRON_RNC_URL (aquí el
    /// bus fiscal de stubs/JCSOFTERPWeb en un puerto libre, que lo arma de su DGII_RNC.txt), lo
    /// carga en TSISTEMA_PADRON_JURIDICO y no vuelve a correr el mismo día.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class PadronRncTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        public PadronRncTests(DatabaseFixture fx) => _db = fx.Db;

        [Fact]
        public async Task PadronSeCargaDelBusFiscalUnaVezAlDia()
        {
            var servicio = new PadronJuridicoUpdaterService();
            using (var bus = new ServicioLocal("JCSOFTERPWeb", (puerto, carpeta) => $"http://127.0.0.1:{puerto}/ --datos \"{carpeta}\""))
            {
                _db.EjecutarSQL("UPDATE TSISTEMA_PARAMETROS_SP SET Valor = @Url WHERE Parametro = 'PADRON_RNC_URL' AND Empresa_Id = 1",
                    new List<Parametro> { new Parametro("@Url", $"http://127.0.0.1:{bus.Puerto}/padron/DGII_RNC.zip") });
                Assert.True(await servicio.EjecutarActualizacionAsync("ADMIN"));
            }

            var fila = _db.GetSQL("SELECT Razon_Social, Nombre_Comercial, Estado FROM TSISTEMA_PADRON_JURIDICO WHERE Numero_Identificacion = '101000031'", new List<Parametro>()).Rows[0];
            Assert.Equal("FERRETERÍA LA ESPAÑOLA SA", fila["Razon_Social"]);   // el archivo viene en ISO-8859-1
            Assert.Equal("ACTIVO", fila["Estado"]);

            // Con el bus detenido, la segunda corrida del día no descarga: la bitácora ya la da por hecha.
            Assert.True(await servicio.EjecutarActualizacionAsync("ADMIN"));
            var log = _db.GetSQL("SELECT Estatus_Id, Comentario FROM TSISTEMA_PROCESOS_LOG WHERE Codigo = 'PADRON_RNC'", new List<Parametro>());
            Assert.Single(log.Rows.Cast<System.Data.DataRow>());
            Assert.Equal(2, Convert.ToInt32(log.Rows[0]["Estatus_Id"]));
        }
    }
}
