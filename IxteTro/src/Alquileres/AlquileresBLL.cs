/*
 * Business layer for rentals: catalog lookups for units, rates and contract templates, the rental
 * list and dashboard figures, and the contract lifecycle from saving through invoicing, delivery,
 * extension, damage and return. Every public operation works through the one IDataBD held in _db,
 * and the engines built in the constructor are given that same object. Multi-step writes open a
 * transaction on _db, do their inserts and updates, and finish by calling
 * AlquileresDatos.CambiarEstado before committing; any exception rolls back, is logged with
 * ERPLogger and comes back as the error text. Validation runs before any write, and the first
 * failing rule becomes the returned message.
 */
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using WelneRa;

namespace IxteTro.Alquileres;

/// <summary>
/// Capa de Lógica de Negocios del Módulo de Alquileres: catálogos (unidades, tarifas, plantillas),
/// listado y KPIs, y el ciclo de vida del contrato (reserva, facturación, entrega, extensión,
/// daños, devolución, liquidación y cancelación), cada cambio de estado con su traza en
/// TALQUILERES_HISTORIAL_ESTADOS.
/// Estados: Reservado → Confirmado (facturado) → En_Alquiler (entregado) [→ Extendido] → Devuelto → Cerrado; o Cancelado.
/// </summary>
public class AlquileresBLL
{
    /// <summary>Estados con los artículos en poder del cliente.</summary>
    private static readonly string[] EstadosEnCliente = { "En_Alquiler", "Entregado", "Extendido" };
    /// <summary>
    /// SQL form of EstadosEnCliente, spliced into the list and KPI queries; both must name the same
    /// states or the list filters and the C# state checks will disagree.
    /// </summary>
    private const string SqlEnCliente = "('En_Alquiler', 'Entregado', 'Extendido')";

    /// <summary>Columnas del encabezado que la ficha modifica al guardar un alquiler existente.</summary>
    private static readonly string[] CamposEditables =
    {
        "Entidad_Id", "Nombre_Cliente", "CedulaRNC", "Telefonos", "Direccion", "Email", "Fecha_Inicio", "Fecha_Fin", "Duracion_Dias", "Duracion_Horas",
        "Tipo_NCF", "Subtotal", "Total_Itbis", "Total_Descuento", "Total", "Total_Deposito_Requerido", "Saldo_Pendiente", "Contrato_Template_Id",
        "Contrato_Aceptado", "Caja_Id", "Observaciones", "Modificado_Por", "Fecha_Modificado"
    };

    /// <summary>
    /// The one data connection for the whole instance; the transaction methods called on it
    /// (IniciarTransaccion, ConfirmarTransaccion, CancelarTransaccion) bracket the multi-step
    /// operations below.
    /// </summary>
    private readonly IDataBD _db;

    #region Motores

    public AlquileresDisponibilidadEngine DisponibilidadEngine { get; }
    public AlquileresTarifasEngine TarifasEngine { get; }
    public AlquileresFacturaBridge FacturaBridge { get; }
    public AlquileresCajaFacturaService CajaFacturaService { get; }
    public AlquileresLiquidacionService LiquidacionService { get; }
    public AlquileresContratosEngine ContratosEngine { get; }
    public AlquileresTicketPrinter TicketPrinter { get; }

    #endregion

    public AlquileresBLL(IDataBD? db = null)
    {
        // With no connection passed in, a DataDB is created here. Every engine below receives this
        // same _db.
        _db = db ?? new DataDB("");
        DisponibilidadEngine = new AlquileresDisponibilidadEngine(_db);
        TarifasEngine = new AlquileresTarifasEngine(_db);
        FacturaBridge = new AlquileresFacturaBridge(_db);
        CajaFacturaService = new AlquileresCajaFacturaService(_db);
        // LiquidacionService takes the bridge and cash service built on the two lines above, so
        // they must be constructed first.
        LiquidacionService = new AlquileresLiquidacionService(_db, FacturaBridge, CajaFacturaService);
        ContratosEngine = new AlquileresContratosEngine(_db);
        TicketPrinter = new AlquileresTicketPrinter(_db);
    }

    #region Catálogos

    /// <summary>Unidades físicas de la empresa con el nombre de su producto (Producto_Nombre), filtradas por código, serial, placa o producto.</summary>
    public DataTable ObtenerUnidadesCatalogo(int empresaId, string filtro)
    {
        // An empty or null filter (null becomes "") matches every unit of the company; otherwise
        // the text is matched as a substring of the internal code, serial, plate or product
        // description. The LEFT JOIN keeps units with no matching product, whose Producto_Nombre
        // is then null, and Producto_Nombre falls back to Descripcion when Nombre_Corto is null.
        return _db.GetSQL(@"
            SELECT U.*, ISNULL(P.Nombre_Corto, P.Descripcion) AS Producto_Nombre
            FROM TALQUILERES_UNIDADES U
            LEFT JOIN TCLASIFICADOR_PRODUCTOS P ON P.Empresa_Id = U.Empresa_Id AND P.Producto_Id = U.Producto_Id
            WHERE U.Empresa_Id = @EmpresaId
              AND (@Filtro = '' OR U.Codigo_Interno LIKE '%' + @Filtro + '%' OR U.Serial LIKE '%' + @Filtro + '%'
                   OR U.Placa LIKE '%' + @Filtro + '%' OR P.Descripcion LIKE '%' + @Filtro + '%')
            ORDER BY U.Unidad_Id",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@Filtro", filtro ?? "") });
    }

    /// <summary>Unidad con Nombre_Corto y ProdDescripcion de su producto.</summary>
    public DataTable ObtenerUnidadDetalle(int empresaId, int unidadId) => ObtenerConProducto("TALQUILERES_UNIDADES", "Unidad_Id", empresaId, unidadId);

    /// <summary>Tarifa con Nombre_Corto y ProdDescripcion de su producto.</summary>
    public DataTable ObtenerTarifaDetalle(int empresaId, int tarifaId) => ObtenerConProducto("TALQUILERES_TARIFAS", "Tarifa_Id", empresaId, tarifaId);

    /// <summary>
    /// The table and key names are written into the SQL text, so only the fixed names passed by the
    /// two wrappers above reach it; company and record ids travel as parameters. The result has at
    /// most the one matching row, with product columns null when the product is missing.
    /// </summary>
    private DataTable ObtenerConProducto(string tabla, string campoId, int empresaId, int id)
    {
        return _db.GetSQL($@"
            SELECT X.*, P.Nombre_Corto, P.Descripcion AS ProdDescripcion FROM {tabla} X
            LEFT JOIN TCLASIFICADOR_PRODUCTOS P ON P.Empresa_Id = X.Empresa_Id AND P.Producto_Id = X.Producto_Id
            WHERE X.Empresa_Id = @EmpresaId AND X.{campoId} = @Id",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@Id", id) });
    }

    /// <summary>
    /// Reads the full template row for one company and template id; an unknown id gives an empty
    /// table.
    /// </summary>
    public DataTable ObtenerTemplateContratoDetalle(int empresaId, int templateId)
    {
        return _db.GetSQL("SELECT * FROM TALQUILERES_CONTRATOS_TEMPLATES WHERE Empresa_Id = @EmpresaId AND Template_Id = @Id",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@Id", templateId) });
    }

    /// <summary>Plantillas activas (Template_Id, Titulo), la predeterminada primero.</summary>
    public DataTable ObtenerPlantillasContratoActivas(int empresaId)
    {
        // Ordering by EsPredeterminado DESC puts the default template first, so a caller that
        // selects the first row gets the default; the rest follow alphabetically by title.
        return _db.GetSQL("SELECT Template_Id, Titulo FROM TALQUILERES_CONTRATOS_TEMPLATES WHERE Empresa_Id = @EmpresaId AND EsActivo = 1 ORDER BY EsPredeterminado DESC, Titulo",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
    }

    /// <summary>Tipos de comprobante fiscal de venta (Tipo_NCF, Descripcion).</summary>
    public DataTable ObtenerTiposNCFVenta()
    {
        // Not filtered by company: the voucher types are read from the system table for every
        // caller.
        return _db.GetSQL("SELECT Tipo_NCF, Descripcion FROM TSISTEMA_TIPOS_NCF WHERE EsVenta = 1 ORDER BY Tipo_NCF", new List<Parametro>());
    }

    /// <summary>
    /// Next ids are scoped to the company, since all three tables are keyed by Empresa_Id plus
    /// their own id.
    /// </summary>
    public int ObtenerSiguienteUnidadId(int empresaId) => AlquileresDatos.SiguienteId(_db, "TALQUILERES_UNIDADES", "Unidad_Id", empresaId);
    public int ObtenerSiguienteTarifaId(int empresaId) => AlquileresDatos.SiguienteId(_db, "TALQUILERES_TARIFAS", "Tarifa_Id", empresaId);
    public int ObtenerSiguienteTemplateId(int empresaId) => AlquileresDatos.SiguienteId(_db, "TALQUILERES_CONTRATOS_TEMPLATES", "Template_Id", empresaId);

    #endregion

    #region Consultas

    /// <summary>
    /// Alquileres de la empresa según el filtro de la lista: TODOS, ACTIVOS (en poder del
    /// cliente), ENTREGAS_HOY, DEVOLUCIONES_HOY, ATRASADOS (fin vencido sin devolver) o RESERVADOS.
    /// </summary>
    public DataTable ObtenerListadoAlquileres(int empresaId, string filtroEstado)
    {
        string condicion = filtroEstado switch
        {
            "ACTIVOS" => $"AND Estado_Id IN {SqlEnCliente}",
            "ENTREGAS_HOY" => "AND Estado_Id IN ('Reservado', 'Confirmado') AND Fecha_Inicio >= @Hoy AND Fecha_Inicio < @Manana",
            "DEVOLUCIONES_HOY" => $"AND Estado_Id IN {SqlEnCliente} AND Fecha_Fin >= @Hoy AND Fecha_Fin < @Manana",
            "ATRASADOS" => $"AND Estado_Id IN {SqlEnCliente} AND Fecha_Fin < @Ahora",
            "RESERVADOS" => "AND Estado_Id IN ('Reservado', 'Confirmado')",
            _ => ""
        };
        // All four date parameters are always passed, even when the chosen condition uses none of
        // them.
        return _db.GetSQL($@"
            SELECT Unico, Alquiler_Id, Numero, Fecha_Inicio, Fecha_Fin, Nombre_Cliente, CedulaRNC, Telefonos, Estado_Id,
                   Factura_Id, NCF, Total, Total_Deposito_Recibido, Saldo_Pendiente, Usuario_Crea
            FROM TALQUILERES WHERE Empresa_Id = @EmpresaId {condicion}
            ORDER BY Alquiler_Id DESC", ParametrosFecha(empresaId));
    }

    /// <summary>Indicadores del tablero de alquileres a la fecha.</summary>
    public AlquilerDashboardKPIs ObtenerKPIsDashboard(int empresaId)
    {
        // Same date parameters as the list, so every KPI counted here matches the corresponding
        // list filter, except Reservas, which counts reservations starting from now onward.
        var p = ParametrosFecha(empresaId);
        // First day of the current month at midnight; for example on the 17th the monthly income
        // sums invoiced rentals whose Fecha falls on or after the 1st.
        p.Add(new Parametro("@InicioMes", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)));
        // One aggregate row over the company's rentals; ISNULL turns the SUM of an empty set into
        // 0 so Rows[0] always holds numbers. Deposits held are received minus returned minus
        // retained for non-cancelled rentals, less every deposit movement applied to an invoice.
        // Rented units are counted distinct, so a unit on two lines or two rentals in client hands
        // counts once.
        DataRow r = _db.GetSQL($@"
            SELECT
                ISNULL(SUM(CASE WHEN Estado_Id IN {SqlEnCliente} THEN 1 ELSE 0 END), 0) AS Activos,
                ISNULL(SUM(CASE WHEN Estado_Id IN ('Reservado', 'Confirmado') AND Fecha_Inicio >= @Hoy AND Fecha_Inicio < @Manana THEN 1 ELSE 0 END), 0) AS EntregasHoy,
                ISNULL(SUM(CASE WHEN Estado_Id IN {SqlEnCliente} AND Fecha_Fin >= @Hoy AND Fecha_Fin < @Manana THEN 1 ELSE 0 END), 0) AS DevolucionesHoy,
                ISNULL(SUM(CASE WHEN Estado_Id IN {SqlEnCliente} AND Fecha_Fin < @Ahora THEN 1 ELSE 0 END), 0) AS Atrasados,
                ISNULL(SUM(CASE WHEN Estado_Id IN ('Reservado', 'Confirmado') AND Fecha_Inicio >= @Ahora THEN 1 ELSE 0 END), 0) AS Reservas,
                ISNULL(SUM(CASE WHEN Factura_Id > 0 AND Estado_Id <> 'Cancelado' AND Fecha >= @InicioMes THEN Total ELSE 0 END), 0) AS IngresosMes,
                ISNULL(SUM(CASE WHEN Estado_Id <> 'Cancelado' THEN Total_Deposito_Recibido - Total_Deposito_Devuelto - Total_Deposito_Retenido ELSE 0 END), 0)
                  - (SELECT ISNULL(SUM(Monto), 0) FROM TALQUILERES_DEPOSITOS WHERE Empresa_Id = @EmpresaId AND Tipo_Movimiento = 'Aplicado_Factura') AS Depositos,
                (SELECT COUNT(DISTINCT D.Unidad_Id) FROM TALQUILERES_DETALLES D INNER JOIN TALQUILERES A ON A.Empresa_Id = D.Empresa_Id AND A.Alquiler_Id = D.Alquiler_Id
                  WHERE D.Empresa_Id = @EmpresaId AND A.Estado_Id IN {SqlEnCliente}) AS UnidadesAlquiladas,
                (SELECT COUNT(*) FROM TALQUILERES_UNIDADES WHERE Empresa_Id = @EmpresaId AND EsActivo = 1) AS UnidadesActivas
            FROM TALQUILERES WHERE Empresa_Id = @EmpresaId", p).Rows[0];
        // Rented units may include inactive ones, so the available figure below is clamped at
        // zero; for example 5 active units with 7 rented gives 0, not -2.
        int alquiladas = Convert.ToInt32(r["UnidadesAlquiladas"]);
        return new AlquilerDashboardKPIs
        {
            AlquileresActivos = Convert.ToInt32(r["Activos"]),
            EntregasHoy = Convert.ToInt32(r["EntregasHoy"]),
            DevolucionesHoy = Convert.ToInt32(r["DevolucionesHoy"]),
            AlquileresAtrasados = Convert.ToInt32(r["Atrasados"]),
            ReservasProximas = Convert.ToInt32(r["Reservas"]),
            TotalUnidadesAlquiladas = alquiladas,
            TotalUnidadesDisponibles = Math.Max(0, Convert.ToInt32(r["UnidadesActivas"]) - alquiladas),
            TotalIngresosMes = Convert.ToDecimal(r["IngresosMes"]),
            TotalDepositosRetenidos = Convert.ToDecimal(r["Depositos"])
        };
    }

    private static List<Parametro> ParametrosFecha(int empresaId) => new List<Parametro>
    {
        new Parametro("@EmpresaId", empresaId), new Parametro("@Hoy", DateTime.Today),
        new Parametro("@Manana", DateTime.Today.AddDays(1)), new Parametro("@Ahora", DateTime.Now)
    };

    /// <summary>Encabezado del alquiler (null si no existe).</summary>
    public Talquileres? ObtenerAlquiler(int empresaId, int alquilerId) => AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);

    /// <summary>Líneas de artículos del alquiler.</summary>
    public List<Talquileres_Detalles> ObtenerDetallesAlquiler(int empresaId, int alquilerId) => AlquileresDatos.ObtenerDetalles(_db, empresaId, alquilerId);

    /// <summary>Cambios de estado del alquiler, el más reciente primero.</summary>
    public DataTable ObtenerHistorialEstadosAlquiler(int empresaId, int alquilerId)
    {
        // Newest change first by Historial_Id; returns only the history columns, not the full row.
        return _db.GetSQL(@"SELECT Estado_Anterior, Estado_Nuevo, Fecha_Cambio, Usuario_Id, Observaciones FROM TALQUILERES_HISTORIAL_ESTADOS
            WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId ORDER BY Historial_Id DESC", AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId));
    }

    /// <summary>Última inspección del tipo ("Entrega" o "Devolucion") con los datos de entrega y recepción del alquiler.</summary>
    public DataTable ObtenerInspeccion(int empresaId, int alquilerId, string tipoInspeccion)
    {
        // TOP 1 with Inspeccion_Id descending returns the most recent inspection of the given
        // type; an empty table means none was registered. The joined rental columns add who
        // delivered or received and when.
        var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
        p.Add(new Parametro("@Tipo", tipoInspeccion));
        return _db.GetSQL(@"
            SELECT TOP 1 I.*, A.Fecha_Entrega, A.Usuario_Entrega, A.Fecha_Devolucion_Real, A.Usuario_Recibe
            FROM TALQUILERES_INSPECCIONES I
            INNER JOIN TALQUILERES A ON A.Empresa_Id = I.Empresa_Id AND A.Alquiler_Id = I.Alquiler_Id
            WHERE I.Empresa_Id = @EmpresaId AND I.Alquiler_Id = @AlquilerId AND I.Tipo_Inspeccion = @Tipo
            ORDER BY I.Inspeccion_Id DESC", p);
    }

    #endregion

    #region Contrato

    /// <summary>
    /// Guarda el alquiler y sus líneas (las reemplaza al modificar). Un alquiler nuevo recibe
    /// número ALQ-000000 y queda Reservado. Exige cliente, al menos un artículo y fin posterior
    /// al inicio; no modifica alquileres cerrados o cancelados.
    /// </summary>
    public bool GuardarAlquiler(Talquileres alquiler, List<Talquileres_Detalles> detalles, string usuario, out string numero, out int alquilerId, out string mensaje)
    {
        // The out values start as the incoming number and id, so a failed validation returns them
        // unchanged.
        numero = alquiler.Numero;
        alquilerId = alquiler.Alquiler_Id;
        mensaje = string.Empty;
        // Checks run in order and only the first failing rule is reported: client, at least one
        // line, end after start, then not closed or cancelled.
        if (alquiler.Entidad_Id <= 0) mensaje = "Debe seleccionar un cliente para el alquiler.";
        else if (detalles == null || detalles.Count == 0) mensaje = "Debe agregar al menos un artículo al alquiler.";
        else if (alquiler.Fecha_Fin <= alquiler.Fecha_Inicio) mensaje = "La fecha de fin debe ser posterior a la fecha de inicio del alquiler.";
        else if (alquiler.Estado_Id == "Cerrado" || alquiler.Estado_Id == "Cancelado") mensaje = $"El alquiler está {alquiler.Estado_Id.ToUpper()} y no puede modificarse.";
        if (mensaje.Length > 0) return false;

        // An id of zero or less marks a new rental; that decision also drives the rollback reset
        // in the catch block.
        bool esNuevo = alquiler.Alquiler_Id <= 0;
        DateTime ahora = DateTime.Now;
        try
        {
            _db.IniciarTransaccion();
            // Durations are recomputed from the dates on every save. Hours keep two decimals; days
            // round up with a minimum of one. For example 10:00 on the 1st to 16:00 on the 3rd is
            // 54 hours and 2.25 days, stored as 54.00 and 3; a two-hour rental is stored as 1 day.
            TimeSpan duracion = alquiler.Fecha_Fin - alquiler.Fecha_Inicio;
            alquiler.Duracion_Horas = Math.Round((decimal)duracion.TotalHours, 2);
            alquiler.Duracion_Dias = (decimal)Math.Max(1, Math.Ceiling(duracion.TotalDays));
            if (esNuevo)
            {
                // Id and number are assigned inside the transaction; id 42 yields number
                // ALQ-000042.
                alquiler.Alquiler_Id = AlquileresDatos.SiguienteId(_db, "TALQUILERES", "Alquiler_Id", alquiler.Empresa_Id);
                alquiler.Numero = $"ALQ-{alquiler.Alquiler_Id:D6}";
                // A new rental is inserted as Borrador and moved to Reservado only after its lines
                // are written, so the state change and the lines commit or roll back together.
                alquiler.Estado_Id = "Borrador";
                alquiler.Usuario_Crea = alquiler.Adicionado_Por = usuario;
                alquiler.Fecha_Adicionado = ahora;
                // A caller-supplied document date is kept; only an unset one takes the current
                // time.
                if (alquiler.Fecha == default) alquiler.Fecha = ahora;
                AlquileresDatos.Insertar(_db, "TALQUILERES", alquiler);
            }
            else
            {
                alquiler.Modificado_Por = usuario;
                alquiler.Fecha_Modificado = ahora;
                // Solo los datos que la ficha edita; estados, entregas y depósitos los llevan sus procesos.
                var p = AlquileresDatos.ParametrosAlquiler(alquiler.Empresa_Id, alquiler.Alquiler_Id);
                // Reads each editable property by name and sends null values as DBNull so the
                // columns are cleared rather than skipped.
                foreach (var campo in CamposEditables)
                    p.Add(new Parametro("@" + campo, typeof(Talquileres).GetProperty(campo).GetValue(alquiler) ?? DBNull.Value));
                // The SET list is built from the same array as the parameters, giving for example
                // "Entidad_Id = @Entidad_Id, Nombre_Cliente = @Nombre_Cliente, ...".
                _db.EjecutarSQL($"UPDATE TALQUILERES SET {string.Join(", ", CamposEditables.Select(c => $"{c} = @{c}"))} WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
                // Existing lines are deleted and the submitted list is inserted again, so any line
                // not sent by the caller is removed from the rental.
                _db.EjecutarSQL("DELETE FROM TALQUILERES_DETALLES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId",
                    AlquileresDatos.ParametrosAlquiler(alquiler.Empresa_Id, alquiler.Alquiler_Id));
            }

            // Lines are renumbered 1..n in list order on every save, so Detalle_Id values are not
            // stable across edits.
            for (int i = 0; i < detalles.Count; i++)
            {
                var d = detalles[i];
                d.Detalle_Id = i + 1;
                d.Alquiler_Id = alquiler.Alquiler_Id;
                d.Empresa_Id = alquiler.Empresa_Id;
                // Creator and creation date already on a line are kept; only empty ones take the
                // current user and time.
                d.Adicionado_Por = string.IsNullOrEmpty(d.Adicionado_Por) ? usuario : d.Adicionado_Por;
                if (d.Fecha_Adicionado == default) d.Fecha_Adicionado = ahora;
                AlquileresDatos.Insertar(_db, "TALQUILERES_DETALLES", d);
            }
            // Only new rentals get a state change here; editing an existing rental never changes
            // its state.
            if (esNuevo) AlquileresDatos.CambiarEstado(_db, alquiler, "Reservado", usuario, "Alquiler registrado");
            _db.ConfirmarTransaccion();
            numero = alquiler.Numero;
            alquilerId = alquiler.Alquiler_Id;
            return true;
        }
        catch (Exception ex)
        {
            _db.CancelarTransaccion();
            // Resets the id of a failed new rental so a retry with the same object is treated as
            // new again; Numero and Estado_Id keep the values assigned before the failure.
            if (esNuevo) alquiler.Alquiler_Id = 0;
            ERPLogger.LogError(ex, "AlquileresBLL.GuardarAlquiler", usuario, alquiler.Empresa_Id);
            mensaje = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Emite la factura a crédito del alquiler con su NCF, registra como depósito en garantía lo
    /// cobrado en el desglose (ingreso en caja) y pasa el alquiler de Reservado a Confirmado.
    /// </summary>
    public bool ConfirmarYFacturarAlquiler(int empresaId, int oficinaId, int alquilerId, string usuario, int tipoNcf,
        decimal montoAPagar, decimal montoCredito, decimal efectivo, decimal cheques, decimal tarjetas, decimal transferencia,
        out int facturaNo, out string ncf, out string error)
    {
        facturaNo = 0;
        ncf = string.Empty;
        // Header and lines are read before any transaction; a missing header gives null and is the
        // first error reported.
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        var detalles = AlquileresDatos.ObtenerDetalles(_db, empresaId, alquilerId);
        // Refuses a rental already invoiced, naming the existing invoice and NCF, as well as one
        // that has no lines, no client, or is cancelled or closed.
        error = alq == null ? "El alquiler no existe."
            : detalles.Count == 0 ? "Debe agregar al menos un artículo antes de confirmar el alquiler."
            : alq.Entidad_Id <= 0 ? "Debe seleccionar un cliente antes de confirmar y facturar."
            : alq.Factura_Id > 0 ? $"El alquiler ya fue facturado (Factura No. {alq.Factura_Id}, NCF {alq.NCF})."
            : alq.Estado_Id == "Cancelado" || alq.Estado_Id == "Cerrado" ? $"El alquiler está {alq.Estado_Id.ToUpper()}."
            : string.Empty;
        if (error.Length > 0) return false;

        // A non-positive office id falls back to the rental's own office, which is used for both
        // the invoice and the cash entry.
        int oficina = oficinaId > 0 ? oficinaId : alq!.Oficina_Id;
        try
        {
            _db.IniciarTransaccion();
            // Invoice emission runs inside this transaction; a non-positive number is turned into
            // an exception so the catch block rolls everything back with the bridge's error text.
            facturaNo = FacturaBridge.EmitirFactura(alq!, detalles, oficina, tipoNcf, $"ALQUILER {alq!.Numero}", usuario, out ncf, out error);
            if (facturaNo <= 0) throw new InvalidOperationException(error);

            // Negative amounts to pay are treated as zero, and zero skips the cash entry entirely.
            decimal cobrado = Math.Max(0, montoAPagar);
            if (cobrado > 0)
            {
                // Lo entregado de más en efectivo es la devuelta; sin desglose todo se toma como efectivo.
                decimal entregado = efectivo + cheques + tarjetas + transferencia;
                // Change is taken from cash only. For example, with 1,000 due, 1,200 cash and 300
                // card the excess is 500, so net cash is 700 and 700 plus 300 card equals 1,000.
                // When no breakdown is given (all zero) the full amount counts as cash. Cheques,
                // cards and transfers are passed through unchanged.
                decimal efectivoNeto = entregado <= 0 ? cobrado : Math.Max(0, efectivo - Math.Max(0, entregado - cobrado));
                CajaFacturaService.RegistrarIngresoDeposito(alq, oficina, efectivoNeto, cheques, tarjetas, transferencia, usuario);
            }

            var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
            p.AddRange(new[]
            {
                new Parametro("@Factura", facturaNo), new Parametro("@Ncf", ncf), new Parametro("@TipoNcf", tipoNcf),
                new Parametro("@Cobrado", cobrado), new Parametro("@Saldo", montoCredito), new Parametro("@Usuario", usuario),
                new Parametro("@Ahora", DateTime.Now)
            });
            // The amount collected is added to the deposit received, while the pending balance is
            // overwritten with the credit amount from the caller rather than recomputed.
            _db.EjecutarSQL(@"UPDATE TALQUILERES SET Factura_Id = @Factura, NCF = @Ncf, Tipo_NCF = @TipoNcf, Total_Deposito_Recibido = Total_Deposito_Recibido + @Cobrado,
                Saldo_Pendiente = @Saldo, Modificado_Por = @Usuario, Fecha_Modificado = @Ahora WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            // Only Borrador or Reservado advance to Confirmado; any other allowed state is passed
            // back unchanged so the invoice note is still recorded.
            string estado = alq.Estado_Id == "Borrador" || alq.Estado_Id == "Reservado" ? "Confirmado" : alq.Estado_Id;
            AlquileresDatos.CambiarEstado(_db, alq, estado, usuario, $"Factura No. {facturaNo} emitida con NCF {ncf}");
            _db.ConfirmarTransaccion();
            return true;
        }
        catch (Exception ex)
        {
            _db.CancelarTransaccion();
            ERPLogger.LogError(ex, "AlquileresBLL.ConfirmarYFacturarAlquiler", usuario, empresaId);
            // Zeroes the invoice number on failure so a rolled-back invoice number is not returned
            // to the caller; ncf may still hold what the bridge set.
            facturaNo = 0;
            error = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Cobro directo del depósito en garantía: ingreso en caja, movimiento de depósito y nuevos
    /// acumulados de depósito recibido y saldo del alquiler.
    /// </summary>
    public void RegistrarDepositoGarantiaInicial(int empresaId, int oficinaId, int alquilerId, decimal monto, decimal nuevoDepositoRecibido, decimal nuevoSaldoPendiente, string usuario)
    {
        // An unknown rental or a non-positive amount returns silently without writing anything.
        // Unlike the methods around it, this one opens no transaction and reports no result.
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        if (alq == null || monto <= 0) return;
        // The whole amount is recorded as cash, with cheques, cards and transfers at zero.
        CajaFacturaService.RegistrarIngresoDeposito(alq, oficinaId > 0 ? oficinaId : alq.Oficina_Id, monto, 0, 0, 0, usuario);
        var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
        p.Add(new Parametro("@Recibido", nuevoDepositoRecibido));
        p.Add(new Parametro("@Saldo", nuevoSaldoPendiente));
        // Both totals are replaced with the values computed by the caller, not incremented here.
        _db.EjecutarSQL("UPDATE TALQUILERES SET Total_Deposito_Recibido = @Recibido, Saldo_Pendiente = @Saldo WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
        // Passes the current state as the new state, so the rental keeps its state while the
        // deposit note is handed to CambiarEstado.
        AlquileresDatos.CambiarEstado(_db, alq, alq.Estado_Id, usuario, $"Depósito en garantía recibido: RD$ {monto:N2}");
    }

    /// <summary>
    /// Cancela el alquiler con su motivo. No se cancela uno cerrado o ya cancelado, ni uno con
    /// los artículos en poder del cliente (primero se registra la devolución).
    /// </summary>
    public bool CancelarAlquiler(int empresaId, int alquilerId, string usuario, string motivo, out string error)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        // Rentals in client hands are refused so the units are returned first; Reservado,
        // Confirmado and Borrador rentals can be cancelled.
        error = alq == null ? "El alquiler no existe."
            : string.IsNullOrWhiteSpace(motivo) ? "Debe especificar un motivo para proceder con la cancelación."
            : alq.Estado_Id == "Cerrado" || alq.Estado_Id == "Cancelado" ? $"El alquiler ya se encuentra {alq.Estado_Id.ToUpper()}."
            : EstadosEnCliente.Contains(alq.Estado_Id) ? "El alquiler tiene artículos en poder del cliente; registre primero la devolución."
            : string.Empty;
        if (error.Length > 0) return false;

        var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
        p.AddRange(new[] { new Parametro("@Usuario", usuario), new Parametro("@Motivo", motivo.Trim()), new Parametro("@Ahora", DateTime.Now) });
        // Marks the row void with date, user and trimmed reason before the state changes to
        // Cancelado; these two writes are not wrapped in a transaction.
        _db.EjecutarSQL("UPDATE TALQUILERES SET EsNulo = 1, Fecha_Anulado = @Ahora, Anulado_Por = @Usuario, Comentario_Anulacion = @Motivo WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
        AlquileresDatos.CambiarEstado(_db, alq!, "Cancelado", usuario, "Cancelado: " + motivo.Trim());
        return true;
    }

    #endregion

    #region Logística

    /// <summary>Entrega al cliente con su inspección de salida: unidades a Alquilado y alquiler a En_Alquiler.</summary>
    public bool RegistrarEntrega(int empresaId, int alquilerId, Talquileres_Inspecciones inspeccion, string usuario, out string error)
    {
        return RegistrarMovimiento(empresaId, alquilerId, inspeccion, usuario, "Entrega", out error);
    }

    /// <summary>Devolución con su inspección de entrada: unidades a Disponible con su estado físico y alquiler a Devuelto.</summary>
    public bool RegistrarDevolucion(int empresaId, int alquilerId, Talquileres_Inspecciones inspeccion, string usuario, out string error)
    {
        return RegistrarMovimiento(empresaId, alquilerId, inspeccion, usuario, "Devolucion", out error);
    }

    private bool RegistrarMovimiento(int empresaId, int alquilerId, Talquileres_Inspecciones insp, string usuario, string tipo, out string error)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        bool esEntrega = tipo == "Entrega";
        // Delivery is allowed from Borrador, Reservado or Confirmado; return is allowed only from
        // a state in client hands. The state in the message has underscores replaced by spaces,
        // for example "EN ALQUILER".
        error = alq == null ? "El alquiler no existe."
            : esEntrega && !new[] { "Borrador", "Reservado", "Confirmado" }.Contains(alq.Estado_Id) ? $"El alquiler no puede entregarse en estado {alq.Estado_Id.Replace("_", " ").ToUpper()}."
            : !esEntrega && !EstadosEnCliente.Contains(alq.Estado_Id) ? $"El alquiler no puede devolverse en estado {alq.Estado_Id.Replace("_", " ").ToUpper()}."
            : string.Empty;
        if (error.Length > 0) return false;

        DateTime ahora = DateTime.Now;
        try
        {
            _db.IniciarTransaccion();
            // The inspection gets a fresh company-scoped id and every identifying field is
            // overwritten here, so values set by the caller for these fields are ignored.
            insp.Inspeccion_Id = AlquileresDatos.SiguienteId(_db, "TALQUILERES_INSPECCIONES", "Inspeccion_Id", empresaId);
            insp.Alquiler_Id = alquilerId;
            insp.Empresa_Id = empresaId;
            insp.Oficina_Id = alq!.Oficina_Id;
            insp.Fecha_Inspeccion = insp.Fecha_Adicionado = ahora;
            insp.Tipo_Inspeccion = tipo;
            insp.Usuario_Inspector = insp.Adicionado_Por = usuario;
            AlquileresDatos.Insertar(_db, "TALQUILERES_INSPECCIONES", insp);

            var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
            // A null unit id becomes 0, and null odometer or hour-meter readings are sent as
            // DBNull so ISNULL in the unit update keeps the stored reading.
            p.AddRange(new[]
            {
                new Parametro("@Usuario", usuario), new Parametro("@Ahora", ahora), new Parametro("@UnidadId", insp.Unidad_Id ?? 0),
                new Parametro("@Km", (object?)insp.Kilometraje ?? DBNull.Value), new Parametro("@Horas", (object?)insp.Horometro ?? DBNull.Value),
                new Parametro("@EstadoFisico", insp.Estado_Fisico), new Parametro("@Disponibilidad", esEntrega ? "Alquilado" : "Disponible"),
                new Parametro("@EstadoLinea", esEntrega ? "Entregado" : "Devuelto")
            });
            // Delivery stamps who delivered and when; return stamps who received it and sets
            // reception and actual return to the same moment.
            _db.EjecutarSQL(esEntrega
                ? "UPDATE TALQUILERES SET Usuario_Entrega = @Usuario, Fecha_Entrega = @Ahora WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId"
                : "UPDATE TALQUILERES SET Usuario_Recibe = @Usuario, Fecha_Recepcion = @Ahora, Fecha_Devolucion_Real = @Ahora WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            // Extension lines keep their own Estado_Linea; every other line becomes Entregado or
            // Devuelto.
            _db.EjecutarSQL("UPDATE TALQUILERES_DETALLES SET Estado_Linea = @EstadoLinea WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId AND Estado_Linea <> 'Extension'", p);
            // Availability changes for every unit referenced by any line of the rental, extension
            // lines included, but physical state and readings change only for the inspected unit
            // matching @UnidadId; the others keep theirs.
            _db.EjecutarSQL(@"UPDATE TALQUILERES_UNIDADES SET Estado_Disponibilidad = @Disponibilidad,
                    Estado_Fisico = CASE WHEN Unidad_Id = @UnidadId THEN @EstadoFisico ELSE Estado_Fisico END,
                    Kilometraje_Actual = CASE WHEN Unidad_Id = @UnidadId THEN ISNULL(@Km, Kilometraje_Actual) ELSE Kilometraje_Actual END,
                    Horometro_Actual = CASE WHEN Unidad_Id = @UnidadId THEN ISNULL(@Horas, Horometro_Actual) ELSE Horometro_Actual END
                WHERE Empresa_Id = @EmpresaId AND Unidad_Id IN (SELECT Unidad_Id FROM TALQUILERES_DETALLES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId)", p);
            AlquileresDatos.CambiarEstado(_db, alq, esEntrega ? "En_Alquiler" : "Devuelto", usuario,
                $"{(esEntrega ? "Entrega" : "Devolución")} registrada. Estado físico: {insp.Estado_Fisico}. {insp.Detalle_Observaciones}".Trim());
            _db.ConfirmarTransaccion();
            return true;
        }
        catch (Exception ex)
        {
            _db.CancelarTransaccion();
            ERPLogger.LogError(ex, "AlquileresBLL.Registrar" + tipo, usuario, empresaId);
            error = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Extiende el período: las unidades deben estar libres hasta la nueva fecha. El importe se
    /// agrega como línea de extensión (facturada a crédito aparte si el alquiler ya está
    /// facturado) y el alquiler en poder del cliente pasa a Extendido.
    /// </summary>
    public bool ExtenderAlquiler(Talquileres_Extensiones extension, string usuario, out string error)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, extension.Empresa_Id, extension.Alquiler_Id);
        // Rentals that are returned, closed or cancelled cannot be extended, and the new end must
        // fall strictly after the current agreed end.
        error = alq == null ? "El alquiler no existe."
            : new[] { "Devuelto", "Cerrado", "Cancelado" }.Contains(alq.Estado_Id) ? $"No se puede extender un alquiler {alq.Estado_Id.ToUpper()}."
            : extension.Fecha_Fin_Nueva <= alq.Fecha_Fin ? "La nueva fecha de fin debe ser posterior a la fecha actual pactada."
            : string.Empty;
        if (error.Length > 0) return false;

        var detalles = AlquileresDatos.ObtenerDetalles(_db, alq!.Empresa_Id, alq.Alquiler_Id);
        // Each distinct unit is checked only for the added span, from the current end to the new
        // end, passing this rental's id to the engine. The first conflict returns false with the
        // engine's message before any transaction is opened.
        foreach (int unidad in detalles.Where(d => d.Unidad_Id > 0).Select(d => d.Unidad_Id!.Value).Distinct())
            if (!DisponibilidadEngine.ValidarDisponibilidadUnidad(alq.Empresa_Id, unidad, alq.Fecha_Fin, extension.Fecha_Fin_Nueva, out error, alq.Alquiler_Id)) return false;

        DateTime ahora = DateTime.Now;
        try
        {
            _db.IniciarTransaccion();
            // Builds the extension line with the next Detalle_Id after the highest existing one,
            // and the product of the first line or 0 when there are none. The tax rate is derived
            // from the amounts, for example 360 tax on 2,000 gives 18.00, and is 0 when the amount
            // is not positive.
            var linea = new Talquileres_Detalles
            {
                Alquiler_Id = alq.Alquiler_Id, Empresa_Id = alq.Empresa_Id, Detalle_Id = detalles.Count == 0 ? 1 : detalles.Max(d => d.Detalle_Id) + 1,
                Producto_Id = detalles.FirstOrDefault()?.Producto_Id ?? 0,
                Descripcion = $"EXTENSIÓN DE PERÍODO HASTA {extension.Fecha_Fin_Nueva:dd/MM/yyyy hh:mm tt} ({extension.Dias_Adicionales:N0} días)",
                Cantidad = 1, Precio_Tarifa = extension.Monto_Adicional, Subtotal = extension.Monto_Adicional,
                PorcItbis = extension.Monto_Adicional > 0 ? Math.Round(extension.Itbis_Adicional * 100m / extension.Monto_Adicional, 2) : 0,
                Total_Itbis = extension.Itbis_Adicional, Total = extension.Total_Adicional, Duracion = extension.Dias_Adicionales,
                Estado_Linea = "Extension", Adicionado_Por = usuario, Fecha_Adicionado = ahora
            };
            // A separate invoice is emitted only when the rental already has one and the extension
            // adds a positive total; an unset voucher type falls back to 2, and a failed emission
            // rolls back the whole extension.
            if (alq.Factura_Id > 0 && extension.Total_Adicional > 0)
            {
                int factura = FacturaBridge.EmitirFactura(alq, new[] { linea }, alq.Oficina_Id, alq.Tipo_NCF ?? 2, $"EXTENSIÓN ALQUILER {alq.Numero}", usuario, out _, out error);
                if (factura <= 0) throw new InvalidOperationException(error);
                extension.Factura_Id = factura;
            }
            extension.Extension_Id = AlquileresDatos.SiguienteId(_db, "TALQUILERES_EXTENSIONES", "Extension_Id", alq.Empresa_Id);
            extension.Oficina_Id = alq.Oficina_Id;
            extension.Fecha_Extension = extension.Fecha_Adicionado = ahora;
            // Records the previous end date before the header update below moves Fecha_Fin
            // forward.
            extension.Fecha_Fin_Anterior = alq.Fecha_Fin;
            extension.Usuario_Autoriza = extension.Adicionado_Por = usuario;
            AlquileresDatos.Insertar(_db, "TALQUILERES_EXTENSIONES", extension);
            AlquileresDatos.Insertar(_db, "TALQUILERES_DETALLES", linea);

            var p = AlquileresDatos.ParametrosAlquiler(alq.Empresa_Id, alq.Alquiler_Id);
            p.AddRange(new[]
            {
                new Parametro("@FechaFin", extension.Fecha_Fin_Nueva), new Parametro("@Dias", extension.Dias_Adicionales),
                new Parametro("@Horas", (decimal)(extension.Fecha_Fin_Nueva - alq.Fecha_Fin).TotalHours), new Parametro("@Monto", extension.Monto_Adicional),
                new Parametro("@Itbis", extension.Itbis_Adicional), new Parametro("@Total", extension.Total_Adicional),
                new Parametro("@Deposito", extension.Deposito_Adicional), new Parametro("@Usuario", usuario), new Parametro("@Ahora", ahora)
            });
            // Totals, balance and required deposit are incremented with the extension amounts. The
            // extension total is added to the pending balance even when it was invoiced separately
            // above.
            _db.EjecutarSQL(@"UPDATE TALQUILERES SET Fecha_Fin = @FechaFin, Duracion_Dias = Duracion_Dias + @Dias, Duracion_Horas = Duracion_Horas + @Horas,
                Subtotal = Subtotal + @Monto, Total_Itbis = Total_Itbis + @Itbis, Total = Total + @Total, Saldo_Pendiente = Saldo_Pendiente + @Total,
                Total_Deposito_Requerido = Total_Deposito_Requerido + @Deposito, Modificado_Por = @Usuario, Fecha_Modificado = @Ahora
                WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            // Only rentals in client hands become Extendido; Reservado or Confirmado rentals keep
            // their state while their end date moves.
            AlquileresDatos.CambiarEstado(_db, alq, EstadosEnCliente.Contains(alq.Estado_Id) ? "Extendido" : alq.Estado_Id, usuario,
                $"Extensión hasta {extension.Fecha_Fin_Nueva:dd/MM/yyyy hh:mm tt} por RD$ {extension.Total_Adicional:N2}. {extension.Motivo}".Trim());
            _db.ConfirmarTransaccion();
            return true;
        }
        catch (Exception ex)
        {
            _db.CancelarTransaccion();
            ERPLogger.LogError(ex, "AlquileresBLL.ExtenderAlquiler", usuario, extension.Empresa_Id);
            error = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Registra un daño o incidencia del alquiler (sobre su primer artículo si no se indica
    /// otro); su costo cobrado se deduce del depósito en la liquidación según el método de cobro.
    /// </summary>
    public bool RegistrarDano(Talquileres_Danos danio, string usuario, out string error)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, danio.Empresa_Id, danio.Alquiler_Id);
        // The description is checked before the rental is looked up, so an empty description is
        // reported even for an unknown rental.
        error = string.IsNullOrWhiteSpace(danio.Descripcion) ? "Debe especificar la descripción del daño o avería."
            : alq == null ? "El alquiler no existe."
            : alq.Estado_Id == "Cerrado" || alq.Estado_Id == "Cancelado" ? $"El alquiler está {alq.Estado_Id.ToUpper()}; no admite nuevos daños."
            : string.Empty;
        if (error.Length > 0) return false;

        // When no product is given the damage is tied to the first line's product, and its unit
        // only when none was set; a rental without lines leaves both untouched.
        var primera = AlquileresDatos.ObtenerDetalles(_db, alq!.Empresa_Id, alq.Alquiler_Id).FirstOrDefault();
        if (danio.Producto_Id <= 0 && primera != null)
        {
            danio.Producto_Id = primera.Producto_Id;
            danio.Unidad_Id ??= primera.Unidad_Id;
        }
        // These writes run without a transaction: the damage row is inserted first, then the note
        // is passed to CambiarEstado under the rental's current state, which does not change. The
        // incident date is always the moment of registration.
        danio.Danio_Id = AlquileresDatos.SiguienteId(_db, "TALQUILERES_DANOS", "Danio_Id", alq.Empresa_Id);
        danio.Oficina_Id = alq.Oficina_Id;
        danio.Fecha_Incidencia = danio.Fecha_Adicionado = DateTime.Now;
        danio.Adicionado_Por = usuario;
        AlquileresDatos.Insertar(_db, "TALQUILERES_DANOS", danio);
        AlquileresDatos.CambiarEstado(_db, alq, alq.Estado_Id, usuario, $"Daño registrado ({danio.Tipo_Danio}): {danio.Descripcion} - RD$ {danio.Costo_Cobrado:N2} ({danio.Metodo_Cobro})");
        return true;
    }

    #endregion
}
