/*
 * Pre-checks Dominican electronic fiscal receipts (e-CF) before their XML is built, working either
 * from a raw invoice header DataRow plus detail DataTable or from an already mapped Ecf object,
 * and it can also pass raw XML to a schema helper. Both entry points create a
 * ResultadoValidacionECF, return it empty for unsupported receipt types, and then run section
 * checks in a fixed order: issuer, buyer, document identification, lines, totals, and, for types
 * 33 and 34, the modified-receipt reference. Each check adds coded errors or warnings. Many checks
 * also fill in defaults and write them back into the row, the detail rows or the entity they
 * receive, so callers get those inputs back altered. Missing issuer, product and reference data is
 * looked up through _db, then through static resolver delegates shared by every instance, and
 * lookup failures are swallowed so that the matching check reports its error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa.DGII.Types;

namespace IxteTro.DGII.ValidacionPreventiva
{
    /// <summary>
    /// Servicio de validación preventiva oficial para los comprobantes fiscales electrónicos (e-CF) de la DGII.
    /// Recupera datos del emisor y cliente directamente desde la base de datos y valida contra el esquema oficial.
    /// </summary>
    public class ValidacionPreventivaECFService : IValidacionPreventivaECFService
    {
        /// <summary>
        /// Database access used for issuer, office, product, sale and configuration lookups. When
        /// it is a concrete DataDB, its EMPRESA_ID and OFICINA_ID are also read as fallbacks, which
        /// other IDataBD implementations cannot supply.
        /// </summary>
        private readonly IDataBD _db;

        /// <summary>
        /// Constructor por defecto que inyecta la conexión a la base de datos.
        /// </summary>
        public ValidacionPreventivaECFService(DataDB? db = null)
        {
            // With no argument, an instance is obtained from DataDB.GetInstance, so the
            // parameterless form still has a database to query.
            _db = db ?? DataDB.GetInstance("");
        }

        /// <summary>
        /// Constructor con inyección de dependencias de base de datos.
        /// </summary>
        public ValidacionPreventivaECFService(IDataBD db)
        {
            // This overload rejects null outright, while the DataDB overload substitutes an
            // instance.
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>
        /// Valida una factura desde filas/tablas de base de datos antes de generar el XML.
        /// No requiere crear WelneRa.DGII.ECF.Ecf primero, lo cual bloquea la facturación si hay errores de mapeo.
        /// </summary>
        public ResultadoValidacionECF ValidarFactura(DataRow filaEncabezado, DataTable tablaDetalles, int tipoNCF, int empresaId)
        {
            // The result records the type and its readable label before any early return, so even
            // an unsupported or empty invoice reports which receipt was examined. For example,
            // tipoNCF 32 yields "Factura de Consumo Electrónica (E32)".
            var resultado = new ResultadoValidacionECF
            {
                TipoECF = tipoNCF,
                DescripcionTipoECF = ObtenerDescripcionTipoECF(tipoNCF)
            };

            // A type outside _tiposEcfSoportados, such as 42, gets a result with no errors and no
            // warnings.
            if (!_tiposEcfSoportados.Contains(tipoNCF))
            {
                return resultado; // No aplica validación electrónica
            }

            if (filaEncabezado == null)
            {
                // A missing header stops all further checks, because every later step reads from
                // this row.
                resultado.AgregarError("ECF-GEN-001", SeccionECF.Factura, "Encabezado", "Datos de Encabezado", "No se encontraron los datos del encabezado de la factura.", "Complete los datos básicos de la factura antes de guardar.", null, OrigenReglaValidacion.ReglaNegocio);
                return resultado;
            }

            // 0. Resolver empresaId efectivo (priorizar id pasado, fallback a DataDB.EMPRESA_ID)
            int empresaIdEfectivo = empresaId > 0 ? empresaId : ((_db as DataDB)?.EMPRESA_ID ?? 0);

            // 1. Validar Emisor Desde BD
            ValidarEmisorDesdeDb(resultado, filaEncabezado, empresaIdEfectivo);

            // 2. Validar Comprador
            ValidarCompradorDesdeDataRow(resultado, filaEncabezado, tipoNCF, empresaIdEfectivo);

            // 3. Validar IdDoc / Encabezado
            ValidarEncabezadoDesdeDataRow(resultado, filaEncabezado, tipoNCF);

            // 4. Validar Detalles (Artículos)
            ValidarDetallesDesdeDataTable(resultado, tablaDetalles, tipoNCF, empresaIdEfectivo);

            // 5. Validar Totales
            ValidarTotalesDesdeDataRowYDetalles(resultado, filaEncabezado, tablaDetalles);

            // 6. Validar Referencias (Notas de Crédito / Débito)
            if (tipoNCF == 33 || tipoNCF == 34)
            {
                // Only debit and credit notes carry a reference to the receipt they modify, so
                // other types skip this step.
                ValidarReferenciaDesdeDataRow(resultado, filaEncabezado, tipoNCF, empresaIdEfectivo);
            }

            // By this point the issuer, header and detail steps may have written resolved or
            // defaulted values back into filaEncabezado and tablaDetalles, so the caller receives
            // both updated along with the result.
            return resultado;
        }

        /// <summary>
        /// Valida el comprobante fiscal electrónico pre-serialización e intercepta datos faltantes o incorrectos antes de emitir el XML.
        /// </summary>
        public ResultadoValidacionECF ValidarEcfEntity(WelneRa.DGII.ECF.Ecf ecf, int tipoNCF, int empresaId)
        {
            // Same result setup as ValidarFactura. This path works on the mapped Ecf object and
            // may change it in place, for example by dropping sections, defaulting enums or
            // truncating text, before it is serialized.
            var resultado = new ResultadoValidacionECF
            {
                TipoECF = tipoNCF,
                DescripcionTipoECF = ObtenerDescripcionTipoECF(tipoNCF)
            };

            if (!_tiposEcfSoportados.Contains(tipoNCF))
            {
                return resultado; // No aplica validación electrónica
            }

            if (ecf == null)
            {
                // A null Ecf is reported with XSD origin and ends validation, because there is no
                // structure left to inspect.
                resultado.AgregarError("ECF-GEN-002", SeccionECF.Factura, "Ecf", "Estructura ECF", "La estructura del comprobante electrónico no ha sido inicializada.", "Verifique el mapeo del comprobante antes de emitir.", null, OrigenReglaValidacion.XSD);
                return resultado;
            }

            if (ecf.Encabezado == null)
            {
                resultado.AgregarError("ECF-ENC-001", SeccionECF.Encabezado, "Encabezado", "Encabezado", "El comprobante no contiene la sección Encabezado.", "Genere el comprobante con sus datos de encabezado completos.", null, OrigenReglaValidacion.XSD);
                // Without Encabezado none of the section checks can run, so the result carries
                // only this error.
                return resultado;
            }

            // Homologar preventivamente e-CF tipo 47 (Pagos al Exterior) eliminando secciones vacías (Subtotales y Paginacion) y campos no admitidos
            if (tipoNCF == 47)
            {
                // For type 47, a Subtotales container with a null or empty list is removed
                // entirely, and only populated ones stay on the object; Paginacion below is
                // handled the same way.
                if (ecf.Subtotales != null)
                {
                    if (ecf.Subtotales.SubtotalList == null || ecf.Subtotales.SubtotalList.Count == 0)
                    {
                        ecf.Subtotales = null;
                    }
                }

                if (ecf.Paginacion != null)
                {
                    if (ecf.Paginacion.PaginaList == null || ecf.Paginacion.PaginaList.Count == 0)
                    {
                        ecf.Paginacion = null;
                    }
                }

                // For type 47, the discounts/surcharges section and IdDoc.IndicadorMontoGravado
                // are cleared unconditionally, whatever values they held.
                ecf.DescuentosORecargos = null;
                if (ecf.Encabezado?.IdDoc != null)
                {
                    ecf.Encabezado.IdDoc.IndicadorMontoGravado = null;
                }
            }

            // 1. Validar Emisor
            ValidarEmisorEntity(resultado, ecf.Encabezado!.Emisor);

            // 2. Validar Comprador
            ValidarCompradorEntity(resultado, ecf.Encabezado.Comprador, ecf.Encabezado.Totales?.MontoTotal ?? 0m, tipoNCF, empresaId);

            // 3. Validar IdDoc
            ValidarIdDocEntity(resultado, ecf.Encabezado.IdDoc, tipoNCF);

            // 4. Validar Totales
            ValidarTotalesEntity(resultado, ecf.Encabezado.Totales, ecf.DetallesItems, tipoNCF, ecf.InformacionReferencia);

            // 5. Validar Detalles (Artículos)
            ValidarDetallesItemsEntity(resultado, ecf.DetallesItems, tipoNCF);

            // 6. Validar Referencias (Notas de Crédito / Débito)
            if (tipoNCF == 33 || tipoNCF == 34)
            {
                // In this path totals are checked before items, and totals also receive
                // InformacionReferencia so that an annulling note with a zero total is accepted
                // there. References themselves are only required for 33 and 34.
                ValidarReferenciaEntity(resultado, ecf.InformacionReferencia, tipoNCF);
            }

            // The Ecf passed in may have been changed by the homologation steps above, not only
            // inspected.
            return resultado;
        }
        
        /// <summary>
        /// Valida un XML de e-CF estrictamente contra los archivos XSD oficiales de la DGII.
        /// </summary>
        public (bool BienFormado, List<string> Errores) ValidarXmlContraXsd(string xmlContent, int tipoNCF, bool omitirFirmaYFechaHoraFirma = true)
        {
            // Delegates entirely to XsdSchemaValidationHelper.ValidarXml, passing null as its
            // third argument. omitirFirmaYFechaHoraFirma defaults to true and is passed through
            // unchanged.
            return XsdSchemaValidationHelper.ValidarXml(xmlContent, tipoNCF, null, omitirFirmaYFechaHoraFirma);
        }
        
        /// <summary>
        /// Static, process-wide hook shared by every instance. ValidarEmisorDesdeDb consults it
        /// only when the row, office tables and TEMPRESAS still leave the issuer address blank, and
        /// any exception it throws is caught and ignored.
        /// </summary>
        public static Func<string?>? ResolutorDireccionOficina { get; set; }
        /// <summary>
        /// Last-resort source for the issuer RNC. Dashes are removed from its result and the result
        /// is trimmed before use.
        /// </summary>
        public static Func<string?>? ResolutorRncEmpresa { get; set; }
        /// <summary>
        /// Last-resort source for the issuer name, trimmed before use.
        /// </summary>
        public static Func<string?>? ResolutorNombreEmpresa { get; set; }
        /// <summary>
        /// Last-resort office id, consulted only when neither the header row nor DataDB.OFICINA_ID
        /// gives a positive id.
        /// </summary>
        public static Func<int>? ResolutorOficinaId { get; set; }

        #region Validaciones desde base de datos y control local

        /// <summary>
        /// Resolves issuer RNC, name and address in priority order: header row, then office tables,
        /// then the TEMPRESAS company row, then the static resolvers. It then writes the resolved
        /// values back into the row and validates the final values. Each later source only fills
        /// fields still blank, so an earlier source always wins for a field it supplied.
        /// </summary>
        private void ValidarEmisorDesdeDb(ResultadoValidacionECF resultado, DataRow filaEncabezado, int empresaId)
        {
            // Any exception escaping resolution or the checks is turned into an ECF-EMI-EX warning
            // by the catch at the end, rather than being propagated to ValidarFactura.
            try
            {
                // Dashes are stripped so a dashed RNC entry becomes plain digits before the later
                // checks compare its length.
                var rncEmisor = ObtenerString(filaEncabezado, "RNCEmisor", "RNC_Emisor").Replace("-", "").Trim();
                var nombreEmisor = ObtenerString(filaEncabezado, "RazonSocialEmisor", "NombreEmisor");
                var direccionEmisor = ObtenerString(filaEncabezado, "DireccionEmisor", "Direccion_Emisor");

                // Resolver la oficina/sucursal de emisión con prioridad:
                // 1. Oficina de la factura (Oficina_Id del encabezado)
                // 2. Si no viene, el campo global OFICINA_ID del DataDB
                // 3. Si sigue sin valor, el resolutor global de oficina
                // 4. Solo si todo falla, se deja vacío el campo de dirección para forzar error bloqueante en campo preciso (nunca se promete la matriz)
                var oficinaId = ObtenerInt(filaEncabezado, "Oficina_Id", "OficinaId", "Sucursal_Id");
                // Only a concrete DataDB exposes OFICINA_ID, so other IDataBD implementations skip
                // this fallback.
                if (oficinaId <= 0 && _db is DataDB dbData)
                {
                    oficinaId = dbData.OFICINA_ID;
                }
                if (oficinaId <= 0 && ResolutorOficinaId != null)
                {
                    // If the resolver throws, oficinaId keeps its non-positive value, and the
                    // exact-office lookup below is then skipped.
                    try { oficinaId = ResolutorOficinaId(); } catch { /* Ignorar error transitorio resolutor */ }
                }

                // Office tables are consulted only when the row gave no address. An address
                // present in the row is never replaced, though a matched office row can still fill
                // a blank RNC or name.
                if (string.IsNullOrWhiteSpace(direccionEmisor) && _db != null)
                {
                    DataTable? dtOficina = null;

                    // Prioridad 1: Oficina exacta
                    if (oficinaId > 0)
                    {
                        // The exact office is looked up first in VEMPRESAS_OFICINAS by id, then in
                        // TEMPRESAS_OFICINAS scoped to the company. A failed query leaves
                        // dtOficina null or empty, so the next fallback runs.
                        try { dtOficina = _db.GetById("VEMPRESAS_OFICINAS", oficinaId.ToString(), "Oficina_Id"); }
                        catch { /* Ignorar errores de consulta GetById */ }

                        if (dtOficina == null || dtOficina.Rows.Count == 0)
                        {
                            try
                            {
                                dtOficina = _db.GetAll("TEMPRESAS_OFICINAS", 1, new List<string> { $"And Empresa_Id = {empresaId} And Oficina_Id = {oficinaId}" });
                            }
                            catch { /* Ignorar errores de consulta GetAll */ }
                        }
                    }

                    // Prioridad 2: Oficina principal activa de la empresa (fallback)
                    if (dtOficina == null || dtOficina.Rows.Count == 0)
                    {
                        try
                        {
                            // With no exact match, or no known office id, this takes the company's
                            // active offices ordered principal-first and then by lowest
                            // Oficina_Id.
                            dtOficina = _db.GetAll("TEMPRESAS_OFICINAS", 1, new List<string> { $"And Empresa_Id = {empresaId} And EsActivo = 1 Order By EsPrincipal Desc, Oficina_Id Asc" });
                        }
                        catch { /* Ignorar errores de consulta GetAll */ }
                    }

                    // Aplicar datos de oficina si se encontraron
                    if (dtOficina != null && dtOficina.Rows.Count > 0)
                    {
                        // Only the first returned row is read. Its address is used only if
                        // non-blank, and its RNC and name only fill fields that are still empty.
                        var rowOff = dtOficina.Rows[0];
                        var dirOff = ObtenerString(rowOff, "Direccion", "Direccion_Oficina");
                        if (!string.IsNullOrWhiteSpace(dirOff))
                        {
                            direccionEmisor = dirOff;
                        }

                        if (string.IsNullOrWhiteSpace(rncEmisor))
                        {
                            var rncOff = ObtenerString(rowOff, "Empresa_RNC", "RNC").Replace("-", "").Trim();
                            if (!string.IsNullOrWhiteSpace(rncOff) && rncOff != "000000000")
                            {
                                rncEmisor = rncOff;
                            }
                        }
                        if (string.IsNullOrWhiteSpace(nombreEmisor))
                        {
                            var nomOff = ObtenerString(rowOff, "Empresa_Nombre", "Nombre");
                            if (!string.IsNullOrWhiteSpace(nomOff))
                            {
                                nombreEmisor = nomOff;
                            }
                        }
                    }
                }

                // Consultar TEMPRESAS como respaldo si datos críticos siguen vacíos
                if (string.IsNullOrWhiteSpace(rncEmisor) || string.IsNullOrWhiteSpace(nombreEmisor) || string.IsNullOrWhiteSpace(direccionEmisor))
                {
                    // The company's TEMPRESAS row is the next source for whichever of the three
                    // fields is still blank.
                    if (_db != null)
                    {
                        try
                        {
                            var dtMatriz = _db.GetAll("TEMPRESAS", 1, new List<string> { $"And Empresa_Id = {empresaId}" });
                            if (dtMatriz != null && dtMatriz.Rows.Count > 0)
                            {
                                var rowMatriz = dtMatriz.Rows[0];
                                if (string.IsNullOrWhiteSpace(rncEmisor))
                                {
                                    var rncMat = ObtenerString(rowMatriz, "RNC").Replace("-", "").Trim();
                                    if (!string.IsNullOrWhiteSpace(rncMat) && rncMat != "000000000")
                                    {
                                        rncEmisor = rncMat;
                                    }
                                }
                                if (string.IsNullOrWhiteSpace(nombreEmisor))
                                {
                                    // Name and address from TEMPRESAS are taken as read, even if
                                    // blank; a blank value just leaves the field for the resolvers
                                    // below.
                                    nombreEmisor = ObtenerString(rowMatriz, "Nombre");
                                }
                                if (string.IsNullOrWhiteSpace(direccionEmisor))
                                {
                                    direccionEmisor = ObtenerString(rowMatriz, "Direccion");
                                }
                            }
                        }
                        catch { /* Ignorar errores de consulta GetAll TEMPRESAS */ }
                    }
                }

                // Fallbacks proporcionados por los delegados globales y de sucursales
                if (string.IsNullOrWhiteSpace(direccionEmisor) && ResolutorDireccionOficina != null)
                {
                    try
                    {
                        // A resolver returning null leaves the field null, which
                        // IsNullOrWhiteSpace treats as missing in the checks below.
                        direccionEmisor = ResolutorDireccionOficina()?.Trim();
                    }
                    catch { /* Ignorar error transitorio resolutor */ }
                }

                if (string.IsNullOrWhiteSpace(rncEmisor) && ResolutorRncEmpresa != null)
                {
                    try
                    {
                        rncEmisor = ResolutorRncEmpresa()?.Replace("-", "")?.Trim();
                    }
                    catch { /* Ignorar error transitorio resolutor */ }
                }

                if (string.IsNullOrWhiteSpace(nombreEmisor) && ResolutorNombreEmpresa != null)
                {
                    try
                    {
                        nombreEmisor = ResolutorNombreEmpresa()?.Trim();
                    }
                    catch { /* Ignorar error transitorio resolutor */ }
                }

                // Asignar los datos resueltos de vuelta a la fila original para asegurar que WsRecepcionECFService tenga el valor exacto al mapear
                if (filaEncabezado.Table != null)
                {
                    // Values are written back only into these exact columns when they exist, and
                    // only when non-blank, so an empty resolution never overwrites the row. The
                    // alternative column names accepted on read, such as RNC_Emisor or
                    // NombreEmisor, are not written.
                    if (filaEncabezado.Table.Columns.Contains("DireccionEmisor") && !string.IsNullOrWhiteSpace(direccionEmisor))
                    {
                        filaEncabezado["DireccionEmisor"] = direccionEmisor;
                    }
                    if (filaEncabezado.Table.Columns.Contains("RNCEmisor") && !string.IsNullOrWhiteSpace(rncEmisor))
                    {
                        filaEncabezado["RNCEmisor"] = rncEmisor;
                    }
                    if (filaEncabezado.Table.Columns.Contains("RazonSocialEmisor") && !string.IsNullOrWhiteSpace(nombreEmisor))
                    {
                        filaEncabezado["RazonSocialEmisor"] = nombreEmisor;
                    }
                }

                // Ahora ejecutar las reglas de negocio/XSD sobre los datos RESUELTOS finales:

                // Validar RNC Emisor
                if (string.IsNullOrWhiteSpace(rncEmisor))
                {
                    // From here the checks run on the resolved values. A blank RNC gives
                    // ECF-EMI-002, and a present RNC that fails ValidarAlgoritmoRncCedula gives
                    // ECF-EMI-003.
                    resultado.AgregarError(
                        "ECF-EMI-002", SeccionECF.Emisor, "RNCEmisor", "RNC del Emisor",
                        "La empresa emisora no tiene registrado su RNC.",
                        "Acceda a Datos de Empresa y registre un RNC válido.",
                        null, OrigenReglaValidacion.XSD);
                }
                else if (!ValidarAlgoritmoRncCedula(rncEmisor))
                {
                    resultado.AgregarError(
                        "ECF-EMI-003", SeccionECF.Emisor, "RNCEmisor", "RNC del Emisor",
                        $"El RNC '{rncEmisor}' de la empresa emisora no cumple con el algoritmo oficial de la DGII.",
                        "Corrija el RNC de la empresa emisora en Datos de Empresa.",
                        null, OrigenReglaValidacion.XSD);
                }

                // Validar Razon Social Emisor
                if (string.IsNullOrWhiteSpace(nombreEmisor))
                {
                    resultado.AgregarError(
                        "ECF-EMI-004", SeccionECF.Emisor, "RazonSocialEmisor", "Razón Social del Emisor",
                        "La empresa emisora no tiene configurada su Razón Social.",
                        "Registre el Nombre o Razón Social oficial en Datos de Empresa.",
                        null, OrigenReglaValidacion.XSD);
                }
                else if (nombreEmisor.Length > 150)
                {
                    // Issuer name is limited to 150 characters and address to 100; both are
                    // measured after resolution, not on the raw row values.
                    resultado.AgregarError(
                        "ECF-EMI-005", SeccionECF.Emisor, "RazonSocialEmisor", "Razón Social del Emisor",
                        "La Razón Social del emisor excede el límite máximo de 150 caracteres.",
                        "Abrevie la Razón Social de la empresa a un máximo de 150 caracteres.",
                        null, OrigenReglaValidacion.XSD);
                }

                // Validar Direccion Emisor (obligatoria en la emisión del e-CF)
                if (string.IsNullOrWhiteSpace(direccionEmisor))
                {
                    resultado.AgregarError(
                        "ECF-EMI-006", SeccionECF.Emisor, "DireccionEmisor", "Dirección del Emisor",
                        "La empresa/sucursal emisora debe tener una dirección física registrada.",
                        "Registre la dirección de la sucursal emisora en Administración de Oficinas o Datos de Empresa.",
                        null, OrigenReglaValidacion.XSD);
                }
                else if (direccionEmisor.Length > 100)
                {
                    resultado.AgregarError(
                        "ECF-EMI-007", SeccionECF.Emisor, "DireccionEmisor", "Dirección del Emisor",
                        "La dirección de la empresa emisora excede el límite máximo de 100 caracteres.",
                        "Ajuste la dirección a un máximo de 100 caracteres.",
                        null, OrigenReglaValidacion.XSD);
                }
            }
            catch (Exception ex)
            {
                // The warning carries the exception message. Fields not yet checked when the
                // exception occurred get no error of their own.
                resultado.AgregarAdvertencia(
                    "ECF-EMI-EX", SeccionECF.Emisor, "Emisor", "Emisor",
                    $"No se pudo verificar la empresa emisora: {ex.Message}",
                    "Revise la conectividad con la base de datos.",
                    null, OrigenReglaValidacion.ReglaNegocio);
            }
        }

        /// <summary>
        /// Entity counterpart of the issuer check, read straight from the Emisor without any
        /// lookups. It reuses codes ECF-EMI-002 to 007 and adds the emission date codes ECF-EMI-008
        /// and 009.
        /// </summary>
        private void ValidarEmisorEntity(ResultadoValidacionECF resultado, WelneRa.DGII.Comun.Emisor emisor)
        {
            if (emisor == null)
            {
                resultado.AgregarError("ECF-EMI-001", SeccionECF.Emisor, "Emisor", "Datos del Emisor", "Falta la sección Emisor en el comprobante electrónico.", "Configure los datos del emisor antes de generar el e-CF.", null, OrigenReglaValidacion.XSD);
                return;
            }

            // Validar RNC Emisor
            var rnc = (emisor.RNCEmisor ?? "").Trim();
            // Only trimmed here. Dashes are removed later inside ValidarAlgoritmoRncCedula, so a
            // dashed RNC can still pass the checksum.
            if (string.IsNullOrWhiteSpace(rnc))
            {
                resultado.AgregarError(
                    "ECF-EMI-002", SeccionECF.Emisor, "RNCEmisor", "RNC del Emisor",
                    "El RNC del emisor es obligatorio.",
                    "Asigne el RNC emisor oficial.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (!ValidarAlgoritmoRncCedula(rnc))
            {
                resultado.AgregarError(
                    "ECF-EMI-003", SeccionECF.Emisor, "RNCEmisor", "RNC del Emisor",
                    $"El RNC '{rnc}' del emisor no es válido según el algoritmo DGII.",
                    "Corrija el RNC del emisor.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar RazonSocialEmisor
            if (string.IsNullOrWhiteSpace(emisor.RazonSocialEmisor))
            {
                resultado.AgregarError(
                    "ECF-EMI-004", SeccionECF.Emisor, "RazonSocialEmisor", "Razón Social del Emisor",
                    "La Razón Social del emisor es obligatoria.",
                    "Complete la Razón Social del emisor.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (emisor.RazonSocialEmisor.Length > 150)
            {
                resultado.AgregarError(
                    "ECF-EMI-005", SeccionECF.Emisor, "RazonSocialEmisor", "Razón Social del Emisor",
                    "La Razón Social del emisor supera 150 caracteres.",
                    "Reduzca la longitud de la Razón Social.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar DireccionEmisor
            if (string.IsNullOrWhiteSpace(emisor.DireccionEmisor))
            {
                resultado.AgregarError(
                    "ECF-EMI-006", SeccionECF.Emisor, "DireccionEmisor", "Dirección del Emisor",
                    "La Dirección del emisor es obligatoria.",
                    "Complete la dirección del emisor.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (emisor.DireccionEmisor.Length > 100)
            {
                resultado.AgregarError(
                    "ECF-EMI-007", SeccionECF.Emisor, "DireccionEmisor", "Dirección del Emisor",
                    "La Dirección del emisor supera 100 caracteres.",
                    "Reduzca la dirección a un máximo de 100 caracteres.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar Fecha de Emisión
            if (string.IsNullOrWhiteSpace(emisor.FechaEmision))
            {
                resultado.AgregarError(
                    "ECF-EMI-008", SeccionECF.Emisor, "FechaEmision", "Fecha de Emisión",
                    "La fecha de emisión es obligatoria.",
                    "Asigne la fecha de emisión del comprobante.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (!ValidarFormatoFechaDgii(emisor.FechaEmision))
            {
                // The date must parse as dd-MM-yyyy, optionally followed by HH:mm:ss, as
                // ValidarFormatoFechaDgii accepts both.
                resultado.AgregarError(
                    "ECF-EMI-009", SeccionECF.Emisor, "FechaEmision", "Fecha de Emisión",
                    $"La fecha de emisión '{emisor.FechaEmision}' debe tener formato dd-MM-yyyy.",
                    "Asegúrese de usar el formato de fecha dd-MM-yyyy.",
                    null, OrigenReglaValidacion.XSD);
            }
        }

        /// <summary>
        /// Applies per-type buyer requirements to the header row. Buyer document and name are read
        /// by helpers that try several column names. The literal 222222222 is treated like a
        /// missing document for types 31 and 32.
        /// </summary>
        private void ValidarCompradorDesdeDataRow(ResultadoValidacionECF resultado, DataRow row, int tipoNCF, int empresaId)
        {
            var rncComprador = ObtenerRncCompradorDeFila(row);
            var nombreComprador = ObtenerNombreCompradorDeFila(row);
            // The total comes from the first present of Monto, Total and MontoTotal, defaulting to
            // 0, and drives the consumption threshold in case 32.
            var montoTotal = ObtenerDecimal(row, "Monto", "Total", "MontoTotal");

            // Límites de consumo oficiales: 250,000 pesos para facturas de consumo
            var limiteConsumo = ObtenerVariableDecimal("DGII_MONTO_LIMITE_CONSUMO_RNC", 250000m, empresaId);

            // Types 33, 34 and 47 match no case here and get only the name-length check after the
            // switch.
            switch (tipoNCF)
            {
                case 31: // Crédito Fiscal
                    // For type 31, a missing or generic document gives ECF-CLI-001 and a present
                    // one is checksum-validated. The name check below is independent, so both
                    // problems can be reported together.
                    if (string.IsNullOrWhiteSpace(rncComprador) || rncComprador == "222222222")
                    {
                        resultado.AgregarError(
                            "ECF-CLI-001", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                            "El comprobante de Crédito Fiscal (E31) requiere obligatoriamente el RNC o Cédula válido del cliente.",
                            "Acceda al mantenimiento del cliente, asigne su RNC o Cédula oficial y vuelva a emitir la factura.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    else if (!ValidarAlgoritmoRncCedula(rncComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-002", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                            $"El documento '{rncComprador}' del cliente no es un RNC o Cédula válido según el algoritmo oficial de la DGII.",
                            "Verifique y corrija el RNC o Cédula del cliente en el catálogo de entidades.",
                            null, OrigenReglaValidacion.XSD);
                    }

                    if (string.IsNullOrWhiteSpace(nombreComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-003", SeccionECF.Cliente, "RazonSocialComprador", "Nombre o Razón Social del Cliente",
                            "La Factura de Crédito Fiscal (E31) requiere el Nombre o Razón Social del cliente.",
                            "Complete el nombre del cliente en la factura o catálogo de entidades.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 32: // Consumo
                    // The threshold is inclusive. With the default limit of 250000, a total of
                    // 250000.00 requires identification while 249999.99 does not.
                    if (montoTotal >= limiteConsumo)
                    {
                        if (string.IsNullOrWhiteSpace(rncComprador) || rncComprador == "222222222")
                        {
                            resultado.AgregarError(
                                "ECF-CLI-004", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                                $"Facturas de consumo con importe mayor o igual a RD$ {limiteConsumo:N2} requieren obligatoriamente la identificación del comprador según norma de la DGII.",
                                "Identifique al cliente con su Cédula o RNC antes de emitir la factura.",
                                null, OrigenReglaValidacion.XSD);
                        }
                    }

                    // On type 32, any real document that is given is checksum-checked regardless
                    // of the amount; only a blank or generic document is left alone.
                    if (!string.IsNullOrWhiteSpace(rncComprador) && rncComprador != "222222222" && !ValidarAlgoritmoRncCedula(rncComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-005", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                            $"El RNC/Cédula '{rncComprador}' ingresado en la factura de consumo no es válido.",
                            "Corrija el número de identificación o déjelo en blanco si el monto no supera el límite de consumo.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 41:
                    // Type 41 only requires the RNC to be present; no checksum is applied in this
                    // path.
                    if (string.IsNullOrWhiteSpace(rncComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-006", SeccionECF.Cliente, "RNCComprador", "RNC del Comprador",
                            "El comprobante de compras electrónicas requiere el RNC del comprador.",
                            "Complete el RNC del comprador.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 44: // Regímenes especiales
                    if (string.IsNullOrWhiteSpace(nombreComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-007", SeccionECF.Cliente, "RazonSocialComprador", "Razón Social del Cliente",
                            "El comprobante para Regímenes Especiales (E44) requiere la Razón Social del cliente beneficiario.",
                            "Complete la Razón Social del cliente.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 45: // Gubernamental
                    // For type 45, a missing RNC and an invalid RNC produce the same ECF-CLI-008
                    // error.
                    if (string.IsNullOrWhiteSpace(rncComprador) || !ValidarAlgoritmoRncCedula(rncComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-008", SeccionECF.Cliente, "RNCComprador", "RNC de la Institución Gubernamental",
                            "El comprobante Gubernamental (E45) requiere el RNC oficial de la institución pública.",
                            "Registre el RNC de la institución del Estado.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 46: // Exportación
                    if (string.IsNullOrWhiteSpace(nombreComprador))
                    {
                        resultado.AgregarError(
                            "ECF-CLI-009", SeccionECF.Cliente, "RazonSocialComprador", "Razón Social del Importador Extranjero",
                            "El comprobante de exportación (E46) requiere la Razón Social del comprador en el exterior.",
                            "Complete el nombre del cliente internacional.",
                            null, OrigenReglaValidacion.XSD);
                    }
                    break;

                case 42:
                // Types 42 and 43 deliberately add nothing in the switch; the shared name-length
                // check still applies.
                case 43: // Gastos Menores: no se exige identificación del comprador
                    break;
            }

            // Validar longitud maxima de razón social
            if (!string.IsNullOrWhiteSpace(nombreComprador) && nombreComprador.Length > 150)
            {
                // The 150-character limit on the buyer name applies to every supported type, after
                // trimming.
                resultado.AgregarError(
                    "ECF-CLI-010", SeccionECF.Cliente, "RazonSocialComprador", "Nombre o Razón Social del Cliente",
                    "El nombre o razón social del cliente excede el límite máximo de 150 caracteres.",
                    "Abrevie el nombre del cliente a un máximo de 150 caracteres.",
                    null, OrigenReglaValidacion.XSD);
            }
        }

        /// <summary>
        /// Entity buyer check. A missing Comprador section is an error only for types 31, 41, 44,
        /// 45 and 46. For any other type it is accepted silently, and no further buyer checks run.
        /// </summary>
        private void ValidarCompradorEntity(ResultadoValidacionECF resultado, WelneRa.DGII.Comun.Comprador comprador, decimal montoTotal, int tipoNCF, int empresaId)
        {
            if (comprador == null)
            {
                if (tipoNCF == 31 || tipoNCF == 41 || tipoNCF == 44 || tipoNCF == 45 || tipoNCF == 46)
                {
                    resultado.AgregarError(
                        "ECF-CLI-011", SeccionECF.Cliente, "Comprador", "Datos del Comprador",
                        $"El comprobante tipo E{tipoNCF} requiere obligatoriamente la sección Comprador.",
                        "Complete los datos del cliente.",
                        null, OrigenReglaValidacion.XSD);
                }
                return;
            }

            // Dashes are removed before the comparison with the generic document, so a dashed form
            // of it is also caught.
            var rnc = (comprador.RNCComprador ?? "").Replace("-", "").Trim();
            var nombre = (comprador.RazonSocialComprador ?? "").Trim();
            // Same configurable per-company threshold as the row path. montoTotal comes from
            // Totales.MontoTotal, or 0 when Totales is absent, so a missing totals section never
            // triggers the consumption requirement.
            var limiteConsumo = ObtenerVariableDecimal("DGII_MONTO_LIMITE_CONSUMO_RNC", 250000m, empresaId);

            // Only types 31, 32 and 45 have document or name rules in this path. Types 41, 44 and
            // 46 are covered only by the section-presence check above.
            if (tipoNCF == 31)
            {
                if (string.IsNullOrWhiteSpace(rnc) || rnc == "222222222")
                {
                    resultado.AgregarError(
                        "ECF-CLI-001", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                        "El comprobante E31 requiere el RNC o Cédula del cliente.",
                        "Asigne el RNC del cliente.",
                        null, OrigenReglaValidacion.XSD);
                }
                else if (!ValidarAlgoritmoRncCedula(rnc))
                {
                    resultado.AgregarError(
                        "ECF-CLI-002", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                        $"El RNC/Cédula '{rnc}' del cliente no es válido según DGII.",
                        "Corrija el RNC del cliente.",
                        null, OrigenReglaValidacion.XSD);
                }

                if (string.IsNullOrWhiteSpace(nombre))
                {
                    resultado.AgregarError(
                        "ECF-CLI-003", SeccionECF.Cliente, "RazonSocialComprador", "Razón Social del Cliente",
                        "El comprobante E31 requiere la Razón Social del cliente.",
                        "Complete la Razón Social del cliente.",
                        null, OrigenReglaValidacion.XSD);
                }
            }
            else if (tipoNCF == 32)
            {
                if (montoTotal >= limiteConsumo)
                {
                    if (string.IsNullOrWhiteSpace(rnc) || rnc == "222222222")
                    {
                        resultado.AgregarError(
                            "ECF-CLI-004", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                            $"Factura de consumo >= RD$ {limiteConsumo:N2} requiere RNC o Cédula del cliente.",
                            "Identifique al cliente con su documento.",
                            null, OrigenReglaValidacion.XSD);
                    }
                }

                if (!string.IsNullOrWhiteSpace(rnc) && rnc != "222222222" && !ValidarAlgoritmoRncCedula(rnc))
                {
                    resultado.AgregarError(
                        "ECF-CLI-005", SeccionECF.Cliente, "RNCComprador", "RNC o Cédula del Cliente",
                        $"El RNC/Cédula '{rnc}' no es válido según DGII.",
                        "Corrija el documento del cliente.",
                        null, OrigenReglaValidacion.XSD);
                }
            }
            else if (tipoNCF == 45)
            {
                if (string.IsNullOrWhiteSpace(rnc) || !ValidarAlgoritmoRncCedula(rnc))
                {
                    resultado.AgregarError(
                        "ECF-CLI-008", SeccionECF.Cliente, "RNCComprador", "RNC Gubernamental",
                        "Comprobante E45 requiere el RNC de la institución del Estado.",
                        "Asigne el RNC gubernamental.",
                        null, OrigenReglaValidacion.XSD);
                }
            }

            if (!string.IsNullOrWhiteSpace(nombre) && nombre.Length > 150)
            {
                resultado.AgregarError(
                    "ECF-CLI-010", SeccionECF.Cliente, "RazonSocialComprador", "Razón Social del Cliente",
                    "La Razón Social del cliente excede 150 caracteres.",
                    "Abrevie el nombre a un máximo de 150 caracteres.",
                    null, OrigenReglaValidacion.XSD);
            }
        }

        /// <summary>
        /// Checks the header date and the e-NCF shape in the row. It then defaults the income type
        /// and the cash/credit split, writing those defaults back into the row wherever matching
        /// columns exist.
        /// </summary>
        private void ValidarEncabezadoDesdeDataRow(ResultadoValidacionECF resultado, DataRow row, int tipoNCF)
        {
            // The date is parsed with DateTime.TryParse in the current culture. An unparseable
            // value counts as null and gives ECF-FAC-001.
            var fecha = ObtenerFecha(row, "Fecha", "Fecha_Adicionado");
            if (fecha == null)
            {
                resultado.AgregarError(
                    "ECF-FAC-001", SeccionECF.Factura, "Fecha", "Fecha de Factura",
                    "La fecha de la factura no puede ser nula.",
                    "Indique una fecha válida para la factura.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (fecha.Value.Date > DateTime.Now.Date.AddDays(1))
            {
                // There is one day of margin: a date one day ahead passes, and only dates two or
                // more days ahead are rejected.
                resultado.AgregarError(
                    "ECF-FAC-002", SeccionECF.Factura, "Fecha", "Fecha de Factura",
                    "La fecha de la factura no puede ser posterior a la fecha actual.",
                    "Corrija la fecha de la factura.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar e-NCF
            var ncf = ObtenerString(row, "NCF", "Numero_NCF").Trim();
            // Only E-prefixed numbers are checked. A blank NCF, or one in another series such as
            // B, passes this block untouched.
            if (!string.IsNullOrEmpty(ncf) && ncf.StartsWith("E", StringComparison.OrdinalIgnoreCase))
            {
                // The 13 characters are "E", a two-digit type and ten more characters; those ten
                // are not checked for being digits here.
                if (ncf.Length != 13)
                {
                    resultado.AgregarError(
                        "ECF-FAC-003", SeccionECF.Factura, "NCF", "Secuencia e-NCF",
                        $"El comprobante electrónico '{ncf}' debe tener exactamente 13 caracteres (Letra 'E' + 2 dígitos de tipo + 10 dígitos).",
                        "Revise la secuencia fiscal configurada para este comprobante.",
                        null, OrigenReglaValidacion.XSD);
                }
                else
                {
                    // Example: with "E310000000001", the prefix is "31". It matches tipoNCF 31 but
                    // gives ECF-FAC-004 for tipoNCF 32. The D2 format pads a single-digit type
                    // with a leading zero.
                    var prefijoTipo = ncf.Substring(1, 2);
                    if (prefijoTipo != tipoNCF.ToString("D2"))
                    {
                        resultado.AgregarError(
                            "ECF-FAC-004", SeccionECF.Factura, "NCF", "Secuencia e-NCF",
                            $"El tipo de comprobante en el e-NCF ('E{prefijoTipo}') no coincide con el tipo de comprobante seleccionado ({tipoNCF}).",
                            "Verifique la serie fiscal asignada.",
                            null, OrigenReglaValidacion.XSD);
                    }
                }
            }

            // ─── Homologación y Defaults Preventivos ───
            var tipoIngreso = ObtenerInt(row, "Tipo_Ingreso_Dgii", "TipoIngresoDgii", "TipoIngreso");
            // The income type is defaulted for these seven types when it is not positive; 41, 43
            // and 47 are excluded. The value 1 is written only if a Tipo_Ingreso_Dgii column
            // exists, although the read also accepts two other names.
            if ((tipoNCF == 31 || tipoNCF == 32 || tipoNCF == 33 || tipoNCF == 34 || tipoNCF == 44 || tipoNCF == 45 || tipoNCF == 46) && tipoIngreso <= 0)
            {
                if (row.Table != null && row.Table.Columns.Contains("Tipo_Ingreso_Dgii"))
                {
                    row["Tipo_Ingreso_Dgii"] = 1; // 01 - Operaciones
                }
                // Evitar falsa advertencia en NC/ND donde TipoIngresos se omite deliberadamente en el XML
                if (tipoNCF != 33 && tipoNCF != 34)
                {
                    // The warning is added even when no column exists to receive the default.
                    resultado.AgregarAdvertencia(
                        "ECF-HOM-001", SeccionECF.Factura, "Tipo_Ingreso_Dgii", "Tipo de Ingresos",
                        "La factura no tiene asignado un Tipo de Ingreso DGII; se homologó preventivamente a '01 - Ingresos por Operaciones (No Financieros)'.",
                        "Si esta factura corresponde a otros ingresos o arrendamientos, configure el tipo correspondiente.",
                        null, OrigenReglaValidacion.ReglaNegocio);
                }
            }

            // Validar distribución aContado / aCredito en Montos
            var aContado = ObtenerDecimal(row, "aContado", "AlContado", "Monto_AlContado", "Monto_APagar");
            // Each amount comes from the first present and parseable column among its names, and
            // is 0 when none is present.
            var aCredito = ObtenerDecimal(row, "aCredito", "AlCredito", "Monto_ACredito", "Total_ACreditado");
            var totalFactura = ObtenerDecimal(row, "Monto", "Total", "MontoTotal");
            var diasCredito = ObtenerInt(row, "Dias_Credito", "DiasCredito", "Factura_Dias_Credito");

            // For notes, aContado is set to the total only when that column exists and holds
            // nothing positive. aCredito and days are not examined for notes.
            if (tipoNCF == 33 || tipoNCF == 34) // Notas de Crédito o Débito
            {
                if (row.Table != null && row.Table.Columns.Contains("aContado") && aContado <= 0)
                {
                    row["aContado"] = totalFactura; // Nota de Crédito se liquida de inmediato / al contado
                }
            }
            else
            {
                // The default applies only when neither cash nor credit is positive and the total
                // is. Example: total 1180 with Dias_Credito 30 sets aCredito and Total_ACreditado
                // to 1180. With Dias_Credito 0 it sets aContado and Monto_APagar to 1180 instead.
                if (aContado <= 0 && aCredito <= 0 && totalFactura > 0)
                {
                    if (diasCredito > 0)
                    {
                        if (row.Table != null && row.Table.Columns.Contains("aCredito"))
                        {
                            row["aCredito"] = totalFactura;
                        }
                        if (row.Table != null && row.Table.Columns.Contains("Total_ACreditado"))
                        {
                            row["Total_ACreditado"] = totalFactura;
                        }
                        // Both outcomes use the same ECF-HOM-002 code; only the message text tells
                        // credit from cash.
                        resultado.AgregarAdvertencia(
                            "ECF-HOM-002", SeccionECF.Factura, "TipoPago", "Tipo de Pago",
                            "La factura fue homologada preventivamente como Crédito según el término de crédito.",
                            "Verifique la distribución de montos al contado y a crédito.",
                            null, OrigenReglaValidacion.ReglaNegocio);
                    }
                    else
                    {
                        if (row.Table != null && row.Table.Columns.Contains("aContado"))
                        {
                            row["aContado"] = totalFactura;
                        }
                        if (row.Table != null && row.Table.Columns.Contains("Monto_APagar"))
                        {
                            row["Monto_APagar"] = totalFactura;
                        }
                        resultado.AgregarAdvertencia(
                            "ECF-HOM-002", SeccionECF.Factura, "TipoPago", "Tipo de Pago",
                            "La factura no indicaba forma de pago; se homologó preventivamente como 'Contado'.",
                            "Verifique la condición comercial de la factura.",
                            null, OrigenReglaValidacion.ReglaNegocio);
                    }
                }
                else if (aCredito > 0 && diasCredito <= 0)
                {
                    // A credit amount without a credit term is only a warning and does not block.
                    resultado.AgregarAdvertencia(
                        "ECF-FAC-005", SeccionECF.Factura, "Dias_Credito", "Término de Pago a Crédito",
                        "La factura tiene monto a crédito pero no tiene días de crédito especificados.",
                        "Indique el plazo de pago en días para la factura a crédito.",
                        null, OrigenReglaValidacion.ReglaNegocio);
                }
            }
        }

        /// <summary>
        /// Entity IdDoc check. It validates that the type matches and that the e-NCF has the right
        /// shape. It also defaults TipoIngresos and TipoPago directly on idDoc, so the caller's
        /// object changes.
        /// </summary>
        private void ValidarIdDocEntity(ResultadoValidacionECF resultado, WelneRa.DGII.Comun.IdDoc idDoc, int tipoNCF)
        {
            if (idDoc == null)
            {
                resultado.AgregarError("ECF-IDD-001", SeccionECF.Factura, "IdDoc", "Identificación del Documento", "Falta la sección IdDoc en el comprobante.", "Configure los datos de identificación del comprobante.", null, OrigenReglaValidacion.XSD);
                return;
            }

            // Validar tipo e-CF
            if ((int)idDoc.TipoeCF != tipoNCF)
            {
                // The enum is compared through its underlying integer value against the numeric
                // type requested by the caller.
                resultado.AgregarError(
                    "ECF-IDD-002", SeccionECF.Factura, "TipoeCF", "Tipo de e-CF",
                    $"El campo TipoeCF ({idDoc.TipoeCF}) no concuerda con el tipo esperado ({tipoNCF}).",
                    "Verifique el tipo de comprobante generado.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar e-NCF
            var eNCF = (idDoc.eNCF ?? "").Trim();
            if (string.IsNullOrWhiteSpace(eNCF))
            {
                resultado.AgregarError(
                    "ECF-IDD-003", SeccionECF.Factura, "eNCF", "Número e-NCF",
                    "El número de comprobante electrónico (eNCF) es obligatorio.",
                    "Asigne la secuencia electrónica.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (!Regex.IsMatch(eNCF, @"^E[0-9]{12}$", RegexOptions.IgnoreCase))
            {
                // The pattern is "E" followed by exactly 12 digits, case-insensitive, so a
                // lowercase "e" also passes. It is stricter than the row path, which checks only
                // length and type prefix.
                resultado.AgregarError(
                    "ECF-IDD-004", SeccionECF.Factura, "eNCF", "Número e-NCF",
                    $"El formato del e-NCF '{eNCF}' es inválido. Debe iniciar con 'E' seguido de 12 dígitos.",
                    "Corrija la secuencia fiscal.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Validar tipo de ingreso / pago
            if (tipoNCF == 31 || tipoNCF == 32 || tipoNCF == 33 || tipoNCF == 34 || tipoNCF == 44 || tipoNCF == 45 || tipoNCF == 46)
            {
                if (!idDoc.TipoIngresos.HasValue)
                {
                    // The default is written onto the entity, and a warning is recorded so the
                    // change is visible to the user.
                    idDoc.TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
                    resultado.AgregarAdvertencia("ECF-HOM-001", SeccionECF.Factura, "TipoIngresos", "Tipo de Ingresos", "El Tipo de Ingresos fue homologado automáticamente a '01 - Ingresos por Operaciones (No Financieros)'.", "Verifique el tipo de ingreso según catálogo DGII.", null, OrigenReglaValidacion.ReglaNegocio);
                }
            }
            else
            {
                // For the remaining types (41, 43 and 47), any TipoIngresos already set is
                // cleared, whatever its value.
                idDoc.TipoIngresos = null;
            }

            if (!idDoc.TipoPago.HasValue)
            {
                // A missing payment type becomes Contado for every supported type.
                idDoc.TipoPago = TipoPagoType.Contado;
                resultado.AgregarAdvertencia("ECF-HOM-002", SeccionECF.Factura, "TipoPago", "Tipo de Pago", "El Tipo de Pago fue homologado automáticamente a 'Contado'.", "Verifique la condición de pago del comprobante.", null, OrigenReglaValidacion.ReglaNegocio);
            }
            else if (idDoc.TipoPago.Value == TipoPagoType.Credito && string.IsNullOrWhiteSpace(idDoc.TerminoPago) && string.IsNullOrWhiteSpace(idDoc.FechaLimitePago))
            {
                // Credit without either a term or a limit date is only a warning.
                resultado.AgregarAdvertencia("ECF-IDD-007", SeccionECF.Factura, "TerminoPago", "Término de Pago", "En facturas a crédito se recomienda especificar el plazo o la fecha límite de pago.", "Indique el término de pago.", null, OrigenReglaValidacion.ReglaNegocio);
            }
        }

        /// <summary>
        /// Row-path line checks. For each detail row it validates description, quantity, price and
        /// subtotal. It then resolves a billing indicator and a unit-of-measure code, writing both
        /// back to the row, and blocks taxed lines on types 43 and 47.
        /// </summary>
        private void ValidarDetallesDesdeDataTable(ResultadoValidacionECF resultado, DataTable dtDetalles, int tipoNCF, int empresaId = 1)
        {
            if (dtDetalles == null || dtDetalles.Rows.Count == 0)
            {
                resultado.AgregarError(
                    "ECF-ITM-001", SeccionECF.Productos, "Detalle", "Líneas de Productos",
                    "La factura debe contener al menos un producto o servicio.",
                    "Agregue al menos un artículo a la factura.",
                    null, OrigenReglaValidacion.XSD);
                return;
            }

            // contador counts every row, including skipped ones, so messages refer to the row's
            // position in the table.
            int contador = 0;
            foreach (DataRow d in dtDetalles.Rows)
            {
                contador++;
                // When the table has a Cantidad_ADevolver column, rows with nothing to return
                // (zero or negative) are skipped completely. Tables without that column have every
                // row checked.
                bool esDevolucionDev = d.Table != null && d.Table.Columns.Contains("Cantidad_ADevolver") && ObtenerDecimal(d, "Cantidad_ADevolver") <= 0;
                if (esDevolucionDev)
                {
                    continue;
                }

                var descripcion = ObtenerString(d, "Descripcion", "Descripcion_Producto", "NombreItem", "Concepto").Trim();
                // Cantidad_ADevolver is tried first, so in return tables the returned quantity,
                // not the original one, is validated.
                var cantidad = ObtenerDecimal(d, "Cantidad_ADevolver", "Cantidad", "Cantidad_Producto", "CantidadItem");
                var precio = ObtenerDecimal(d, "Precio", "Precio_Unitario", "PrecioUnitarioItem", "Precio_Venta");
                var monto = ObtenerDecimal(d, "Sub_Total", "SubTotal", "MontoItem", "Monto");

                if (string.IsNullOrWhiteSpace(descripcion))
                {
                    resultado.AgregarError(
                        "ECF-ITM-002", SeccionECF.Productos, "Descripcion", "Descripción del Artículo",
                        $"El artículo en la línea {contador} no tiene descripción o nombre.",
                        $"Indique el nombre o descripción del producto en la fila {contador}.",
                        contador, OrigenReglaValidacion.XSD);
                }
                else if (descripcion.Length > 80)
                {
                    // The excerpt shows the first 30 characters; this cannot fail, because this
                    // branch only runs when the text exceeds 80.
                    resultado.AgregarError(
                        "ECF-ITM-003", SeccionECF.Productos, "Descripcion", "Descripción del Artículo",
                        $"La descripción del artículo en la línea {contador} ('{descripcion.Substring(0, 30)}...') excede el límite máximo de 80 caracteres permitido por el esquema e-CF.",
                        $"Reduzca el nombre del producto en la línea {contador} a un máximo de 80 caracteres.",
                        contador, OrigenReglaValidacion.XSD);
                }

                if (cantidad <= 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-004", SeccionECF.Productos, "Cantidad", "Cantidad del Artículo",
                        $"La cantidad del artículo en la línea {contador} ({cantidad:N2}) debe ser estrictamente mayor a cero.",
                        $"Indique una cantidad válida mayor a cero en la línea {contador}.",
                        contador, OrigenReglaValidacion.XSD);
                }
                else if (ObtenerCantidadDecimales(cantidad) > 2)
                {
                    // Decimal places come from the decimal's scale, not its value. For example,
                    // 1.250 read from a string keeps scale 3 and is rejected, even though it
                    // equals 1.25.
                    resultado.AgregarError(
                        "ECF-ITM-005", SeccionECF.Productos, "Cantidad", "Cantidad del Artículo",
                        $"La cantidad del artículo en la línea {contador} ({cantidad}) excede los 2 decimales permitidos por la DGII.",
                        $"Ajuste la cantidad en la línea {contador} a máximo 2 decimales.",
                        contador, OrigenReglaValidacion.XSD);
                }

                if (precio < 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-006", SeccionECF.Productos, "Precio", "Precio Unitario",
                        $"El precio unitario en la línea {contador} ({precio:N2}) no puede ser negativo.",
                        $"Indique un precio válido mayor o igual a cero en la línea {contador}.",
                        contador, OrigenReglaValidacion.XSD);
                }
                else if (ObtenerCantidadDecimales(precio) > 4)
                {
                    // Unit prices may carry up to 4 decimal places, against 2 for quantities.
                    resultado.AgregarError(
                        "ECF-ITM-007", SeccionECF.Productos, "Precio", "Precio Unitario",
                        $"El precio en la línea {contador} ({precio}) excede los 4 decimales permitidos por la DGII.",
                        $"Ajuste el precio en la línea {contador} a máximo 4 decimales.",
                        contador, OrigenReglaValidacion.XSD);
                }

                if (monto < 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-008", SeccionECF.Productos, "SubTotal", "Monto del Artículo",
                        $"El subtotal en la línea {contador} ({monto:N2}) no puede ser negativo.",
                        $"Verifique los importes y descuentos aplicados en la línea {contador}.",
                        contador, OrigenReglaValidacion.XSD);
                }

                // Validar e Inferir Indicador de Facturación por línea si falta
                var itbisLinea = ObtenerDecimal(d, "Itbis", "ITBIS", "Monto_Itbis");
                var tasaItbis = ObtenerDecimal(d, "Tasa_Itbis", "TasaItbis", "Porc_Itbis");
                var indicadorFac = ObtenerInt(d, "Indicador_Facturacion", "IndicadorFacturacion");

                // Resolution order for the billing indicator: the value on the line, then
                // TCLASIFICADOR_PRODUCTOS for the product and company, then inference from the
                // ITBIS rate and amount.
                if (indicadorFac <= 0)
                {
                    var productoId = ObtenerInt(d, "Producto_Id", "ProductoId", "Articulo_Id");
                    if (productoId > 0 && _db != null)
                    {
                        try
                        {
                            // Query failures are ignored; the indicator stays unresolved and falls
                            // through to inference.
                            var dtProd = _db.GetAll("TCLASIFICADOR_PRODUCTOS", 1, new List<string> { $"And Producto_Id = {productoId} And Empresa_Id = {empresaId}" });
                            if (dtProd != null && dtProd.Rows.Count > 0)
                            {
                                var indBD = ObtenerInt(dtProd.Rows[0], "Indicador_Facturacion");
                                if (indBD > 0)
                                {
                                    indicadorFac = indBD;
                                }
                            }
                        }
                        catch { /* Ignorar error en lectura de TCLASIFICADOR_PRODUCTOS */ }
                    }
                }

                if (indicadorFac <= 0)
                {
                    // Examples: rate 16 gives 2. Rate 0 with ITBIS 12.50 gives 1. Rate 0 with
                    // ITBIS 0 gives 4. Any other rate with no ITBIS amount, such as 8, also ends
                    // as 4.
                    if (tasaItbis == 16m)
                    {
                        indicadorFac = 2; // 16% Gravado Alterno
                    }
                    else if (tasaItbis == 18m || itbisLinea > 0)
                    {
                        indicadorFac = 1; // 18% Gravado Estándar
                    }
                    else
                    {
                        indicadorFac = 4; // Exento
                    }
                }

                // Aplicar el indicador de facturación homologado desde el motor preventivo de forma proactiva (Upstream)
                if (d.Table != null && d.Table.Columns.Contains("Indicador_Facturacion"))
                {
                    // Written back only if the Indicador_Facturacion column exists; the
                    // IndicadorFacturacion spelling accepted on read is not written.
                    d["Indicador_Facturacion"] = indicadorFac;
                }

                // Validar Indicador de Facturación para comprobantes sin ITBIS
                if (tipoNCF == 43 || tipoNCF == 47)
                {
                    // The inferred indicator is 4 whenever rate and ITBIS are zero. So this fires
                    // only for lines that carry ITBIS, or whose line or catalog indicator is
                    // something other than 4.
                    if (itbisLinea > 0 || tasaItbis > 0 || (indicadorFac > 0 && indicadorFac != 4))
                    {
                        string tipoTxt = tipoNCF == 47 ? "Pagos al Exterior (E47)" : "Gastos Menores (E43)";
                        string instTxt = tipoNCF == 47
                            ? "Configure el artículo o servicio del exterior como exento de ITBIS (Indicador 4) ya que los pagos al exterior no admiten ITBIS facturado según la DGII (Regla 244)."
                            : "Configure el producto como exento de ITBIS en el catálogo o cambie el tipo de comprobante fiscal a Compras Electrónico (E41) si la compra está gravada con ITBIS.";
                        resultado.AgregarError(
                            "ECF-ITM-011", SeccionECF.Productos, "IndicadorFacturacion", $"Indicador de Facturación en {tipoTxt}",
                            $"Línea {contador} ({descripcion}): Los comprobantes de {tipoTxt} solo permiten productos o servicios exentos de ITBIS según la normativa oficial DGII (Regla 244). El artículo posee ITBIS aplicado (Tasa: {tasaItbis}%, Monto ITBIS: RD$ {itbisLinea:N2}).",
                            instTxt,
                            contador, OrigenReglaValidacion.XSD);
                    }
                }

                // Validar e Inferir Unidad de Medida DGII (Umedida_Id / Codigo_dgii) por línea si falta
                var umedidaId = ObtenerInt(d, "Codigo_dgii", "Codigo_Dgii", "Umedida_Id", "UmedidaId", "Unidad_Medida_Id");
                // The unit code is resolved from the line's own columns first, then from the
                // product classifier's Umedida_Id, and finally defaults to 43.
                if (umedidaId <= 0)
                {
                    var productoId = ObtenerInt(d, "Producto_Id", "ProductoId", "Articulo_Id");
                    if (productoId > 0 && _db != null)
                    {
                        try
                        {
                            // This reads the same classifier row as the indicator lookup above, so
                            // a line missing both values causes two queries.
                            var dtProd = _db.GetAll("TCLASIFICADOR_PRODUCTOS", 1, new List<string> { $"And Producto_Id = {productoId} And Empresa_Id = {empresaId}" });
                            if (dtProd != null && dtProd.Rows.Count > 0)
                            {
                                var umedidaBD = ObtenerInt(dtProd.Rows[0], "Umedida_Id", "UMedida_Id");
                                if (umedidaBD > 0)
                                {
                                    umedidaId = umedidaBD;
                                }
                            }
                        }
                        catch { /* Ignorar si la consulta falla */ }
                    }
                }

                if (umedidaId <= 0)
                {
                    // Homologación preventiva: asignar 43 (UND - Unidad)
                    if (d.Table != null)
                    {
                        // The default is written only to the first of Codigo_dgii, Codigo_Dgii and
                        // Umedida_Id that exists. The warning below is added even if none of them
                        // exists.
                        if (d.Table.Columns.Contains("Codigo_dgii"))
                        {
                            d["Codigo_dgii"] = 43;
                        }
                        else if (d.Table.Columns.Contains("Codigo_Dgii"))
                        {
                            d["Codigo_Dgii"] = 43;
                        }
                        else if (d.Table.Columns.Contains("Umedida_Id"))
                        {
                            d["Umedida_Id"] = 43;
                        }
                    }

                    resultado.AgregarAdvertencia(
                        "ECF-HOM-004", SeccionECF.Productos, "UnidadMedida", "Unidad de Medida DGII",
                        $"Línea {contador} ({descripcion}): El producto no tiene asignada una Unidad de Medida DGII; se homologó preventivamente a 'UND' (Unidad - código 43) para permitir la facturación continua.",
                        "Asigne la unidad de medida DGII correspondiente en la ficha del producto en el catálogo.",
                        contador, OrigenReglaValidacion.ReglaNegocio);
                }
            }
        }

        /// <summary>
        /// Entity item checks. Besides validating each item, it fills UnidadMedida, the Retencion
        /// block for types 41 and 47, and the sub-discount tables in place on the items.
        /// </summary>
        private void ValidarDetallesItemsEntity(ResultadoValidacionECF resultado, WelneRa.DGII.ECF.DetallesItems? detallesItems, int tipoNCF)
        {
            if (detallesItems == null || detallesItems.Items == null || detallesItems.Items.Count == 0)
            {
                resultado.AgregarError(
                    "ECF-ITM-001", SeccionECF.Productos, "DetallesItems", "Detalle de Ítems",
                    "El comprobante debe incluir al menos un ítem en DetallesItems.",
                    "Agregue artículos al comprobante.",
                    null, OrigenReglaValidacion.XSD);
                return;
            }

            foreach (var item in detallesItems.Items)
            {
                // The line number comes from the item itself, not its position. That is why
                // ECF-ITM-009 passes null as the line, while the other errors pass lineNo.
                var lineNo = item.NumeroLinea;
                if (lineNo <= 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-009", SeccionECF.Productos, "NumeroLinea", "Número de Línea",
                        $"El número de línea ({lineNo}) debe ser un entero positivo.",
                        "Corrija la numeración de línea.",
                        null, OrigenReglaValidacion.XSD);
                }

                if (string.IsNullOrWhiteSpace(item.NombreItem))
                {
                    resultado.AgregarError(
                        "ECF-ITM-002", SeccionECF.Productos, "NombreItem", "Nombre del Ítem",
                        $"El ítem en línea {lineNo} no tiene nombre.",
                        "Indique el nombre del producto.",
                        lineNo, OrigenReglaValidacion.XSD);
                }
                else if (item.NombreItem.Length > 80)
                {
                    resultado.AgregarError(
                        "ECF-ITM-003", SeccionECF.Productos, "NombreItem", "Nombre del Ítem",
                        $"El nombre del ítem en línea {lineNo} supera 80 caracteres.",
                        "Abrevie el nombre a un máximo de 80 caracteres.",
                        lineNo, OrigenReglaValidacion.XSD);
                }

                // Unlike the row path, the entity path checks only the sign of quantity and price,
                // not their decimal places.
                if (item.CantidadItem <= 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-004", SeccionECF.Productos, "CantidadItem", "Cantidad del Ítem",
                        $"La cantidad en línea {lineNo} ({item.CantidadItem}) debe ser mayor a cero.",
                        "Indique una cantidad positiva.",
                        lineNo, OrigenReglaValidacion.XSD);
                }

                if (item.PrecioUnitarioItem < 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-006", SeccionECF.Productos, "PrecioUnitarioItem", "Precio Unitario",
                        $"El precio en línea {lineNo} ({item.PrecioUnitarioItem}) no puede ser negativo.",
                        "Indique un precio válido.",
                        lineNo, OrigenReglaValidacion.XSD);
                }

                if (item.MontoItem < 0)
                {
                    resultado.AgregarError(
                        "ECF-ITM-008", SeccionECF.Productos, "MontoItem", "Monto del Ítem",
                        $"El monto en línea {lineNo} ({item.MontoItem}) no puede ser negativo.",
                        "Corrija los importes de la línea.",
                        lineNo, OrigenReglaValidacion.XSD);
                }

                // Homologación UnidadMedida
                if (!item.UnidadMedida.HasValue)
                {
                    item.UnidadMedida = UnidadMedidaType.UND;
                    resultado.AgregarAdvertencia(
                        "ECF-HOM-004", SeccionECF.Productos, "UnidadMedida", "Unidad de Medida DGII",
                        $"Línea {lineNo} ({item.NombreItem}): No tenía unidad de medida DGII definida; se homologó preventivamente a 'UND' (Unidad - código 43).",
                        "Configure la unidad de medida DGII en el catálogo de productos.",
                        lineNo, OrigenReglaValidacion.ReglaNegocio);
                }

                // Validar Indicador de Facturación para comprobantes sin ITBIS
                if (tipoNCF == 43 || tipoNCF == 47)
                {
                    // On types 43 and 47, any indicator other than Exento is an error. This path
                    // does no inference from the ITBIS rate or amount.
                    if (item.IndicadorFacturacion != IndicadorFacturacionType.Exento)
                    {
                        string tipoTxt = tipoNCF == 47 ? "tipo 47 (Pagos al Exterior)" : "tipo 43 (Gastos Menores)";
                        resultado.AgregarError(
                            "ECF-ITM-011", SeccionECF.Productos, "IndicadorFacturacion", $"Indicador de Facturación en {tipoTxt}",
                            $"Línea {lineNo} ({item.NombreItem}): Los comprobantes {tipoTxt} solo permiten indicador de facturación exento según la normativa oficial DGII (Regla 244).",
                            "El ítem debe tener indicador de facturación Exento (código 4).",
                            lineNo, OrigenReglaValidacion.XSD);
                    }
                }

                // For type 47, each item gets a Retencion block. The indicator and retained ISR
                // default to Retencion and 0.00. Retained ITBIS is always cleared, even if a value
                // was set.
                if (tipoNCF == 47)
                {
                    if (item.Retencion == null)
                    {
                        item.Retencion = new WelneRa.DGII.ECF.Retencion
                        {
                            IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                            MontoISRRetenido = 0.00m,
                            MontoITBISRetenido = null
                        };
                    }
                    else
                    {
                        if (!item.Retencion.IndicadorAgenteRetencionoPercepcion.HasValue)
                        {
                            item.Retencion.IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion;
                        }
                        if (!item.Retencion.MontoISRRetenido.HasValue)
                        {
                            item.Retencion.MontoISRRetenido = 0.00m;
                        }
                        item.Retencion.MontoITBISRetenido = null;
                    }
                }
                else if (tipoNCF == 41)
                {
                    // For type 41, a missing block is created with both retained amounts at 0.00.
                    // In an existing block, only missing values are filled and existing values are
                    // kept.
                    if (item.Retencion == null)
                    {
                        item.Retencion = new WelneRa.DGII.ECF.Retencion
                        {
                            IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                            MontoITBISRetenido = 0.00m,
                            MontoISRRetenido = 0.00m
                        };
                    }
                    else
                    {
                        if (!item.Retencion.IndicadorAgenteRetencionoPercepcion.HasValue)
                        {
                            item.Retencion.IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion;
                        }
                        if (!item.Retencion.MontoITBISRetenido.HasValue)
                        {
                            item.Retencion.MontoITBISRetenido = 0.00m;
                        }
                        if (!item.Retencion.MontoISRRetenido.HasValue)
                        {
                            item.Retencion.MontoISRRetenido = 0.00m;
                        }
                    }
                }

                // Validar Descuentos dinámicos (MontoFijo o Porcentaje) según regla de DGII 2020
                if (item.DescuentoMonto.HasValue)
                {
                    // A positive discount with no sub-discount table gets a single MontoFijo entry
                    // for the whole amount. For example, DescuentoMonto 50 becomes one
                    // SubDescuento of MontoFijo 50.
                    if (item.DescuentoMonto.Value > 0)
                    {
                        if (item.TablaSubDescuento == null || item.TablaSubDescuento.SubDescuentoList == null || item.TablaSubDescuento.SubDescuentoList.Count == 0)
                        {
                            item.TablaSubDescuento = new WelneRa.DGII.Comun.TablaSubDescuento
                            {
                                SubDescuentoList = new List<WelneRa.DGII.ECF.SubDescuento>
                                {
                                    new WelneRa.DGII.ECF.SubDescuento
                                    {
                                        TipoSubDescuento = TipoDescuentoRecargoType.MontoFijo,
                                        MontoSubDescuento = item.DescuentoMonto.Value
                                    }
                                }
                            };

                            resultado.AgregarAdvertencia(
                                "ECF-HOM-006", SeccionECF.Productos, "TablaSubDescuento", "SubDescuento DGII",
                                $"Línea {lineNo} ({item.NombreItem}): Tenía DescuentoMonto ({item.DescuentoMonto.Value:N2}) sin TablaSubDescuento; se homologó preventivamente con MontoFijo ($) según Regla DGII 2020.",
                                "Verifique que el descuento esté correctamente detallado.",
                                lineNo,
                                OrigenReglaValidacion.ReglaNegocio);
                        }
                        else
                        {
                            foreach (var subDesc in item.TablaSubDescuento.SubDescuentoList)
                            {
                                // In an existing table, a missing type defaults to MontoFijo. The
                                // amount is filled from the line discount only when the entry has
                                // neither an amount nor a percentage.
                                if (!subDesc.TipoSubDescuento.HasValue)
                                {
                                    subDesc.TipoSubDescuento = TipoDescuentoRecargoType.MontoFijo;
                                }
                                if (!subDesc.MontoSubDescuento.HasValue && !subDesc.SubDescuentoPorcentaje.HasValue)
                                {
                                    subDesc.MontoSubDescuento = item.DescuentoMonto.Value;
                                }
                            }
                        }
                    }
                    else if (item.DescuentoMonto.Value == 0)
                    {
                        // A zero discount removes both the amount and its table, so neither
                        // remains on the item. A negative value matches neither branch and is left
                        // unchanged.
                        item.DescuentoMonto = null;
                        item.TablaSubDescuento = null;
                    }
                }
            }
        }

        /// <summary>
        /// Row-path totals. The header total must be positive and, when detail rows exist, must
        /// reconcile with them within 0.05 under at least one of three formulas.
        /// </summary>
        private void ValidarTotalesDesdeDataRowYDetalles(ResultadoValidacionECF resultado, DataRow rowEnc, DataTable dtDetalles)
        {
            // Each header amount comes from the first present column among its names, and is 0
            // when none is found; a total of 0 therefore fails ECF-TOT-001.
            var totalFactura = ObtenerDecimal(rowEnc, "Monto", "Total", "MontoTotal", "Total_General", "Monto_Total");
            var totalItbis = ObtenerDecimal(rowEnc, "Itbis", "TotalITBIS", "Total_Itbis", "TotalItbis", "Monto_Itbis");
            var totalDescuento = ObtenerDecimal(rowEnc, "Descuento", "MontoDescuento", "Monto_Descuento");

            if (totalFactura <= 0)
            {
                resultado.AgregarError(
                    "ECF-TOT-001", SeccionECF.Totales, "MontoTotal", "Monto Total de Factura",
                    $"El importe total de la factura ({totalFactura:N2}) debe ser mayor a cero.",
                    "Verifique los artículos agregados y sus precios.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Without detail rows, only the positive-total check applies. An empty detail table is
            // reported by ValidarDetallesDesdeDataTable instead.
            if (dtDetalles != null && dtDetalles.Rows.Count > 0)
            {
                decimal sumMontos = 0m;
                decimal sumItbis = 0m;
                decimal sumTotales = 0m;

                bool tieneColDev = dtDetalles.Columns.Contains("Cantidad_ADevolver");

                foreach (DataRow d in dtDetalles.Rows)
                {
                    // Uses the same skip rule as the detail check, so returned lines with nothing
                    // to return add nothing to the sums.
                    bool devuelve = tieneColDev && ObtenerDecimal(d, "Cantidad_ADevolver") <= 0;
                    if (devuelve)
                    {
                        continue;
                    }

                    var m = ObtenerDecimal(d, "Sub_Total", "SubTotal", "MontoItem", "Monto");
                    var i = ObtenerDecimal(d, "Itbis", "ITBIS", "Monto_Itbis");
                    // Per-line totals are summed separately and used as a third candidate only
                    // when that sum is positive.
                    var tl = ObtenerDecimal(d, "Total", "Monto", "TotalLinea", "Importe");
                    sumMontos += m;
                    sumItbis += i;
                    sumTotales += tl;
                }

                // The header ITBIS is preferred when it is positive; otherwise the summed line
                // ITBIS is used.
                var itbisVal = totalItbis > 0 ? totalItbis : sumItbis;
                var expectTotali = sumMontos + itbisVal;
                var diffTot = Math.Abs(totalFactura - expectTotali);

                var expectTotal2 = (sumMontos + itbisVal) - totalDescuento;
                // Example: subtotals 1000, ITBIS 180, discount 50, header total 1130. The first
                // candidate 1180 differs by 50, the second 1130 differs by 0, so the best
                // difference is 0 and no error is raised.
                var diffTot2 = Math.Abs(totalFactura - expectTotal2);

                decimal? diffTot4 = sumTotales > 0 ? Math.Abs(totalFactura - sumTotales) : null;

                // When no line totals were found, diffTot4 is null and decimal.MaxValue keeps it
                // out of the minimum.
                decimal bestDiff = Math.Min(diffTot, Math.Min(diffTot2, diffTot4 ?? decimal.MaxValue));

                if (bestDiff > 0.05m)
                {
                    // The amount shown in the message is the closer of the first two formulas,
                    // even when the line-total sum gave the smallest difference.
                    decimal bestTarget = (diffTot2 < diffTot) ? expectTotal2 : expectTotali;
                    resultado.AgregarError(
                        "ECF-TOT-002", SeccionECF.Totales, "MontoTotal", "Cuadre de Totales",
                        $"Existe una discrepancia aritmética de RD$ {bestDiff:N2} entre el Monto Total (RD$ {totalFactura:N2}) y la suma calculada de artículos e impuestos (RD$ {bestTarget:N2}).",
                        "Recalcule los totales de la factura antes de emitir.",
                        null, OrigenReglaValidacion.XSD);
                }
            }
        }

        /// <summary>
        /// Entity totals. It checks that the section is present and that MontoTotal has a valid
        /// sign. It then compares the sum of item amounts with the declared taxed plus exempt base,
        /// which yields only a warning.
        /// </summary>
        private void ValidarTotalesEntity(ResultadoValidacionECF resultado, WelneRa.DGII.Comun.Totales? totales, WelneRa.DGII.ECF.DetallesItems? detalles, int tipoNCF = 0, WelneRa.DGII.Comun.InformacionReferencia? infoRef = null)
        {
            if (totales == null)
            {
                resultado.AgregarError("ECF-TOT-003", SeccionECF.Totales, "Totales", "Totales", "Falta la sección Totales en el comprobante electrónico.", "Calcule y asigne los totales.", null, OrigenReglaValidacion.XSD);
                return;
            }

            // A note of type 33 or 34 whose CodigoModificacion is AnulaNCFModificado counts as an
            // annulment. Only then is a zero total accepted; a negative total is always an error.
            bool esAnulacion = (tipoNCF == 33 || tipoNCF == 34) && infoRef != null && infoRef.CodigoModificacion == WelneRa.DGII.Types.CodigoModificacionType.AnulaNCFModificado;

            if (totales.MontoTotal < 0 || (totales.MontoTotal == 0 && !esAnulacion))
            {
                resultado.AgregarError("ECF-TOT-001", SeccionECF.Totales, "MontoTotal", "Monto Total", $"El Monto Total ({totales.MontoTotal:N2}) debe ser mayor a cero.", "Verifique los importes del comprobante.", null, OrigenReglaValidacion.XSD);
            }

            if (detalles != null && detalles.Items != null && detalles.Items.Count > 0)
            {
                decimal sumMontos = detalles.Items.Sum(i => i.MontoItem);
                // A null taxed or exempt amount counts as 0 in the declared base.
                decimal baseImponible = (totales.MontoGravadoTotal ?? 0m) + (totales.MontoExento ?? 0m);
                var diffBase = Math.Abs(sumMontos - baseImponible);

                // The comparison is skipped when the declared base is 0. Example: items summing to
                // 1000 against a base of 800 taxed plus 150 exempt (950) differ by 50, giving an
                // ECF-TOT-004 warning.
                if (diffBase > 0.05m && baseImponible > 0)
                {
                    resultado.AgregarAdvertencia(
                        "ECF-TOT-004", SeccionECF.Totales, "MontoGravadoTotal", "Base Gravada y Exenta",
                        $"La suma de ítems ({sumMontos:N2}) difiere de la base declarada Gravado + Exento ({baseImponible:N2}) en {diffBase:N2}.",
                        "Verifique la distribución de ítems gravados y exentos.",
                        null, OrigenReglaValidacion.ReglaNegocio);
                }
            }
        }

        /// <summary>
        /// Row path for notes. It looks for the referenced NCF in header columns or comment text,
        /// otherwise resolves it from TVENTAS by document id. The error is raised only when neither
        /// yields a well-formed number.
        /// </summary>
        private void ValidarReferenciaDesdeDataRow(ResultadoValidacionECF resultado, DataRow row, int tipoNCF, int empresaId)
        {
            // ObtenerString returns the first column that is present and not DBNull. An earlier
            // column holding an empty string therefore ends the search before Comentario is
            // reached.
            var ncfModificado = ObtenerString(row,
                // Columnas explícitas de comprobante modificado en cabecera
                "NCF_Modificado", "NCFModificado", "NCF_Afectado", "NCFAfectado", "NCF_Original", "NCFOriginal",
                "Comprobante_Modificado", "ComprobanteModificado",
                "Numero_De_Orden",
                // Campos donde el cliente puede escribir el NCF original o una referencia del motivo
                "Comentario")
                .Trim();

            bool esNcfValido = false;
            if (!string.IsNullOrEmpty(ncfModificado))
            {
                // Buscar como substring en cualquier posición (en caso de que el comentario contenga texto adicional, ej: "Devolución E310000000029")
                var match = System.Text.RegularExpressions.Regex.Match(ncfModificado, @"(E[0-9]{12}|B[0-9]{8,10})", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The first match anywhere in the text is taken. For example, "ver B0100000005"
                // yields "B0100000005". The B form takes 8 to 10 digits, while the E form needs
                // exactly 12.
                if (match.Success)
                {
                    ncfModificado = match.Value.ToUpper();
                    esNcfValido = true;
                }
            }

            // ── Fallback AUTOMÁTICO: resolver el NCF desde TVENTAS usando el ID de referencia ──
            // Así el usuario no necesita escribir el NCF manualmente.
            if (!esNcfValido && _db != null)
            {
                // The reference id is taken from the first present column that parses as an int.
                // If none does, it is 0 and the TVENTAS lookup is skipped.
                var refId = ObtenerInt(row,
                    "Factura_Id", "FacturaId", "Documento_Id", "DocumentoId",
                    "Factura_No", "FacturaNo");

                if (refId > 0)
                {
                    try
                    {
                        // The company is the one being validated; without it, the DataDB instance's,
                        // or 1 when that is unset too.
                        int empresaIdRef = empresaId > 0 ? empresaId : ((_db as DataDB)?.EMPRESA_ID ?? 0);
                        int empresaIdConsulta = empresaIdRef > 0 ? empresaIdRef : 1;

                        // Matches the sale by either Identificador_Id or Numero equal to the id,
                        // within the company, and reads only the first row returned.
                        var where = new System.Collections.Generic.List<string>
                        {
                            $"And Empresa_Id = {empresaIdConsulta}",
                            $"And (Identificador_Id = {refId} Or Numero = {refId})"
                        };
                        var dtRef = _db.GetAll("TVENTAS", 1, where);
                        if (dtRef != null && dtRef.Rows.Count > 0)
                        {
                            var ncfFromVenta = dtRef.Rows[0]["NCF"]?.ToString()?.Trim();
                            // Unlike the comment search, the NCF stored on the sale must match as
                            // a whole value, because the pattern is anchored at both ends.
                            if (!string.IsNullOrEmpty(ncfFromVenta) &&
                                System.Text.RegularExpressions.Regex.IsMatch(ncfFromVenta, @"^(E[0-9]{12}|B[0-9]{8,10})$",
                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                            {
                                ncfModificado = ncfFromVenta.ToUpper();
                                esNcfValido = true;

                                // Propagar el NCF resuelto de vuelta a la fila para que el Mapper también lo tenga
                                if (row.Table != null)
                                {
                                    // The value is written only into an empty NCF_Modificado
                                    // column, or failing that an empty NCFModificado column. A
                                    // column already holding text is left alone.
                                    if (row.Table.Columns.Contains("NCF_Modificado") &&
                                        (row["NCF_Modificado"] == DBNull.Value || string.IsNullOrWhiteSpace(row["NCF_Modificado"].ToString())))
                                        row["NCF_Modificado"] = ncfModificado;
                                    else if (row.Table.Columns.Contains("NCFModificado") &&
                                        (row["NCFModificado"] == DBNull.Value || string.IsNullOrWhiteSpace(row["NCFModificado"].ToString())))
                                        row["NCFModificado"] = ncfModificado;
                                }
                            }
                        }
                    }
                    catch { /* Si la consulta falla, el error del bloque siguiente cubre la omisión */ }
                }
            }

            if (!esNcfValido)
            {
                // Type 34 is named the credit note and any other type reaching here the debit
                // note, matching the labels in ObtenerDescripcionTipoECF.
                string tipoNombre = tipoNCF == 34 ? "Nota de Crédito (E34)" : "Nota de Débito (E33)";
                resultado.AgregarError(
                    "ECF-REF-001", SeccionECF.Referencia, "NCFModificado", "Comprobante Modificado / Referencia",
                    $"El comprobante {tipoNombre} requiere obligatoriamente hacer referencia a la factura electrónica o fiscal que se está modificando.",
                    "Indique el comprobante original afectado (NCF o e-NCF) y el motivo de la modificación antes de emitir.",
                    null, OrigenReglaValidacion.XSD);
            }
        }

        /// <summary>
        /// Entity reference check. It validates section presence, the NCFModificado format, the
        /// date format and a code in the range 1 to 5, and it truncates the reason text to 90
        /// characters in place.
        /// </summary>
        private void ValidarReferenciaEntity(ResultadoValidacionECF resultado, WelneRa.DGII.Comun.InformacionReferencia? infoRef, int tipoNCF)
        {
            string tipoNombre = tipoNCF == 34 ? "Nota de Crédito (E34)" : "Nota de Débito (E33)";

            if (infoRef == null)
            {
                resultado.AgregarError(
                    "ECF-REF-001", SeccionECF.Referencia, "InformacionReferencia", "Información de Referencia",
                    $"La {tipoNombre} requiere obligatoriamente la sección InformacionReferencia.",
                    "Asigne la factura afectada y el motivo de modificación.",
                    null, OrigenReglaValidacion.XSD);
                return;
            }

            var ncfMod = (infoRef.NCFModificado ?? "").Trim();
            if (string.IsNullOrWhiteSpace(ncfMod))
            {
                resultado.AgregarError(
                    "ECF-REF-002", SeccionECF.Referencia, "NCFModificado", "Comprobante Modificado",
                    $"En {tipoNombre}, el campo NCFModificado es obligatorio.",
                    "Indique el NCF de la factura que se modifica.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (!Regex.IsMatch(ncfMod, @"^(E[0-9]{12}|B[0-9]{8,10})$", RegexOptions.IgnoreCase))
            {
                // The pattern is anchored, so extra text around an otherwise valid number fails.
                // An E-number with 11 digits instead of 12 also fails.
                resultado.AgregarError(
                    "ECF-REF-004", SeccionECF.Referencia, "NCFModificado", "Comprobante Modificado",
                    $"El NCF modificado '{ncfMod}' no cumple con el formato oficial DGII (e-NCF de 13 caracteres o NCF tradicional).",
                    "Verifique la secuencia fiscal del comprobante afectado.",
                    null, OrigenReglaValidacion.XSD);
            }

            var fechaNcfMod = infoRef.FechaNCFModificado;
            if (string.IsNullOrWhiteSpace(fechaNcfMod))
            {
                resultado.AgregarError(
                    "ECF-REF-005", SeccionECF.Referencia, "FechaNCFModificado", "Fecha del Comprobante Modificado",
                    $"En {tipoNombre}, la fecha de emisión del comprobante original modificado es obligatoria.",
                    "Indique la fecha de la factura original en formato dd-MM-yyyy.",
                    null, OrigenReglaValidacion.XSD);
            }
            else if (!ValidarFormatoFechaDgii(fechaNcfMod))
            {
                // Uses the same date rule as the emission date: dd-MM-yyyy, optionally with
                // HH:mm:ss.
                resultado.AgregarError(
                    "ECF-REF-006", SeccionECF.Referencia, "FechaNCFModificado", "Fecha del Comprobante Modificado",
                    $"La fecha del comprobante modificado '{fechaNcfMod}' debe tener formato dd-MM-yyyy.",
                    "Use el formato dd-MM-yyyy.",
                    null, OrigenReglaValidacion.XSD);
            }

            // Valid codes are 1 through 5, compared by the enum's integer value, so a value of 0
            // is rejected.
            if ((int)infoRef.CodigoModificacion < 1 || (int)infoRef.CodigoModificacion > 5)
            {
                resultado.AgregarError(
                    "ECF-REF-003", SeccionECF.Referencia, "CodigoModificacion", "Código de Modificación",
                    $"En {tipoNombre}, debe seleccionar un Código de Modificación válido (1=Anula, 2=Corrige texto, 3=Corrige montos, etc.).",
                    "Seleccione el motivo de modificación.",
                    null, OrigenReglaValidacion.XSD);
            }

            if (!string.IsNullOrWhiteSpace(infoRef.RazonModificacion) && infoRef.RazonModificacion.Length > 90)
            {
                // A reason longer than 90 characters is cut to its first 90 rather than reported
                // as an error.
                infoRef.RazonModificacion = infoRef.RazonModificacion.Substring(0, 90);
            }
        }

        #endregion

        #region Algoritmos de Identificación DGII

        /// <summary>
        /// Valida un RNC (9 dígitos, Módulo 11) o una Cédula (11 dígitos, Módulo 10).
        /// </summary>
        public static bool ValidarAlgoritmoRncCedula(string? documento)
        {
            // Null or blank input is invalid. Dashes are removed and whitespace trimmed, then 9
            // characters go to the RNC check and 11 to the cédula check. Any other length is
            // invalid.
            if (string.IsNullOrWhiteSpace(documento)) return false;
            var data = documento.Replace("-", "").Trim();

            // The generic document is rejected here, so every caller treats it as invalid even
            // though its digits could pass a checksum.
            if (data == "222222222") return false; // Válido genérico, pero se prohibe su uso en facturas de consumo/crédito fiscal

            if (data.Length == 9)
            {
                return ValidarRncModulo11(data);
            }
            else if (data.Length == 11)
            {
                return ValidarCedulaModulo10(data);
            }

            return false;
        }

        /// <summary>
        /// Weighted modulus-11 check: the first eight digits times the weights 7,9,8,6,5,4,3,2,
        /// compared against the ninth digit.
        /// </summary>
        private static bool ValidarRncModulo11(string rnc)
        {
            // The string must parse as a whole number before the digit arithmetic below runs.
            if (rnc.Length != 9 || !long.TryParse(rnc, out _)) return false;

            int[] pesos = { 7, 9, 8, 6, 5, 4, 3, 2 };
            int sumatoria = 0;
            for (int i = 0; i < 8; i++)
            {
                // Example: for "123456789" the sum is 1·7+2·9+3·8+4·6+5·5+6·4+7·3+8·2 = 159. Then
                // 159 mod 11 = 5, so the expected digit is 6. That differs from 9, so the RNC is
                // invalid.
                sumatoria += (rnc[i] - '0') * pesos[i];
            }

            int residuo = sumatoria % 11;
            int digitoVerificador;

            // Remainders 0 and 1 map to 2 and 1, because 11 minus either would not be a single
            // digit.
            if (residuo == 0)
            {
                digitoVerificador = 2;
            }
            else if (residuo == 1)
            {
                digitoVerificador = 1;
            }
            else
            {
                digitoVerificador = 11 - residuo;
            }

            int ultimoDigito = rnc[8] - '0';
            return digitoVerificador == ultimoDigito;
        }

        /// <summary>
        /// Modulus-10 check: weights 1 and 2 alternate over the first ten digits, and any two-digit
        /// product is folded into the sum of its digits.
        /// </summary>
        private static bool ValidarCedulaModulo10(string cedula)
        {
            if (cedula.Length != 11 || !long.TryParse(cedula, out _)) return false;

            int[] pesos = { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            int sumatoria = 0;

            for (int i = 0; i < 10; i++)
            {
                int prod = (cedula[i] - '0') * pesos[i];
                if (prod >= 10)
                {
                    // Example: 7·2 = 14 contributes 1+4 = 5.
                    sumatoria += (prod / 10) + (prod % 10);
                }
                else
                {
                    sumatoria += prod;
                }
            }

            // Example: for "12345678901" the folded sum is 47, so the expected digit is (10−7) mod
            // 10 = 3, which differs from the final 1. The outer modulo turns a sum that is a
            // multiple of 10 into digit 0.
            int digitoVerificador = (10 - (sumatoria % 10)) % 10;
            int ultimoDigito = cedula[10] - '0';
            return digitoVerificador == ultimoDigito;
        }

        /// <summary>
        /// Valida que la fecha coincida estrictamente con el formato dd-MM-yyyy exigido por el formato oficial de DGII.
        /// </summary>
        public static bool ValidarFormatoFechaDgii(string? fechaStr)
        {
            // Exact parsing with the invariant culture: day and month need two digits each, the
            // separators must be dashes, and the only other form accepted adds a 24-hour time.
            if (string.IsNullOrWhiteSpace(fechaStr)) return false;
            return DateTime.TryParseExact(fechaStr, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _) ||
                   DateTime.TryParseExact(fechaStr, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        #endregion

        #region Helpers Internos

        private static int ObtenerCantidadDecimales(decimal valor)
        {
            // The fourth element of decimal.GetBits keeps the scale in bits 16 to 23. That scale
            // is the count of digits after the point, including trailing zeros.
            int[] bits = decimal.GetBits(valor);
            return (bits[3] >> 16) & 0x7F;
        }

        private static string ObtenerDescripcionTipoECF(int tipo)
        {
            // Unknown types still get a generic label that includes the number.
            return tipo switch
            {
                31 => "Factura de Crédito Fiscal Electrónica (E31)",
                32 => "Factura de Consumo Electrónica (E32)",
                33 => "Nota de Débito Electrónica (E33)",
                34 => "Nota de Crédito Electrónica (E34)",
                41 => "Compras Electrónicas (E41)",
                43 => "Gastos Menores Electrónicos (E43)",
                44 => "Regímenes Especiales Electrónicos (E44)",
                45 => "Comprobante Gubernamental Electrónico (E45)",
                46 => "Comprobante para Exportaciones Electrónico (E46)",
                47 => "Comprobante para Pagos al Exterior Electrónico (E47)",
                _ => $"Comprobante Fiscal Tipo {tipo}"
            };
        }

        private static string ObtenerRncCompradorDeFila(DataRow row)
        {
            // The first present value among these columns is used, with dashes removed so it can
            // be compared directly with the generic document.
            var v = ObtenerString(row,
                "CedulaRNC",
                "RNC",
                "RNCComprador",
                "Cedula",
                "Identificacion");
            return v.Replace("-", "").Trim();
        }

        private static string ObtenerNombreCompradorDeFila(DataRow row)
        {
            var v = ObtenerString(row,
                "NombreCliente",
                "Nombre_Cliente",
                "Nombre",
                "RazonSocialComprador",
                "RazonSocial",
                "Cliente");
            return v.Trim();
        }

        private static string ObtenerString(DataRow row, params string[] columnas)
        {
            // A null row yields an empty string. The first column that exists and is not DBNull
            // wins even if its text is blank, which is why callers trim or test for blank.
            if (row == null) return string.Empty;
            foreach (var c in columnas)
            {
                if (row.Table.Columns.Contains(c) && row[c] != DBNull.Value && row[c] != null)
                {
                    return row[c].ToString()!;
                }
            }
            return string.Empty;
        }

        private static decimal ObtenerDecimal(DataRow row, params string[] columnas)
        {
            if (row == null) return 0m;
            foreach (var c in columnas)
            {
                if (row.Table.Columns.Contains(c) && row[c] != DBNull.Value && row[c] != null)
                {
                    // First parsed with the invariant culture and NumberStyles.Any, so "1,250.50"
                    // reads as 1250.50. If that fails, the current culture is tried, and if both
                    // fail the next column is tried.
                    if (decimal.TryParse(Convert.ToString(row[c], CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal res))
                    {
                        return res;
                    }
                    if (decimal.TryParse(row[c].ToString(), out decimal res2))
                    {
                        return res2;
                    }
                }
            }
            return 0m;
        }

        private static int ObtenerInt(DataRow row, params string[] columnas)
        {
            // Parsed with int.TryParse on the text form. A value like "3.00" does not parse, so
            // the next column is tried, and 0 is returned if none parses.
            if (row == null) return 0;
            foreach (var c in columnas)
            {
                if (row.Table.Columns.Contains(c) && row[c] != DBNull.Value && row[c] != null)
                {
                    if (int.TryParse(row[c].ToString(), out int res))
                    {
                        return res;
                    }
                }
            }
            return 0;
        }

        private static DateTime? ObtenerFecha(DataRow row, params string[] columnas)
        {
            if (row == null) return null;
            foreach (var c in columnas)
            {
                if (row.Table.Columns.Contains(c) && row[c] != DBNull.Value && row[c] != null)
                {
                    // Parsed with DateTime.TryParse in the current culture. The first parseable
                    // column wins, and null is returned if none parses.
                    if (DateTime.TryParse(row[c].ToString(), out DateTime res))
                    {
                        return res;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads a per-company configuration value as text, passing the default formatted in the
        /// invariant culture. It parses that text in the invariant culture, then in the current
        /// culture. Anything unparseable, a thrown exception or a null _db returns valorPorDefecto.
        /// </summary>
        private decimal ObtenerVariableDecimal(string variable, decimal valorPorDefecto, int empresaId)
        {
            if (_db == null) return valorPorDefecto;
            try
            {
                var val = _db.GetValorVariableAsString(variable, valorPorDefecto.ToString(CultureInfo.InvariantCulture), empresaId);
                if (decimal.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal res))
                {
                    return res;
                }
                // Fallback culture original del sistema
                if (decimal.TryParse(val, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal res2))
                {
                    return res2;
                }
            }
            catch { /* Ignorar errores y usar fallback */ }

            return valorPorDefecto;
        }

        #endregion

        // Tipos compatibles con XSD del e-CF / DGII
        private static readonly int[] _tiposEcfSoportados = { 31, 32, 33, 34, 41, 43, 44, 45, 46, 47 };

    }
}
