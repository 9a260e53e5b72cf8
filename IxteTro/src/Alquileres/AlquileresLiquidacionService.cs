using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using WelneRa;

namespace IxteTro.Alquileres;

/// <summary>
/// Liquidación y cierre del alquiler: del depósito recibido se deducen los daños cobrables, la
/// mora por devolución tardía y lo ya aplicado a facturas o devuelto; lo que queda se aplica al
/// saldo de sus facturas y el resto se devuelve al cliente. Si las deducciones superan el
/// depósito, o el depósito no cubre el saldo, la diferencia queda en cuentas por cobrar.
/// </summary>
public class AlquileresLiquidacionService
{
    /// <summary>Métodos de cobro de daños que no se deducen del depósito.</summary>
    private const string DanosNoDeducibles = "'Condonado / Cortesía', 'Cobro Inmediato en Caja'";

    private readonly IDataBD _db;
    private readonly AlquileresFacturaBridge _facturas;
    private readonly AlquileresCajaFacturaService _caja;

    public AlquileresLiquidacionService(IDataBD db, AlquileresFacturaBridge facturas, AlquileresCajaFacturaService caja)
    {
        _db = db;
        _facturas = facturas;
        _caja = caja;
    }

    /// <summary>
    /// Calcula la conciliación del depósito y el checklist de cierre: el alquiler debe estar
    /// facturado y devuelto (o en inspección), y no cerrado ni cancelado.
    /// </summary>
    public ResumenLiquidacionResultado CalcularLiquidacion(int empresaId, int alquilerId)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        if (alq == null) return new ResumenLiquidacionResultado { MensajeValidacion = "• El alquiler no existe." };
        var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);

        var r = new ResumenLiquidacionResultado { DepositoRecibido = alq.Total_Deposito_Recibido };
        r.TotalDanosCobrados = Convert.ToDecimal(_db.GetSQL($@"SELECT ISNULL(SUM(Costo_Cobrado), 0) FROM TALQUILERES_DANOS
            WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId AND Metodo_Cobro NOT IN ({DanosNoDeducibles}) AND Estado_Incidencia <> 'Anulado'", p).Rows[0][0]);
        r.TotalPenalidadRetraso = CalcularPenalidadRetraso(alq, p);
        r.TotalDeducciones = r.TotalDanosCobrados + r.TotalPenalidadRetraso;
        decimal yaAplicadoODevuelto = Convert.ToDecimal(_db.GetSQL(@"SELECT ISNULL(SUM(Monto), 0) FROM TALQUILERES_DEPOSITOS
            WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId AND Tipo_Movimiento IN ('Aplicado_Factura', 'Devolucion', 'Devolucion_Pendiente')", p).Rows[0][0]);
        r.DepositoDisponible = Math.Max(0, r.DepositoRecibido - r.TotalDeducciones - yaAplicadoODevuelto);
        r.SaldoCXCPendiente = _facturas.ObtenerSaldoPendienteReal(empresaId, alquilerId, alq.Factura_Id, alq.Total);
        r.MontoAplicadoAFactura = Math.Min(r.DepositoDisponible, r.SaldoCXCPendiente);
        r.DepositoADevolver = r.DepositoDisponible - r.MontoAplicadoAFactura;
        r.SaldoAdicionalCobrar = r.SaldoCXCPendiente - r.MontoAplicadoAFactura + Math.Max(0, r.TotalDeducciones - r.DepositoRecibido);
        r.BalanceNetoLiquidacion = r.DepositoADevolver - r.SaldoAdicionalCobrar;

        var pendientes = new List<string>();
        if (alq.Estado_Id == "Cerrado" || alq.Estado_Id == "Cancelado") pendientes.Add("• El alquiler ya está cerrado o cancelado.");
        else if (alq.Estado_Id != "Devuelto" && alq.Estado_Id != "En_Inspeccion") pendientes.Add("• Registrar la devolución e inspección de los artículos.");
        if (!alq.Factura_Id.HasValue || alq.Factura_Id.Value <= 0) pendientes.Add("• Confirmar y facturar el alquiler.");
        r.PuedeCerrar = pendientes.Count == 0;
        r.MensajeValidacion = string.Join("\n", pendientes);
        return r;
    }

    /// <summary>
    /// Mora por devolución tardía: por cada línea, las horas de retraso a la tarifa por hora de
    /// su período cuando el retraso es menor de un día y hay tarifa por hora; si no, los días
    /// empezados a la tarifa por día; multiplicado por la cantidad.
    /// </summary>
    private decimal CalcularPenalidadRetraso(Talquileres alq, List<Parametro> p)
    {
        if (!alq.Fecha_Devolucion_Real.HasValue || alq.Fecha_Devolucion_Real.Value <= alq.Fecha_Fin) return 0m;
        TimeSpan retraso = alq.Fecha_Devolucion_Real.Value - alq.Fecha_Fin;
        DataTable lineas = _db.GetSQL(@"
            SELECT D.Cantidad,
                   ISNULL((SELECT MAX(T.Penalidad_Por_Dia_Retraso) FROM TALQUILERES_TARIFAS T WHERE T.Empresa_Id = D.Empresa_Id AND T.Producto_Id = D.Producto_Id AND T.Tipo_Periodo = D.Tipo_Tarifa AND T.EsActivo = 1), 0) AS PorDia,
                   ISNULL((SELECT MAX(T.Penalidad_Por_Hora_Retraso) FROM TALQUILERES_TARIFAS T WHERE T.Empresa_Id = D.Empresa_Id AND T.Producto_Id = D.Producto_Id AND T.Tipo_Periodo = D.Tipo_Tarifa AND T.EsActivo = 1), 0) AS PorHora
            FROM TALQUILERES_DETALLES D WHERE D.Empresa_Id = @EmpresaId AND D.Alquiler_Id = @AlquilerId", p);
        decimal total = 0;
        foreach (DataRow l in lineas.Rows)
        {
            decimal porHora = Convert.ToDecimal(l["PorHora"]), porDia = Convert.ToDecimal(l["PorDia"]);
            decimal monto = retraso.TotalHours < 24 && porHora > 0
                ? (decimal)Math.Ceiling(retraso.TotalHours) * porHora
                : (decimal)Math.Ceiling(retraso.TotalDays) * porDia;
            total += monto * Convert.ToDecimal(l["Cantidad"]);
        }
        return Math.Round(total, 2);
    }

    /// <summary>
    /// Cierra el alquiler con la liquidación calculada: aplica el depósito a las facturas, retiene
    /// las deducciones, registra la devolución (hecha por caja o pendiente de caja) y, si se pide
    /// dejar el balance en CxC, factura a crédito las deducciones que exceden el depósito más el
    /// monto adicional. Todo en una transacción; el estado pasa a Cerrado.
    /// </summary>
    public bool ProcesarCierreLiquidacion(int empresaId, int alquilerId, decimal depositoADevolver, decimal totalDeducciones, decimal montoAplicadoAFactura,
        decimal montoAdicional, string usuario, string observaciones, bool generarSaldoCxC, int cajaId, int reciboEgresoNo, bool devolucionPendienteCaja, ref string error)
    {
        var resumen = CalcularLiquidacion(empresaId, alquilerId);
        if (!resumen.PuedeCerrar)
        {
            error = resumen.MensajeValidacion;
            return false;
        }
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId)!;
        int caja = cajaId > 0 ? cajaId : alq.Caja_Id ?? 0;
        try
        {
            _db.IniciarTransaccion();
            if (montoAplicadoAFactura > 0)
            {
                var aplicaciones = new List<(int, decimal)>();
                decimal resto = montoAplicadoAFactura;
                foreach (DataRow f in _facturas.ObtenerFacturasPendientes(empresaId, alquilerId).Rows)
                {
                    decimal aplicar = Math.Min(resto, Convert.ToDecimal(f["Saldo"]));
                    if (aplicar <= 0) break;
                    aplicaciones.Add((Convert.ToInt32(f["Numero"]), aplicar));
                    resto -= aplicar;
                }
                int recibo = _caja.RegistrarRecibo(empresaId, alq.Oficina_Id, caja, 0, "A", 0, 0, 0, 0, montoAplicadoAFactura,
                    $"APLICACIÓN DE DEPÓSITO ALQUILER {alq.Numero}", alquilerId, alq.Entidad_Id, alq.Nombre_Cliente, usuario, aplicaciones);
                _caja.RegistrarMovimientoDeposito(empresaId, alq.Oficina_Id, alquilerId, "Aplicado_Factura", montoAplicadoAFactura, caja, recibo, usuario, "Depósito aplicado al saldo de factura");
            }

            decimal retenido = Math.Min(alq.Total_Deposito_Recibido, totalDeducciones);
            if (retenido > 0)
                _caja.RegistrarMovimientoDeposito(empresaId, alq.Oficina_Id, alquilerId, "Retenido", retenido, null, null, usuario, "Deducciones por daños / retraso");
            if (devolucionPendienteCaja && depositoADevolver > 0)
                _caja.RegistrarMovimientoDeposito(empresaId, alq.Oficina_Id, alquilerId, "Devolucion_Pendiente", depositoADevolver, null, null, usuario, "Devolución pendiente de caja");

            decimal excedente = Math.Max(0, totalDeducciones - alq.Total_Deposito_Recibido) + montoAdicional;
            int? facturaLiquidacion = null;
            if (generarSaldoCxC && excedente > 0)
            {
                var linea = new Talquileres_Detalles
                {
                    Producto_Id = 0, Descripcion = $"CARGOS DE LIQUIDACIÓN (DAÑOS / RETRASO) ALQUILER {alq.Numero}",
                    Cantidad = 1, Precio_Tarifa = excedente, Subtotal = excedente, Total = excedente
                };
                int numero = _facturas.EmitirFactura(alq, new[] { linea }, alq.Oficina_Id, alq.Tipo_NCF ?? 2, linea.Descripcion, usuario, out _, out string errFactura);
                if (numero <= 0) throw new InvalidOperationException(errFactura);
                facturaLiquidacion = numero;
            }

            var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
            p.Add(new Parametro("@Retenido", retenido));
            p.Add(new Parametro("@Devuelto", devolucionPendienteCaja ? 0m : depositoADevolver));
            p.Add(new Parametro("@FacturaLiquidacion", (object?)facturaLiquidacion ?? DBNull.Value));
            p.Add(new Parametro("@Usuario", usuario));
            p.Add(new Parametro("@Ahora", DateTime.Now));
            _db.EjecutarSQL(@"UPDATE TALQUILERES SET Total_Deposito_Retenido = @Retenido, Total_Deposito_Devuelto = Total_Deposito_Devuelto + @Devuelto,
                Factura_Liquidacion_Id = ISNULL(@FacturaLiquidacion, Factura_Liquidacion_Id), Modificado_Por = @Usuario, Fecha_Modificado = @Ahora
                WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            decimal saldo = _facturas.ObtenerSaldoPendienteReal(empresaId, alquilerId, alq.Factura_Id, alq.Total);
            p.Add(new Parametro("@Saldo", saldo));
            _db.EjecutarSQL("UPDATE TALQUILERES SET Saldo_Pendiente = @Saldo WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            _db.EjecutarSQL($"UPDATE TALQUILERES_DANOS SET Estado_Incidencia = 'Liquidado' WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId AND Metodo_Cobro NOT IN ({DanosNoDeducibles})", p);

            string detalle = reciboEgresoNo > 0 ? $"{observaciones} (Recibo de egreso #{reciboEgresoNo})" : observaciones;
            AlquileresDatos.CambiarEstado(_db, alq, "Cerrado", usuario, detalle);
            _db.ConfirmarTransaccion();
            return true;
        }
        catch (Exception ex)
        {
            _db.CancelarTransaccion();
            ERPLogger.LogError(ex, "AlquileresLiquidacionService.ProcesarCierreLiquidacion", usuario, empresaId);
            error = ex.Message;
            return false;
        }
    }
}
