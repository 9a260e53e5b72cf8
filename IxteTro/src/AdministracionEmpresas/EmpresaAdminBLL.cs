/*
 * Provides the business rules that let an administering company manage and bill its tenant
 * companies. Currency codes and names are normalized to USD or DOP and resolved against the
 * TSISTEMA_MONEDAS catalog, with built-in defaults when lookups fail. Invoice, cutoff and
 * next-billing dates are computed by clamping a configured day into each month. The administering
 * company's id, main office and usable NCF sequence are resolved from system variables and tables.
 * Permission and cross-tenant checks run before the data queries, with denials and cross-company
 * access written to the audit log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Models;
using VelreFenDAL.Logging;
using IxteTro.Seguridad;

namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        /// <summary>
        /// Maps free text to "USD" or "DOP" by substring match, testing the dollar markers before
        /// the peso markers. When the text matches neither, the parity of monedaId decides: 2 gives
        /// USD, while 1, 0 or any negative id gives DOP.
        /// </summary>
        public static string NormalizarCodigoMoneda(string? codigoOMoneda, int monedaId = 1)
        {
            if (!string.IsNullOrWhiteSpace(codigoOMoneda))
        {
            var v = codigoOMoneda.Trim().ToUpperInvariant();
            // Because any text containing "US" wins here, text mentioning both currencies resolves
            // to USD.
            if (v == "USD" || v == "US$" || v.Contains("US") || v.Contains("DOLAR") || v.Contains("DOLLAR")) return "USD";
            if (v == "DOP" || v == "RD$" || v.Contains("RD") || v.Contains("PESO")) return "DOP";
        }
        // Fallback: ID par ⇒ dólares (2), impar ⇒ pesos (1)
        return (monedaId > 0 && monedaId % 2 == 0) ? "USD" : "DOP";
        }

        /// <summary>
        /// Derives the symbol from the normalized ISO code, so only "US$" or "RD$" can be returned,
        /// whatever symbol the catalog stores.
        /// </summary>
        public static string ObtenerSimboloMoneda(string? codigoOMoneda, int monedaId = 1)
        {
            return NormalizarCodigoMoneda(codigoOMoneda, monedaId) == "USD" ? "US$" : "RD$";
        }

        /// <summary>
        /// Builds the active currency list for the administering company and falls back to company
        /// 1's catalog when that list is empty. A null db, an empty result or a query error all end
        /// with the two built-in entries, so the returned list is never empty. ResolverMoneda
        /// relies on this.
        /// </summary>
        public static List<MonedaCatalogoDTO> ObtenerMonedasActivas(IDataBD db, int adminId)
        {
            var monedas = new List<MonedaCatalogoDTO>();
            if (db == null) return monedas;

            try
            {
                // adminId = Empresa administradora, no EmpresaId del tenant
                var p = new List<Parametro>
                {
                    new Parametro("@EmpresaId", adminId)
                };
                var dt = db.GetSQL(@"
                    SELECT Unico, Codigo, Nombre, ISNULL(Valor_Compra, 1) AS Valor_Compra, ISNULL(Valor_Venta, 1) AS Valor_Venta
                    FROM TSISTEMA_MONEDAS
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1
                    ORDER BY Unico ASC", p);

                // Covers both a null table and zero rows. When adminId is already 1, the second
                // query would only repeat the first one.
                if (dt == null || dt.Rows.Count == 0)
                {
                    // Fallback al tenant principal si no hay catálogo en la administradora
                    if (adminId != 1)
                    {
                        dt = db.GetSQL(@"
                    SELECT Unico, Codigo, Nombre, ISNULL(Valor_Compra, 1) AS Valor_Compra, ISNULL(Valor_Venta, 1) AS Valor_Venta
                    FROM TSISTEMA_MONEDAS
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1
                    ORDER BY Unico ASC", new List<Parametro> { new Parametro("@EmpresaId", 1) });
                    }
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A null Unico becomes 1. That id also serves as the parity fallback in
                        // the next normalization.
                        var unico = row["Unico"] != DBNull.Value ? Convert.ToInt32(row["Unico"]) : 1;
                        var codigo = row["Codigo"] != DBNull.Value ? row["Codigo"].ToString()!.Trim() : string.Empty;
                        var nombre = row["Nombre"] != DBNull.Value ? row["Nombre"].ToString()!.Trim() : string.Empty;
                        // Code and name are joined so that either one can carry the currency
                        // marker. For example, code "RD$" and name "PESOS" give "RD$ PESOS", which
                        // normalizes to DOP.
                        var monedaIso = NormalizarCodigoMoneda(string.IsNullOrWhiteSpace(codigo) ? nombre : $"{codigo} {nombre}", unico);
                        var simbolo = monedaIso == "USD" ? "US$" : "RD$";
                        monedas.Add(new MonedaCatalogoDTO
                        {
                            Unico = unico,
                            Codigo = string.IsNullOrWhiteSpace(codigo) ? simbolo : codigo,
                            Nombre = string.IsNullOrWhiteSpace(nombre)
                                ? (monedaIso == "USD" ? "DOLARES EE.UU" : "PESOS DOMINICANOS")
                                : nombre,
                            MonedaIso = monedaIso,
                            Simbolo = simbolo,
                            ValorCompra = dt.Columns.Contains("Valor_Compra") && row["Valor_Compra"] != DBNull.Value ? Convert.ToDecimal(row["Valor_Compra"]) : 1m,
                            ValorVenta = dt.Columns.Contains("Valor_Venta") && row["Valor_Venta"] != DBNull.Value ? Convert.ToDecimal(row["Valor_Venta"]) : 1m
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed. Any entries added before the failure are
                // kept, and the defaults are added only if nothing was collected.
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out var ctx), "EmpresaAdminBLL.ObtenerMonedasActivas", "", adminId);
            }

            // The default ids 1 for DOP and 2 for USD match the parity rule used by
            // NormalizarCodigoMoneda.
            if (monedas.Count == 0)
            {
                monedas.Add(new MonedaCatalogoDTO { Unico = 1, Codigo = "RD$", Nombre = "PESOS DOMINICANOS", MonedaIso = "DOP", Simbolo = "RD$" });
                monedas.Add(new MonedaCatalogoDTO { Unico = 2, Codigo = "US$", Nombre = "DOLARES EE.UU", MonedaIso = "USD", Simbolo = "US$" });
            }

            return monedas;
        }

        /// <summary>
        /// Returns only the active products flagged as services that belong to the administering
        /// company. A null db or a non-positive adminId gives an empty list without querying.
        /// </summary>
        public static List<ProductoServicioDTO> ObtenerProductosServicioActivos(IDataBD db, int adminId)
        {
            var servicios = new List<ProductoServicioDTO>();
            if (db == null || adminId <= 0) return servicios;

            try
            {
                var p = new List<Parametro>
                {
                    new Parametro("@AdminId", adminId)
                };

                // Filtramos por el tenant de la empresa administradora, no por el tenant de la conexión
                var dt = db.GetSQL(@"
                    SELECT Producto_Id, ISNULL(Nombre_Corto, '') AS Nombre_Corto, ISNULL(Descripcion, '') AS Descripcion,
                           ISNULL(EsExcentoItbis, 0) AS EsExcentoItbis
                    FROM TCLASIFICADOR_PRODUCTOS
                    WHERE Empresa_Id = @AdminId
                      AND ISNULL(EsActivo, 1) = 1
                      AND ISNULL(EsServicio, 0) = 1
                    ORDER BY Producto_Id ASC", p);

                // A null table yields an empty list. Producto_Id is converted without a DBNull
                // check.
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        servicios.Add(new ProductoServicioDTO
                        {
                            ProductoId = Convert.ToInt32(row["Producto_Id"]),
                            NombreCorto = row["Nombre_Corto"] != DBNull.Value ? row["Nombre_Corto"].ToString()!.Trim() : string.Empty,
                            Descripcion = row["Descripcion"] != DBNull.Value ? row["Descripcion"].ToString()!.Trim() : string.Empty,
                            EsExcentoItbis = dt.Columns.Contains("EsExcentoItbis") && row["EsExcentoItbis"] != DBNull.Value && Convert.ToBoolean(row["EsExcentoItbis"])
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged rather than thrown, so callers may receive a partial or
                // empty list.
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out var ctx), "EmpresaAdminBLL.ObtenerProductosServicioActivos", "", adminId);
            }
            return servicios;
        }

        /// <summary>
        /// Returns the currency id, ISO code and symbol, in that order of preference: the catalog
        /// row for monedaId, then a match in the active catalog, then values derived from the
        /// inputs alone. The optional text is normalized with fallback id 1, so unrecognized text
        /// counts as DOP.
        /// </summary>
        public static (int monedaId, string monedaIso, string simbolo) ResolverMoneda(IDataBD db, int adminId, int monedaId, string? monedaTexto = null)
        {
            var tieneTextoMoneda = !string.IsNullOrWhiteSpace(monedaTexto);
            var textoIso = tieneTextoMoneda ? NormalizarCodigoMoneda(monedaTexto, 1) : null;

            if (db != null)
            {
                try
                {
                    // This lookup by Unico is not filtered by company.
                    if (monedaId > 0)
                    {
                        var dtByMoneda = db.GetSQL(
                            "SELECT TOP 1 Unico, Codigo, Nombre FROM TSISTEMA_MONEDAS WHERE Unico = @MonedaId",
                            new List<Parametro> { new Parametro("@MonedaId", monedaId) });

                        if (dtByMoneda != null && dtByMoneda.Rows.Count > 0)
                        {
                            var row = dtByMoneda.Rows[0];
                            var codigo = row["Codigo"] != DBNull.Value ? row["Codigo"].ToString()!.Trim() : string.Empty;
                            var nombre = row["Nombre"] != DBNull.Value ? row["Nombre"].ToString()!.Trim() : string.Empty;
                            var monedaIso = NormalizarCodigoMoneda($"{codigo} {nombre}", monedaId);

                            // Id 1 with text of a different currency, such as monedaId 1 sent with
                            // "USD", is treated as a collision. The active catalog is then
                            // searched by the text's ISO code, which would return the USD entry's
                            // Unico, such as 2.
                            if (tieneTextoMoneda && monedaId == 1 && !string.Equals(textoIso, monedaIso, StringComparison.OrdinalIgnoreCase))
                            {
                                // Colisión detectada: reintentamos resolver por ISO
                                var monedasActivas = ObtenerMonedasActivas(db, adminId);
                                var resuelta = monedasActivas.Find(m => string.Equals(m.MonedaIso, textoIso, StringComparison.OrdinalIgnoreCase));
                                if (resuelta != null)
                                {
                                    return (resuelta.Unico, resuelta.MonedaIso, resuelta.Simbolo);
                                }
                            }

                            // With no collision, or no catalog entry for the text's ISO, the row
                            // found for monedaId is used as is.
                            return (monedaId, monedaIso, ObtenerSimboloMoneda(monedaIso, monedaId));
                        }
                    }

                    // Reached when monedaId is not positive or has no catalog row. The active list
                    // always has at least the defaults, so this branch returns unless an exception
                    // occurs.
                    var activas = ObtenerMonedasActivas(db, adminId);
                    if (activas.Count > 0)
                    {
                        var targetIso = textoIso ?? NormalizarCodigoMoneda(null, monedaId);
                        // Find returns the first entry that matches either the id or the target
                        // ISO. An earlier ISO match can therefore win over a later id match.
                        var match = activas.Find(m => (monedaId > 0 && m.Unico == monedaId) || string.Equals(m.MonedaIso, targetIso, StringComparison.OrdinalIgnoreCase));
                        if (match != null)
                        {
                            return (match.Unico, match.MonedaIso, match.Simbolo);
                        }

                        // Nothing matched, so the first catalog entry is used, which is the lowest
                        // Unico in the queried order.
                        return (activas[0].Unico, activas[0].MonedaIso, activas[0].Simbolo);
                    }
                }
                catch (Exception ex)
                {
                    ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out var ctx), "EmpresaAdminBLL.ResolverMoneda", "", adminId);
                }
            }

            // Reached only when db is null or a query threw. The result is built from the inputs
            // alone.
            var iso = textoIso ?? NormalizarCodigoMoneda(null, monedaId);
            // Without a positive id, the ISO picks 2 for USD or 1 for DOP.
            var defaultId = monedaId > 0 ? monedaId : (iso == "USD" ? 2 : 1);

            // Si no había tablas y lo único enviado era ese string, anulamos la supuesta colisión devolviendo lo que envió
            if (tieneTextoMoneda && monedaId == 1 && iso == "USD")
            {
                defaultId = 2; // mantenemos USD sin colisión del DEFAULT
            }

            return (defaultId, iso, ObtenerSimboloMoneda(iso, defaultId));
        }

        /// <summary>
        /// Clamps the configured day into the month. A value of 0 or below becomes 1, and 31 in a
        /// 30-day month becomes 30.
        /// </summary>
        public static DateTime CalcularFechaDiaEnMes(int year, int month, int diaConfigurado)
        {
            var maxDay = DateTime.DaysInMonth(year, month);
            var day = Math.Min(Math.Max(1, diaConfigurado), maxDay);
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Calcula la fecha de corte a partir de la fecha de facturación de cada mes.
        /// Si <paramref name="diaCorte"/> es menor o igual al <paramref name="diaFacturacion"/>,
        /// la fecha cae en el mes siguiente a la facturación.
        /// Ej: facturación día 25, corte día 20 → corte el 20 del mes siguiente.
        /// </summary>
        public static DateTime CalcularFechaCorte(DateTime fechaFactura, int diaFacturacion, int diaCorte)
        {
            // Starts from the first of the invoice month so that AddMonths never lands on an
            // invalid day.
            var baseCorte = new DateTime(fechaFactura.Year, fechaFactura.Month, 1);
            // A cutoff day earlier than the billing day is placed in the following month right
            // away.
            if (diaCorte < diaFacturacion)
                baseCorte = baseCorte.AddMonths(1);

            var fechaCorte = CalcularFechaDiaEnMes(baseCorte.Year, baseCorte.Month, diaCorte);
            // This handles equal days and clamping. With billing and cutoff both on day 10, the
            // first candidate equals the invoice date, so it moves one month forward. The result
            // is therefore always strictly after the invoice date.
            if (fechaCorte.Date <= fechaFactura.Date)
            {
                baseCorte = baseCorte.AddMonths(1);
                fechaCorte = CalcularFechaDiaEnMes(baseCorte.Year, baseCorte.Month, diaCorte);
            }
            return fechaCorte;
        }

        /// <summary>
        /// Valida que el corte siempre este igual o despues del ultimo dia de gracia de pago.
        /// </summary>
        public static bool ValidarFechaCorteVsVencimiento(int diaFacturacion, int diasGraciaPago, int diaCorte)
        {
            // Tries each month of a fixed non-leap year and then February of a leap year, so short
            // months are covered. For example, billing on the 25th with 10 grace days and cutoff
            // on the 5th passes in a 31-day month, where payment is due on the 4th. It fails in a
            // 28-day February, where payment is due on the 7th of March and the cutoff falls on
            // the 5th.
            for (var m = 1; m <= 12; m++)
            {
                var fechaFactura = CalcularFechaDiaEnMes(2026, m, diaFacturacion);
                var fechaVencimiento = fechaFactura.AddDays(diasGraciaPago);
                var fechaCorte = CalcularFechaCorte(fechaFactura, diaFacturacion, diaCorte);
                if (fechaCorte.Date < fechaVencimiento.Date)
                    return false;
            }
            var febFactura = CalcularFechaDiaEnMes(2028, 2, diaFacturacion);
            var febVenc = febFactura.AddDays(diasGraciaPago);
            var febCorte = CalcularFechaCorte(febFactura, diaFacturacion, diaCorte);
            return febCorte.Date >= febVenc.Date;
        }

        /// <summary>
        /// Converts the periodicity name to a month count, ignoring case and surrounding spaces.
        /// Blank or unknown text gives -1 and MANUAL gives 0; callers treat both as no automatic
        /// billing.
        /// </summary>
        public static int ObtenerMesesPeriodicidad(string? periodicidad)
        {
            if (string.IsNullOrWhiteSpace(periodicidad))
                return -1;

            return periodicidad.Trim().ToUpperInvariant() switch
            {
                "MENSUAL" => 1,
                "TRIMESTRAL" => 3,
                "SEMESTRAL" => 6,
                "ANUAL" => 12,
                "MANUAL" => 0,
                _ => -1
            };
        }

        /// <summary>
        /// Returns null unless the configuration is active, billing is automatic and the
        /// periodicity is at least one month.
        /// </summary>
        public static DateTime? CalcularProximaFechaFacturacion(
            ConfiguracionFacturacionDTO? config,
            DateTime? fechaUltimaFactura,
            DateTime fechaReferencia)
        {
            if (config == null || !config.EsActivo || !config.GenerarFacturaAuto)
                return null;

            var mesesPeriodicidad = ObtenerMesesPeriodicidad(config.Periodicidad);
            if (mesesPeriodicidad <= 0)
                return null;

            if (fechaUltimaFactura.HasValue)
            {
                // With a previous invoice, the period is counted from the first of that invoice's
                // month. For example, a TRIMESTRAL invoice in any month, with billing day 31,
                // falls three months later, clamped to that month's length.
                var baseMes = new DateTime(fechaUltimaFactura.Value.Year, fechaUltimaFactura.Value.Month, 1);
                var siguienteMes = baseMes.AddMonths(mesesPeriodicidad);
                return CalcularFechaDiaEnMes(siguienteMes.Year, siguienteMes.Month, config.DiaFacturacion);
            }

            var proximaEsteMes = CalcularFechaDiaEnMes(fechaReferencia.Year, fechaReferencia.Month, config.DiaFacturacion);
            // Without a previous invoice, the billing day of the reference month is used if it has
            // not passed yet, including the same day.
            if (proximaEsteMes.Date >= fechaReferencia.Date)
                return proximaEsteMes;

            // Otherwise the next date is a full period ahead, not one month. For example, ANUAL
            // with the billing day already past gives the same month of the next year.
            var base2 = new DateTime(fechaReferencia.Year, fechaReferencia.Month, 1).AddMonths(mesesPeriodicidad);
            return CalcularFechaDiaEnMes(base2.Year, base2.Month, config.DiaFacturacion);
        }

        /// <summary>
        /// Negative tax rates are treated as 0. The base is rounded to cents first, and tax is
        /// computed on the rounded base. For example, a base of 100.005 at 18% gives 100.01, tax
        /// 18.0018 rounded to 18.00, and a total of 118.01.
        /// </summary>
        internal static (decimal montoBase, decimal montoImpuesto, decimal montoTotal) CalcularImportesFactura(
            decimal montoBase,
            decimal impuestoPorcentaje)
        {
            var impuestoSeguro = Math.Max(0m, impuestoPorcentaje);
            var baseRedondeada = Math.Round(montoBase, 2, MidpointRounding.AwayFromZero);
            var impuesto = Math.Round(baseRedondeada * (impuestoSeguro / 100m), 2, MidpointRounding.AwayFromZero);
            var total = baseRedondeada + impuesto;
            return (baseRedondeada, impuesto, total);
        }

        /// <summary>
        /// Converts the exceptions of ObtenerEmpresaAdministradoraId into a false result plus a
        /// message. A true result implies a positive id, since the resolver throws instead of
        /// returning anything lower.
        /// </summary>
        public static bool TryObtenerEmpresaAdministradoraId(IDataBD db, out int adminId, out string mensajeError)
        {
            adminId = 0;
            mensajeError = string.Empty;

            try
            {
                adminId = ObtenerEmpresaAdministradoraId(db);
                return adminId > 0;
            }
            catch (InvalidOperationException ex)
            {
                // Configuration errors carry readable messages, so they are passed through
                // unchanged.
                mensajeError = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                _ = SanitizarExcepcionParaLog(ex, out var p);
                // For other errors, the sanitized text from the out parameter is used when
                // present. Otherwise a generic message about the parameter is used.
                mensajeError = string.IsNullOrWhiteSpace(p)
                    ? "No se pudo validar el parámetro del sistema EMPRESA_ADMINISTRADORA_ID."
                    : p;
                return false;
            }
        }

        /// <summary>
        /// Resolves EMPRESA_ADMINISTRADORA_ID and then requires that company to exist and be active
        /// in TEMPRESAS. Every failure throws InvalidOperationException, so a successful call
        /// always returns a positive id.
        /// </summary>
        public static int ObtenerEmpresaAdministradoraId(IDataBD db)
        {
            if (db == null)
            {
                throw new InvalidOperationException("Conexión a base de datos requerida para resolver EMPRESA_ADMINISTRADORA_ID.");
            }

            var rawValor = db.GetValorVariableAsString("EMPRESA_ADMINISTRADORA_ID", string.Empty, 0);
            int adminId = 0;

            // A non-blank string value must parse as a positive integer. It is never silently
            // replaced by the fallbacks below.
            if (!string.IsNullOrWhiteSpace(rawValor))
            {
                if (!int.TryParse(rawValor.Trim(), out adminId) || adminId <= 0)
                {
                    throw new InvalidOperationException($"El parámetro del sistema EMPRESA_ADMINISTRADORA_ID tiene un valor inválido: '{rawValor.Trim()}'.");
                }
            }
            else
            {
                // Fallback: intentar cualquier valor almacenado si no se encontró en el contexto global
                adminId = db.GetValorVariableAsInt("EMPRESA_ADMINISTRADORA_ID", 0, 0);
                // The direct query below prefers the global row with Empresa_Id 0, then the lowest
                // company id, then the newest row. Deleted rows and blank values are excluded.
                if (adminId <= 0)
                {
                    // Intento local directo sin EmpresaScope por si GetValorVariableAsInt falló por algún motivo
                    var dtValor = db.GetSQL(@"
                        SELECT TOP 1 LTRIM(RTRIM(ISNULL(Valor, ''))) AS Valor
                        FROM TSISTEMA_VARIABLES
                        WHERE Variable = 'EMPRESA_ADMINISTRADORA_ID'
                          AND Fecha_Deleted IS NULL
                          AND LTRIM(RTRIM(ISNULL(Valor, ''))) <> ''
                        ORDER BY CASE WHEN Empresa_Id = 0 THEN 0 ELSE 1 END, Empresa_Id ASC, Unico DESC",
                        new List<Parametro>());

                    if (dtValor != null && dtValor.Rows.Count > 0 && dtValor.Rows[0]["Valor"] != DBNull.Value)
                    {
                        var rawEnTabla = dtValor.Rows[0]["Valor"].ToString()!.Trim();
                        if (!string.IsNullOrWhiteSpace(rawEnTabla))
                        {
                            // A stored value that is not a positive integer throws instead of
                            // falling through to the generic error.
                            if (!int.TryParse(rawEnTabla, out adminId) || adminId <= 0)
                            {
                                throw new InvalidOperationException($"El parámetro del sistema EMPRESA_ADMINISTRADORA_ID tiene un valor inválido: '{rawEnTabla}'.");
                            }
                        }
                    }
                }

                if (adminId <= 0)
                {
                    throw new InvalidOperationException("El parámetro del sistema EMPRESA_ADMINISTRADORA_ID no está configurado o es inválido.");
                }
            }

            // Validar que la empresa exista y esté activa en catálogo
            var p = new List<Parametro>
            {
                new Parametro("@AdminId", adminId)
            };
            var dtEmpresa = db.GetSQL(
                "SELECT TOP 1 ISNULL(EsActivo, 0) AS EsActivo FROM TEMPRESAS WHERE Empresa_Id = @AdminId",
                p);

            if (dtEmpresa == null || dtEmpresa.Rows.Count == 0)
            {
                throw new InvalidOperationException($"La empresa administradora configurada (ID {adminId}) no existe en TEMPRESAS.");
            }

            // A null EsActivo is read as 0, so the company counts as inactive.
            if (!Convert.ToBoolean(dtEmpresa.Rows[0]["EsActivo"]))
            {
                throw new InvalidOperationException($"La empresa administradora configurada (ID {adminId}) se encuentra inactiva.");
            }

            return adminId;
        }

        /// <summary>
        /// Picks an active office for the company, preferring the one marked principal and then the
        /// lowest Oficina_Id. A null db, a non-positive id or no active office throws.
        /// </summary>
        public static int ObtenerOficinaPrincipalAdmin(IDataBD db, int adminId)
        {
            if (db == null || adminId <= 0)
            {
                throw new InvalidOperationException("Parámetros inválidos para resolver la oficina principal de la empresa administradora.");
            }

            var p = new List<Parametro>
            {
                new Parametro("@AdminId", adminId)
            };

            var dt = db.GetSQL(@"
                SELECT TOP 1 Oficina_Id
                FROM TEMPRESAS_OFICINAS
                WHERE Empresa_Id = @AdminId
                  AND ISNULL(EsActivo, 1) = 1
                ORDER BY ISNULL(EsPrincipal, 0) DESC, Oficina_Id ASC", p);

            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["Oficina_Id"] == DBNull.Value)
            {
                throw new InvalidOperationException($"La empresa administradora (ID {adminId}) no posee una oficina activa configurada en TEMPRESAS_OFICINAS.");
            }

            return Convert.ToInt32(dt.Rows[0]["Oficina_Id"]);
        }

        /// <summary>
        /// Checks whether the administering company's main office can issue a fiscal receipt.
        /// Invalid parameters return false instead of throwing, but a missing main office still
        /// throws from ObtenerOficinaPrincipalAdmin.
        /// </summary>
        public static (bool tieneConfiguracion, int oficinaId, int tipoNcfSugerido, string mensaje) ValidarEmpresaAdministradoraFiscal(
            IDataBD db,
            int adminId,
            int? tipoNcf = null,
            DateTime? fechaRef = null)
        {
            if (db == null || adminId <= 0)
            {
                return (false, 0, tipoNcf ?? 0, "Parámetros inválidos para validación fiscal de empresa administradora.");
            }

            int oficinaAdmin = ObtenerOficinaPrincipalAdmin(db, adminId);

            // Type 0 means no receipt is required, so the sequence lookup is skipped. A null type
            // means any type is acceptable.
            if (tipoNcf.HasValue && tipoNcf.Value == 0)
            {
                return (true, oficinaAdmin, 0, "Sin comprobante fiscal requerido.");
            }

            // The validity date is compared by day only, and the local current date is used when
            // no reference date is given.
            var hoy = (fechaRef ?? DateTime.Now).Date;
            var p = new List<Parametro>
            {
                new Parametro("@AdminId", adminId),
                new Parametro("@OficinaId", oficinaAdmin),
                new Parametro("@TipoNcf", tipoNcf.HasValue ? tipoNcf.Value : (object)DBNull.Value),
                new Parametro("@Hoy", hoy)
            };

            // A sequence qualifies when it is not deleted, its current number is below its
            // maximum, and it has no expiry date or has not expired. With a null type, the highest
            // Tipo_NCF is suggested.
            var dt = db.GetSQL(@"
                SELECT TOP 1 Tipo_NCF, NumeroNCF, Numero_Maximo, Valido_Hasta
                FROM TEMPRESAS_NCF_X_OFICINAS
                WHERE Empresa_Id = @AdminId
                  AND Oficina_Id = @OficinaId
                  AND (@TipoNcf IS NULL OR Tipo_NCF = @TipoNcf)
                  AND Fecha_Deleted IS NULL
                  AND NumeroNCF < Numero_Maximo
                  AND (Valido_Hasta IS NULL OR CAST(Valido_Hasta AS DATE) >= CAST(@Hoy AS DATE))
                ORDER BY Tipo_NCF DESC", p);

            if (dt == null || dt.Rows.Count == 0)
            {
                var tipoTxt = tipoNcf.HasValue ? $" para el tipo {tipoNcf.Value}" : "";
                // On failure, the requested type, or 0 if none was given, is echoed back.
                return (false, oficinaAdmin, tipoNcf ?? 0, $"La empresa administradora (ID {adminId}, Oficina {oficinaAdmin}) no posee secuencia fiscal NCF activa, vigente y con disponibilidad{tipoTxt}.");
            }

            int tipoSugerido = Convert.ToInt32(dt.Rows[0]["Tipo_NCF"]);
            return (true, oficinaAdmin, tipoSugerido, "Configuración fiscal vigente y con comprobantes disponibles.");
        }

        /// <summary>
        /// Runs accion with the concrete DataDB temporarily set to the operator's company, so
        /// queries inside it run under that company. The switch happens only when the company
        /// differs and is positive. The previous value is restored in finally even if accion
        /// throws. The instance itself is modified, so the change is seen by anything using the
        /// same db while accion runs.
        /// </summary>
        private static T EjecutarConEmpresaOperadoraEnDataDB<T>(IDataBD db, ContextoAdminEmpresas efectivo, Func<T> accion)
        {
            if (db is DataDB dataDb && efectivo != null && efectivo.EmpresaId > 0 && dataDb.EMPRESA_ID != efectivo.EmpresaId)
            {
                var original = dataDb.EMPRESA_ID;
                dataDb.EMPRESA_ID = efectivo.EmpresaId;
                try
                {
                    return accion();
                }
                finally
                {
                    dataDb.EMPRESA_ID = original;
                }
            }

            return accion();
        }

        public static void ValidarAutorizacionYAlcance(
            IDataBD db,
            ContextoAdminEmpresas ctx,
            string[] permisosRequeridosCualquiera,
            int? empresaObjetivoId = null,
            bool requiereTodos = false)
        {
            // Falls back to the ambient context. With no context or no db, the method returns
            // without performing any check.
            var efectivo = ctx ?? ContextoAdminEmpresas.Actual;
            if (efectivo == null || db == null) return;

            // 1. Validar presencia de permisos RBAC
            if (permisosRequeridosCualquiera != null && permisosRequeridosCualquiera.Length > 0)
            {
                bool autorizado = EjecutarConEmpresaOperadoraEnDataDB(db, efectivo, () =>
                {
                    // Starting from requiereTodos makes the loop short-circuit correctly. In
                    // all-mode it stays true until one permission is missing; in any-mode it stays
                    // false until one is found.
                    bool result = requiereTodos;
                    foreach (var permiso in permisosRequeridosCualquiera)
                    {
                        var tiene = IxteTro.Seguridad.SeguridadBLL.TienePermisoAdminEmpresas(
                            db,
                            efectivo.NombreUsuario,
                            permiso,
                            efectivo.DtMenu,
                            efectivo.EmpresaId,
                            false);
                        if (requiereTodos && !tiene) { result = false; break; }
                        if (!requiereTodos && tiene) { result = true; break; }
                    }
                    return result;
                });

                // A denial is audited before the exception, so the audit row is written even
                // though the caller never continues.
                if (!autorizado)
                {
                    // Auditar denegación
                    AuditarOperacion(
                        db,
                        string.IsNullOrWhiteSpace(efectivo.NombreUsuario) ? "DESCONOCIDO" : efectivo.NombreUsuario,
                        empresaObjetivoId ?? efectivo.EmpresaId,
                        "ACCESO_DENEGADO",
                        "ADMIN_EMPRESAS",
                        empresaObjetivoId.GetValueOrDefault().ToString(),
                        $"Acceso denegado a operación ({string.Join(", ", permisosRequeridosCualquiera)})",
                        "Permiso RBAC insuficiente",
                        null,
                        null,
                        "DENEGADO",
                        efectivo.CorrelacionId,
                        efectivo.EstacionPC);

                    throw new UnauthorizedAccessException($"Acceso denegado. Se requiere {(requiereTodos ? "todos los permisos" : "alguno de los permisos")}: {string.Join(", ", permisosRequeridosCualquiera)}.");
                }
            }

            // 2. Validar alcance cruzado entre empresas
            if (efectivo.EmpresaId > 0)
            {
                // Can throw InvalidOperationException when the administering company is
                // misconfigured. Authorization then fails with that error instead of an access
                // denial.
                int adminId = ObtenerEmpresaAdministradoraId(db);

                // Si el operador NO está en la administradora, solo puede operar sobre su propio tenant (EmpresaId)
                if (efectivo.EmpresaId != adminId)
                {
                    // An operator outside the administering company may act only on its own
                    // company. A null target, meaning all companies, or a non-positive target is
                    // always refused. Operators inside the administering company skip this check.
                    if (empresaObjetivoId == null || empresaObjetivoId.Value <= 0 || empresaObjetivoId.Value != efectivo.EmpresaId)
                    {
                        // Auditar denegación cruzada
                        AuditarOperacion(
                            db,
                            string.IsNullOrWhiteSpace(efectivo.NombreUsuario) ? "DESCONOCIDO" : efectivo.NombreUsuario,
                            empresaObjetivoId ?? efectivo.EmpresaId,
                            "ACCESO_CRUZADO_DENEGADO",
                            "ADMIN_EMPRESAS",
                            empresaObjetivoId.GetValueOrDefault().ToString(),
                            "Intento de acceso cruzado no autorizado entre empresas",
                            $"Origen Empresa_Id={efectivo.EmpresaId}, Objetivo={empresaObjetivoId?.ToString() ?? "GLOBAL"}",
                            null,
                            null,
                            "DENEGADO",
                            efectivo.CorrelacionId,
                            efectivo.EstacionPC);

                        throw new UnauthorizedAccessException($"Acceso cruzado denegado: la empresa {efectivo.EmpresaId} no puede operar sobre {(empresaObjetivoId != null ? $"la empresa {empresaObjetivoId.Value}" : "todas las empresas")}.");
                    }
                }
            }
        }

        /// <summary>
        /// Writes an audit trace only when an operator of the administering company touches a
        /// different company. Calls with missing context, db or ids are ignored, but resolving the
        /// administrator id can still throw.
        /// </summary>
        internal static void AuditarAccesoTransversalSiAplica(
            IDataBD db,
            ContextoAdminEmpresas ctx,
            int empresaObjetivoId,
            string operacion,
            string tabla)
        {
            var efectivo = ctx ?? ContextoAdminEmpresas.Actual;
            if (db == null || efectivo == null || efectivo.EmpresaId <= 0 || empresaObjetivoId <= 0) return;

            int adminId = ObtenerEmpresaAdministradoraId(db);

            // Si el operador está en la administradora operando sobre un tenant cliente, registramos traza transversal
            if (efectivo.EmpresaId == adminId && empresaObjetivoId != adminId)
            {
                AuditarOperacion(
                    db,
                    efectivo.NombreUsuario ?? "SYS",
                    empresaObjetivoId,
                    "ACCESO_TRANSVERSAL",
                    tabla,
                    empresaObjetivoId.ToString(),
                    $"Acceso transversal autorizado desde empresa administradora ({adminId})",
                    $"Operación: {operacion}",
                    null,
                    null,
                    "EXITO",
                    efectivo.CorrelacionId,
                    efectivo.EstacionPC);
            }
        }

        /// <summary>
        /// Obtiene los datos básicos de una empresa desde TEMPRESAS.
        /// </summary>
        public static EmpresaResumenBasicoDTO? ObtenerDatosBasicosEmpresa(IDataBD db, int empresaId, ContextoAdminEmpresas ctx = null)
        {
            // Authorization runs outside the try block, so its access denials and configuration
            // errors reach the caller instead of being logged.
            if (db == null || empresaId <= 0) return null;

            ValidarAutorizacionYAlcance(
                db,
                ctx,
                new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION", "ADMIN_EMPRESAS_PAGOS", "ADMIN_EMPRESAS_NOTIFICACIONES" },
                empresaId,
                requiereTodos: false);

            try
            {
                var p = new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId)
                };
                
                var dt = db.GetSQL("SELECT TOP 1 Empresa_Id, Nombre, RNC, Siglas, ISNULL(EsActivo, 1) AS EsActivo FROM TEMPRESAS WHERE Empresa_Id = @EmpresaId", p);
                
                // No matching row returns null, the same result as a logged database error.
                if (dt?.Rows.Count > 0)
                {
                    var row = dt.Rows[0];
                    return new EmpresaResumenBasicoDTO
                    {
                        EmpresaId = Convert.ToInt32(row["Empresa_Id"]),
                        Nombre = row["Nombre"]?.ToString()?.Trim() ?? string.Empty,
                        RNC = row["RNC"]?.ToString()?.Trim() ?? string.Empty,
                        Siglas = row["Siglas"] != DBNull.Value ? row["Siglas"].ToString()!.Trim() : string.Empty,
                        EsActivo = Convert.ToBoolean(row["EsActivo"])
                    };
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Rethrows access denials so they are not logged and turned into a null result.
                throw;
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out var detalle), "EmpresaAdminBLL.ObtenerDatosBasicosEmpresa", "", empresaId);
            }

            return null;
        }

        /// <summary>
        /// Forwards to the three-argument overload with no context and no clock function.
        /// </summary>
        public static VelreFenDAL.Models.EmpresaDashboardMetricasDTO ObtenerDashboardMetrics(IDataBD db)
            => ObtenerDashboardMetrics(db, (ContextoAdminEmpresas)null, (Func<DateTime>)null);

        /// <summary>
        /// Forwards with the given context and no clock function.
        /// </summary>
        public static VelreFenDAL.Models.EmpresaDashboardMetricasDTO ObtenerDashboardMetrics(IDataBD db, ContextoAdminEmpresas ctx)
            => ObtenerDashboardMetrics(db, ctx, (Func<DateTime>)null);
    }
}
