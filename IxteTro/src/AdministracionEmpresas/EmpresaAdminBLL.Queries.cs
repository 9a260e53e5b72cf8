/*
 * Read-only queries that feed a per-company "Detalle 360" view: one summary object plus separate
 * tables for invoices, payment receipts, users, offices, scheduled notifications and the audit
 * log. Each public entry point with a context parameter follows the same order. It returns null
 * for a null database or an id of 0 or less, then runs the authorization check outside the try so
 * its exceptions reach the caller. Next it calls a private helper that runs one parameterized
 * query, and only after that records the cross-access audit. Any other exception is logged and
 * turned into an empty result, and the two-argument overloads forward a null context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas;

public partial class EmpresaAdminBLL
{
    /// <summary>
    /// Resumen base de una empresa. Los datos de configuración y los agregados financieros
    /// sólo se cargan cuando el usuario puede consultar.
    /// </summary>
    private static EmpresaDetalle360DTO ObtenerResumenBasicoInterno(
        IDataBD db,
        int empresaId,
        bool puedeConsultar,
        bool cargarAgregadosFinancieros,
        Func<DateTime> clock)
    {
        // Only EmpresaId is set up front, so Existe stays false when no TEMPRESAS row matches,
        // which is the only signal callers get that the company does not exist.
        var dto = new EmpresaDetalle360DTO { EmpresaId = empresaId };

        // This parameter list is reused by the active-users count below, so it must keep only
        // @EmpresaId.
        var p = new List<Parametro> { new Parametro("@EmpresaId", empresaId) };
        // A NULL EsActivo reads here as inactive (ISNULL to 0), the opposite of the user queries,
        // which default a NULL flag to active.
        var dt = db.GetSQL(@"
                SELECT TOP 1
                    Empresa_Id,
                    RNC,
                    Nombre,
                    Siglas,
                    Slogan,
                    Direccion_Web,
                    Moneda_Id,
                    ISNULL(EsActivo, 0) AS EsActivo,
                    Mensaje_Factura,
                    Fecha_Adicionado,
                    Fecha_Modificado
                FROM TEMPRESAS
                WHERE Empresa_Id = @EmpresaId", p);

        if (dt != null && dt.Rows.Count > 0)
        {
            var r = dt.Rows[0];
            dto.Existe = true;
            // Each text field checks that the column exists and is not DBNull, falling back to an
            // empty string, and trims the value, so padded CHAR values come back clean.
            dto.Nombre = dt.Columns.Contains("Nombre") && r["Nombre"] != DBNull.Value ? r["Nombre"].ToString().Trim() : string.Empty;
            dto.RNC = dt.Columns.Contains("RNC") && r["RNC"] != DBNull.Value ? r["RNC"].ToString().Trim() : string.Empty;
            dto.Siglas = dt.Columns.Contains("Siglas") && r["Siglas"] != DBNull.Value ? r["Siglas"].ToString().Trim() : string.Empty;
            dto.Slogan = dt.Columns.Contains("Slogan") && r["Slogan"] != DBNull.Value ? r["Slogan"].ToString().Trim() : string.Empty;
            dto.DireccionWeb = dt.Columns.Contains("Direccion_Web") && r["Direccion_Web"] != DBNull.Value ? r["Direccion_Web"].ToString().Trim() : string.Empty;
            dto.MensajeFactura = dt.Columns.Contains("Mensaje_Factura") && r["Mensaje_Factura"] != DBNull.Value ? r["Mensaje_Factura"].ToString().Trim() : string.Empty;
            dto.EsActivo = dt.Columns.Contains("EsActivo") && r["EsActivo"] != DBNull.Value && Convert.ToBoolean(r["EsActivo"]);
            if (dt.Columns.Contains("Moneda_Id") && r["Moneda_Id"] != DBNull.Value)
            {
                dto.MonedaId = Convert.ToInt32(r["Moneda_Id"]);
                dto.Moneda = NormalizarCodigoMoneda(null, dto.MonedaId);
                dto.SimboloMoneda = ObtenerSimboloMoneda(dto.Moneda, dto.MonedaId);
            }
            if (dt.Columns.Contains("Fecha_Adicionado") && r["Fecha_Adicionado"] != DBNull.Value)
            {
                dto.FechaAdicionado = Convert.ToDateTime(r["Fecha_Adicionado"]);
            }
            if (dt.Columns.Contains("Fecha_Modificado") && r["Fecha_Modificado"] != DBNull.Value)
            {
                dto.FechaModificado = Convert.ToDateTime(r["Fecha_Modificado"]);
            }
        }

        // A missing company stops here, so none of the follow-up queries run.
        if (!dto.Existe) return dto;

        if (cargarAgregadosFinancieros)
        {
            var usuarios = db.GetSQL(@"
                    SELECT COUNT(1) AS UsuariosActivos
                    FROM TACCESOS_USUARIOS
                    WHERE Empresa_Id = @EmpresaId
                      AND ISNULL(EsActivo, 1) = 1", p);
            if (usuarios != null && usuarios.Rows.Count > 0 && usuarios.Rows[0][0] != DBNull.Value)
            {
                dto.UsuariosActivos = Convert.ToInt32(usuarios.Rows[0][0]);
            }
        }

        // Without the consult permission the result carries only the basic row and the user count;
        // configuration, plan, balances, next billing date and last payment keep their defaults.
        if (!puedeConsultar) return dto;

        // Configuration takes precedence over TEMPRESAS for the currency fields.
        dto.Configuracion = ObtenerConfiguracionInterno(db, empresaId);
        if (dto.Configuracion != null)
        {
            dto.MonedaId = dto.Configuracion.MonedaId;
            dto.Moneda = dto.Configuracion.Moneda;
            dto.SimboloMoneda = ObtenerSimboloMoneda(dto.Configuracion.Moneda, dto.Configuracion.MonedaId);
            // A null or blank plan is shown as "Estándar".
            dto.PlanServicio = string.IsNullOrWhiteSpace(dto.Configuracion.PlanServicio)
                ? "Estándar"
                : dto.Configuracion.PlanServicio;
        }

        if (cargarAgregadosFinancieros)
        {
            // Both financial queries filter on this id, so only invoices and receipts that belong
            // to the administrating company are counted.
            var adminId = ObtenerEmpresaAdministradoraId(db);
            // The injectable clock lets tests fix "today"; with no clock, local DateTime.Now is
            // used, and .Date drops the time of day.
            var hoy = (clock?.Invoke() ?? DateTime.Now).Date;
            // Only positive balances are summed and counted, while MAX(Fecha_Factura) spans every
            // non-annulled invoice, paid ones included. Balances 500, 0 and -20 give
            // SaldoPendiente 500 and FacturasPendientes 1. With no GROUP BY the query still
            // returns one row when nothing matches, with zeros from ISNULL and a NULL date.
            var facturacion = db.GetSQL(@"
                    SELECT
                        ISNULL(SUM(CASE WHEN Saldo_Pendiente > 0 THEN Saldo_Pendiente ELSE 0 END), 0) AS SaldoPendiente,
                        ISNULL(SUM(CASE WHEN Saldo_Pendiente > 0 THEN 1 ELSE 0 END), 0) AS FacturasPendientes,
                        MAX(Fecha_Factura) AS UltimaFechaFactura
                    FROM TEMPRESAS_FACTURACION_PERIODOS
                    WHERE Empresa_Id = @EmpresaId
                      AND Empresa_Admin_Id = @AdminId
                      AND Estatus <> 'ANULADA'",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@AdminId", adminId)
                    });

            // Stays null when the company has no invoices, and is passed as such to the next-date
            // calculation.
            DateTime? ultimaFechaFactura = null;
            if (facturacion != null && facturacion.Rows.Count > 0)
            {
                var r = facturacion.Rows[0];
                if (facturacion.Columns.Contains("SaldoPendiente") && r["SaldoPendiente"] != DBNull.Value)
                {
                    dto.SaldoPendiente = Convert.ToDecimal(r["SaldoPendiente"]);
                }
                if (facturacion.Columns.Contains("FacturasPendientes") && r["FacturasPendientes"] != DBNull.Value)
                {
                    dto.FacturasPendientes = Convert.ToInt32(r["FacturasPendientes"]);
                }
                if (facturacion.Columns.Contains("UltimaFechaFactura") && r["UltimaFechaFactura"] != DBNull.Value)
                {
                    ultimaFechaFactura = Convert.ToDateTime(r["UltimaFechaFactura"]);
                }
            }

            // The next billing date is only calculated when a configuration exists; otherwise the
            // property keeps its default.
            if (dto.Configuracion != null)
            {
                dto.ProximaFechaFacturacion = CalcularProximaFechaFacturacion(dto.Configuracion, ultimaFechaFactura, hoy);
            }

            // Finds the most recent valid receipt of the administrating company applied to this
            // company's invoices. Receipts with Origen 'R' match a sale by loan id when both sides
            // have one. Otherwise they match by invoice number plus either equal entity ids or an
            // equal CedulaRNC after trimming and removing hyphens and spaces, with the four listed
            // values excluded. Other origins match the sale by Identificador_Id. The INNER JOIN
            // drops receipts that resolve to no non-annulled period of this company, and the loan
            // join drops loans with status N or R or a rejection date.
            var pago = db.GetSQL(@"
                    SELECT TOP 1
                        R.Monto,
                        R.Fecha,
                        ISNULL(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), 'DOP') AS Moneda,
                        FP.Moneda_Id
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
                       AND FP.Empresa_Id = @EmpresaId
                       AND FP.Estatus <> 'ANULADA'
                    LEFT JOIN TPRESTAMOS P
                        ON P.Empresa_Id = R.Empresa_Id
                       AND (
                             (R.Origen = 'R' AND P.Prestamo_Id = R.Documento_Id)
                             OR (R.Origen <> 'R' AND CAST(P.Prestamo_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))))
                           )
                    WHERE R.Empresa_Id = @AdminId
                      AND ISNULL(R.EsNulo, 0) = 0
                      AND R.Fecha_Anulado IS NULL
                      AND (P.Prestamo_Id IS NULL OR (ISNULL(P.Estatus_Id, '') NOT IN ('N', 'R') AND P.Rechazado_Fecha IS NULL))
                    ORDER BY R.Fecha DESC, R.Recibo_Id DESC",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId),
                        new Parametro("@AdminId", adminId)
                    });

            if (pago != null && pago.Rows.Count > 0)
            {
                var r = pago.Rows[0];
                // A NULL amount is treated as 0, so a matched receipt still produces a
                // last-payment entry.
                var monto = r["Monto"] != DBNull.Value ? Convert.ToDecimal(r["Monto"]) : 0m;
                // Falls back to the company currency when the period row has no Moneda_Id.
                var monedaId = pago.Columns.Contains("Moneda_Id") && r["Moneda_Id"] != DBNull.Value
                    ? Convert.ToInt32(r["Moneda_Id"])
                    : dto.MonedaId;
                // The SQL already turns a blank period currency into 'DOP', so dto.Moneda is only
                // used if the column is missing or NULL; the variable ends up holding the symbol,
                // not the code.
                var moneda = ObtenerSimboloMoneda(
                    pago.Columns.Contains("Moneda") && r["Moneda"] != DBNull.Value ? r["Moneda"].ToString().Trim() : dto.Moneda,
                    monedaId);
                dto.UltimoPagoMonto = monto;
                // N2 follows the current culture: with symbol "$" and amount 1234.5 an en-US
                // thread shows "$1,234.50".
                dto.UltimoPago = $"{moneda}{monto:N2}";
                if (r["Fecha"] != DBNull.Value)
                    dto.FechaUltimoPago = Convert.ToDateTime(r["Fecha"]);
            }
        }

        return dto;
    }


    /// <summary>
    /// Returns every period of the company, annulled ones included (unlike the summary aggregates),
    /// newest period first; a null result from GetSQL becomes an empty table so callers can bind it
    /// directly.
    /// </summary>
    private static DataTable ObtenerFacturasDetalleInterno(IDataBD db, int empresaId)
    {
        return db.GetSQL(@"
                SELECT
                    Periodo_Id, Empresa_Id, Empresa_Admin_Id, Configuracion_Id,
                    Periodo, Factura_Id, Numero_Factura, NCF,
                    Fecha_Factura, Fecha_Vencimiento, Monto, Monto_Pagado,
                    Saldo_Pendiente, Estatus, Moneda_Id,
                    ISNULL(NULLIF(LTRIM(RTRIM(Moneda)), ''), 'DOP') AS Moneda,
                    Fecha_Ultimo_Pago, Usuario_Ultimo_Pago, Error_Fiscal
                FROM TEMPRESAS_FACTURACION_PERIODOS
                WHERE Empresa_Id = @EmpresaId
                ORDER BY Periodo DESC, Factura_Id DESC",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
    }

    /// <summary>
    /// Recibos de caja de la empresa administradora aplicados a las facturas de la empresa seleccionada.
    /// </summary>
    private static DataTable ObtenerPagosDetalleInterno(IDataBD db, int empresaId)
    {
        // Receipts are looked up under the administrating company, while the billing periods are
        // filtered by the selected company.
        var adminId = ObtenerEmpresaAdministradoraId(db);

        // Uses the same receipt-to-invoice matching as the last-payment query in the summary, but
        // returns every match. DISTINCT collapses rows that come out identical when the joins
        // match more than once. FormaPago takes the first positive amount in the order transfer,
        // card, cheque, and otherwise cash, so a receipt with 50 by transfer and 100 by card is
        // labelled TRANSFERENCIA.
        return db.GetSQL(@"
                SELECT DISTINCT
                    R.Unico,
                    R.Recibo_Id, R.Fecha, R.Concepto, R.Monto,
                    CASE
                        WHEN R.En_Transferencia > 0 THEN 'TRANSFERENCIA'
                        WHEN R.En_Tarjetas > 0 THEN 'TARJETA'
                        WHEN R.En_Cheques > 0 THEN 'CHEQUE'
                        ELSE 'EFECTIVO'
                    END AS FormaPago,
                    R.Banco, R.Cuenta, R.Referencia,
                    R.En_Efectivo, R.En_Transferencia, R.En_Cheques, R.En_Tarjetas,
                    ISNULL(NULLIF(LTRIM(RTRIM(FP.Moneda)), ''), 'DOP') AS Moneda,
                    FP.Factura_Id,
                    FP.Numero_Factura,
                    FP.Periodo,
                    R.Adicionado_Por, R.Fecha_Adicionado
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
                   AND FP.Empresa_Id = @EmpresaId
                   AND FP.Estatus <> 'ANULADA'
                LEFT JOIN TPRESTAMOS P
                    ON P.Empresa_Id = R.Empresa_Id
                   AND (
                         (R.Origen = 'R' AND P.Prestamo_Id = R.Documento_Id)
                         OR (R.Origen <> 'R' AND CAST(P.Prestamo_Id AS VARCHAR(20)) = LTRIM(RTRIM(ISNULL(V.Prestamo_Id, ''))))
                       )
                WHERE R.Empresa_Id = @AdminId
                  AND ISNULL(R.EsNulo, 0) = 0
                  AND R.Fecha_Anulado IS NULL
                  AND (P.Prestamo_Id IS NULL OR (ISNULL(P.Estatus_Id, '') NOT IN ('N', 'R') AND P.Rechazado_Fecha IS NULL))
                ORDER BY R.Fecha DESC, R.Recibo_Id DESC",
                new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId),
                    new Parametro("@AdminId", adminId)
                }) ?? new DataTable();
    }


    /// <summary>
    /// NombreCompleto always joins the trimmed parts with one space, so a user with both names NULL
    /// gets " ". NULL flags default to active, not blocked, and false for the role flags.
    /// </summary>
    private static DataTable ObtenerUsuariosDetalleInterno(IDataBD db, int empresaId)
    {
        return db.GetSQL(@"
                SELECT
                    Unico,
                    Empresa_Id,
                    Oficina_Id,
                    Nombre_Usuario,
                    Nombres,
                    Apellidos,
                    LTRIM(RTRIM(ISNULL(Nombres, ''))) + ' ' + LTRIM(RTRIM(ISNULL(Apellidos, ''))) AS NombreCompleto,
                    ISNULL(EsActivo, 1) AS EsActivo,
                    ISNULL(EsBloqueado, 0) AS EsBloqueado,
                    ISNULL(EsCajero, 0) AS EsCajero,
                    ISNULL(EsSupervisor, 0) AS EsSupervisor,
                    ISNULL(EsSuperAdmin, 0) AS EsSuperAdmin,
                    Ultimo_Login,
                    ISNULL(Requiere_Cambio_Clave, 0) AS Requiere_Cambio_Clave,
                    Fecha_Vence_Clave,
                    Fecha_Adicionado,
                    Fecha_Modificado
                FROM TACCESOS_USUARIOS
                WHERE Empresa_Id = @EmpresaId
                ORDER BY Nombres, Apellidos, Nombre_Usuario",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
    }

    /// <summary>
    /// The principal office sorts first (NULL counts as not principal), then offices by ascending
    /// id.
    /// </summary>
    private static DataTable ObtenerOficinasDetalleInterno(IDataBD db, int empresaId)
    {
        return db.GetSQL(@"
                SELECT
                    Oficina_Id, Empresa_Id, Nombre, Tipo, Direccion,
                    Telefono1, Telefono2, EMail, Gerente,
                    EsPrincipal, EsActivo, Fecha_Adicionado, Fecha_Modificado
                FROM TEMPRESAS_OFICINAS
                WHERE Empresa_Id = @EmpresaId
                ORDER BY ISNULL(EsPrincipal, 0) DESC, Oficina_Id ASC",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
    }

    /// <summary>
    /// Newest scheduled notifications first, with the id breaking ties on the same date.
    /// </summary>
    private static DataTable ObtenerNotificacionesDetalleInterno(IDataBD db, int empresaId)
    {
        return db.GetSQL(@"
                SELECT
                    Notificacion_Prog_Id, Empresa_Id, Factura_Id, Tipo_Notificacion,
                    Fecha_Programada, Fecha_Enviada, Usuario_Destino, Estatus,
                    Error_Mensaje, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado
                FROM TEMPRESAS_NOTIFICACIONES_PROGRAMADAS
                WHERE Empresa_Id = @EmpresaId
                ORDER BY Fecha_Programada DESC, Notificacion_Prog_Id DESC",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
    }

    /// <summary>
    /// Reads the company's entries from TSISTEMA_LOG, newest first, and records a cross-access
    /// audit only when the caller asks for it.
    /// </summary>
    private static DataTable ObtenerAuditoriaEmpresaInterno(IDataBD db, ContextoAdminEmpresas ctx, int empresaId, int top, bool auditarTransversal)
    {
        // Caps the row count: 0 or negative gives 100, 5000 gives 1000, 50 stays 50.
        var limite = top > 0 ? Math.Min(top, 1000) : 100;
        var p = new List<Parametro>
        {
            new Parametro("@Top", limite),
            new Parametro("@EmpresaId", empresaId)
        };

        var dt = db.GetSQL(@"
                SELECT TOP (@Top)
                    Unico, Fecha, Nombre_Tabla, Registro_Id, Tipo, Concepto,
                    Autor, Empresa_Id, ValoresAnteriores, ValoresNuevos,
                    Resultado, CorrelacionId, Equipo
                FROM TSISTEMA_LOG
                WHERE Empresa_Id = @EmpresaId
                ORDER BY Fecha DESC, Unico DESC", p);

        // A null result becomes an empty table before any auditing, so the method never returns
        // null.
        if (dt == null) dt = new DataTable();
        // The audit runs after the query, so a query that throws leaves no audit entry.
        if (auditarTransversal)
        {
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_AUDITORIA", "TSISTEMA_LOG");
        }

        return dt;
    }

    /// <summary>
    /// Carga el resumen del Detalle 360: datos generales, configuración y agregados financieros.
    /// </summary>
    public static EmpresaDetalle360DTO ObtenerDetalle360Resumen(IDataBD db, int empresaId)
    {
        // Forwards a null context; how authorization then behaves is decided by
        // ValidarAutorizacionYAlcance.
        return ObtenerDetalle360Resumen(db, null, empresaId);
    }

    public static EmpresaDetalle360DTO? ObtenerDetalle360Resumen(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId, Func<DateTime>? clock = null)
    {
        // Invalid input returns null without any authorization check or query.
        if (db == null || empresaId <= 0) return null;
        // Outside the try, so whatever this check throws reaches the caller without being logged
        // or replaced by an empty DTO.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_USUARIOS" }, empresaId, false);

        try
        {
            // This second check decides how much is loaded: when it is false, only the basic row
            // and user count come back, as in ObtenerResumenBasicoInterno.
            var puedeConsultar = TienePermisoEnContexto(db, ctx, "ADMIN_EMPRESAS_CONSULTAR", true);
            // This entry point always asks for the financial aggregates.
            var dto = ObtenerResumenBasicoInterno(db, empresaId, puedeConsultar, true, clock);
            // Audit happens only after the data loaded successfully.
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_DETALLE_360_RESUMEN", "TEMPRESAS");
            return dto;
        }
        catch (UnauthorizedAccessException)
        {
            // Authorization failures from inside the try are rethrown rather than turned into an
            // empty DTO.
            throw;
        }
        catch (InvalidOperationException)
        {
            // InvalidOperationException is also rethrown here and in the Pagos method, while the
            // Facturación, Usuarios and Oficinas methods log it and return an empty table.
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerDetalle360Resumen", "", empresaId);
            // The fallback DTO has Existe false, so callers cannot tell a load failure from a
            // company that does not exist.
            return new EmpresaDetalle360DTO { EmpresaId = empresaId };
        }
    }

    /// <summary>
    /// Carga la tabla Facturación del Detalle 360.
    /// </summary>
    public static DataTable ObtenerDetalle360Facturacion(IDataBD db, int empresaId)
    {
        // Forwards a null context to the overload below.
        return ObtenerDetalle360Facturacion(db, null, empresaId);
    }

    public static DataTable? ObtenerDetalle360Facturacion(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId)
    {
        // Invalid input returns null, while a failed query returns an empty table, so callers can
        // tell the two apart.
        if (db == null || empresaId <= 0) return null;
        // Requires only the consult permission, a shorter list than the summary and the Pagos
        // method use.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, empresaId, false);

        try
        {
            // The helper never returns null, so dt is always a table.
            var dt = ObtenerFacturasDetalleInterno(db, empresaId);
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_DETALLE_360_FACTURACION", "TEMPRESAS_FACTURACION_PERIODOS");
            return dt;
        }
        catch (UnauthorizedAccessException)
        {
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerDetalle360Facturacion", "", empresaId);
            // Logged and swallowed, including InvalidOperationException, which reaches this catch
            // here.
            return new DataTable();
        }
    }

    /// <summary>
    /// Carga la tabla Pagos del Detalle 360.
    /// </summary>
    public static DataTable ObtenerDetalle360Pagos(IDataBD db, int empresaId)
    {
        // Forwards a null context to the overload below.
        return ObtenerDetalle360Pagos(db, null, empresaId);
    }

    public static DataTable? ObtenerDetalle360Pagos(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId)
    {
        if (db == null || empresaId <= 0) return null;
        // The permission list adds the payments permission next to the consult permission.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_PAGOS" }, empresaId, false);

        try
        {
            var dt = ObtenerPagosDetalleInterno(db, empresaId);
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_DETALLE_360_PAGOS", "TCAJAS_RECIBOS");
            return dt;
        }
        catch (UnauthorizedAccessException)
        {
            throw;
        }
        catch (InvalidOperationException)
        {
            // Rethrown like UnauthorizedAccessException instead of being logged as a query
            // failure.
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerDetalle360Pagos", "", empresaId);
            // A failed receipt query yields an empty table after logging the sanitized exception.
            return new DataTable();
        }
    }

    /// <summary>
    /// Carga la tabla Usuarios del Detalle 360.
    /// </summary>
    public static DataTable ObtenerDetalle360Usuarios(IDataBD db, int empresaId)
    {
        // Forwards a null context to the overload below.
        return ObtenerDetalle360Usuarios(db, null, empresaId);
    }

    public static DataTable? ObtenerDetalle360Usuarios(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId)
    {
        if (db == null || empresaId <= 0) return null;
        // Same permission list as the summary, which pairs the consult permission with the users
        // permission.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR", "ADMIN_EMPRESAS_USUARIOS" }, empresaId, false);

        try
        {
            var dt = ObtenerUsuariosDetalleInterno(db, empresaId);
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_DETALLE_360_USUARIOS", "TACCESOS_USUARIOS");
            return dt;
        }
        catch (UnauthorizedAccessException)
        {
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerDetalle360Usuarios", "", empresaId);
            // Any non-authorization failure, InvalidOperationException included, is logged and
            // returns an empty table.
            return new DataTable();
        }
    }

    /// <summary>
    /// Carga la tabla Oficinas del Detalle 360.
    /// </summary>
    public static DataTable ObtenerDetalle360Oficinas(IDataBD db, int empresaId)
    {
        // Forwards a null context to the overload below.
        return ObtenerDetalle360Oficinas(db, null, empresaId);
    }

    public static DataTable? ObtenerDetalle360Oficinas(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId)
    {
        if (db == null || empresaId <= 0) return null;
        // Only the consult permission is passed, as for Facturación.
        ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_CONSULTAR" }, empresaId, false);

        try
        {
            var dt = ObtenerOficinasDetalleInterno(db, empresaId);
            AuditarAccesoTransversalSiAplica(db, ctx, empresaId, "CONSULTA_DETALLE_360_OFICINAS", "TEMPRESAS_OFICINAS");
            return dt;
        }
        catch (UnauthorizedAccessException)
        {
            throw;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(SanitizarExcepcionParaLog(ex, out _), "EmpresaAdminBLL.ObtenerDetalle360Oficinas", "", empresaId);
            // Logged with the method name and company id, then an empty table is returned.
            return new DataTable();
        }
    }

    /// <summary>
    /// Carga la tabla Notificaciones programadas del Detalle 360.
    /// </summary>
    public static DataTable ObtenerDetalle360Notificaciones(IDataBD db, int empresaId)
    {
        // Forwards a null context to the three-argument overload.
        return ObtenerDetalle360Notificaciones(db, null, empresaId);
    }
}
