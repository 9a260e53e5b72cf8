/*
 * Prints through a real CUPS PDF queue and checks the print configuration cascade, permission
 * checks, the print audit log, and duplicate protection for kitchen orders. The constructor seeds
 * the cashier user once and clears the authorization and configuration caches so each test reads
 * fresh state. The ticket test saves an office-level profile, renders a preview with a generated
 * logo, prints a test page and waits for the PDF in the cups-pdf output folder. The order test
 * registers one emission, shows a repeat is blocked, and requires permission to reprint.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using IxteTro.Impresion;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// Impresión en la impresora real del equipo (la cola PDF de CUPS con cups-pdf, que
    /// .ci/run instala), la cascada de perfiles, los permisos y la auditoría de impresión, y la
    /// emisión idempotente de comandas. ADMIN (rol 1) tiene los permisos de impresión sembrados;
    /// CAJERO (rol 2) ninguno.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class ImpresionTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Equipment serial used in every authorization context and every configuration lookup.
        /// </summary>
        private const string Serial = "VLF-PRUEBA-01";
        private readonly DataDB _db;

        public ImpresionTests(DatabaseFixture fx)
        {
            _db = fx.Db;
            // The check on CAJERO's role link keeps the seed from running again, since the
            // constructor runs for every test.
            _db.EjecutarSQL(@"
                IF NOT EXISTS (SELECT 1 FROM TACCESOS_USUARIOS_X_ROLES WHERE Nombre_Usuario = 'CAJERO')
                BEGIN
                    INSERT INTO TACCESOS_ROLES (Rol_Id, Empresa_Id, Nombre, Esactivo) VALUES (2, 1, 'CAJA', 1);
                    INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Esactivo) VALUES ('CAJERO', 1, 1, 1);
                    INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo) VALUES (2, 'CAJERO', 1, 1);
                END", new List<Parametro>());
            ImpresionAutorizacionBLL.InvalidarCacheGlobal();
            ImpresionConfigService.InvalidarCache(0);
        }

        private static ContextoAutorizacionImpresion Ctx(string usuario) =>
            new ContextoAutorizacionImpresion { EmpresaId = 1, OficinaId = 1, NombreUsuario = usuario, SerialEquipo = Serial };

        [Fact]
        public void TicketDePruebaDelPerfilDeOficinaSaleEnLaImpresoraPdfYQuedaAuditado()
        {
            // A queue named PDF must be among the printers the system reports.
            Assert.Contains("PDF", new ProveedorImpresorasWindowsSistema().ObtenerImpresorasInstaladas());

            // Sin perfil: nivel 5 (la predeterminada del sistema). Con perfil de oficina: nivel 2, solo en esa oficina.
            Assert.Equal(5, ImpresionConfigService.ResolverConfiguracionDocumento(_db, "TICKET_POS", 1, 1, Serial).NivelPrecedencia);
            // Loads the editable office-scope profile for TICKET_POS in office 1. The printer is
            // set on it and then saved under ADMIN's context.
            var perfil = ImpresionConfigService.ObtenerPerfilParaEdicion(_db, 1, 1, Serial, "TICKET_POS", AlcanceConfiguracionImpresion.Oficina);
            perfil.ImpresoraNombre = "PDF";
            ImpresionConfigService.GuardarPerfilDocumento(_db, Ctx("ADMIN"), perfil, AlcanceConfiguracionImpresion.Oficina);
            var config = ImpresionConfigService.ResolverConfiguracionDocumento(_db, "TICKET_POS", 1, 1, Serial);
            // With the office profile saved, resolution now comes from level 2 and finds the PDF
            // printer available.
            Assert.Equal(2, config.NivelPrecedencia);
            Assert.True(config.ImpresoraDisponible, config.MensajeImpresora);
            Assert.Equal("PDF", config.ImpresoraFisicaResuelta);
            // Office 2 still resolves to level 5, so the profile applies only to office 1.
            Assert.Equal(5, ImpresionConfigService.ResolverConfiguracionDocumento(_db, "TICKET_POS", 1, 2, Serial).NivelPrecedencia);

            var datos = ImpresionConfigService.ObtenerDatosOficialesEmpresa(_db, 1, 1);
            // Draws a 160×60 image with a blue ellipse and stores it as PNG bytes in the company's
            // Logo_Data, so ObtenerLogoEmpresa has a logo to load.
            using (var marca = new System.Drawing.Bitmap(160, 60))
            using (var png = new MemoryStream())
            {
                using (var g = System.Drawing.Graphics.FromImage(marca)) { g.Clear(System.Drawing.Color.White); g.FillEllipse(System.Drawing.Brushes.DarkBlue, 10, 5, 140, 50); }
                marca.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                _db.EjecutarSQL("UPDATE TEMPRESAS SET Logo_Data = @Logo WHERE Empresa_Id = 1", new List<Parametro> { new Parametro("@Logo", png.ToArray()) });
            }
            using var logo = ImpresionConfigService.ObtenerLogoEmpresa(_db, 1);
            Assert.NotNull(logo);
            using (var vista = ImpresionFormatoService.GenerarVistaPreviaBitmap(config.Perfil, datos, logo))
                Assert.True(vista.Height > vista.Width);

            // CAJERO has no print permissions, so the test print throws.
            Assert.Throws<UnauthorizedAccessException>(() => ImpresionFormatoService.EjecutarImpresionPrueba(_db, Ctx("CAJERO"), config.Perfil, datos));

            string carpeta = CarpetaCupsPdf();
            // Takes a snapshot of the existing PDFs so the new file can be found by set
            // difference.
            var antes = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.pdf") : new string[0];
            var resultado = ImpresionFormatoService.EjecutarImpresionPrueba(_db, Ctx("ADMIN"), config.Perfil, datos, logo);
            Assert.True(resultado.Exito, resultado.MensajeUsuario);

            string? pdf = null;
            // Polls every 200 ms, up to 150 times (about 30 seconds), for a PDF that was not in
            // the snapshot.
            for (int i = 0; i < 150 && pdf == null; i++, Thread.Sleep(200))
                pdf = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.pdf").Except(antes).FirstOrDefault() : null;
            Assert.True(pdf != null, $"cups-pdf no dejó el ticket en {carpeta}");
            // The new file must begin with the PDF signature.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf!).Substring(0, 4));

            var auditoria = _db.GetSQL("SELECT Valor_Nuevo, Usuario FROM TIMPRESION_AUDITORIA WHERE Tipo_Evento = 'PRUEBA_IMPRESION'", new List<Parametro>());
            // Exactly one PRUEBA_IMPRESION audit row exists, and it stores the printer name, so
            // the rejected CAJERO attempt left no row of that type.
            Assert.Equal("PDF", auditoria.Rows.Cast<System.Data.DataRow>().Single()["Valor_Nuevo"]);
        }

        [Fact]
        public void ComandaSeEmiteUnaVezYSuReimpresionExigePermiso()
        {
            // The first emission for FACTURA 1001 at COCINA is allowed.
            Assert.True(ImpresionConfigService.IntentarRegistrarEmisionComanda(_db, Ctx("ADMIN"), "FACTURA", "1001", "COCINA", false).PermitidoImprimir);
            ImpresionConfigService.LimpiarCacheComandasParaPruebas();   // el duplicado se detecta en el historial
            // Type and station that differ only in spaces and letter case resolve to the same key,
            // so this emission is blocked as a duplicate.
            Assert.True(ImpresionConfigService.IntentarRegistrarEmisionComanda(_db, Ctx("ADMIN"), " factura ", "1001", "cocina", false).FueDuplicadoBloqueado);

            // With the reprint flag set, CAJERO lacks permission and the call throws.
            Assert.Throws<UnauthorizedAccessException>(() => ImpresionConfigService.IntentarRegistrarEmisionComanda(_db, Ctx("CAJERO"), "FACTURA", "1001", "COCINA", true));
            Assert.True(ImpresionConfigService.IntentarRegistrarEmisionComanda(_db, Ctx("ADMIN"), "FACTURA", "1001", "COCINA", true).EsReimpresionAutorizada);
            var historial = _db.GetSQL("SELECT Total_Impresiones, Es_Reimpresion FROM TIMPRESION_COMANDA_HISTORIAL WHERE Clave_Idempotencia = 'FACTURA:1001:COCINA'", new List<Parametro>());
            // The stored key is FACTURA:1001:COCINA. Two impressions are counted, the original and
            // the authorised reprint, and the blocked duplicate adds none.
            Assert.Equal(2, Convert.ToInt32(historial.Rows[0]["Total_Impresiones"]));
        }

        /// <summary>La carpeta donde cups-pdf deja los PDF del usuario (Out en /etc/cups/cups-pdf.conf).</summary>
        private static string CarpetaCupsPdf()
        {
            const string conf = "/etc/cups/cups-pdf.conf";
            // Fails with a clear message when the cups-pdf configuration file is absent.
            Assert.True(File.Exists(conf), "CUPS con printer-driver-cups-pdf no está instalado (.ci/run lo instala).");
            // Uses the last line of the form "Out <path>". Lines starting with # do not match the
            // pattern. If no such line exists, it falls back to the spool folder with ${USER}.
            string salida = File.ReadAllLines(conf).Select(l => Regex.Match(l, @"^\s*Out\s+(\S+)")).Where(m => m.Success)
                .Select(m => m.Groups[1].Value).LastOrDefault() ?? "/var/spool/cups-pdf/${USER}";
            // Replaces the ${HOME} and ${USER} placeholders with the current user's profile folder
            // and name; any other placeholder is left as it is.
            return salida.Replace("${HOME}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile))
                         .Replace("${USER}", Environment.UserName);
        }
    }
}
