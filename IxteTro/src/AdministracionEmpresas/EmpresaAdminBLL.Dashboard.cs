/*
 * Computes the client-company dashboard KPIs and lists the client companies that can be
 * administered. ObtenerDashboardMetrics first checks authorization. It then runs four queries:
 * active companies, distinct companies with pending or overdue balances, billing per company and
 * currency, and receipts per currency for the current calendar month. The billing and receipt rows
 * are merged into one per-currency breakdown keyed by normalized currency code. The headline
 * amounts come from DOP when it is present, otherwise from the first currency added. An optional
 * clock sets "today" and the current month. The listing overloads fill defaults and funnel into
 * one overload that authorizes and then delegates to ObtenerListadoEmpresasSinValidar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas
{
    /// <summary>
    /// Business logic for the client company administration module (dashboard and company listing).
    /// Errors are logged via ERPLogger.
    /// </summary>
    public partial class EmpresaAdminBLL
    {
        /// <summary>
        /// Retrieves dashboard metrics including count of active clients, pending and overdue payments, monthly billing and collections.
        /// </summary>
        /// <param name="db">Database connection interface.</param>
        /// <returns>Populated <see cref="EmpresaDashboardMetricasDTO"/> object with aggregated KPI stats.</returns>
        public static EmpresaDashboardMetricasDTO ObtenerDashboardMetrics(IDataBD db, ContextoAdminEmpresas ctx, Func<DateTime> clock)
        {
            // The DTO is created before any check, so every early exit or swallowed error still
            // returns an object holding default values.
            EmpresaDashboardMetricasDTO metrics = new EmpresaDashboardMetricasDTO();

            // With no database, the default-filled metrics are returned before authorization or
            // any query runs.
            if (db == null) return metrics;
            // This runs outside the try block, so whatever it throws reaches the caller directly
            // instead of being logged and swallowed by the generic catch below.
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, null, false);

            try
            {
                // 1. Empresas activas totales
                DataTable dtEmp = db.GetSQL("SELECT COUNT(1) FROM TEMPRESAS WHERE ISNULL(EsActivo, 1) = 1");
                // On a null or empty result, TotalEmpresasActivas keeps its default.
                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    metrics.TotalEmpresasActivas = Convert.ToInt32(dtEmp.Rows[0][0]);
                }

                // An injected clock makes "today" and the month deterministic; a null clock falls
                // back to local machine time. hoy drops the time so the SQL comparison against
                // CAST(... AS DATE) works in whole days, and periodoActual uses the "yyyy-MM" text
                // form that FP.Periodo is compared against.
                DateTime now = clock != null ? clock() : DateTime.Now;
                DateTime hoy = now.Date;
                string periodoActual = now.ToString("yyyy-MM");
                // Every billing and receipt query below is scoped to this administering company's
                // id.
                int adminEmpresaId = ObtenerEmpresaAdministradoraId(db);

                // COUNT DISTINCT on Empresa_Id counts a company once however many unpaid periods
                // it has. For example, a company with two unpaid periods, one past its due date,
                // adds one to pending and one to overdue. Overdue means a positive balance plus
                // either status VENCIDA or a due date before today. ANULADA periods are ignored.
                DataTable dtTotales = db.GetSQL(@"
                    SELECT
                        COUNT(DISTINCT CASE WHEN Saldo_Pendiente > 0 THEN Empresa_Id END) AS EmpresasPendientes,
                        COUNT(DISTINCT CASE WHEN Saldo_Pendiente > 0 AND (Estatus = 'VENCIDA' OR CAST(Fecha_Vencimiento AS DATE) < @Hoy) THEN Empresa_Id END) AS EmpresasVencidas
                    FROM TEMPRESAS_FACTURACION_PERIODOS
                    WHERE Empresa_Admin_Id = @AdminId
                      AND Estatus <> 'ANULADA'",
                    new List<Parametro> {
                        new Parametro("@AdminId", adminEmpresaId),
                        new Parametro("@Hoy", hoy)
                    });

                if (dtTotales != null && dtTotales.Rows.Count > 0)
                {
                    DataRow rowTot = dtTotales.Rows[0];
                    // A DBNull in either column leaves the matching metric at its default instead
                    // of failing in Convert.ToInt32.
                    if (rowTot["EmpresasPendientes"] != DBNull.Value)
                    {
                        metrics.EmpresasConPagosPendientes = Convert.ToInt32(rowTot["EmpresasPendientes"]);
                    }
                    if (rowTot["EmpresasVencidas"] != DBNull.Value)
                    {
                        metrics.EmpresasVencidas = Convert.ToInt32(rowTot["EmpresasVencidas"]);
                    }
                }

                // 2. Métricas de facturación por moneda (periodos en TEMPRESAS_FACTURACION_PERIODOS,
                //    agrupados por empresa y por la moneda del periodo).
                DataTable dtFact = db.GetSQL(@"
                    SELECT
                        FP.Empresa_Id,
                        FP.Moneda_Id,
                        COALESCE(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), M.Codigo, '') AS MonedaRaw,
                        SUM(CASE WHEN FP.Periodo = @Periodo THEN 1 ELSE 0 END) AS FacturasGeneradasMes,
                        ISNULL(SUM(CASE WHEN FP.Periodo = @Periodo THEN FP.Monto ELSE 0 END), 0) AS MontoFacturadoMes,
                        ISNULL(SUM(CASE WHEN FP.Saldo_Pendiente > 0 THEN FP.Saldo_Pendiente ELSE 0 END), 0) AS SaldoPendienteTotal,
                        MAX(CASE WHEN FP.Saldo_Pendiente > 0 THEN 1 ELSE 0 END) AS TienePendiente,
                        MAX(CASE WHEN FP.Saldo_Pendiente > 0 AND (FP.Estatus = 'VENCIDA' OR CAST(FP.Fecha_Vencimiento AS DATE) < @Hoy) THEN 1 ELSE 0 END) AS TieneVencida
                    FROM TEMPRESAS_FACTURACION_PERIODOS FP
                    LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = FP.Moneda_Id
                    WHERE FP.Empresa_Admin_Id = @AdminId
                      AND FP.Estatus <> 'ANULADA'
                    GROUP BY FP.Empresa_Id, FP.Moneda_Id, COALESCE(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), M.Codigo, '')",
                    new List<Parametro> {
                        new Parametro("@AdminId", adminEmpresaId),
                        new Parametro("@Periodo", periodoActual),
                        new Parametro("@Hoy", hoy)
                    });

                // These sets collect company ids per currency so a company is counted once per
                // currency. They are needed because several billing rows, such as different
                // Moneda_Id values whose raw codes normalize alike, can map to the same key. The
                // comparer makes keys differing only in letter case share one set.
                Dictionary<string, HashSet<int>> empresasPendientesPorMoneda = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, HashSet<int>> empresasVencidasPorMoneda = new Dictionary<string, HashSet<int>>(StringComparer.OrdinalIgnoreCase);
                // When the result carries Empresa_Id, company counts come from the sets. Otherwise
                // they are summed from per-row count columns, if those exist.
                bool hasEmpresaId = dtFact != null && dtFact.Columns.Contains("Empresa_Id");

                if (dtFact != null)
                {
                    foreach (DataRow row in dtFact.Rows)
                    {
                        // A null Moneda_Id becomes 1. The normalized code, not the id, is the
                        // merge key for the breakdown.
                        int monedaId = row["Moneda_Id"] != DBNull.Value ? Convert.ToInt32(row["Moneda_Id"]) : 1;
                        string moneda = NormalizarCodigoMoneda(
                            row["MonedaRaw"] != DBNull.Value ? row["MonedaRaw"].ToString() : null,
                            monedaId);

                        EmpresaDashboardMonedaDTO item;
                        // The first row for a currency creates its item. The item is stored in the
                        // dictionary for lookup and appended to the list, which keeps first-seen
                        // order and later supplies the headline fallback.
                        if (!metrics.PorMoneda.TryGetValue(moneda, out item))
                        {
                            item = new EmpresaDashboardMonedaDTO
                            {
                                MonedaId = monedaId,
                                Moneda = moneda,
                                SimboloMoneda = ObtenerSimboloMoneda(moneda, monedaId)
                            };
                            metrics.PorMoneda[moneda] = item;
                            metrics.DesglosePorMoneda.Add(item);
                        }

                        if (!empresasPendientesPorMoneda.TryGetValue(moneda, out HashSet<int> sePend))
                        {
                            sePend = new HashSet<int>();
                            empresasPendientesPorMoneda[moneda] = sePend;
                        }
                        if (!empresasVencidasPorMoneda.TryGetValue(moneda, out HashSet<int> seVenc))
                        {
                            seVenc = new HashSet<int>();
                            empresasVencidasPorMoneda[moneda] = seVenc;
                        }

                        // Billing figures accumulate with += because several grouped rows can land
                        // on the same normalized currency.
                        int reFac = row["FacturasGeneradasMes"] != DBNull.Value ? Convert.ToInt32(row["FacturasGeneradasMes"]) : 0;
                        item.FacturasGeneradasMes += reFac;
                        item.MontoFacturadoMes += (row["MontoFacturadoMes"] != DBNull.Value ? Convert.ToDecimal(row["MontoFacturadoMes"]) : 0m);
                        item.SaldoPendienteTotal += (row["SaldoPendienteTotal"] != DBNull.Value ? Convert.ToDecimal(row["SaldoPendienteTotal"]) : 0m);

                        if (hasEmpresaId)
                        {
                            int empId = row["Empresa_Id"] != DBNull.Value ? Convert.ToInt32(row["Empresa_Id"]) : 0;
                            // TienePendiente and TieneVencida are MAX of 0/1 flags within the
                            // group, so any positive value marks the company for that currency.
                            bool pend = dtFact.Columns.Contains("TienePendiente") && row["TienePendiente"] != DBNull.Value && Convert.ToInt32(row["TienePendiente"]) > 0;
                            bool venc = dtFact.Columns.Contains("TieneVencida") && row["TieneVencida"] != DBNull.Value && Convert.ToInt32(row["TieneVencida"]) > 0;

                            // Company id 0, which is how a null Empresa_Id is read, is never
                            // added, so it never inflates the counts.
                            if (empId > 0 && pend) sePend.Add(empId);
                            if (empId > 0 && venc) seVenc.Add(empId);
                        }
                        else
                        {
                            // Sin la columna Empresa_Id no se pueden deduplicar empresas; se suman los
                            // conteos por moneda si vienen en el resultado.
                            int empPend = dtFact.Columns.Contains("EmpresasConPagosPendientes") && row["EmpresasConPagosPendientes"] != DBNull.Value ? Convert.ToInt32(row["EmpresasConPagosPendientes"]) : 0;
                            int empVenc = dtFact.Columns.Contains("EmpresasVencidas") && row["EmpresasVencidas"] != DBNull.Value ? Convert.ToInt32(row["EmpresasVencidas"]) : 0;
                            item.EmpresasConPagosPendientes += empPend;
                            item.EmpresasVencidas += empVenc;
                        }
                        
                        // The overall invoice count adds every currency's count, unlike the money
                        // totals, which are not summed across currencies.
                        metrics.FacturasGeneradasMes += reFac;
                    }

                    // Once all rows are read, each currency's company counts are overwritten with
                    // its set size. A company with unpaid periods in two currencies therefore
                    // counts once in each.
                    if (hasEmpresaId)
                    {
                        foreach (EmpresaDashboardMonedaDTO item in metrics.DesglosePorMoneda)
                        {
                            if (empresasPendientesPorMoneda.TryGetValue(item.Moneda, out HashSet<int> sePend))
                                item.EmpresasConPagosPendientes = sePend.Count;
                            if (empresasVencidasPorMoneda.TryGetValue(item.Moneda, out HashSet<int> seVenc))
                                item.EmpresasVencidas = seVenc.Count;
                        }
                    }
                }

                // 3. Pagos registrados en el mes, agrupados por la moneda del periodo de facturación
                //    al que aplica el documento pagado.
                DateTime inicioMes = new DateTime(now.Year, now.Month, 1);
                // The month window is half-open, covering dates from inicioMes up to but excluding
                // finMes. AddMonths rolls December into January of the next year. Receipts also
                // count only when not marked null, carry no void date, and, if linked to a loan,
                // that loan's Estatus_Id is not N or R and it has no rejection date. Receipts with
                // no matching loan pass that filter.
                DateTime finMes = inicioMes.AddMonths(1);

                // Receipts with Origen 'R' are linked to a sale in one of two ways. The first is
                // Documento_Id matching the sale's trimmed Prestamo_Id. Failing that, the invoice
                // number must match, plus either the entity id or the CedulaRNC with dashes and
                // spaces removed, where listed placeholder values never match. Other origins link
                // by Identificador_Id = Documento_Id. The inner join then drops receipts not tied
                // to a non-voided billing period of this admin company. The inner DISTINCT keeps a
                // receipt, and its amount, once per currency when the joins produce several rows
                // for it.
                DataTable dtMes = db.GetSQL(@"
                    SELECT
                        X.Moneda_Id,
                        X.MonedaRaw,
                        COUNT(DISTINCT X.Recibo_Id) AS PagosRegistradosMes,
                        ISNULL(SUM(X.Monto), 0) AS MontoCobradoMes
                    FROM (
                    SELECT DISTINCT
                        FP.Moneda_Id,
                        COALESCE(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), M.Codigo, '') AS MonedaRaw,
                        R.Recibo_Id,
                        R.Monto
                    FROM TCAJAS_RECIBOS R
                    LEFT JOIN TVENTAS V
                        ON V.Empresa_Id = R.Empresa_Id
                       AND (
                             (
                               R.Origen = 'R'
                               AND (
                                     (LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))) <> '' AND ISNULL(R.Documento_Id, 0) > 0 AND CAST(R.Documento_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))))
                                     OR (
                                          (LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))) = '' OR ISNULL(R.Documento_Id, 0) <= 0)
                                          AND ISNULL(R.Factura_No, 0) > 0
                                          AND V.Numero = R.Factura_No
                                          AND (
                                                (ISNULL(R.Entidad_Id, 0) > 0 AND ISNULL(V.Entidad_Id, 0) > 0 AND V.Entidad_Id = R.Entidad_Id)
                                                OR (
                                                     (ISNULL(R.Entidad_Id, 0) = 0 OR ISNULL(V.Entidad_Id, 0) = 0)
                                                     AND NULLIF(REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', ''), '') IS NOT NULL
                                                     AND REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', '') NOT IN ('000000000', '00000000000', '111111111', '222222222')
                                                     AND REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', '') = REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(V.CedulaRNC, ''))), '-', ''), ' ', '')
                                                   )
                                              )
                                        )
                                   )
                             )
                             OR (R.Origen <> 'R' AND V.Identificador_Id = R.Documento_Id)
                           )
                    INNER JOIN TEMPRESAS_FACTURACION_PERIODOS FP
                        ON FP.Empresa_Admin_Id = R.Empresa_Id
                       AND FP.Factura_Id = COALESCE(V.Identificador_Id, CASE WHEN R.Origen <> 'R' THEN R.Documento_Id ELSE NULL END)
                       AND FP.Estatus <> 'ANULADA'
                    LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = FP.Moneda_Id
                    LEFT JOIN TPRESTAMOS P
                        ON P.Empresa_Id = R.Empresa_Id
                       AND (
                             (R.Origen = 'R' AND P.Prestamo_Id = R.Documento_Id)
                             OR (R.Origen <> 'R' AND CAST(P.Prestamo_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))))
                           )
                    WHERE R.Empresa_Id = @AdminId
                      AND R.Fecha >= @InicioMes AND R.Fecha < @FinMes
                      AND ISNULL(R.EsNulo, 0) = 0
                      AND R.Fecha_Anulado IS NULL
                      AND (P.Prestamo_Id IS NULL OR (ISNULL(P.Estatus_Id, '') NOT IN ('N', 'R') AND P.Rechazado_Fecha IS NULL))
                    ) X
                    GROUP BY X.Moneda_Id, X.MonedaRaw",
                    new List<Parametro> {
                        new Parametro("@AdminId", adminEmpresaId),
                        new Parametro("@InicioMes", inicioMes),
                        new Parametro("@FinMes", finMes)
                    });

                // Receipt rows merge into the same per-currency items as billing. A currency that
                // has payments but no billing rows gets a new item whose billing figures stay at
                // zero.
                if (dtMes != null)
                {
                    foreach (DataRow row in dtMes.Rows)
                    {
                        // The default id and normalization match the billing loop, so both queries
                        // resolve to the same dictionary key for a currency.
                        int monedaId = row["Moneda_Id"] != DBNull.Value ? Convert.ToInt32(row["Moneda_Id"]) : 1;
                        string moneda = NormalizarCodigoMoneda(
                            row["MonedaRaw"] != DBNull.Value ? row["MonedaRaw"].ToString() : null,
                            monedaId);

                        EmpresaDashboardMonedaDTO item;
                        if (!metrics.PorMoneda.TryGetValue(moneda, out item))
                        {
                            item = new EmpresaDashboardMonedaDTO
                            {
                                MonedaId = monedaId,
                                Moneda = moneda,
                                SimboloMoneda = ObtenerSimboloMoneda(moneda, monedaId)
                            };
                            metrics.PorMoneda[moneda] = item;
                            metrics.DesglosePorMoneda.Add(item);
                        }

                        // PagosRegistradosMes is a COUNT DISTINCT of receipt ids per currency. Two
                        // separate receipts with equal amounts are therefore both counted and both
                        // summed.
                        int pagosMoneda = row["PagosRegistradosMes"] != DBNull.Value ? Convert.ToInt32(row["PagosRegistradosMes"]) : 0;
                        item.PagosRegistradosMes += pagosMoneda;
                        item.MontoCobradoMes += (row["MontoCobradoMes"] != DBNull.Value ? Convert.ToDecimal(row["MontoCobradoMes"]) : 0m);
                        // Like the invoice count, the payment count is summed over all currencies,
                        // while collected amounts stay per currency.
                        metrics.PagosRegistradosMes += pagosMoneda;
                    }
                }

                // Aggregate totals for primary/default currencies
                if (metrics.PorMoneda.Count > 0)
                {
                    // The headline amounts come from a single currency and are not converted or
                    // summed: DOP when present, otherwise the first item added. That item comes
                    // from the first billing row, or from the first receipt row when there was no
                    // billing.
                    EmpresaDashboardMonedaDTO itemDop = metrics.PorMoneda.TryGetValue("DOP", out var dop) ? dop : metrics.DesglosePorMoneda[0];
                    metrics.MontoFacturadoMes = itemDop.MontoFacturadoMes;
                    metrics.MontoCobradoMes = itemDop.MontoCobradoMes;
                    metrics.SaldoPendienteTotal = itemDop.SaldoPendienteTotal;
                }
            }
            catch (UnauthorizedAccessException) { throw; }
            catch (InvalidOperationException) { throw; }
            catch (Exception exAdmin)
            {
                string mensajeSeguro;
                // The exception passes through SanitizarExcepcionParaLog before logging, and the
                // log entry is tagged with this method's name.
                ERPLogger.LogError(SanitizarExcepcionParaLog(exAdmin, out mensajeSeguro), "EmpresaAdminBLL.ObtenerDashboardMetrics");
            }

            // After a logged failure this object may be only partly filled, for example with
            // counts present and per-currency amounts missing.
            return metrics;
        }

        /// <summary>
        /// Lista todas las empresas cliente administrables con sus detalles de facturación y estatus de cuentas.
        /// </summary>
        public static List<EmpresaAdministrableDTO> ObtenerListadoEmpresas(IDataBD db, string filtroBusqueda = "", string filtroEstado = "")
        {
            // This shorthand passes no context, no date range and no clock. Search and state still
            // go through the defaulting in the overload below.
            return ObtenerListadoEmpresas(db, null, filtroBusqueda, filtroEstado, null, null, null);
        }

        public static List<EmpresaAdministrableDTO> ObtenerListadoEmpresas(IDataBD db, string filtroBusqueda, string filtroEstado, DateTime? fechaDesde, DateTime? fechaHasta)
        {
            // Same as above, but forwards a date range.
            return ObtenerListadoEmpresas(db, null, filtroBusqueda, filtroEstado, fechaDesde, fechaHasta, null);
        }

        public static List<EmpresaAdministrableDTO> ObtenerListadoEmpresas(IDataBD db, ContextoAdminEmpresas ctx, string filtroBusqueda = "", string filtroEstado = "", DateTime? fechaDesde = null, DateTime? fechaHasta = null, Func<DateTime> clock = null)
        {
            // A null search becomes an empty string, and a blank or whitespace state becomes
            // "TODAS". The worker therefore always gets non-null filter text.
            var filtro = new FiltroEmpresasAdminDTO
            {
                Busqueda = filtroBusqueda ?? string.Empty,
                EstadoPago = string.IsNullOrWhiteSpace(filtroEstado) ? "TODAS" : filtroEstado,
                FechaDesde = fechaDesde,
                FechaHasta = fechaHasta
            };
            return ObtenerListadoEmpresas(db, ctx, filtro, clock);
        }

        /// <summary>
        /// Callers that already built a filter skip the defaulting overload. The context is passed
        /// as null.
        /// </summary>
        public static List<EmpresaAdministrableDTO> ObtenerListadoEmpresas(IDataBD db, FiltroEmpresasAdminDTO filtro, Func<DateTime> clock = null)
        {
            return ObtenerListadoEmpresas(db, null, filtro, clock);
        }

        /// <summary>
        /// Every listing overload ends here, so authorization happens in one place before the query
        /// worker runs.
        /// </summary>
        public static List<EmpresaAdministrableDTO> ObtenerListadoEmpresas(IDataBD db, ContextoAdminEmpresas ctx, FiltroEmpresasAdminDTO filtro, Func<DateTime> clock = null)
        {
            List<EmpresaAdministrableDTO> lista = new List<EmpresaAdministrableDTO>();
            // As in the dashboard, a null database returns an empty list before the authorization
            // check.
            if (db == null) return lista;
            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, null, false);
            // The worker is called only after validation succeeds. Any exception from the
            // validation call leaves this method before the query runs.
            return ObtenerListadoEmpresasSinValidar(db, filtro, clock);
        }
    }
}
