/*
 * Builds the company administration listing and reads service plans and billing configuration for
 * the administering company. The listing runs one SQL query per call, combining companies with
 * their billing configuration, summed open balance, latest invoice and latest linked payment. It
 * then derives payment and notification states in C# and applies the filters that depend on those
 * derived values. ObtenerEmpresaAdministradoraId scopes every query to the administering company.
 * Unexpected errors are logged and swallowed, but authorization errors and
 * InvalidOperationException propagate to the caller.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        /// <summary>
        /// Performs no authorization check of its own, unlike the public readers below, so callers
        /// must validate first. Returns an empty list when db is null, and may return a partial
        /// list if an error is logged after some rows were added.
        /// </summary>
        private static List<EmpresaAdministrableDTO> ObtenerListadoEmpresasSinValidar(IDataBD? db, FiltroEmpresasAdminDTO filtro, Func<DateTime>? clock)
        {
            var empresasList = new List<EmpresaAdministrableDTO>();
            if (db == null) return empresasList;

            // A null filter becomes a default filter object, and blank text fields become "TODAS"
            // or empty, so every later check can treat "no filter" the same way.
            var f = filtro ?? new FiltroEmpresasAdminDTO();
            var filtroBusqueda = f.Busqueda ?? string.Empty;
            var estadoPago = f.EstadoPago ?? "TODAS";
            // Currency and periodicity are trimmed and uppercased here. The notification state is
            // only trimmed, because it is later compared ignoring case.
            var monedaFiltro = string.IsNullOrWhiteSpace(f.Moneda) ? "TODAS" : f.Moneda.Trim().ToUpperInvariant();
            var planServicioFiltro = string.IsNullOrWhiteSpace(f.PlanServicio) ? string.Empty : f.PlanServicio.Trim();
            var periodicidadFiltro = string.IsNullOrWhiteSpace(f.Periodicidad) ? "TODAS" : f.Periodicidad.Trim().ToUpperInvariant();
            var estadoNotificacionesFiltro = string.IsNullOrWhiteSpace(f.EstadoNotificaciones) ? "TODAS" : f.EstadoNotificaciones.Trim();
            var fechaDesde = f.FechaDesde;
            var fechaHasta = f.FechaHasta;

            try
            {
                int empresaAdminId = ObtenerEmpresaAdministradoraId(db);
                // The injectable clock lets tests pin "today". Only the date part is used, both
                // for the overdue test in SQL and for the next billing date.
                DateTime hoy = clock != null ? clock() : DateTime.Now;
                DateTime hoyDate = hoy.Date;
                
                // AGG sums only positive balances of non-void invoices per company. TieneVencida
                // is 1 when any open invoice is marked VENCIDA or has a due date before @Hoy, and
                // FechaLimiteMasProxima is the earliest due date among open invoices. P takes the
                // newest non-void invoice by Periodo, then Factura_Id. UP takes the newest
                // non-voided receipt of the administering company that resolves through TVENTAS to
                // a non-void invoice of this company, skipping receipts tied to loans with status
                // N or R or with a rejection date. WHERE 1 = 1 lets each filter below be appended
                // as " AND ...".
                string query = @"
                    SELECT 
                        E.Empresa_Id,
                        E.Nombre,
                        E.RNC,
                        E.Siglas,
                        E.EsActivo,
                        C.Configuracion_Id,
                        ISNULL(C.Monto, 0) as MontoConfigurado,
                        ISNULL(C.Moneda_Id, 1) as MonedaId,
                        MC.Codigo as MonedaCodigo,
                        MC.Nombre as MonedaNombre,
                        C.Periodicidad,
                        C.Dia_Facturacion,
                        C.Dias_Gracia_Pago,
                        C.Dia_Corte,
                        ISNULL(NULLIF(LTRIM(RTRIM(C.Plan_Servicio)), ''), 'Estándar') as PlanServicio,
                        C.Usuario_Notificacion,
                        ISNULL(C.Generar_Factura_Auto, 0) as GenerarFacturaAuto,
                        ISNULL(C.Enviar_Notif_Auto, 0) as EnviarNotifAuto,
                        ISNULL(C.EsActivo, 0) as ConfigActiva,
                        ISNULL(AGG.SaldoPendienteTotal, 0) as SaldoPendienteTotal,
                        ISNULL(AGG.TieneVencida, 0) as TieneVencida,
                        AGG.FechaLimiteMasProxima,
                        P.Numero_Factura as UltimaFacturaNumero,
                        P.NCF as UltimaFacturaNCF,
                        P.Fecha_Factura as UltimaFacturaFecha,
                        P.Monto as UltimaFacturaMonto,
                        P.Saldo_Pendiente as UltimaFacturaSaldo,
                        P.Estatus as UltimaFacturaEstatus,
                        P.Fecha_Vencimiento as UltimaFacturaVence,
                        UP.UltimoPagoFecha,
                        UP.UltimoPagoMonto,
                        UP.UltimoPagoMoneda,
                        UP.UltimoPagoMonedaId
                    FROM TEMPRESAS E
                    LEFT JOIN TEMPRESAS_CONFIGURACION_FACTURACION C ON C.Empresa_Id = E.Empresa_Id
                    LEFT JOIN TSISTEMA_MONEDAS MC ON MC.Unico = C.Moneda_Id
                    LEFT JOIN (
                        SELECT
                            FP.Empresa_Id,
                            ISNULL(SUM(CASE WHEN FP.Saldo_Pendiente > 0 THEN FP.Saldo_Pendiente ELSE 0 END), 0) as SaldoPendienteTotal,
                            MAX(CASE WHEN FP.Saldo_Pendiente > 0 AND (FP.Estatus = 'VENCIDA' OR CAST(FP.Fecha_Vencimiento AS DATE) < @Hoy) THEN 1 ELSE 0 END) as TieneVencida,
                            MIN(CASE WHEN FP.Saldo_Pendiente > 0 THEN FP.Fecha_Vencimiento END) as FechaLimiteMasProxima
                        FROM TEMPRESAS_FACTURACION_PERIODOS FP
                        WHERE FP.Empresa_Admin_Id = @AdminId
                          AND FP.Estatus <> 'ANULADA'
                        GROUP BY FP.Empresa_Id
                    ) AGG ON AGG.Empresa_Id = E.Empresa_Id
                    OUTER APPLY (
                        SELECT TOP 1
                            FP.Numero_Factura, FP.NCF, FP.Fecha_Factura, FP.Monto,
                            FP.Saldo_Pendiente, FP.Estatus, FP.Fecha_Vencimiento
                        FROM TEMPRESAS_FACTURACION_PERIODOS FP
                        WHERE FP.Empresa_Id = E.Empresa_Id
                          AND FP.Empresa_Admin_Id = @AdminId
                          AND FP.Estatus <> 'ANULADA'
                        ORDER BY FP.Periodo DESC, FP.Factura_Id DESC
                    ) P
                    OUTER APPLY (
                        SELECT TOP 1
                            R.Monto as UltimoPagoMonto,
                            R.Fecha as UltimoPagoFecha,
                            COALESCE(NULLIF(LTRIM(RTRIM(FP2.Moneda)), ''), M2.Codigo, '') as UltimoPagoMoneda,
                            FP2.Moneda_Id as UltimoPagoMonedaId
                        FROM TCAJAS_RECIBOS R
                        LEFT JOIN TVENTAS V2
                            ON V2.Empresa_Id = R.Empresa_Id
                           AND (
                                 (
                                   R.Origen = 'R'
                                   AND (
                                         (LTRIM(RTRIM(ISNULL(V2.Prestamo_Id, ''))) <> '' AND ISNULL(R.Documento_Id, 0) > 0 AND CAST(R.Documento_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V2.Prestamo_Id, ''))))
                                         OR (
                                              (LTRIM(RTRIM(ISNULL(V2.Prestamo_Id, ''))) = '' OR ISNULL(R.Documento_Id, 0) <= 0)
                                              AND ISNULL(R.Factura_No, 0) > 0
                                              AND V2.Numero = R.Factura_No
                                              AND (
                                                    (ISNULL(R.Entidad_Id, 0) > 0 AND ISNULL(V2.Entidad_Id, 0) > 0 AND V2.Entidad_Id = R.Entidad_Id)
                                                    OR (
                                                         (ISNULL(R.Entidad_Id, 0) = 0 OR ISNULL(V2.Entidad_Id, 0) = 0)
                                                         AND NULLIF(REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', ''), '') IS NOT NULL
                                                         AND REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', '') NOT IN ('000000000', '00000000000', '111111111', '222222222')
                                                         AND REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(R.CedulaRNC, ''))), '-', ''), ' ', '') = REPLACE(REPLACE(LTRIM(RTRIM(ISNULL(V2.CedulaRNC, ''))), '-', ''), ' ', '')
                                                       )
                                                  )
                                            )
                                       )
                                 )
                                 OR (R.Origen <> 'R' AND V2.Identificador_Id = R.Documento_Id)
                               )
                        INNER JOIN TEMPRESAS_FACTURACION_PERIODOS FP2
                            ON FP2.Empresa_Admin_Id = R.Empresa_Id
                           AND FP2.Factura_Id = COALESCE(V2.Identificador_Id, CASE WHEN R.Origen <> 'R' THEN R.Documento_Id ELSE NULL END)
                           AND FP2.Empresa_Id = E.Empresa_Id
                           AND FP2.Estatus <> 'ANULADA'
                        LEFT JOIN TSISTEMA_MONEDAS M2 ON M2.Unico = FP2.Moneda_Id
                        LEFT JOIN TPRESTAMOS PR2
                            ON PR2.Empresa_Id = R.Empresa_Id
                           AND (
                                 (R.Origen = 'R' AND PR2.Prestamo_Id = R.Documento_Id)
                                 OR (R.Origen <> 'R' AND CAST(PR2.Prestamo_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V2.Prestamo_Id, ''))))
                               )
                        WHERE R.Empresa_Id = @AdminId
                          AND ISNULL(R.EsNulo, 0) = 0
                          AND R.Fecha_Anulado IS NULL
                          AND (PR2.Prestamo_Id IS NULL OR (ISNULL(PR2.Estatus_Id, '') NOT IN ('N', 'R') AND PR2.Rechazado_Fecha IS NULL))
                        ORDER BY R.Fecha DESC, R.Recibo_Id DESC
                    ) UP
                    WHERE 1 = 1";
                    
                // @AdminId is shared by the main query, AGG, both OUTER APPLY blocks and the
                // optional date EXISTS clause. Any filter added later must reuse it rather than
                // declare a new one.
                var parametros = new List<Parametro>
                {
                    new Parametro("@AdminId", empresaAdminId),
                    new Parametro("@Hoy", hoyDate)
                };

                if (!string.IsNullOrWhiteSpace(filtroBusqueda))
                {
                    // Backslash is escaped first so the escapes added for % and _ are not doubled.
                    // For example, 50%_co becomes 50\%\_co and is sent as %50\%\_co%, which
                    // matches those characters literally anywhere in Nombre, RNC or Siglas.
                    var filtroSql = filtroBusqueda.Trim()
                        .Replace("\\", "\\\\")
                        .Replace("%", "\\%")
                        .Replace("_", "\\_");

                    query += " AND (E.Nombre LIKE @FiltroLike ESCAPE '\\' OR E.RNC LIKE @FiltroLike ESCAPE '\\' OR E.Siglas LIKE @FiltroLike ESCAPE '\\')";
                    parametros.Add(new Parametro("@FiltroLike", $"%{filtroSql}%"));
                }

                if (f.SoloEmpresasActivas.HasValue)
                {
                    // A null EsActivo counts as active, which matches how the DTO later reads the
                    // same column.
                    query += " AND ISNULL(E.EsActivo, 1) = @SoloActivas";
                    parametros.Add(new Parametro("@SoloActivas", f.SoloEmpresasActivas.Value ? 1 : 0));
                }

                if (!string.IsNullOrWhiteSpace(planServicioFiltro) &&
                    !string.Equals(planServicioFiltro, "TODAS", StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(planServicioFiltro, "TODOS", StringComparison.OrdinalIgnoreCase))
                {
                    query += " AND ISNULL(NULLIF(LTRIM(RTRIM(C.Plan_Servicio)), ''), 'Estándar') = @PlanServicio";
                    parametros.Add(new Parametro("@PlanServicio", planServicioFiltro));
                }

                if (!string.IsNullOrWhiteSpace(periodicidadFiltro) &&
                    periodicidadFiltro != "TODAS")
                {
                    // The column is trimmed and uppercased to match periodicidadFiltro, which was
                    // uppercased above.
                    query += " AND UPPER(LTRIM(RTRIM(ISNULL(C.Periodicidad, '')))) = @Periodicidad";
                    parametros.Add(new Parametro("@Periodicidad", periodicidadFiltro));
                }

                if (fechaDesde.HasValue || fechaHasta.HasValue)
                {
                    // The company is kept only if at least one non-void invoice falls in the
                    // range. The EXISTS clause is opened here and closed by the ")" appended after
                    // the optional bounds.
                    query += @" AND EXISTS (
                        SELECT 1
                        FROM TEMPRESAS_FACTURACION_PERIODOS FPF
                        WHERE FPF.Empresa_Id = E.Empresa_Id
                          AND FPF.Empresa_Admin_Id = @AdminId
                          AND FPF.Estatus <> 'ANULADA'";

                    if (fechaDesde.HasValue)
                    {
                        query += " AND FPF.Fecha_Factura >= @FechaDesde";
                        parametros.Add(new Parametro("@FechaDesde", fechaDesde.Value.Date));
                    }

                    if (fechaHasta.HasValue)
                    {
                        query += " AND FPF.Fecha_Factura < @FechaHasta";
                        // The upper bound is exclusive and moved to midnight of the next day. A
                        // FechaHasta at any time on day D therefore includes invoices issued at
                        // any hour of D.
                        parametros.Add(new Parametro("@FechaHasta", fechaHasta.Value.Date.AddDays(1)));
                    }

                    query += ")";
                }

                // Must stay the last clause appended, after every conditional filter.
                query += " ORDER BY E.Empresa_Id ASC";

                DataTable dt = db.GetSQL(query, parametros);

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Missing or null currency id falls back to 1, the same default the SQL
                        // ISNULL applies. When a currency code exists, code and name are joined as
                        // "code name" before normalization; otherwise only the name is passed.
                        int monedaId = dt.Columns.Contains("MonedaId") && row["MonedaId"] != DBNull.Value ? Convert.ToInt32(row["MonedaId"]) : 1;
                        string monedaCodigo = dt.Columns.Contains("MonedaCodigo") && row["MonedaCodigo"] != DBNull.Value ? row["MonedaCodigo"].ToString()! : string.Empty;
                        string monedaNombre = dt.Columns.Contains("MonedaNombre") && row["MonedaNombre"] != DBNull.Value ? row["MonedaNombre"].ToString()! : string.Empty;
                        var moneda = NormalizarCodigoMoneda(string.IsNullOrWhiteSpace(monedaCodigo) ? monedaNombre : $"{monedaCodigo} {monedaNombre}", monedaId);
                        var simbolo = ObtenerSimboloMoneda(moneda, monedaId);

                        var dto = new EmpresaAdministrableDTO
                        {
                            EmpresaId = Convert.ToInt32(row["Empresa_Id"]),
                            Nombre = row["Nombre"].ToString()!.Trim(),
                            RNC = row["RNC"].ToString()!.Trim(),
                            Siglas = row["Siglas"] != DBNull.Value ? row["Siglas"].ToString()!.Trim() : "",
                            EsActivo = row["EsActivo"] == DBNull.Value || Convert.ToBoolean(row["EsActivo"]),
                            PlanServicio = dt.Columns.Contains("PlanServicio") && row["PlanServicio"] != DBNull.Value ? row["PlanServicio"].ToString()!.Trim() : "Estándar",
                            MonedaId = monedaId,
                            Moneda = moneda,
                            SimboloMoneda = simbolo,
                            MontoConfigurado = Convert.ToDecimal(row["MontoConfigurado"]),
                            UsuarioNotificar = row["Usuario_Notificacion"] != DBNull.Value ? row["Usuario_Notificacion"].ToString()!.Trim() : "-"
                        };

                        // Configuracion_Id comes from the LEFT JOIN, so DBNull means the company
                        // has no billing configuration. All config-derived flags are forced false
                        // in that case.
                        bool tieneConfig = row["Configuracion_Id"] != DBNull.Value;
                        bool genFacturaAuto = tieneConfig && dt.Columns.Contains("GenerarFacturaAuto") && row["GenerarFacturaAuto"] != DBNull.Value && Convert.ToBoolean(row["GenerarFacturaAuto"]);
                        // EnviarNotifAuto and ConfigActiva are converted without a DBNull check
                        // because the SQL wraps them in ISNULL(..., 0).
                        bool enviarNotifAuto = tieneConfig && Convert.ToBoolean(row["EnviarNotifAuto"]);
                        bool configActiva = tieneConfig && Convert.ToBoolean(row["ConfigActiva"]);

                        decimal saldoPendiente = dt.Columns.Contains("SaldoPendienteTotal") && row["SaldoPendienteTotal"] != DBNull.Value
                            ? Convert.ToDecimal(row["SaldoPendienteTotal"])
                            : 0m;
                        bool tieneVencida = dt.Columns.Contains("TieneVencida") && row["TieneVencida"] != DBNull.Value && Convert.ToInt32(row["TieneVencida"]) > 0;
                        // Prefers the earliest due date among open invoices. Without an open
                        // balance, it falls back to the latest invoice's due date, and to null
                        // when there is no invoice at all.
                        DateTime? fechaLimitePago = dt.Columns.Contains("FechaLimiteMasProxima") && row["FechaLimiteMasProxima"] != DBNull.Value
                            ? Convert.ToDateTime(row["FechaLimiteMasProxima"])
                            : row["UltimaFacturaVence"] != DBNull.Value ? Convert.ToDateTime(row["UltimaFacturaVence"]) : (DateTime?)null;

                        // ESTADO DE CUENTA BLINDADO (4 estados
                        // canónicos): SIN CONFIGURAR / PENDIENTE / VENCIDA / AL DÍA.
                        //
                        // Reglas:
                        //   - Sin configuración → SIN CONFIGURAR (no tiene caso
                        //     a controlar).
                        //   - Con configuración + saldo > 0 + fecha_limite
                        //     superada o estatus VENCIDA → VENCIDA.
                        //   - Con configuración + saldo > 0 (aún dentro del
                        //     plazo) → PENDIENTE.
                        //   - Saldo ≤ 0 con configuración → AL DÍA.
                        dto.SaldoPendiente  = saldoPendiente;
                        // Balance and due date are stored before the state branches so the
                        // notification logic below can read dto.SaldoPendiente.
                        dto.FechaLimitePago = fechaLimitePago;

                        if (!tieneConfig)
                        {
                            // Sin ningún contrato/configuración: el cliente no
                            // tiene caso de cobranza.
                            dto.EstadoPago = "SIN CONFIGURAR";
                            dto.EstadoNotificaciones = "SIN CONFIGURAR";
                        }
                        else if (saldoPendiente > 0m)
                        {
                            // TieneVencida already folds in both the VENCIDA status and a due date
                            // before today, so no date comparison is repeated in C#.
                            dto.EstadoPago = tieneVencida ? "VENCIDA" : "PENDIENTE";
                        }
                        else
                        {
                            // A configured company with zero balance, or no non-void invoices, is
                            // AL DÍA.
                            dto.EstadoPago = "AL DÍA";
                        }

                        // The order of branches sets precedence. No config wins, then disabled
                        // notifications or inactive config, then zero balance, then overdue. For
                        // example, an active config with notifications on, a balance of 500 and
                        // TieneVencida 1 gives CORTE DE SERVICIO; the same company without an
                        // overdue invoice gives RECORDATORIO ACTIVO.
                        if (!tieneConfig)
                        {
                            dto.EstadoNotificaciones = "SIN CONFIGURAR";
                        }
                        else if (!enviarNotifAuto || !configActiva)
                        {
                            dto.EstadoNotificaciones = "DESACTIVADO";
                        }
                        else if (dto.SaldoPendiente <= 0m)
                        {
                            dto.EstadoNotificaciones = "AL DÍA";
                        }
                        else if (dto.EstadoPago == "VENCIDA")
                        {
                            dto.EstadoNotificaciones = "CORTE DE SERVICIO";
                        }
                        else
                        {
                            dto.EstadoNotificaciones = "RECORDATORIO ACTIVO";
                        }

                        // These filters run in C# because EstadoPago and EstadoNotificaciones are
                        // derived per row, not stored columns. A row whose payment state does not
                        // match is dropped by never entering this block.
                        if (string.IsNullOrWhiteSpace(estadoPago) || string.Equals(estadoPago, "TODAS", StringComparison.OrdinalIgnoreCase) || string.Equals(dto.EstadoPago, estadoPago, StringComparison.OrdinalIgnoreCase))
                        {
                            if (!string.IsNullOrWhiteSpace(monedaFiltro) && monedaFiltro != "TODAS")
                            {
                                // The selected currency goes through the same normalizer as
                                // dto.Moneda, with id 0, so both sides are compared in normalized
                                // form.
                                var monedaSeleccionada = NormalizarCodigoMoneda(monedaFiltro, 0);
                                if (!string.Equals(dto.Moneda, monedaSeleccionada, StringComparison.OrdinalIgnoreCase))
                                {
                                    continue;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(estadoNotificacionesFiltro) &&
                                !string.Equals(estadoNotificacionesFiltro, "TODAS", StringComparison.OrdinalIgnoreCase) &&
                                !string.Equals(dto.EstadoNotificaciones, estadoNotificacionesFiltro, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }

                            // true keeps only balances above zero; false keeps only balances of
                            // zero or less; null applies no balance filter.
                            if (f.SoloConSaldoPendiente.HasValue)
                            {
                                if (f.SoloConSaldoPendiente.Value && dto.SaldoPendiente <= 0m) continue;
                                if (!f.SoloConSaldoPendiente.Value && dto.SaldoPendiente > 0m) continue;
                            }

                            if (row["UltimaFacturaNumero"] != DBNull.Value)
                            {
                                var ncf = row["UltimaFacturaNCF"] != DBNull.Value ? row["UltimaFacturaNCF"].ToString()!.Trim() : "";
                                // The NCF is appended in parentheses only when present, for
                                // example "FAC #12 (value)", and otherwise just "FAC #12".
                                dto.UltimaFactura = string.IsNullOrWhiteSpace(ncf)
                                    ? $"FAC #{row["UltimaFacturaNumero"]}"
                                    : $"FAC #{row["UltimaFacturaNumero"]} ({ncf})";
                                // FechaUltimaFactura is set only when a last invoice exists, and
                                // must be assigned before the next billing date is computed below.
                                dto.FechaUltimaFactura = Convert.ToDateTime(row["UltimaFacturaFecha"]);
                            }

                            if (tieneConfig)
                            {
                                // Builds a minimal configuration holding only the fields the
                                // next-date calculation reads, defaulting to MENSUAL and day 1
                                // when those columns are null.
                                var cfg = new ConfiguracionFacturacionDTO
                                {
                                    EsActivo = configActiva,
                                    GenerarFacturaAuto = genFacturaAuto,
                                    Periodicidad = row["Periodicidad"] != DBNull.Value ? row["Periodicidad"].ToString()!.Trim() : "MENSUAL",
                                    DiaFacturacion = row["Dia_Facturacion"] != DBNull.Value ? Convert.ToInt32(row["Dia_Facturacion"]) : 1
                                };
                                // Receives the last invoice date, possibly null, and the date part
                                // of the clock so results are reproducible under a fixed clock.
                                dto.ProximaFechaFacturacion = CalcularProximaFechaFacturacion(cfg, dto.FechaUltimaFactura, hoyDate);
                            }

                            if (row["UltimoPagoFecha"] != DBNull.Value)
                            {
                                var monto = row["UltimoPagoMonto"] != DBNull.Value ? Convert.ToDecimal(row["UltimoPagoMonto"]) : 0m;
                                // The payment's own currency id wins. Without it, the payment is
                                // shown with the company's configured currency id and normalized
                                // currency text.
                                var monedaPago = dt.Columns.Contains("UltimoPagoMonedaId") && row["UltimoPagoMonedaId"] != DBNull.Value ? Convert.ToInt32(row["UltimoPagoMonedaId"]) : monedaId;
                                var simboloPago = ObtenerSimboloMoneda(dt.Columns.Contains("UltimoPagoMoneda") && row["UltimoPagoMoneda"] != DBNull.Value ? row["UltimoPagoMoneda"].ToString()! : moneda, monedaPago);
                                // The amount uses the current culture's N2 format with the symbol
                                // prefixed. For example, 1234.5 is formatted with two decimals and
                                // culture-specific group separators.
                                dto.UltimoPago = $"{simboloPago}{monto:N2}";
                                dto.FechaUltimoPago = Convert.ToDateTime(row["UltimoPagoFecha"]);
                            }

                            empresasList.Add(dto);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Authorization failures are rethrown unchanged so they are not swallowed by the
                // general handler below.
                throw;
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException is rethrown here before the SqlException filter, so it
                // propagates unchanged.
                throw;
            }
            catch (SqlException sqlEx) when (sqlEx.Number == 207 || sqlEx.Number == 208 || sqlEx.Number == 2812)
            {
                // Identificadores faltantes (columna o tabla) — el script de migración SQL no fue aplicado.
                ERPLogger.LogError(SanitizarExcepcionParaLog(sqlEx, out _), "EmpresaAdminBLL.ObtenerListadoEmpresas");
                // SQL Server errors 207, 208 and 2812 mean an unknown column, object or stored
                // procedure. They are logged and surfaced as InvalidOperationException so the
                // caller sees a schema problem instead of an empty list.
                throw new InvalidOperationException(
                    "El esquema de base de datos del módulo Administración de Empresas tiene migraciones SQL pendientes " +
                    "(faltan columnas u objetos requeridos). Ejecute en orden los scripts " +
                    "Database/Updates/20261126_01..04_AdminEmpresas_*.sql y vuelva a consultar.");
            }
            catch (Exception ex)
            {
                // Any other error is logged after sanitizing and the method returns whatever was
                // collected so far.
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerListadoEmpresas");
            }

            return empresasList;
        }

        /// <summary>
        /// Returns an empty list for a null db before any authorization check. Otherwise
        /// authorization runs outside the try, so its exceptions reach the caller directly.
        /// </summary>
        public static List<string> ObtenerPlanesServicioDisponibles(IDataBD? db, ContextoAdminEmpresas? ctx = null)
        {
            var planes = new List<string>();
            if (db == null) return planes;

            ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" });

            try
            {
                int empresaAdminId = ObtenerEmpresaAdministradoraId(db);
                // Blank plans are reported as 'Estándar', the same default used by the listing
                // query and its plan filter, so every listed plan is a valid filter value.
                DataTable dt = db.GetSQL(@"
                    SELECT DISTINCT
                        ISNULL(NULLIF(LTRIM(RTRIM(Plan_Servicio)), ''), 'Estándar') AS PlanServicio
                    FROM TEMPRESAS_CONFIGURACION_FACTURACION
                    WHERE Empresa_Admin_Id = @AdminId
                    ORDER BY PlanServicio ASC",
                    new List<Parametro> { new Parametro("@AdminId", empresaAdminId) });

                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The Contains check repeats the SQL DISTINCT after trimming and is
                        // case-sensitive, so values differing only in case both appear.
                        var plan = row["PlanServicio"]?.ToString()?.Trim();
                        if (!string.IsNullOrWhiteSpace(plan) && !planes.Contains(plan))
                        {
                            planes.Add(plan);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException propagates here just as in the listing. Other errors
                // are logged, and whatever plans were collected are returned.
                throw;
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerPlanesServicioDisponibles");
            }

            return planes;
        }

        public static ConfiguracionFacturacionDTO? ObtenerConfiguracion(IDataBD? db, int empresaId)
        {
            // Delegates with a null context, leaving ValidarAutorizacionYAlcance to decide how a
            // missing context is handled.
            return ObtenerConfiguracion(db, null, empresaId);
        }

        public static ConfiguracionFacturacionDTO? ObtenerConfiguracion(IDataBD? db, ContextoAdminEmpresas? ctx, int empresaId)
        {
            // Invalid input returns null before authorization. The empresaId is then passed to
            // ValidarAutorizacionYAlcance together with three permission codes for the scope
            // check.
            if (db == null || empresaId <= 0) return null;

            ValidarAutorizacionYAlcance(db, ctx, new[]
            {
                "ADMIN_EMPRESAS_CONSULTAR",
                "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION",
                "ADMIN_EMPRESAS_GENERAR_FACTURA"
            }, empresaId);

            try
            {
                return ObtenerConfiguracionInterno(db, empresaId);
            }
            catch (UnauthorizedAccessException)
            {
                // Only authorization failures propagate here. Any other error, including
                // InvalidOperationException, is logged with the company id and turns into a null
                // result.
                throw;
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerConfiguracion", "", empresaId);
            }

            return null;
        }

        /// <summary>
        /// Has no authorization or exception handling of its own, so callers must validate first
        /// and catch errors. Returns null when db returns no table or no matching row.
        /// </summary>
        private static ConfiguracionFacturacionDTO? ObtenerConfiguracionInterno(IDataBD db, int empresaId)
        {
            var parametros = new List<Parametro> { new Parametro("@EmpresaId", empresaId) };
            // The currency LEFT JOIN keeps the configuration even when Moneda_Id has no matching
            // currency row; the code and name are then empty.
            DataTable dt = db.GetSQL("SELECT TOP 1 C.*, M.Codigo AS Moneda_Codigo, M.Nombre AS Moneda_Nombre FROM TEMPRESAS_CONFIGURACION_FACTURACION C LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = C.Moneda_Id WHERE C.Empresa_Id = @EmpresaId", parametros);

            if (dt != null && dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];
                // Currency id defaults to 1 when null, and code and name are combined exactly as
                // in the listing, so both paths produce the same Moneda text.
                int monedaId = row["Moneda_Id"] != DBNull.Value ? Convert.ToInt32(row["Moneda_Id"]) : 1;
                string monedaCodigo = dt.Columns.Contains("Moneda_Codigo") && row["Moneda_Codigo"] != DBNull.Value ? row["Moneda_Codigo"].ToString()! : string.Empty;
                string monedaNombre = dt.Columns.Contains("Moneda_Nombre") && row["Moneda_Nombre"] != DBNull.Value ? row["Moneda_Nombre"].ToString()! : string.Empty;
                var moneda = NormalizarCodigoMoneda(string.IsNullOrWhiteSpace(monedaCodigo) ? monedaNombre : $"{monedaCodigo} {monedaNombre}", monedaId);

                // These columns are converted without DBNull checks, so a null in any of them
                // throws and is logged as an error by ObtenerConfiguracion.
                var cfg = new ConfiguracionFacturacionDTO
                {
                    ConfiguracionId = Convert.ToInt32(row["Configuracion_Id"]),
                    EmpresaId = Convert.ToInt32(row["Empresa_Id"]),
                    EmpresaAdminId = Convert.ToInt32(row["Empresa_Admin_Id"]),
                    Monto = Convert.ToDecimal(row["Monto"]),
                    MonedaId = monedaId,
                    Moneda = moneda,
                    Periodicidad = row["Periodicidad"].ToString()!.Trim(),
                    DiaFacturacion = Convert.ToInt32(row["Dia_Facturacion"]),
                    DiasGraciaPago = Convert.ToInt32(row["Dias_Gracia_Pago"]),
                    DiaCorte = Convert.ToInt32(row["Dia_Corte"]),
                    TipoNcf = Convert.ToInt32(row["Tipo_NCF"]),
                    CondicionPago = row["Condicion_Pago"].ToString()!.Trim(),
                    ConceptoFactura = row["Concepto_Factura"].ToString()!.Trim(),
                    UsuarioResponsable = row["Usuario_Responsable"] != DBNull.Value ? row["Usuario_Responsable"].ToString()!.Trim() : "",
                    UsuarioNotificacion = row["Usuario_Notificacion"] != DBNull.Value ? row["Usuario_Notificacion"].ToString()!.Trim() : "",
                    GenerarFacturaAuto = Convert.ToBoolean(row["Generar_Factura_Auto"]),
                    EnviarNotifAuto = Convert.ToBoolean(row["Enviar_Notif_Auto"]),
                    EsActivo = Convert.ToBoolean(row["EsActivo"])
                };

                // Tax percentage, product and plan are read only when the column exists in the
                // result and is not null. Otherwise they keep the DTO's own defaults.
                if (dt.Columns.Contains("Impuesto_Porcentaje") && row["Impuesto_Porcentaje"] != DBNull.Value)
                {
                    cfg.ImpuestoPorcentaje = Convert.ToDecimal(row["Impuesto_Porcentaje"]);
                }

                if (dt.Columns.Contains("Producto_Id") && row["Producto_Id"] != DBNull.Value)
                {
                    cfg.ProductoId = Convert.ToInt32(row["Producto_Id"]);
                }

                if (dt.Columns.Contains("Plan_Servicio") && row["Plan_Servicio"] != DBNull.Value)
                {
                    // Unlike the listing, a blank plan is not replaced with 'Estándar' here; it is
                    // kept as the trimmed text.
                    cfg.PlanServicio = row["Plan_Servicio"].ToString()!.Trim();
                }

                return cfg;
            }
            return null;
        }

        /// <summary>
        /// Saves without a context, using the caller-supplied user name.
        /// </summary>
        public static bool GuardarConfiguracion(IDataBD? db, ConfiguracionFacturacionDTO config, string usuario)
            => GuardarConfiguracionInternal(db, null, config, usuario);

        public static bool GuardarConfiguracion(IDataBD? db, ContextoAdminEmpresas ctx, ConfiguracionFacturacionDTO config)
        {
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            // A null context is rejected, and the user name is taken from the context rather than
            // passed separately.
            return GuardarConfiguracionInternal(db, ctx, config, ctx.NombreUsuario);
        }
    }
}
