/*
 * Builds two read-only billing reports for the administering company: an aging of unpaid invoice
 * balances and a forward projection of automatically generated invoices. Both report methods
 * follow the same sequence: take today's date from the optional clock, return an empty summary
 * when no database handle is given, check authorization and scope, resolve the administrator id,
 * and run one parameterized query. Each row is then folded into per-currency totals and
 * per-company lines, and company counts per currency are filled in after the loop from sets of
 * distinct ids. Authorization and invalid-operation errors propagate; any other failure is logged
 * and the summary is returned as far as it was filled. The overloads without a context pass a null
 * context to the fuller versions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using VelreFenDAL;
using WelneRa;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        /// <summary>
        /// Aging report as of the clock date; when db is null the result carries only FechaCorte
        /// and empty collections.
        /// </summary>
        public static AntiguedadSaldosResumenDTO ObtenerAntiguedadSaldos(
            VelreFenDAL.Interfaces.IDataBD db,
            ContextoAdminEmpresas ctx,
            int? empresaId = null,
            Func<DateTime> clock = null)
        {
            // An injected clock replaces DateTime.Now, and truncating to the date makes the
            // subtraction below count whole calendar days.
            var fechaCorte = (clock?.Invoke() ?? DateTime.Now).Date;
            var resumen = new AntiguedadSaldosResumenDTO { FechaCorte = fechaCorte };
            if (db == null)
            {
                return resumen;
            }

            // Zero or negative ids mean no filter, so the query covers every company of the
            // administrator and no cross-company audit is written.
            int? empresaFiltroId = empresaId.HasValue && empresaId.Value > 0
                ? empresaId
                : null;

            // Runs before the try block, so any exception it raises reaches the caller directly
            // and is never logged and swallowed by the generic handler.
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, empresaFiltroId, false);

            try
            {
                var adminId = ObtenerEmpresaAdministradoraId(db);
                // Annulled invoices and zero balances are excluded here, a null @EmpresaId matches
                // all companies, and rows come ordered by company then due date. The currency text
                // falls back from the trimmed invoice value to the currency table code, then to
                // empty, and Moneda_Id defaults to 1.
                var tabla = db.GetSQL(@"
                    SELECT
                        FP.Empresa_Id,
                        ISNULL(E.Nombre, '') AS NombreEmpresa,
                        ISNULL(E.RNC, '') AS RNC,
                        FP.Factura_Id,
                        FP.Fecha_Factura,
                        FP.Fecha_Vencimiento,
                        FP.Saldo_Pendiente,
                        FP.Estatus,
                        ISNULL(FP.Moneda_Id, 1) AS Moneda_Id,
                        COALESCE(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), M.Codigo, '') AS MonedaRaw
                    FROM TEMPRESAS_FACTURACION_PERIODOS FP
                    INNER JOIN TEMPRESAS E ON E.Empresa_Id = FP.Empresa_Id
                    LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = FP.Moneda_Id
                    WHERE FP.Empresa_Admin_Id = @AdminId
                      AND FP.Estatus <> 'ANULADA'
                      AND FP.Saldo_Pendiente > 0
                      AND (@EmpresaId IS NULL OR FP.Empresa_Id = @EmpresaId)
                    ORDER BY FP.Empresa_Id ASC, FP.Fecha_Vencimiento ASC",
                    new List<Parametro>
                    {
                        new Parametro("@AdminId", adminId),
                        new Parametro("@EmpresaId", empresaFiltroId.HasValue ? empresaFiltroId.Value : (object)DBNull.Value)
                    });

                // Distinct company ids per currency, so CantidadEmpresas counts companies rather
                // than invoices.
                var empresasPorMoneda = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);
                // Keyed by company and currency, so a company with invoices in two currencies gets
                // two separate detail lines.
                var detallePorEmpresaMoneda = new Dictionary<(int EmpresaId, string Moneda), AntiguedadSaldoEmpresaDTO>();
                if (tabla != null)
                {
                    // Column presence is checked once; a missing column falls back to a default
                    // instead of throwing on every row.
                    var hasEstatus = tabla.Columns.Contains("Estatus");
                    var hasMonedaRaw = tabla.Columns.Contains("MonedaRaw");
                    var hasMonedaId = tabla.Columns.Contains("Moneda_Id");
                    foreach (DataRow row in tabla.Rows)
                    {
                        // Repeats the SQL filters in memory, so annulled or non-positive rows are
                        // excluded even if the table holds them.
                        if (hasEstatus && row["Estatus"] != DBNull.Value &&
                            string.Equals(row["Estatus"].ToString().Trim(), "ANULADA", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        var saldoPendiente = row["Saldo_Pendiente"] != DBNull.Value ? Convert.ToDecimal(row["Saldo_Pendiente"]) : 0m;
                        // A null balance becomes 0 and is skipped together with zero and negative
                        // balances.
                        if (saldoPendiente <= 0) continue;

                        var empresaIdRow = Convert.ToInt32(row["Empresa_Id"]);
                        var monedaId = hasMonedaId && row["Moneda_Id"] != DBNull.Value ? Convert.ToInt32(row["Moneda_Id"]) : 1;
                        var monedaCodigo = NormalizarCodigoMoneda(hasMonedaRaw && row["MonedaRaw"] != DBNull.Value ? row["MonedaRaw"].ToString() : string.Empty, monedaId);
                        var simbolo = ObtenerSimboloMoneda(monedaCodigo, monedaId);
                        // A missing due date is treated as due on the cut-off day, which gives 0
                        // days late and lands in PorVencer.
                        var fechaVencimiento = row["Fecha_Vencimiento"] != DBNull.Value ? Convert.ToDateTime(row["Fecha_Vencimiento"]).Date : fechaCorte;
                        // Example: a due date 45 days before the cut-off gives 45, which falls in
                        // Rango31A60; a due date 3 days ahead gives -3.
                        var diasAtraso = (fechaCorte - fechaVencimiento).Days;

                        // The first row of a currency creates its summary, registers it in both
                        // the lookup and the ordered list, and starts its company set; MonedaId
                        // and symbol come from that first row.
                        if (!resumen.PorMoneda.TryGetValue(monedaCodigo, out var resumenMoneda))
                        {
                            resumenMoneda = new AntiguedadSaldosMonedaDTO
                            {
                                MonedaId = monedaId,
                                Moneda = monedaCodigo,
                                SimboloMoneda = simbolo
                            };
                            resumen.PorMoneda[monedaCodigo] = resumenMoneda;
                            resumen.DesglosePorMoneda.Add(resumenMoneda);
                            empresasPorMoneda[monedaCodigo] = new HashSet<int>();
                        }

                        var key = (empresaIdRow, monedaCodigo);
                        if (!detallePorEmpresaMoneda.TryGetValue(key, out var detalleEmpresa))
                        {
                            // Name and RNC are taken from the first row of the company and
                            // currency pair and not updated by later rows.
                            detalleEmpresa = new AntiguedadSaldoEmpresaDTO
                            {
                                EmpresaId = empresaIdRow,
                                NombreEmpresa = tabla.Columns.Contains("NombreEmpresa") && row["NombreEmpresa"] != DBNull.Value ? row["NombreEmpresa"].ToString().Trim() : string.Empty,
                                RNC = tabla.Columns.Contains("RNC") && row["RNC"] != DBNull.Value ? row["RNC"].ToString().Trim() : string.Empty,
                                MonedaId = monedaId,
                                Moneda = monedaCodigo,
                                SimboloMoneda = simbolo
                            };
                            detallePorEmpresaMoneda[key] = detalleEmpresa;
                            resumen.DetallePorEmpresa.Add(detalleEmpresa);
                        }

                        // Upper bounds are inclusive: 0 or fewer days goes to PorVencer, 1 to 30
                        // to Rango0A30, 31 to 60 to Rango31A60, 61 to 90 to Rango61A90 and 91 or
                        // more to RangoMayor90.
                        if (diasAtraso <= 0)
                        {
                            resumenMoneda.PorVencer += saldoPendiente;
                            detalleEmpresa.PorVencer += saldoPendiente;
                        }
                        else if (diasAtraso <= 30)
                        {
                            resumenMoneda.Rango0A30 += saldoPendiente;
                            detalleEmpresa.Rango0A30 += saldoPendiente;
                        }
                        else if (diasAtraso <= 60)
                        {
                            resumenMoneda.Rango31A60 += saldoPendiente;
                            detalleEmpresa.Rango31A60 += saldoPendiente;
                        }
                        else if (diasAtraso <= 90)
                        {
                            resumenMoneda.Rango61A90 += saldoPendiente;
                            detalleEmpresa.Rango61A90 += saldoPendiente;
                        }
                        else
                        {
                            resumenMoneda.RangoMayor90 += saldoPendiente;
                            detalleEmpresa.RangoMayor90 += saldoPendiente;
                        }

                        // Only late balances add to TotalVencido, so TotalPorCobrar equals
                        // PorVencer plus TotalVencido; MaxDiasAtraso keeps the largest delay seen
                        // for the pair.
                        if (diasAtraso > 0)
                        {
                            resumenMoneda.TotalVencido += saldoPendiente;
                            detalleEmpresa.TotalVencido += saldoPendiente;
                            if (diasAtraso > detalleEmpresa.MaxDiasAtraso) detalleEmpresa.MaxDiasAtraso = diasAtraso;
                        }

                        // Every row that passed the filters adds to the totals and the invoice
                        // count, whatever its bucket.
                        resumenMoneda.TotalPorCobrar += saldoPendiente;
                        resumenMoneda.CantidadFacturas++;
                        empresasPorMoneda[monedaCodigo].Add(empresaIdRow);

                        detalleEmpresa.TotalPorCobrar += saldoPendiente;
                        detalleEmpresa.FacturasPendientes++;
                    }
                }

                // Company counts are set once after all rows, from the distinct id sets gathered
                // per currency.
                foreach (var resumenMoneda in resumen.DesglosePorMoneda)
                {
                    if (empresasPorMoneda.TryGetValue(resumenMoneda.Moneda, out var empresasConSaldo))
                    {
                        resumenMoneda.CantidadEmpresas = empresasConSaldo.Count;
                    }
                }

                // The audit is written only for a single-company query and only after the data
                // loaded without error.
                if (empresaFiltroId.HasValue)
                {
                    AuditarAccesoTransversalSiAplica(db, ctx, empresaFiltroId.Value, "CONSULTA_ANTIGUEDAD_SALDOS", "TEMPRESAS_FACTURACION_PERIODOS");
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Rethrown unchanged so callers can tell a denied request from an empty report.
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are sanitized before logging, company 0 stands for the unfiltered
                // query, and the caller still receives whatever totals were accumulated before the
                // failure.
                var mensajeSanitizado = SanitizarExcepcionParaLog(ex, out _);
                ERPLogger.LogError(mensajeSanitizado, "EmpresaAdminBLL.ObtenerAntiguedadSaldos", "", empresaFiltroId ?? 0);
            }

            return resumen;
        }

        /// <summary>
        /// Context-free overload that forwards a null context to the full version.
        /// </summary>
        public static ProyeccionFacturacionResumenDTO ObtenerProyeccionFacturacion(
            VelreFenDAL.Interfaces.IDataBD db,
            int diasHorizonte = 30,
            int? empresaId = null,
            Func<DateTime> clock = null)
        {
            return ObtenerProyeccionFacturacion(db, null, diasHorizonte, empresaId, clock);
        }

        /// <summary>
        /// Projects invoices that automatic billing would generate from today up to the horizon
        /// end, one item per expected billing date, with totals per currency.
        /// </summary>
        public static ProyeccionFacturacionResumenDTO ObtenerProyeccionFacturacion(
            VelreFenDAL.Interfaces.IDataBD db,
            ContextoAdminEmpresas ctx,
            int diasHorizonte = 30,
            int? empresaId = null,
            Func<DateTime> clock = null)
        {
            // Non-positive horizons become 30 and large ones are capped at 365; for example 400
            // gives 365 and -5 gives 30.
            var horizonte = diasHorizonte <= 0 ? 30 : Math.Min(diasHorizonte, 365);
            var fechaActual = (clock?.Invoke() ?? DateTime.Now).Date;
            // The end date is inclusive: a date exactly on fechaFin is still projected.
            var fechaFin = fechaActual.AddDays(horizonte);
            var resumen = new ProyeccionFacturacionResumenDTO
            {
                FechaInicio = fechaActual,
                FechaFin = fechaFin,
                DiasHorizonte = horizonte
            };

            if (db == null)
            {
                return resumen;
            }

            int? empresaFiltroId = empresaId.HasValue && empresaId.Value > 0
                ? empresaId
                : null;

            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, empresaFiltroId, false);

            try
            {
                var adminId = ObtenerEmpresaAdministradoraId(db);
                // Selects active automatic billing setups of active companies, excluding the
                // administrator itself and MANUAL periodicity. The subquery adds each company's
                // latest non-annulled invoice date and highest period text; periodicity defaults
                // to MENSUAL, tax to 0 and plan to Estándar.
                var tabla = db.GetSQL(@"
                    SELECT
                        CF.Empresa_Id,
                        ISNULL(E.Nombre, '') AS NombreEmpresa,
                        ISNULL(E.RNC, '') AS RNC,
                        CF.Monto,
                        ISNULL(CF.Moneda_Id, 1) AS Moneda_Id,
                        M.Codigo AS MonedaCodigo,
                        M.Nombre AS MonedaNombre,
                        ISNULL(CF.Periodicidad, 'MENSUAL') AS Periodicidad,
                        CF.Dia_Facturacion,
                        ISNULL(CF.Impuesto_Porcentaje, 0) AS Impuesto_Porcentaje,
                        ISNULL(NULLIF(LTRIM(RTRIM(CF.Plan_Servicio)), ''), 'Estándar') AS Plan_Servicio,
                        CF.Generar_Factura_Auto,
                        CF.EsActivo AS ConfigActiva,
                        ULT.UltimaFechaFactura,
                        ULT.UltimoPeriodo
                    FROM TEMPRESAS_CONFIGURACION_FACTURACION CF
                    INNER JOIN TEMPRESAS E ON E.Empresa_Id = CF.Empresa_Id
                    LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = CF.Moneda_Id
                    LEFT JOIN (
                        SELECT
                            FP.Empresa_Id,
                            MAX(FP.Fecha_Factura) AS UltimaFechaFactura,
                            MAX(FP.Periodo) AS UltimoPeriodo
                        FROM TEMPRESAS_FACTURACION_PERIODOS FP
                        WHERE FP.Empresa_Admin_Id = @AdminId
                          AND FP.Estatus <> 'ANULADA'
                        GROUP BY FP.Empresa_Id
                    ) ULT ON ULT.Empresa_Id = CF.Empresa_Id
                    WHERE CF.Empresa_Admin_Id = @AdminId
                      AND CF.Empresa_Id <> @AdminId
                      AND ISNULL(CF.EsActivo, 1) = 1
                      AND CF.Generar_Factura_Auto = 1
                      AND ISNULL(E.EsActivo, 0) = 1
                      AND UPPER(LTRIM(RTRIM(ISNULL(CF.Periodicidad, 'MENSUAL')))) <> 'MANUAL'
                      AND (@EmpresaId IS NULL OR CF.Empresa_Id = @EmpresaId)
                    ORDER BY CF.Empresa_Id ASC",
                    new List<Parametro>
                    {
                        new Parametro("@AdminId", adminId),
                        new Parametro("@EmpresaId", empresaFiltroId.HasValue ? empresaFiltroId.Value : (object)DBNull.Value)
                    });

                var empresasPorMoneda = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);
                if (tabla != null)
                {
                    var hasUltimoPeriodo = tabla.Columns.Contains("UltimoPeriodo");
                    var hasUltimaFechaFactura = tabla.Columns.Contains("UltimaFechaFactura");
                    var hasMonedaCodigo = tabla.Columns.Contains("MonedaCodigo");
                    var hasMonedaNombre = tabla.Columns.Contains("MonedaNombre");
                    var hasImpuesto = tabla.Columns.Contains("Impuesto_Porcentaje");
                    var hasPlanServicio = tabla.Columns.Contains("Plan_Servicio");

                    foreach (DataRow row in tabla.Rows)
                    {
                        // Setups with null or non-positive amounts produce no projection.
                        var montoBase = row["Monto"] != DBNull.Value ? Convert.ToDecimal(row["Monto"]) : 0m;
                        if (montoBase <= 0) continue;

                        var periodicidad = row["Periodicidad"] != DBNull.Value
                            ? row["Periodicidad"].ToString().Trim().ToUpperInvariant()
                            : "MENSUAL";
                        // A periodicity that maps to zero or fewer months is skipped, since
                        // stepping by it could not advance.
                        var meses = ObtenerMesesPeriodicidad(periodicidad);
                        if (meses <= 0) continue;

                        var empresaIdRow = Convert.ToInt32(row["Empresa_Id"]);
                        // A missing billing day defaults to the first of the month.
                        var diaFacturacion = row["Dia_Facturacion"] != DBNull.Value ? Convert.ToInt32(row["Dia_Facturacion"]) : 1;
                        var impuesto = hasImpuesto && row["Impuesto_Porcentaje"] != DBNull.Value ? Convert.ToDecimal(row["Impuesto_Porcentaje"]) : 0m;
                        var planServicio = hasPlanServicio && row["Plan_Servicio"] != DBNull.Value ? row["Plan_Servicio"].ToString().Trim() : "Estándar";
                        if (string.IsNullOrWhiteSpace(planServicio)) planServicio = "Estándar";
                        var monedaId = row["Moneda_Id"] != DBNull.Value ? Convert.ToInt32(row["Moneda_Id"]) : 1;
                        var monedaCodigoRaw = hasMonedaCodigo && row["MonedaCodigo"] != DBNull.Value ? row["MonedaCodigo"].ToString() : string.Empty;
                        var monedaNombreRaw = hasMonedaNombre && row["MonedaNombre"] != DBNull.Value ? row["MonedaNombre"].ToString() : string.Empty;
                        // When a code exists, code and name are joined so normalization sees both;
                        // otherwise the name alone is used.
                        var monedaCodigo = NormalizarCodigoMoneda(string.IsNullOrWhiteSpace(monedaCodigoRaw) ? monedaNombreRaw : $"{monedaCodigoRaw} {monedaNombreRaw}", monedaId);
                        var simbolo = ObtenerSimboloMoneda(monedaCodigo, monedaId);

                        DateTime? ultimaFechaFactura = null;
                        // The last billed period is preferred: its year-month text gets "-01"
                        // appended, is parsed exactly, and is moved to the billing day of that
                        // month. Only when the period is missing or unparseable is the actual last
                        // invoice date used.
                        var ultimoPeriodo = hasUltimoPeriodo && row["UltimoPeriodo"] != DBNull.Value ? row["UltimoPeriodo"].ToString().Trim() : string.Empty;
                        if (!string.IsNullOrWhiteSpace(ultimoPeriodo) &&
                            DateTime.TryParseExact(
                                $"{ultimoPeriodo}-01",
                                "yyyy-MM-dd",
                                CultureInfo.InvariantCulture,
                                DateTimeStyles.None,
                                out var inicioPeriodo))
                        {
                            ultimaFechaFactura = CalcularFechaDiaEnMes(inicioPeriodo.Year, inicioPeriodo.Month, diaFacturacion);
                        }
                        else if (hasUltimaFechaFactura && row["UltimaFechaFactura"] != DBNull.Value)
                        {
                            ultimaFechaFactura = Convert.ToDateTime(row["UltimaFechaFactura"]).Date;
                        }

                        if (ultimaFechaFactura.HasValue)
                        {
                            // A last date older than twelve months is replaced by a billing date
                            // no earlier than one period before today, so the projection does not
                            // start from a long-past anchor.
                            if (ultimaFechaFactura.Value.Date < fechaActual.AddMonths(-12))
                            {
                                // Example with meses 3 and dm 20: skipPeriods is 20/3-1 = 5, the
                                // anchor jumps 15 months to 5 months before the cutoff month, and
                                // the loop then steps twice by 3 to land one month after it.
                                var cutoffBuild = fechaActual.AddMonths(-meses).Date;
                                var anchorBuild = new DateTime(ultimaFechaFactura.Value.Year, ultimaFechaFactura.Value.Month, 1);
                                var dm = (cutoffBuild.Year - anchorBuild.Year) * 12 + (cutoffBuild.Month - anchorBuild.Month);
                                if (dm > meses)
                                {
                                    var skipPeriods = dm / meses - 1;
                                    if (skipPeriods > 0) anchorBuild = anchorBuild.AddMonths(skipPeriods * meses);
                                }
                                // Caminar hacia adelante hasta encontrar el siguiente período con fecha >= cutoffBuild
                                var candidatoBuild = CalcularFechaDiaEnMes(anchorBuild.Year, anchorBuild.Month, diaFacturacion);
                                var stepsBuild = 0;
                                // The post-increment caps the walk at 24 steps, so in an extreme
                                // case the candidate can still be before the cutoff.
                                while (candidatoBuild.Date < cutoffBuild && stepsBuild++ < 24)
                                {
                                    anchorBuild = anchorBuild.AddMonths(meses);
                                    candidatoBuild = CalcularFechaDiaEnMes(anchorBuild.Year, anchorBuild.Month, diaFacturacion);
                                }
                                ultimaFechaFactura = candidatoBuild;
                            }
                        }

                        // Flags are set to true because the query already kept only active
                        // automatic setups; Moneda holds the raw code rather than the normalized
                        // one.
                        var cfg = new ConfiguracionFacturacionDTO
                        {
                            EsActivo = true,
                            GenerarFacturaAuto = true,
                            Periodicidad = periodicidad,
                            DiaFacturacion = diaFacturacion,
                            Monto = montoBase,
                            ImpuestoPorcentaje = impuesto,
                            MonedaId = monedaId,
                            Moneda = monedaCodigoRaw,
                            PlanServicio = planServicio
                        };

                        // A negative tax rate is clamped to 0, and the amounts are computed once
                        // because every projected item of the setup shares them.
                        var impuestoPorcentaje = Math.Max(0m, impuesto);
                        var (subtotalProyectado, itbisProyectado, montoTotalProyectado) = CalcularImportesFactura(montoBase, impuestoPorcentaje);

                        // The first date derives from the last invoice; each later date derives
                        // from the previous projected one, stopping at null, past fechaFin, or
                        // after 24 items for this setup.
                        var proximaFecha = CalcularProximaFechaFacturacion(cfg, ultimaFechaFactura, fechaActual);
                        var iter = 0;
                        while (proximaFecha.HasValue && proximaFecha.Value.Date <= fechaFin && iter++ < 24)
                        {
                            var fechaProyectada = proximaFecha.Value.Date;
                            var item = new ProyeccionFacturacionItemDTO
                            {
                                EmpresaId = empresaIdRow,
                                NombreEmpresa = tabla.Columns.Contains("NombreEmpresa") && row["NombreEmpresa"] != DBNull.Value ? row["NombreEmpresa"].ToString().Trim() : string.Empty,
                                RNC = tabla.Columns.Contains("RNC") && row["RNC"] != DBNull.Value ? row["RNC"].ToString().Trim() : string.Empty,
                                PlanServicio = planServicio,
                                Periodicidad = periodicidad,
                                MonedaId = monedaId,
                                Moneda = monedaCodigo,
                                SimboloMoneda = simbolo,
                                FechaProyectada = fechaProyectada,
                                PeriodoProyectado = fechaProyectada.ToString("yyyy-MM", CultureInfo.InvariantCulture),
                                // Si la fecha ya pasó (backlog de meses anteriores), marcar como "pendiente de emisión"
                                PendienteEmision = fechaProyectada < fechaActual,
                                MontoBase = subtotalProyectado,
                                ImpuestoPorcentaje = impuestoPorcentaje,
                                ItbisEstimado = itbisProyectado,
                                MontoTotalEstimado = montoTotalProyectado
                            };
                            resumen.Detalle.Add(item);

                            // Currency summaries are created only when an item is produced, so
                            // setups with no date inside the horizon add no currency entry.
                            if (!resumen.PorMoneda.TryGetValue(monedaCodigo, out var resumenMoneda))
                            {
                                resumenMoneda = new ProyeccionFacturacionMonedaDTO
                                {
                                    MonedaId = monedaId,
                                    Moneda = monedaCodigo,
                                    SimboloMoneda = simbolo
                                };
                                resumen.PorMoneda[monedaCodigo] = resumenMoneda;
                                resumen.DesglosePorMoneda.Add(resumenMoneda);
                                empresasPorMoneda[monedaCodigo] = new HashSet<int>();
                            }
                            resumenMoneda.SubTotalProyectado += subtotalProyectado;
                            resumenMoneda.ItbisProyectado += itbisProyectado;
                            resumenMoneda.MontoTotalProyectado += montoTotalProyectado;
                            resumenMoneda.CantidadFacturasProyectadas++;

                            empresasPorMoneda[monedaCodigo].Add(empresaIdRow);
                            proximaFecha = CalcularProximaFechaFacturacion(cfg, fechaProyectada, fechaActual);
                        }
                    }
                }

                // Orders the detail chronologically, then by company id; List.Sort is not stable,
                // so fully tied items have no guaranteed order.
                resumen.Detalle.Sort((a, b) =>
                {
                    var cmp = a.FechaProyectada.CompareTo(b.FechaProyectada);
                    return cmp != 0 ? cmp : a.EmpresaId.CompareTo(b.EmpresaId);
                });

                // Company counts per currency come from the distinct ids collected while
                // projecting.
                foreach (var desgloseMoneda in resumen.DesglosePorMoneda)
                {
                    if (empresasPorMoneda.TryGetValue(desgloseMoneda.Moneda, out var empresasConProyeccion))
                    {
                        desgloseMoneda.CantidadEmpresas = empresasConProyeccion.Count;
                    }
                }

                // As in the aging report, the audit is written only for a single-company request
                // after a successful load.
                if (empresaFiltroId.HasValue)
                {
                    AuditarAccesoTransversalSiAplica(db, ctx, empresaFiltroId.Value, "CONSULTA_PROYECCION_FACTURACION", "TEMPRESAS_CONFIGURACION_FACTURACION");
                }
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Failures other than authorization and state errors are logged and a partially
                // filled projection is returned.
                var mensajeSanitizado = SanitizarExcepcionParaLog(ex, out _);
                ERPLogger.LogError(mensajeSanitizado, "EmpresaAdminBLL.ObtenerProyeccionFacturacion", "", empresaFiltroId ?? 0);
            }

            return resumen;
        }

        /// <summary>
        /// Context-free overload that forwards a null context, the default process code and the log
        /// limit to the full version.
        /// </summary>
        public static MonitorProcesosDTO ObtenerMonitorProcesosAutomaticos(
            VelreFenDAL.Interfaces.IDataBD db,
            string codigoProceso = "ADMIN_EMP",
            int topLogs = 50,
            Func<DateTime> clock = null)
        {
            return ObtenerMonitorProcesosAutomaticos(db, null, codigoProceso, topLogs, clock);
        }
    }
}
