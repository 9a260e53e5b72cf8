/*
 * Runs the Paso 4 DGII certification screen from start to finish against the test database and the
 * fiscal bus that FacturacionElectronicaFixture starts, and also calls the services behind that
 * screen directly. Each UI test opens the form through the ADMIN menu, waits for the link badge,
 * and then presses buttons with Operar. Operar selects a tab, clicks a button by its caption and
 * polls until a condition holds and the cancel button is disabled again. Workbooks are built with
 * CrearLibro from the shared Encabezados and rows made by Caso, and are written to a folder that
 * belongs to this test instance. The constructor sets DGII_USAR_VINCULACION_EMPRESA to '1' and
 * then clears the cached variables so that the new value is read.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using DralaZo;
using DralaZo.Forms;
using IxteTro.DGII.Certificacion;
using IxteTro.DGII.ValidacionPreventiva;
using MireRio.AdministracionEmpresas;
using VelreFenDAL;
using VelreFenERP.Tests.ECF;
using VelreFenERP.Tests.Infra;
using Xunit;
using static VelreFenERP.Tests.Infra.Ventanas;
using static VelreFenERP.Tests.SetPruebas.SetPruebasDGIITests;

namespace VelreFenERP.Tests.Certificacion
{
    /// <summary>
    /// La Certificación DGII Paso 4 abierta desde el menú importa un libro DGII, guarda
    /// el lote (TDGII_CERT_*), registra terceros y productos, genera la venta, la factura de consumo,
    /// la compra y la nota de crédito con los procedimientos del ERP, regenera sus e-NCF, exige
    /// CONFIRMAR, emite al bus fiscal de stubs/JCSOFTERPWeb (vinculación de la empresa por su ruta de
    /// estado), confirma el portal E32 y empaqueta las evidencias con sus SHA-256. El pre-flight
    /// marca la secuencia agotada, que el procedimiento de compras rechaza, y PROD no admite lotes.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CertificacionPaso4Tests : IClassFixture<FacturacionElectronicaFixture>, IDisposable
    {
        /// <summary>
        /// The 26 values that Caso returns line up with these 26 headers by position, so a header
        /// added or moved here must be matched in Caso's array.
        /// </summary>
        private static readonly string[] Encabezados =
        {
            "CasoPrueba", "TipoeCF", "ENCF", "FechaEmision", "RNCEmisor", "RazonSocialEmisor", "TipoPago", "FormaPago[1]", "MontoPago[1]", "RNCComprador",
            "RazonSocialComprador", "MontoGravadoTotal", "MontoGravadoI1", "ITBIS1", "TotalITBIS", "TotalITBIS1", "MontoTotal", "NCFModificado", "CodigoModificacion",
            "NumeroLinea[1]", "IndicadorFacturacion[1]", "NombreItem[1]", "IndicadorBienoServicio[1]", "CantidadItem[1]", "PrecioUnitarioItem[1]", "MontoItem[1]"
        };

        private readonly DataDB _db;
        /// <summary>
        /// A new GUID names the folder, so the workbooks and the ZIP of each test instance never
        /// mix with those of another instance or an earlier run.
        /// </summary>
        private readonly string _carpeta = Path.Combine(Path.GetTempPath(), "velrefen-paso4-" + Guid.NewGuid().ToString("N"));

        public CertificacionPaso4Tests(FacturacionElectronicaFixture fx)
        {
            _db = fx.Base.Db;
            Directory.CreateDirectory(_carpeta);
            _db.EjecutarSQL("UPDATE TSISTEMA_VARIABLES SET Valor = '1' WHERE Variable = 'DGII_USAR_VINCULACION_EMPRESA'", new List<Parametro>());
            // The caches are cleared after the UPDATE so that DataDB and ErpInfoSistema reread the
            // variable; xUnit calls Dispose again after each test, so the next test also starts
            // with fresh caches.
            Dispose();
        }

        /// <summary>Las variables en caché (DataDB y la sesión de ErpInfoSistema) vuelven a leerse de esta base.</summary>
        public void Dispose()
        {
            DataDB.InvalidarVariablesCache();
            ErpInfoSistema.InvalidarCache();
        }

        /// <summary>Un caso de una línea gravada al 18 %: monto sin ITBIS, cantidad y precio.</summary>
        private static object[] Caso(string caso, int tipo, string encf, string rnc, string nombre, decimal monto, string item, int servicio, decimal cantidad, string ncfModificado = "")
        {
            // Worked example: FC-31 with monto 1000 gives itbis 180, MontoPago and MontoTotal
            // 1180, and unit price 1000 / 2 = 500; NC-34 with 500 gives 590, the total that the
            // credit note is later checked against.
            decimal itbis = monto * 0.18m;
            // CodigoModificacion is "3" only when an NCF is modified and empty otherwise;
            // FechaEmision is today in dd-MM-yyyy format.
            return new object[] { caso, tipo, encf, DateTime.Today.ToString("dd-MM-yyyy"), "131000002", "EMPRESA DEMOSTRACION, SRL", 1, 1, monto + itbis, rnc, nombre,
                monto, monto, 18, itbis, itbis, monto + itbis, ncfModificado, ncfModificado == "" ? "" : "3", 1, 1, item, servicio, cantidad, monto / cantidad, monto };
        }

        /// <summary>
        /// Returns the first column of the first row; an empty result throws
        /// IndexOutOfRangeException instead of returning null.
        /// </summary>
        private object Escalar(string sql) => _db.GetSQL(sql, new List<Parametro>()).Rows[0][0];

        private FormCertificacionSimulacionDGII AbrirDesdeElMenu()
        {
            // Single requires the ADMIN menu to contain exactly one option that ends in
            // .FormCertificacionSimulacionDGII, so a missing or duplicated menu entry fails here.
            string menu = _db.GetOpcionesUsuario("ADMIN").Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Formulario_Aejecutar"])!)
                .Single(f => f.EndsWith(".FormCertificacionSimulacionDGII"));
            // Mono entrega las continuaciones async de la UI a un control estático, creado en el hilo
            // que lo pidió primero (quizá el de otra prueba): se crea de nuevo en el de esta prueba.
            var marshal = new Control();
            // CreateControl forces the handle to be created now, on this test's thread.
            marshal.CreateControl();
            // GetField returns null where the field does not exist, and the null-conditional call
            // then skips the replacement.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, marshal);
            // The form is built from the type name stored in the menu row, just as the menu builds
            // it.
            return (FormCertificacionSimulacionDGII)ERPFromSuperBase.CrearFormulario(menu);
        }

        [Fact]
        public void LoteDesdeElMenu_GeneraDocumentosDelErp_EmiteConConfirmacion_YEmpaquetaEvidencias()
        {
            // Four cases: a sale (31), a consumer invoice (32), a purchase (41) and a credit note
            // (34) that modifies the sale's E310000000001.
            string libro = CrearLibro(Path.Combine(_carpeta, "lote.xlsx"), "ECF", Encabezados,
                Caso("FC-31", 31, "E310000000001", "101000015", "CLIENTE CERTIFICACION SRL", 1000, "SERVICIO DE CONSULTORIA", 2, 2),
                Caso("CO-32", 32, "E320000000001", "", "", 200, "ARTICULO DE MOSTRADOR", 1, 2),
                Caso("CP-41", 41, "E410000000001", "101000023", "SUPLIDOR INFORMAL", 500, "MATERIALES DE OFICINA", 1, 10),
                Caso("NC-34", 34, "E340000000001", "101000015", "CLIENTE CERTIFICACION SRL", 500, "SERVICIO DE CONSULTORIA", 2, 1, "E310000000001"));
            string zip = Path.Combine(_carpeta, "evidencias.zip");

            using var form = AbrirDesdeElMenu();
            using var dialogos = new Dialogos();
            form.Show();
            // The private field is read again on every call, so each wait condition sees the list
            // the form currently holds.
            Func<List<CertificacionCasoEstadoDto>> casos = () => Campo<List<CertificacionCasoEstadoDto>>(form, "_casosLote");
            // The import step runs only after the badge is shown, because the preflight check
            // PRE-VINCULACION-WEB is expected to be OK.
            Esperar(() => Campo<Label>(form, "_lblVinculacionBadge").Text == "WEB #1: Vinculada");

            dialogos.Archivo = libro;
            Operar(form, 0, "Importar Excel / CSV DGII", () => Campo<DataGridView>(form, "_dgvPreflight").Rows.Count > 0);
            // Maps each preflight code to its state; ToDictionary throws if two rows share a code.
            var preflight = Campo<DataGridView>(form, "_dgvPreflight").Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells["Codigo"].Value, r => (string)r.Cells["Estado"].Value);
            Assert.DoesNotContain("BLOQUEADO", preflight.Values);
            Assert.Equal("OK", preflight["PRE-VINCULACION-WEB"]);

            Operar(form, 0, "Guardar Lote en BD", () => casos().Count == 4);
            Operar(form, 1, "Registrar / Vincular Terceros y Productos en VelreFenERP",
                () => Campo<List<CertificacionTerceroMapDto>>(form, "_tercerosLote").All(t => t.Estado == "CREADO"));
            // After generation, the ERP rows carry the e-NCFs from the workbook: the sale and the
            // purchase by type, and the credit note by its own NCF and the NCF it modifies.
            Operar(form, 2, "Generar Documentos en VelreFenERP", () => casos().All(c => c.EstadoRegistro == "REGISTRADO"));
            Assert.Equal("E310000000001", Escalar("SELECT Ncf FROM TVENTAS WHERE Tipo_Ncf = 31"));
            Assert.Equal("E410000000001", Escalar("SELECT Ncf FROM TCXP WHERE Tipo_Ncf = 41"));
            Assert.Equal(590m, Escalar("SELECT Total FROM TVENTAS_DEVOLUCIONES WHERE Ncf = 'E340000000001' AND Ncf_Modificado = 'E310000000001'"));

            // Regeneration moves every case to the next number, for example E310000000001 to
            // E310000000002.
            Operar(form, 2, "Regenerar e-NCF para DGII", () => casos().All(c => c.EncfGenerado!.EndsWith("0000000002")));
            // The credit note's modified NCF follows the regenerated number of the sale, not the
            // number from the workbook.
            Assert.Equal("E310000000002", Escalar("SELECT Ncf_Modificado FROM TVENTAS_DEVOLUCIONES"));

            // The message count is taken before the click, so the wait detects only the new
            // message.
            int mensajes = dialogos.Mensajes.Count;
            // If the confirmation box is empty, the click only shows the warning, and no case is
            // sent, as the next assertion shows.
            Operar(form, 3, "2. Autorizar y Emitir Lote", () => dialogos.Mensajes.Count > mensajes);
            Assert.StartsWith("Por seguridad, escriba exactamente 'CONFIRMAR'", dialogos.Mensajes.Last());
            Assert.All(casos(), c => Assert.Equal("NO_ENVIADO", c.EstadoEnvio));
            Campo<TextBox>(form, "_txtConfirmacion").Text = "CONFIRMAR";
            // The same button, after CONFIRMAR is typed, sends the lot and waits until every case
            // reads ACEPTADO.
            Operar(form, 3, "2. Autorizar y Emitir Lote", () => casos().All(c => c.EstadoDGII == "ACEPTADO"));
            // The purchase's track id is written back to its TCXP row.
            Assert.Equal(casos().Single(c => c.TipoECF == 41).TrackId, Escalar("SELECT DGII_Track_Id FROM TCXP"));

            Campo<TabControl>(form, "_tabs").SelectedIndex = 4;
            var portal = Campo<DataGridView>(form, "_dgvPortalE32");
            // The confirm button acts on the current row of the portal grid, so the first row is
            // selected before the click.
            portal.CurrentCell = portal.Rows[0].Cells[0];
            Operar(form, 4, "Confirmar Carga Portal DGII", () => casos().Single(c => c.TipoECF == 32).EstadoPortal == "CONFIRMADO");
            // The save dialog is answered with this path, and the wait ends once the file exists.
            dialogos.Archivo = zip;
            Operar(form, 4, "Exportar ZIP Completo DGII", () => File.Exists(zip));

            using var paquete = new ZipArchive(File.OpenRead(zip));
            var manifiesto = new StreamReader(paquete.GetEntry("MANIFIESTO_SHA256.txt")!.Open()).ReadToEnd();
            var xmls = paquete.Entries.Where(e => e.FullName.StartsWith("02_XML_ECF_Firmados/")).ToList();
            // One signed XML per case: four entries, and as many ERP PDFs.
            Assert.Equal(4, xmls.Count);
            Assert.Equal(4, paquete.Entries.Count(e => e.FullName.StartsWith("05_PDF_Comprobantes_ERP/")));
            foreach (var e in xmls)
            {
                using var ms = new MemoryStream();
                e.Open().CopyTo(ms);
                // Each manifest line is the hex SHA-256 of the entry, two spaces, the entry path
                // and its size in parentheses; the hash is computed over the bytes read from the
                // ZIP.
                Assert.Contains($"{DgiiExcelStreamingImporter.ComputeSha256Hex(ms.ToArray())}  {e.FullName} ({ms.Length} bytes)", manifiesto);
                string xml = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                // The two characters after the first one in the entry name are read as the e-CF
                // type, so a name that starts with E31 is validated against type 31.
                var (valido, errores) = XsdSchemaValidationHelper.ValidarXml(xml, int.Parse(e.Name.Substring(1, 2)));
                Assert.True(valido, e.Name + ": " + string.Join("; ", errores));
            }
        }

        [Fact]
        public void ImportarArchivoVacio_MuestraElError_YCadaLoteGuardadoPasaACatalogos()
        {
            string vacio = Path.Combine(_carpeta, "vacio.xlsx");
            // A zero-byte file triggers the empty-file message, and no lot is loaded.
            File.WriteAllBytes(vacio, new byte[0]);
            using var form = AbrirDesdeElMenu();
            using var dialogos = new Dialogos();
            form.Show();
            Esperar(() => Campo<Label>(form, "_lblVinculacionBadge").Text == "WEB #1: Vinculada");

            dialogos.Archivo = vacio;
            Operar(form, 0, "Importar Excel / CSV DGII", () => dialogos.Mensajes.Count > 0);
            Assert.StartsWith("El archivo de certificación DGII está vacío.", dialogos.Ultimo);
            // The file label keeps its initial text, which shows that nothing was imported.
            Assert.StartsWith("Ningún archivo importado", Campo<Label>(form, "_lblArchivoInfo").Text);

            // Del segundo lote en adelante, guardar cambia el lote seleccionado del combo.
            foreach (var (archivo, encf) in new[] { ("catalogos1.xlsx", "E310000000101"), ("catalogos2.xlsx", "E310000000102") })
            {
                dialogos.Archivo = CrearLibro(Path.Combine(_carpeta, archivo), "ECF", Encabezados,
                    Caso("FC-31", 31, encf, "101000015", "CLIENTE CERTIFICACION SRL", 1000, "SERVICIO DE CONSULTORIA", 2, 2));
                Operar(form, 0, "Importar Excel / CSV DGII", () => Campo<Label>(form, "_lblArchivoInfo").Text.Contains(archivo));
                Operar(form, 0, "Guardar Lote en BD", () => Campo<ComboBox>(form, "_cboLotes").Text.Contains(archivo));
                // After each save the progress label reports success and the form moves to tab 1.
                Assert.Equal("Operación finalizada correctamente.", Campo<Label>(form, "_lblProgreso").Text);
                Assert.Equal(1, Campo<TabControl>(form, "_tabs").SelectedIndex);
            }
        }

        [Fact]
        public async Task Preflight_BloqueaLaSecuenciaAgotadaQueElErpRechaza_YProdNoAdmiteLotes()
        {
            // Sets the type-43 counter to its maximum, so the sequence has no numbers left.
            _db.EjecutarSQL("UPDATE TEMPRESAS_NCF_X_OFICINAS SET Numeroncf = Numero_Maximo WHERE Tipo_Ncf = 43", new List<Parametro>());
            string libro = CrearLibro(Path.Combine(_carpeta, "gastos.xlsx"), "ECF", Encabezados,
                Caso("GM-43", 43, "E430000000001", "", "", 100, "CAFE PARA LA OFICINA", 1, 1));
            // The workbook bytes are parsed here without the form, so the services receive the
            // same cases the screen would receive.
            var importacion = new DgiiExcelStreamingImporter().Importar(File.ReadAllBytes(libro), "gastos.xlsx");
            var repo = new SqlCertificacionRepositorio(_db);
            var docs = new CertificacionDocumentosErpService(_db, repo);

            var preflight = await docs.ValidarPreflightEmpresaAsync(1, 1, "CERT", importacion.Casos);
            var secuencia = preflight.Verificaciones.Single(v => v.Codigo == "PRE-SEQ-E43");
            Assert.False(secuencia.Aprobado);
            // The detail shows 0 numbers available against the 1 that the single GM-43 case needs.
            Assert.StartsWith("Disponibles: 0, requeridos: 1", secuencia.Detalle);
            // In PROD the preflight returns only one verification, PRE-AMBIENTE-PROD, instead of
            // the usual checks.
            Assert.Equal("PRE-AMBIENTE-PROD", (await docs.ValidarPreflightEmpresaAsync(1, 1, "PROD", importacion.Casos)).Verificaciones.Single().Codigo);
            // Registering in PROD throws, so no lot is created there.
            await Assert.ThrowsAsync<InvalidOperationException>(() => docs.RegistrarLoteImportadoAsync(importacion, 1, 1, "PROD", "ADMIN"));

            // In CERT the lot is saved even though its preflight failed; the failure appears only
            // later, at generation.
            var lote = await docs.RegistrarLoteImportadoAsync(importacion, 1, 1, "CERT", "ADMIN");
            var maestros = new CertificacionMaestrosService(_db, repo);
            await maestros.SincronizarTercerosAsync(lote.LoteId, 1, 1, "ADMIN");
            await maestros.SincronizarProductosAsync(lote.LoteId, 1, 1, "ADMIN");
            // Single holds because the workbook has one case.
            var caso = (await docs.GenerarDocumentosComercialesAsync(lote.LoteId, 1, "ADMIN")).Single();

            Assert.Equal("ERROR", caso.EstadoRegistro);
            // The purchase procedure rejects the exhausted sequence, and its message is stored as
            // the case's last error.
            Assert.Equal("SP_COMPRAS_GRABA_FACTURA falló: La secuencia de NCF del tipo 43 está agotada.", caso.UltimoError);
            // Nothing is written to TCXP for type 43.
            Assert.Equal(0, Convert.ToInt32(Escalar("SELECT COUNT(*) FROM TCXP WHERE Tipo_Ncf = 43")));
            // The CERT lot is the only one listed under that file name, so the rejected PROD
            // attempt left nothing behind.
            Assert.Equal(1, (await repo.ListarLotesAsync(1)).Count(l => l.ArchivoNombre == "gastos.xlsx"));
        }

        /// <summary>Pulsa el botón de la pestaña y procesa mensajes hasta que la operación termine con listo.</summary>
        private static void Operar(FormCertificacionSimulacionDGII form, int pestana, string boton, Func<bool> listo)
        {
            Campo<TabControl>(form, "_tabs").SelectedIndex = pestana;
            // Single searches all controls of the form, so a caption that is missing or used twice
            // fails here.
            Todos(form).OfType<Button>().Single(b => b.Text == boton).PerformClick();
            // Waiting also for a disabled cancel button keeps the next step from starting while
            // the operation is still running.
            Esperar(() => listo() && !Campo<Button>(form, "_btnCancelar").Enabled);
        }
    }
}
