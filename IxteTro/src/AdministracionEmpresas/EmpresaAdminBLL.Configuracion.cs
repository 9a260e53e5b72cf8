/*
 * Saves a company's billing configuration. After an authorization and scope check, it rejects the
 * administering company as its own target and confirms that the target company, the catalog
 * product and both users exist. It then normalizes and range-checks the DTO fields and either
 * inserts a new row or updates the row keyed by the target company, writing an audit entry with
 * JSON snapshots. Validation failures reach the caller as exceptions, while unexpected errors are
 * sanitized, logged, audited and turned into a false result. A separate helper resolves a
 * permission check against an explicit or ambient context.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using VelreFenDAL;
using IxteTro.Seguridad;
namespace IxteTro.AdministracionEmpresas
{
    public partial class EmpresaAdminBLL
    {
        /// <summary>
        /// Returns true only when the insert or update affects at least one row. It returns false
        /// for a null db or config, a non-positive EmpresaId, zero affected rows or an unexpected
        /// error. The DTO is mutated along the way (periodicity, concept, payment condition,
        /// currency, admin id, configuration id), so the caller sees the normalized values.
        /// </summary>
        private static bool GuardarConfiguracionInternal(IDataBD db, ContextoAdminEmpresas ctx, ConfiguracionFacturacionDTO config, string usuario)
        {
            if (db == null || config == null || config.EmpresaId <= 0) return false;
            // This check and the authorization call below sit outside the try, so their exceptions
            // reach the caller without passing through the logging in the generic catch.
            if (config.ConfiguracionId < 0) throw new ArgumentException("El identificador de configuración no puede ser negativo.", nameof(config));

            // Authorization is checked against a single permission, scoped to the target company,
            // before any lookup or write runs.
            ValidarAutorizacionYAlcance(
                db,
                ctx,
                new[] { "ADMIN_EMPRESAS_CONFIGURAR_FACTURACION" },
                config.EmpresaId,
                false);

            // A null or blank usuario becomes "SYS". This value is written to Adicionado_Por or
            // Modificado_Por and passed to every audit call below.
            string usr = string.IsNullOrWhiteSpace(usuario) ? "SYS" : usuario.Trim();
            try
            {
                // Re-verificación P0: el EmpresaAdminId del DTO es SIEMPRE
                // forzado al valor real resuelto en TEMPRESAS (never trust
                // client/BLL caller state). Esto preserva la regla:
                // una empresa NO puede configurar facturación hacia sí misma.
                int empresaAdminId = ObtenerEmpresaAdministradoraId(db);
                // The denied attempt is audited with result DENEGADO before throwing. Because
                // InvalidOperationException has its own rethrowing catch, it is not audited a
                // second time as ERROR_CONFIGURACION.
                if (config.EmpresaId == empresaAdminId)
                {
                    AuditarOperacion(db, usr, config.EmpresaId, "AUTOFACTURACION_DENEGADA",
                        "TEMPRESAS_CONFIGURACION_FACTURACION", config.EmpresaId.ToString(),
                        "Intento de configurar facturación sobre la propia empresa administradora",
                        $"Empresa_Id={config.EmpresaId}, Admin_Id={empresaAdminId}", null, null, "DENEGADO",
                        ctx?.CorrelacionId, ctx?.EstacionPC);
                    throw new InvalidOperationException(
                        $"No se permite configurar facturación de la empresa administradora (ID {empresaAdminId}) hacia sí misma.");
                }

                // Guard P1: existencia de la empresa destino.
                {
                    // TOP 1 on the key column is used purely as an existence probe for the target
                    // company.
                    var dtEmpresaCheck = db.GetSQL("SELECT TOP 1 Empresa_Id FROM TEMPRESAS WHERE Empresa_Id = @EmpresaId",
                        new List<Parametro> { new Parametro("@EmpresaId", config.EmpresaId) });
                    if (dtEmpresaCheck != null && dtEmpresaCheck.Rows.Count == 0)
                        throw new InvalidOperationException($"La empresa destino ID {config.EmpresaId} no existe en TEMPRESAS.");
                }

                // --- Validaciones de BLL (PASO 1) ---
                if (config.Monto <= 0)
                    throw new InvalidOperationException($"El monto a facturar debe ser mayor a cero.");

                // Example: null becomes "MENSUAL" and " trimestral " becomes "TRIMESTRAL". The
                // uppercased form is what ObtenerMesesPeriodicidad checks and what gets stored.
                config.Periodicidad = (config.Periodicidad ?? "MENSUAL").Trim().ToUpperInvariant();
                if (ObtenerMesesPeriodicidad(config.Periodicidad) < 0)
                    throw new InvalidOperationException($"La periodicidad '{config.Periodicidad}' no es válida. Valores permitidos: MENSUAL, TRIMESTRAL, SEMESTRAL, ANUAL, MANUAL.");

                // Both days are limited to 1..31 independently of month length. How shorter months
                // are treated is left to ValidarFechaCorteVsVencimiento below.
                if (config.DiaFacturacion < 1 || config.DiaFacturacion > 31)
                    throw new InvalidOperationException($"El día de facturación debe estar entre 1 y 31.");
                if (config.DiaCorte < 1 || config.DiaCorte > 31)
                    throw new InvalidOperationException($"El día de corte debe estar entre 1 y 31.");
                if (config.DiasGraciaPago < 0)
                    throw new InvalidOperationException($"Los días de gracia para pago no pueden ser negativos.");
                // Example: billing day 10 with cut day 10 is rejected, even when the grace days
                // are zero.
                if (config.DiaCorte == config.DiaFacturacion)
                    throw new InvalidOperationException($"El día de corte no puede ser igual al día de facturación.");

                // Validación dinámica de fechas (Corte >= Fecha Esperada de Vencimiento)
                if (!ValidarFechaCorteVsVencimiento(config.DiaFacturacion, config.DiasGraciaPago, config.DiaCorte))
                    throw new InvalidOperationException($"La fecha de corte resultante debe ser mayor o igual a la fecha esperada de vencimiento en todos los meses del año.");

                // The bounds are inclusive, so 0 and 100 are both accepted.
                if (config.ImpuestoPorcentaje < 0 || config.ImpuestoPorcentaje > 100)
                    throw new InvalidOperationException($"El porcentaje de impuesto (ITBIS) debe estar entre 0 y 100.");

                // TipoNcf is looked up exactly as received; no trimming or uppercasing is applied
                // before the lookup.
                if (!_tiposNcfPermitidos.Contains(config.TipoNcf))
                    throw new InvalidOperationException($"El tipo de comprobante fiscal '{config.TipoNcf}' no es válido.");

                if (string.IsNullOrWhiteSpace(config.ConceptoFactura))
                    throw new InvalidOperationException($"El concepto de factura es obligatorio.");
                // Trimming happens only after the blank check, so a value such as "   " is
                // rejected rather than stored as an empty string.
                config.ConceptoFactura = config.ConceptoFactura.Trim();
                // Example: " contado " becomes "CONTADO", and a blank value defaults to "CREDITO".
                config.CondicionPago = string.IsNullOrWhiteSpace(config.CondicionPago) ? "CREDITO" : config.CondicionPago.Trim().ToUpperInvariant();

                // Currency is resolved against the administering company. Both the id and the ISO
                // code are overwritten from the result, so the stored Moneda_Id and the audited
                // Moneda come from the resolver, not from the caller.
                var resolvedMoneda = ResolverMoneda(db, empresaAdminId, config.MonedaId, config.Moneda);
                config.MonedaId = resolvedMoneda.monedaId;
                config.Moneda = resolvedMoneda.monedaIso;

                // Guard P1: producto/servicio del catálogo
                // (TCLASIFICADOR_PRODUCTOS).
                if (config.ProductoId.HasValue && config.ProductoId.Value > 0)
                {
                    // The product must belong to the administering company, not to the target
                    // company, and a NULL EsActivo counts as active. A ProductoId that is null or
                    // <= 0 skips this check and is later stored as NULL.
                    var dtProdCheck = db.GetSQL(
                        "SELECT TOP 1 Producto_Id FROM TCLASIFICADOR_PRODUCTOS WHERE Empresa_Id = @AdminId AND Producto_Id = @ProdId AND ISNULL(EsActivo, 1) = 1"
                        , new List<Parametro> { new Parametro("@AdminId", empresaAdminId), new Parametro("@ProdId", config.ProductoId.Value) });
                    if (dtProdCheck != null && dtProdCheck.Rows.Count == 0)
                        throw new InvalidOperationException($"El producto/servicio ID {config.ProductoId.Value} no existe o está inactivo para la empresa administradora.");
                }

                // Guard P1: usuario responsable y usuario de
                // notificación son identidades de Accesos
                // (TACCESOS_USUARIOS). Validación simétrica: ambos
                // deben existir y estar activos dentro de la empresa
                // destino (CONFIG.Empresa_Id).
                if (!string.IsNullOrWhiteSpace(config.UsuarioResponsable))
                {
                    // The trimmed name is both the value queried here and the value stored later,
                    // so surrounding spaces cannot make an existing user fail the lookup.
                    var usuarioRespVal = config.UsuarioResponsable.Trim();
                    var dtUsrRespCheck = db.GetSQL(
                        "SELECT TOP 1 Nombre_Usuario FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = @U AND Empresa_Id = @EmpresaId AND ISNULL(EsActivo, 1) = 1"
                        , new List<Parametro> { new Parametro("@U", usuarioRespVal), new Parametro("@EmpresaId", config.EmpresaId) });
                    if (dtUsrRespCheck != null && dtUsrRespCheck.Rows.Count == 0)
                        throw new InvalidOperationException($"El usuario responsable '{usuarioRespVal}' no existe o está inactivo en la empresa {config.EmpresaId}.");
                }

                // Same lookup as for the responsible user, also scoped to the target company
                // rather than the administering one.
                if (!string.IsNullOrWhiteSpace(config.UsuarioNotificacion))
                {
                    var usuarioNotifVal = config.UsuarioNotificacion.Trim();
                    var dtUsrNotifCheck = db.GetSQL(
                        "SELECT TOP 1 Nombre_Usuario FROM TACCESOS_USUARIOS WHERE Nombre_Usuario = @U AND Empresa_Id = @EmpresaId AND ISNULL(EsActivo, 1) = 1"
                        , new List<Parametro> { new Parametro("@U", usuarioNotifVal), new Parametro("@EmpresaId", config.EmpresaId) });
                    if (dtUsrNotifCheck != null && dtUsrNotifCheck.Rows.Count == 0)
                        throw new InvalidOperationException($"El usuario de notificación '{usuarioNotifVal}' no existe o está inactivo en la empresa {config.EmpresaId}.");
                }

                // Forzar el EmpresaAdminId ya resuelto arriba
                // (defense in depth: mutar el DTO antes de cualquier
                // uso para que NINGUNA rama use un valor distinto al
                // resuelto en TEMPRESAS).
                config.EmpresaAdminId = empresaAdminId;

                // --- Persistencia ---
                var existente = ObtenerConfiguracionInterno(db, config.EmpresaId);
                // Whether to insert or update is decided by ObtenerConfiguracionInterno for the
                // target company. The UPDATE below is keyed on Empresa_Id, so the incoming
                // ConfiguracionId plays no part in choosing the row.
                bool esNuevo = existente == null;

                // Blank optional users become DBNull so the columns store NULL rather than an
                // empty string.
                var usuarioResponsableVal = !string.IsNullOrWhiteSpace(config.UsuarioResponsable) ? config.UsuarioResponsable.Trim() : (object)DBNull.Value;
                var usuarioNotificarVal = !string.IsNullOrWhiteSpace(config.UsuarioNotificacion) ? config.UsuarioNotificacion.Trim() : (object)DBNull.Value;
                var productoIdVal = (config.ProductoId.HasValue && config.ProductoId.Value > 0) ? (object)config.ProductoId.Value : DBNull.Value;
                // A blank plan defaults to "Estándar"; otherwise the trimmed value is passed
                // through Truncar with a limit of 100.
                var planServicioVal = string.IsNullOrWhiteSpace(config.PlanServicio) ? "Estándar" : Truncar(config.PlanServicio.Trim(), 100);

                // The snapshot is taken after all normalization, so the audit records the values
                // actually written. Null users appear here as empty strings even though the
                // columns receive NULL.
                string jsonNuevos = System.Text.Json.JsonSerializer.Serialize(new {
                    config.EmpresaId, config.EmpresaAdminId, config.Monto, config.MonedaId, config.Moneda,
                    config.Periodicidad, config.DiaFacturacion, config.DiasGraciaPago, config.DiaCorte,
                    config.TipoNcf, config.CondicionPago, config.ConceptoFactura,
                    UsuarioResponsable = config.UsuarioResponsable?.Trim() ?? string.Empty,
                    UsuarioNotificacion = config.UsuarioNotificacion?.Trim() ?? string.Empty,
                    config.ImpuestoPorcentaje, config.ProductoId, PlanServicio = planServicioVal,
                    config.GenerarFacturaAuto, config.EnviarNotifAuto, config.EsActivo
                });

                if (esNuevo)
                {
                    // The next id is the current maximum plus one, so an empty table yields 1. The
                    // UPDLOCK and HOLDLOCK hints hold locks on the read range for the rest of the
                    // current transaction, so a concurrent reader of the same maximum inside a
                    // transaction has to wait.
                    var dtMax = db.GetSQL("SELECT ISNULL(MAX(Configuracion_Id), 0) + 1 FROM TEMPRESAS_CONFIGURACION_FACTURACION WITH (UPDLOCK, HOLDLOCK)");
                    // Rows[0][0] is read directly because an aggregate query without GROUP BY
                    // always returns exactly one row.
                    int nuevoId = Convert.ToInt32(dtMax.Rows[0][0]);

                    var p = new List<Parametro> {
                        new Parametro("@ConfigId", nuevoId),
                        new Parametro("@EmpresaId", config.EmpresaId),
                        new Parametro("@AdminId", empresaAdminId),
                        new Parametro("@Monto", config.Monto),
                        new Parametro("@MonedaId", config.MonedaId),
                        new Parametro("@Periodicidad", config.Periodicidad),
                        new Parametro("@DiaFact", config.DiaFacturacion),
                        new Parametro("@DiasGracia", config.DiasGraciaPago),
                        new Parametro("@DiaCorte", config.DiaCorte),
                        new Parametro("@TipoNcf", config.TipoNcf),
                        new Parametro("@Condicion", config.CondicionPago),
                        new Parametro("@Concepto", config.ConceptoFactura),
                        new Parametro("@Responsable", usuarioResponsableVal),
                        new Parametro("@Notificar", usuarioNotificarVal),
                        new Parametro("@GenAuto", config.GenerarFacturaAuto),
                        new Parametro("@NotifAuto", config.EnviarNotifAuto),
                        new Parametro("@EsActivo", config.EsActivo),
                        new Parametro("@Impuesto", config.ImpuestoPorcentaje),
                        new Parametro("@ProductoId", productoIdVal),
                        new Parametro("@PlanServicio", planServicioVal),
                        new Parametro("@Usuario", usr)
                    };

                    // Fecha_Adicionado is taken from dbo.GetFechaHora on the server rather than
                    // from the application's clock.
                    int filas = db.EjecutarSQL(@"
                        INSERT INTO TEMPRESAS_CONFIGURACION_FACTURACION
                        (
                            Configuracion_Id, Empresa_Id, Empresa_Admin_Id, Monto, Moneda_Id,
                            Periodicidad, Dia_Facturacion, Dias_Gracia_Pago, Dia_Corte, Tipo_NCF,
                            Condicion_Pago, Concepto_Factura, Usuario_Responsable, Usuario_Notificacion,
                            Generar_Factura_Auto, Enviar_Notif_Auto, EsActivo,
                            Impuesto_Porcentaje, Producto_Id, Plan_Servicio,
                            Adicionado_Por, Fecha_Adicionado
                        )
                        VALUES
                        (
                            @ConfigId, @EmpresaId, @AdminId, @Monto, @MonedaId,
                            @Periodicidad, @DiaFact, @DiasGracia, @DiaCorte, @TipoNcf,
                            @Condicion, @Concepto, @Responsable, @Notificar,
                            @GenAuto, @NotifAuto, @EsActivo,
                            @Impuesto, @ProductoId, @PlanServicio,
                            @Usuario, dbo.GetFechaHora()
                        )", p);

                    // When no row is affected, this branch does not return, and control reaches
                    // the final return false without any audit entry.
                    if (filas > 0)
                    {
                        // The new id is written back into the DTO only after the insert succeeds.
                        config.ConfiguracionId = nuevoId;
                        AuditarOperacion(db, usr, config.EmpresaId,
                            "INSERT", "TEMPRESAS_CONFIGURACION_FACTURACION", nuevoId.ToString(),
                            "Creación de configuración de facturación",
                            $"Monto: {config.Monto:N2} ({config.Moneda}), Periodo: {config.Periodicidad}, DiaCorte: {config.DiaCorte}",
                            null, jsonNuevos, "EXITO", ctx?.CorrelacionId, ctx?.EstacionPC);
                        return true;
                    }
                }
                else
                {
                    // The previous values are serialized before the UPDATE runs, so the audit
                    // entry holds a before/after pair alongside jsonNuevos.
                    string jsonAnteriores = System.Text.Json.JsonSerializer.Serialize(new {
                        existente.EmpresaId, existente.EmpresaAdminId, existente.Monto, existente.MonedaId, existente.Moneda,
                        existente.Periodicidad, existente.DiaFacturacion, existente.DiasGraciaPago, existente.DiaCorte,
                        existente.TipoNcf, existente.CondicionPago, existente.ConceptoFactura, existente.UsuarioResponsable,
                        existente.UsuarioNotificacion, existente.ImpuestoPorcentaje, existente.ProductoId, existente.PlanServicio,
                        existente.GenerarFacturaAuto, existente.EnviarNotifAuto, existente.EsActivo
                    });

                    var p = new List<Parametro> {
                        new Parametro("@AdminId", empresaAdminId),
                        new Parametro("@Monto", config.Monto),
                        new Parametro("@MonedaId", config.MonedaId),
                        new Parametro("@Periodicidad", config.Periodicidad),
                        new Parametro("@DiaFact", config.DiaFacturacion),
                        new Parametro("@DiasGracia", config.DiasGraciaPago),
                        new Parametro("@DiaCorte", config.DiaCorte),
                        new Parametro("@TipoNcf", config.TipoNcf),
                        new Parametro("@Condicion", config.CondicionPago),
                        new Parametro("@Concepto", config.ConceptoFactura),
                        new Parametro("@Responsable", usuarioResponsableVal),
                        new Parametro("@Notificar", usuarioNotificarVal),
                        new Parametro("@GenAuto", config.GenerarFacturaAuto),
                        new Parametro("@NotifAuto", config.EnviarNotifAuto),
                        new Parametro("@EsActivo", config.EsActivo),
                        new Parametro("@Impuesto", config.ImpuestoPorcentaje),
                        new Parametro("@ProductoId", productoIdVal),
                        new Parametro("@PlanServicio", planServicioVal),
                        new Parametro("@Usuario", usr),
                        new Parametro("@EmpresaId", config.EmpresaId)
                    };

                    // Adicionado_Por and Fecha_Adicionado are left untouched, so the row keeps its
                    // creation data across updates.
                    int filas = db.EjecutarSQL(@"
                        UPDATE TEMPRESAS_CONFIGURACION_FACTURACION SET
                            Empresa_Admin_Id = @AdminId,
                            Monto = @Monto,
                            Moneda_Id = @MonedaId,
                            Periodicidad = @Periodicidad,
                            Dia_Facturacion = @DiaFact,
                            Dias_Gracia_Pago = @DiasGracia,
                            Dia_Corte = @DiaCorte,
                            Tipo_NCF = @TipoNcf,
                            Condicion_Pago = @Condicion,
                            Concepto_Factura = @Concepto,
                            Usuario_Responsable = @Responsable,
                            Usuario_Notificacion = @Notificar,
                            Generar_Factura_Auto = @GenAuto,
                            Enviar_Notif_Auto = @NotifAuto,
                            EsActivo = @EsActivo,
                            Impuesto_Porcentaje = @Impuesto,
                            Producto_Id = @ProductoId,
                            Plan_Servicio = @PlanServicio,
                            Modificado_Por = @Usuario,
                            Fecha_Modificado = dbo.GetFechaHora()
                        WHERE Empresa_Id = @EmpresaId", p);

                    if (filas > 0)
                    {
                        // The caller always gets the stored row's id back, whatever
                        // ConfiguracionId it sent.
                        config.ConfiguracionId = existente.ConfiguracionId;
                        // The readable summary covers only amount, periodicity, billing day, cut
                        // day and the active flag; the complete difference lives in the two JSON
                        // snapshots.
                        string resumen = $"Monto: {existente.Monto:N2} ({existente.Moneda}) -> {config.Monto:N2} ({config.Moneda}) | " +
                                         $"Periodicidad: {existente.Periodicidad} -> {config.Periodicidad} | " +
                                         $"DiaFact: {existente.DiaFacturacion} -> {config.DiaFacturacion} | " +
                                         $"DiaCorte: {existente.DiaCorte} -> {config.DiaCorte} | Activa: {config.EsActivo}";

                        AuditarOperacion(db, usr, config.EmpresaId,
                            "UPDATE", "TEMPRESAS_CONFIGURACION_FACTURACION", existente.ConfiguracionId.ToString(),
                            "Modificación de configuración",
                            resumen, jsonAnteriores, jsonNuevos, "EXITO", ctx?.CorrelacionId, ctx?.EstacionPC);
                        return true;
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Guard P1: NO se traga autorización/alcance; se propaga
                // al caller para que una operación denegada no se
                // presente como guardada.
                throw;
            }
            catch (ArgumentException)
            {
                // ArgumentNullException and other ArgumentException subclasses are also rethrown
                // here without logging.
                throw;
            }
            catch (InvalidOperationException)
            {
                // This catch carries every validation message thrown above.
                // ObjectDisposedException derives from InvalidOperationException, so it also
                // passes through unlogged.
                throw;
            }
            catch (Exception ex)
            {
                // Sanitización de seguridad: ninguna excepción cruda (con connection strings u otro valor sensible) escapa.
                string detalleSeguro;
                // Only the sanitized exception and detalleSeguro go to the log and the audit
                // trail; ex itself is not passed to either.
                var sanitizedEx = SanitizarExcepcionParaLog(ex, out detalleSeguro);
                ERPLogger.LogError(sanitizedEx, "EmpresaAdminBLL.GuardarConfiguracion", usr, config.EmpresaId);
                // After auditing with result ERROR, execution falls through to return false, so
                // the caller sees a failure without an exception.
                AuditarOperacion(db, usr, config.EmpresaId, "ERROR_CONFIGURACION", "TEMPRESAS_CONFIGURACION_FACTURACION", config.EmpresaId.ToString(),
                    "Error al guardar configuración", detalleSeguro, null, null, "ERROR", ctx?.CorrelacionId, ctx?.EstacionPC);
            }
            // Reached after a handled error or after an insert or update that affected zero rows.
            return false;
        }

        /// <summary>
        /// Returns defaultCuandoSinContexto, which is true unless the caller passes false, when
        /// neither ctx nor ContextoAdminEmpresas.Actual is set. An explicit ctx takes precedence
        /// over the ambient one.
        /// </summary>
        private static bool TienePermisoEnContexto(
            IDataBD db,
            ContextoAdminEmpresas ctx,
            string permiso,
            bool defaultCuandoSinContexto = true)
        {
            var efectivo = ctx ?? ContextoAdminEmpresas.Actual;
            if (efectivo == null) return defaultCuandoSinContexto;

            // The permission lookup runs as the delegate given to
            // EjecutarConEmpresaOperadoraEnDataDB, using the effective context's user name, menu
            // table and company id. Whatever that call returns becomes the result.
            return EjecutarConEmpresaOperadoraEnDataDB(
                db,
                efectivo,
                () =>
                {
                    return SeguridadBLL.TienePermisoAdminEmpresas(
                        db,
                        efectivo.NombreUsuario,
                        permiso,
                        efectivo.DtMenu,
                        efectivo.EmpresaId,
                        usarPrefijoPhasePlatform: false);
                });
        }
    }
}
