/*
 * Bills each managed company once per yyyy-MM period by recording a sale from the administering
 * company, and tracks the balance, due date and fiscal status of that bill. The bulk run selects
 * companies due for billing and calls the per-period method for each one; that method reads the
 * billing configuration, records the sale through temporary tables and a stored procedure, inserts
 * the period row, optionally schedules the first notice and then sends the document to the DGII. A
 * period that already has a non-voided row is never billed twice. An existing period is only
 * resent when its Error_Fiscal starts with the uncertain-emission prefix. A separate method marks
 * overdue periods, and every query is scoped to the administering company id.
 */
using System.Data;
using System.Globalization;
using DralaZo.Servicios;
using IxteTro.DGII.ValidacionPreventiva;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.AdministracionEmpresas;

/// <summary>
/// Facturación del servicio a las empresas administradas: cada período (yyyy-MM) de una empresa
/// con configuración activa se factura una vez, como venta de la empresa administradora (por
/// TTEMPORAL_VENTAS y SP_VENTAS_GRABA_FACTURA), y queda en TEMPRESAS_FACTURACION_PERIODOS con su
/// saldo. Los comprobantes electrónicos se envían a la DGII por IFiscalService; si el envío no
/// se confirma, el período queda con Error_Fiscal "EMISION_INCIERTA:" para el reintento del ciclo diario.
/// </summary>
public static class EmpresaBillingBLL
{
    /// <summary>Prefijo de Error_Fiscal de un envío a la DGII que no se pudo confirmar.</summary>
    public const string PrefijoEmisionIncierta = "EMISION_INCIERTA:";

    /// <summary>Fábrica de IFiscalService cuando el llamador no pasa uno (la registra DralaZo.Servicios.FiscalService).</summary>
    public static Func<IDataBD, IFiscalService>? DefaultFiscalServiceFactory { get; set; }

    #region Vencimientos

    /// <summary>
    /// Marca VENCIDA los períodos PENDIENTE o PAGO_PARCIAL con saldo cuya fecha de vencimiento es
    /// anterior a hoy. Devuelve cuántos marcó; los errores vuelven en error.
    /// </summary>
    public static int ActualizarFacturasVencidasConEstado(IDataBD db, ContextoAdminEmpresas? ctx, string usuario, Func<DateTime>? clock, out string? error)
    {
        error = null;
        // An injected clock makes the cutoff testable; without one, local server time is used.
        DateTime hoy = clock?.Invoke() ?? DateTime.Now;
        try
        {
            int adminId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db);
            // Returns the number of rows the UPDATE touched. Both sides are compared as dates, so
            // a bill due today stays as it is and is marked only from the next day on. Periods
            // already VENCIDA, paid or voided are never rewritten.
            return db.EjecutarSQL(@"
                UPDATE TEMPRESAS_FACTURACION_PERIODOS
                SET Estatus = 'VENCIDA', Modificado_Por = @Usuario, Fecha_Modificado = @Ahora
                WHERE Empresa_Admin_Id = @AdminId
                  AND Saldo_Pendiente > 0
                  AND Estatus IN ('PENDIENTE', 'PAGO_PARCIAL')
                  AND CAST(Fecha_Vencimiento AS DATE) < @Hoy",
                new List<Parametro>
                {
                    new Parametro("@Usuario", string.IsNullOrWhiteSpace(usuario) ? "SYS" : usuario),
                    new Parametro("@Ahora", hoy),
                    new Parametro("@AdminId", adminId),
                    new Parametro("@Hoy", hoy.Date)
                });
        }
        catch (Exception ex)
        {
            // The raw exception goes only to the log. The caller receives the sanitized text
            // through error and a count of 0.
            ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out var seguro), "EmpresaBillingBLL.ActualizarFacturasVencidasConEstado", usuario, ctx?.EmpresaId ?? 0);
            error = seguro;
            return 0;
        }
    }

    #endregion

    #region Facturación masiva

    /// <summary>
    /// Factura el período del mes de hoy de cada empresa activa con configuración activa y
    /// facturación automática cuya próxima fecha de facturación (día y periodicidad) ya llegó y
    /// que aún no tiene ese período.
    /// Un error en una empresa se cuenta y no detiene las demás.
    /// </summary>
    public static ResumenFacturacionMasivaDTO GenerarFacturacionMasivaConEstado(IDataBD db, ContextoAdminEmpresas? ctx, DateTime hoy, string usuario,
        IFiscalService? fiscalService, IValidacionPreventivaECFService? validadorEcf, out string? error)
    {
        error = null;
        var resumen = new ResumenFacturacionMasivaDTO();
        try
        {
            int adminId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db);
            // The period key is built with the invariant culture so it always has the yyyy-MM form
            // that the NOT EXISTS filter and the inserted rows use.
            string periodo = hoy.ToString("yyyy-MM", CultureInfo.InvariantCulture);
            // Ultima_Factura ignores voided periods. The NOT EXISTS clause already drops companies
            // that have a live row for this period, so a second run on the same day bills nothing
            // new.
            var dt = db.GetSQL(@"
                SELECT C.Empresa_Id, ISNULL(C.Dia_Facturacion, 1) AS Dia_Facturacion, C.Periodicidad,
                       (SELECT MAX(U.Fecha_Factura) FROM TEMPRESAS_FACTURACION_PERIODOS U
                        WHERE U.Empresa_Id = C.Empresa_Id AND U.Empresa_Admin_Id = C.Empresa_Admin_Id AND U.Estatus <> 'ANULADA') AS Ultima_Factura
                FROM TEMPRESAS_CONFIGURACION_FACTURACION C
                INNER JOIN TEMPRESAS E ON E.Empresa_Id = C.Empresa_Id
                WHERE C.Empresa_Admin_Id = @AdminId
                  AND ISNULL(C.EsActivo, 0) = 1
                  AND ISNULL(C.Generar_Factura_Auto, 0) = 1
                  AND ISNULL(E.EsActivo, 0) = 1
                  AND NOT EXISTS (SELECT 1 FROM TEMPRESAS_FACTURACION_PERIODOS P
                                  WHERE P.Empresa_Id = C.Empresa_Id AND P.Periodo = @Periodo AND P.Estatus <> 'ANULADA')
                ORDER BY C.Empresa_Id",
                new List<Parametro> { new Parametro("@AdminId", adminId), new Parametro("@Periodo", periodo) });

            foreach (DataRow row in dt.Rows)
            {
                // La próxima fecha según la periodicidad: sin factura previa, el día de facturación de este mes.
                DateTime? ultima = row["Ultima_Factura"] == DBNull.Value ? null : Convert.ToDateTime(row["Ultima_Factura"]);
                var cfg = new ConfiguracionFacturacionDTO
                {
                    EsActivo = true, GenerarFacturaAuto = true, Periodicidad = Convert.ToString(row["Periodicidad"]) ?? string.Empty,
                    DiaFacturacion = Convert.ToInt32(row["Dia_Facturacion"])
                };
                // With no previous bill, the reference date is the first of the current month
                // rather than today. A null result or a date after today means the company is not
                // due yet and is skipped.
                DateTime? proxima = EmpresaAdminBLL.CalcularProximaFechaFacturacion(cfg, ultima, ultima.HasValue ? hoy : new DateTime(hoy.Year, hoy.Month, 1));
                if (proxima == null || proxima.Value.Date > hoy.Date) continue;

                // The bulk run calls the overload that skips the permission check. It passes hoy
                // as the clock so the bill date, due date and period all come from the same day.
                var r = GenerarFacturaPeriodo(db, Convert.ToInt32(row["Empresa_Id"]), periodo, usuario, fiscalService, validadorEcf, () => hoy);
                if (r.Exitoso)
                {
                    resumen.FacturasGeneradas++;
                    resumen.MontoTotalGenerado += r.MontoTotal;
                }
                else
                {
                    // A failed company is only counted here. Its details are logged inside
                    // GenerarFacturaPeriodo, and the loop goes on with the next company.
                    resumen.Errores++;
                }
            }
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out var seguro), "EmpresaBillingBLL.GenerarFacturacionMasivaConEstado", usuario, ctx?.EmpresaId ?? 0);
            error = seguro;
        }
        // The summary is returned even after an exception, so the counts cover the companies
        // processed before the failure.
        return resumen;
    }

    #endregion

    #region Factura de un período

    /// <summary>Factura el período de la empresa con el usuario del contexto (exige ADMIN_EMPRESAS_GENERAR_FACTURA).</summary>
    public static ResultadoFacturaPeriodoDTO GenerarFacturaPeriodo(IDataBD db, ContextoAdminEmpresas? ctx, int empresaId, string periodo, Func<DateTime>? clock,
        IFiscalService? fiscalService, IValidacionPreventivaECFService? validadorEcf)
    {
        // The permission and scope check runs before any database work and outside the inner try
        // block, so its exception reaches the caller.
        EmpresaAdminBLL.ValidarAutorizacionYAlcance(db, ctx, new[] { "ADMIN_EMPRESAS_GENERAR_FACTURA" }, empresaId);
        var efectivo = ctx ?? ContextoAdminEmpresas.Actual;
        return GenerarFacturaPeriodo(db, empresaId, periodo, efectivo?.NombreUsuario ?? "SYS", fiscalService, validadorEcf, clock);
    }

    /// <summary>
    /// Factura el período (yyyy-MM) de la empresa. Si el período ya tiene factura, no crea otra:
    /// solo reintenta el envío fiscal cuando quedó como emisión incierta.
    /// </summary>
    public static ResultadoFacturaPeriodoDTO GenerarFacturaPeriodo(IDataBD db, int empresaId, string periodo, string actor,
        IFiscalService? fiscalService, IValidacionPreventivaECFService? validadorEcf, Func<DateTime>? clock)
    {
        var resultado = new ResultadoFacturaPeriodoDTO();
        // A blank actor becomes SYS, and any other actor is trimmed before it is written to audit
        // columns.
        actor = string.IsNullOrWhiteSpace(actor) ? "SYS" : actor.Trim();
        DateTime hoy = clock?.Invoke() ?? DateTime.Now;
        int adminId = 0;
        try
        {
            adminId = EmpresaAdminBLL.ObtenerEmpresaAdministradoraId(db);
            // A service passed in by the caller wins. Without one and without a factory,
            // fiscalService stays null, and EnviarFiscal records an uncertain emission instead of
            // sending.
            fiscalService ??= DefaultFiscalServiceFactory?.Invoke(db);

            var existente = db.GetSQL(@"
                SELECT TOP 1 Factura_Id, Monto, ISNULL(Error_Fiscal, '') AS Error_Fiscal
                FROM TEMPRESAS_FACTURACION_PERIODOS
                WHERE Empresa_Id = @EmpresaId AND Empresa_Admin_Id = @AdminId AND Periodo = @Periodo AND Estatus <> 'ANULADA'",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@AdminId", adminId), new Parametro("@Periodo", periodo) });

            // The configuration is read before the existence check because the resend path needs
            // its TipoNcf.
            var cfg = LeerConfiguracion(db, empresaId, adminId);
            if (existente.Rows.Count > 0)
            {
                var fila = existente.Rows[0];
                resultado.FacturaId = Convert.ToInt64(fila["Factura_Id"]);
                resultado.MontoTotal = fila["Monto"] == DBNull.Value ? 0m : Convert.ToDecimal(fila["Monto"]);
                // Only the uncertain-emission prefix triggers a resend. A DGII rejection stores
                // its message without the prefix, so it is left alone. The method reports success
                // with the stored amount whether or not the resend works.
                if (Convert.ToString(fila["Error_Fiscal"])!.StartsWith(PrefijoEmisionIncierta, StringComparison.OrdinalIgnoreCase) && cfg != null)
                    EnviarFiscal(db, fiscalService, resultado.FacturaId, cfg.TipoNcf, adminId, empresaId, periodo);
                resultado.Exitoso = true;
                return resultado;
            }

            if (cfg == null || !cfg.EsActivo)
                throw new InvalidOperationException($"La empresa {empresaId} no tiene configuración de facturación activa.");
            // Sin producto (Automático) se factura el primer servicio activo de la administradora.
            cfg.ProductoId ??= EmpresaAdminBLL.ObtenerProductosServicioActivos(db, adminId).FirstOrDefault()?.ProductoId;
            if (!cfg.ProductoId.HasValue || cfg.ProductoId.Value <= 0)
                throw new InvalidOperationException($"La configuración de facturación de la empresa {empresaId} no tiene producto o servicio.");

            decimal subTotal = Math.Round(cfg.Monto, 2);
            // Tax is rounded separately from the subtotal. For example, Monto 1000 at 18 percent
            // gives ITBIS 180.00 and a total of 1180.00, which is the amount stored as Monto and
            // as the initial Saldo_Pendiente.
            decimal itbis = Math.Round(subTotal * cfg.ImpuestoPorcentaje / 100m, 2);
            decimal total = subTotal + itbis;
            // Negative grace days are clamped to zero, so the due date is never before the bill
            // date.
            DateTime vence = hoy.Date.AddDays(Math.Max(0, cfg.DiasGraciaPago));
            // The sale is committed inside GrabarVenta before the period row below is inserted. A
            // failure after this line leaves a recorded sale with no period row.
            long facturaId = GrabarVenta(db, cfg, adminId, empresaId, periodo, actor, hoy, subTotal, itbis, total);

            var venta = db.GetSQL("SELECT TOP 1 Numero, Ncf FROM TVENTAS WHERE Identificador_Id = @Id AND Empresa_Id = @AdminId",
                new List<Parametro> { new Parametro("@Id", facturaId), new Parametro("@AdminId", adminId) });
            // Number and NCF are read back from TVENTAS because the stored procedure assigns them.
            // A missing row gives 0 and an empty string rather than an exception.
            int numero = venta.Rows.Count > 0 && venta.Rows[0]["Numero"] != DBNull.Value ? Convert.ToInt32(venta.Rows[0]["Numero"]) : 0;
            string ncf = venta.Rows.Count > 0 ? Convert.ToString(venta.Rows[0]["Ncf"])?.Trim() ?? string.Empty : string.Empty;

            // The new row starts as PENDIENTE with Monto_Pagado 0 and Saldo_Pendiente equal to the
            // total. These are the fields the overdue and reminder processes filter on.
            db.EjecutarSQL(@"
                INSERT INTO TEMPRESAS_FACTURACION_PERIODOS
                    (Empresa_Id, Empresa_Admin_Id, Configuracion_Id, Periodo, Factura_Id, Numero_Factura, NCF, Fecha_Factura, Fecha_Vencimiento,
                     Monto, Monto_Pagado, Saldo_Pendiente, Estatus, Moneda_Id, Moneda, Adicionado_Por, Fecha_Adicionado)
                VALUES
                    (@EmpresaId, @AdminId, @ConfigId, @Periodo, @FacturaId, @Numero, @Ncf, @Fecha, @Vence,
                     @Monto, 0, @Monto, 'PENDIENTE', @MonedaId, @Moneda, @Usuario, @Fecha)",
                new List<Parametro>
                {
                    new Parametro("@EmpresaId", empresaId), new Parametro("@AdminId", adminId), new Parametro("@ConfigId", cfg.ConfiguracionId),
                    new Parametro("@Periodo", periodo), new Parametro("@FacturaId", facturaId), new Parametro("@Numero", numero),
                    new Parametro("@Ncf", ncf), new Parametro("@Fecha", hoy), new Parametro("@Vence", vence), new Parametro("@Monto", total),
                    new Parametro("@MonedaId", cfg.MonedaId), new Parametro("@Moneda", cfg.Moneda), new Parametro("@Usuario", actor)
                });

            if (cfg.EnviarNotifAuto)
                EmpresaNotificationBLL.ProgramarNotificacion(db, empresaId, facturaId, "INICIAL", hoy, actor);

            // Sending happens after the period row exists, because EnviarFiscal writes its outcome
            // into that row.
            EnviarFiscal(db, fiscalService, facturaId, cfg.TipoNcf, adminId, empresaId, periodo);

            EmpresaAdminBLL.AuditarOperacion(db, actor, empresaId, "FACTURA_PERIODO", "TEMPRESAS_FACTURACION_PERIODOS", facturaId.ToString(CultureInfo.InvariantCulture),
                $"Factura del período {periodo}", $"Factura {numero} NCF {ncf} por {total:N2}");

            resultado.Exitoso = true;
            resultado.FacturaId = facturaId;
            resultado.MontoTotal = total;
        }
        catch (UnauthorizedAccessException)
        {
            // Authorization failures from the calls above are rethrown instead of being turned
            // into an unsuccessful result.
            throw;
        }
        catch (Exception ex)
        {
            // Any other failure is logged and reported as Exitoso false, with the FacturaId and
            // amount left at their defaults.
            ERPLogger.LogError(EmpresaAdminBLL.SanitizarExcepcionParaLog(ex, out _), "EmpresaBillingBLL.GenerarFacturaPeriodo", actor, empresaId);
            resultado.Exitoso = false;
        }
        return resultado;
    }

    /// <summary>
    /// Returns null when the company has no configuration row for this administrator. Null columns
    /// become 0 or false, and a missing currency code becomes DOP.
    /// </summary>
    private static ConfiguracionFacturacionDTO? LeerConfiguracion(IDataBD db, int empresaId, int adminId)
    {
        var dt = db.GetSQL(@"
            SELECT TOP 1 C.*, M.Codigo AS Moneda_Codigo
            FROM TEMPRESAS_CONFIGURACION_FACTURACION C
            LEFT JOIN TSISTEMA_MONEDAS M ON M.Unico = C.Moneda_Id
            WHERE C.Empresa_Id = @EmpresaId AND C.Empresa_Admin_Id = @AdminId",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@AdminId", adminId) });
        if (dt.Rows.Count == 0) return null;
        DataRow r = dt.Rows[0];
        int Int(string c) => r[c] == DBNull.Value ? 0 : Convert.ToInt32(r[c]);
        bool Bool(string c) => r[c] != DBNull.Value && Convert.ToBoolean(r[c]);
        return new ConfiguracionFacturacionDTO
        {
            ConfiguracionId = Int("Configuracion_Id"),
            EmpresaId = empresaId,
            EmpresaAdminId = adminId,
            MonedaId = Int("Moneda_Id"),
            Moneda = r["Moneda_Codigo"] == DBNull.Value ? "DOP" : Convert.ToString(r["Moneda_Codigo"])!,
            Monto = r["Monto"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Monto"]),
            ImpuestoPorcentaje = r["Impuesto_Porcentaje"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Impuesto_Porcentaje"]),
            DiasGraciaPago = Int("Dias_Gracia_Pago"),
            TipoNcf = Int("Tipo_NCF"),
            ProductoId = r["Producto_Id"] == DBNull.Value ? null : Convert.ToInt32(r["Producto_Id"]),
            CondicionPago = Convert.ToString(r["Condicion_Pago"]) ?? string.Empty,
            ConceptoFactura = Convert.ToString(r["Concepto_Factura"]) ?? string.Empty,
            EsActivo = Bool("EsActivo"),
            GenerarFacturaAuto = Bool("Generar_Factura_Auto"),
            EnviarNotifAuto = Bool("Enviar_Notif_Auto")
        };
    }

    /// <summary>
    /// Graba la venta de la empresa administradora a la empresa cliente (la entidad con su RNC)
    /// por las tablas temporales y SP_VENTAS_GRABA_FACTURA; devuelve el Identificador_Id de TVENTAS.
    /// </summary>
    private static long GrabarVenta(IDataBD db, ConfiguracionFacturacionDTO cfg, int adminId, int empresaId, string periodo, string actor,
        DateTime fecha, decimal subTotal, decimal itbis, decimal total)
    {
        // The customer entity is matched by RNC with dashes stripped on both sides, and only among
        // entities of the administering company. The LEFT JOIN separates a missing company (no
        // row) from one that is not registered as a customer (null Entidad_Id).
        var cliente = db.GetSQL(@"
            SELECT TOP 1 EN.Entidad_Id, E.Rnc, E.Nombre, ISNULL(EN.Direccion, '') AS Direccion
            FROM TEMPRESAS E
            LEFT JOIN TCLASIFICADOR_ENTIDADES EN ON EN.Empresa_Id = @AdminId
                 AND REPLACE(ISNULL(EN.Cedularnc, ''), '-', '') = REPLACE(ISNULL(E.Rnc, ''), '-', '')
            WHERE E.Empresa_Id = @EmpresaId",
            new List<Parametro> { new Parametro("@AdminId", adminId), new Parametro("@EmpresaId", empresaId) });
        if (cliente.Rows.Count == 0)
            throw new InvalidOperationException($"La empresa {empresaId} no existe.");
        DataRow c = cliente.Rows[0];
        if (c["Entidad_Id"] == DBNull.Value)
            throw new InvalidOperationException($"La empresa {empresaId} (RNC {c["Rnc"]}) no está registrada como cliente de la empresa administradora.");

        // Any payment condition other than CONTADO, including an empty one, is treated as credit.
        // The total then goes to Monto_ACredito and the grace days become Dias_Credito.
        bool credito = !string.Equals(cfg.CondicionPago, "CONTADO", StringComparison.OrdinalIgnoreCase);
        // The GUID keeps the temporary id unique per call, and the string is cut to 40 characters.
        // For company 12, the prefix FACTEMP_12_ plus a seven-character period uses 19 characters,
        // leaving 21 of the 32 hex digits.
        string tempId = $"FACTEMP_{empresaId}_{periodo}_{Guid.NewGuid():N}".Substring(0, 40);
        string concepto = string.IsNullOrWhiteSpace(cfg.ConceptoFactura) ? $"Servicio período {periodo}" : $"{cfg.ConceptoFactura} {periodo}";
        int oficinaId = EmpresaAdminBLL.ObtenerOficinaPrincipalAdmin(db, adminId);
        // The same parameter list feeds both temporary inserts, so the header and its single
        // detail line always carry the same amounts, concept and temporary id.
        var p = new List<Parametro>
        {
            new Parametro("@TempId", tempId), new Parametro("@AdminId", adminId), new Parametro("@OficinaId", oficinaId),
            new Parametro("@Fecha", fecha), new Parametro("@EntidadId", Convert.ToInt32(c["Entidad_Id"])),
            new Parametro("@Rnc", Convert.ToString(c["Rnc"]) ?? string.Empty), new Parametro("@Nombre", Convert.ToString(c["Nombre"]) ?? string.Empty),
            new Parametro("@Direccion", Convert.ToString(c["Direccion"]) ?? string.Empty), new Parametro("@Dias", credito ? Math.Max(0, cfg.DiasGraciaPago) : 0),
            new Parametro("@TipoNcf", cfg.TipoNcf), new Parametro("@SubTotal", subTotal), new Parametro("@Itbis", itbis), new Parametro("@Monto", total),
            new Parametro("@Concepto", concepto), new Parametro("@Contado", credito ? 0m : total), new Parametro("@Credito", credito ? total : 0m),
            new Parametro("@Usuario", actor), new Parametro("@Moneda", cfg.Moneda), new Parametro("@ProductoId", cfg.ProductoId!.Value),
            new Parametro("@Tasa", cfg.ImpuestoPorcentaje), new Parametro("@Exento", cfg.ImpuestoPorcentaje <= 0m)
        };

        // Both temporary inserts and the stored procedure run inside one transaction that is
        // committed only after a positive sale id.
        db.IniciarTransaccion();
        try
        {
            db.EjecutarSQL(@"
                INSERT INTO TTEMPORAL_VENTAS
                    (IdentificadorTemp, Empresa_Id, Oficina_Id, Caja_Id, Operacion, Fecha, Entidad_Id, CedulaRNC, Nivel_Precio, Nombre, Direccion,
                     Dias_Credito, Tipo_NCF, NCF, Sub_Total, Descuento, Neto, Itbis, Monto, Concepto, Monto_AlContado, Monto_ACredito,
                     EsNulo, Estatus_Id, Estatus, Proximo, Adicionado_Por, Fecha_Adicionado, EnEfectivo, Moneda, Tipo_Ingreso_Dgii)
                VALUES
                    (@TempId, @AdminId, @OficinaId, 1, 100, @Fecha, @EntidadId, @Rnc, 'R', @Nombre, @Direccion,
                     @Dias, @TipoNcf, '', @SubTotal, 0, @SubTotal, @Itbis, @Monto, @Concepto, @Contado, @Credito,
                     0, 'V', 'VIGENTE', CASE WHEN @Credito > 0 THEN 'AMT' ELSE 'N/A' END, @Usuario, @Fecha, @Contado, @Moneda, 1)", p);
            db.EjecutarSQL(@"
                INSERT INTO TTEMPORAL_VENTAS_DETALLES
                    (IdentificadorTemp, ItemNumero, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Descripcion, Cantidad, Precio_Sin_Itbis, Precio,
                     Sub_Total, Descuento, Tasa_Itbis, Itbis, Monto, Nivel_Precio, EsOferta, Adicionado_Por, Fecha_Adicionado, EsNulo,
                     EsExcentoItbis, PrecioConItbis, Tipo, EsServicio)
                VALUES
                    (@TempId, 1, @AdminId, @OficinaId, @Fecha, @ProductoId, @Concepto, 1, @SubTotal, @SubTotal,
                     @SubTotal, 0, @Tasa, @Itbis, @Monto, 'R', 0, @Usuario, @Fecha, 0,
                     @Exento, 0, 'V', 1)", p);
            // The stored procedure turns the rows with this temporary id into the real sale, and
            // its return value is used as the TVENTAS Identificador_Id.
            int ventaId = db.EjecutarSP("SP_VENTAS_GRABA_FACTURA", new List<Parametro>
            {
                new Parametro("IdentificadorTemp", tempId),
                new Parametro("editaEntidad", false),
                new Parametro("empresaId", adminId)
            });
            if (ventaId <= 0)
                throw new InvalidOperationException($"SP_VENTAS_GRABA_FACTURA no grabó la factura del período {periodo} (código {ventaId}).");
            db.ConfirmarTransaccion();
            return ventaId;
        }
        finally
        {
            db.CancelarTransaccion();
        }
    }

    /// <summary>
    /// Envía a la DGII los comprobantes electrónicos (tipos 31 a 47). Deja Error_Fiscal vacío si
    /// se envió, con el mensaje si la DGII lo rechazó, y EMISION_INCIERTA si no hubo respuesta.
    /// </summary>
    private static void EnviarFiscal(IDataBD db, IFiscalService? fiscalService, long facturaId, int tipoNcf, int adminId, int empresaId, string periodo)
    {
        // Only types 31 to 47 are electronic, so other bill types are left without any
        // Error_Fiscal update.
        if (tipoNcf < 31 || tipoNcf > 47) return;
        string error;
        if (fiscalService == null)
        {
            error = PrefijoEmisionIncierta + " no hay servicio fiscal disponible para enviar la factura.";
        }
        else
        {
            try
            {
                // The asynchronous send is waited on synchronously because the whole billing flow
                // is synchronous.
                var (ok, mensaje) = fiscalService.EnviarDocumentoDGIIAsync((int)facturaId, tipoNcf, "SP_VENTAS_GRABA_FACTURA", adminId).GetAwaiter().GetResult();
                // An empty string marks success. A rejection stores the DGII message, or a generic
                // text, without the uncertain prefix.
                error = ok ? string.Empty : mensaje ?? "Rechazado por la DGII.";
            }
            catch (Exception ex)
            {
                // An exception means the outcome at the DGII is unknown. The prefix lets a later
                // GenerarFacturaPeriodo call resend it.
                error = PrefijoEmisionIncierta + " " + ex.Message;
            }
        }
        // The message is cut to 1000 characters before it is stored.
        db.EjecutarSQL(@"
            UPDATE TEMPRESAS_FACTURACION_PERIODOS SET Error_Fiscal = @Error
            WHERE Factura_Id = @FacturaId AND Empresa_Id = @EmpresaId AND Periodo = @Periodo",
            new List<Parametro>
            {
                new Parametro("@Error", error.Length > 1000 ? error.Substring(0, 1000) : error),
                new Parametro("@FacturaId", facturaId), new Parametro("@EmpresaId", empresaId), new Parametro("@Periodo", periodo)
            });
    }

    #endregion
}
