using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa;

namespace IxteTro.Alquileres;

/// <summary>
/// Puente entre los alquileres y la facturación de ventas: emite la factura a crédito en
/// TVENTAS/TVENTAS_DETALLES con su NCF (TEMPRESAS_NCF_X_OFICINAS) y consulta el saldo en
/// cuentas por cobrar (vista VCXC_FACTURAS_SALDO) de las facturas ligadas al alquiler: la
/// principal (Factura_Id), las de sus extensiones y la de liquidación.
/// </summary>
public class AlquileresFacturaBridge
{
    private const string FacturasDelAlquiler = @"
        SELECT Factura_Id FROM TALQUILERES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId
        UNION SELECT Factura_Liquidacion_Id FROM TALQUILERES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId
        UNION SELECT Factura_Id FROM TALQUILERES_EXTENSIONES WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId";

    private readonly IDataBD _db;

    public AlquileresFacturaBridge(IDataBD db)
    {
        _db = db;
    }

    #region Consultas

    /// <summary>
    /// Factura principal del alquiler con su saldo en CxC (Factura_Numero, Factura_Fecha, NCF,
    /// Sub_Total, Itbis, Total_Factura, Saldo_CXC, Estatus); vacía si aún no se ha facturado.
    /// </summary>
    public DataTable ConsultarFacturaAlquiler(int empresaId, int alquilerId)
    {
        return _db.GetSQL(@"
            SELECT S.Numero AS Factura_Numero, S.Fecha AS Factura_Fecha, S.NCF, S.Sub_Total, S.Itbis, S.Monto AS Total_Factura,
                   S.Saldo AS Saldo_CXC, S.Estatus
            FROM TALQUILERES A
            INNER JOIN VCXC_FACTURAS_SALDO S ON S.Empresa_Id = A.Empresa_Id AND S.Numero = A.Factura_Id
            WHERE A.Empresa_Id = @EmpresaId AND A.Alquiler_Id = @AlquilerId", AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId));
    }

    /// <summary>
    /// Facturas del alquiler con saldo pendiente (Numero, Saldo), la más antigua primero.
    /// </summary>
    public DataTable ObtenerFacturasPendientes(int empresaId, int alquilerId)
    {
        return _db.GetSQL($@"
            SELECT S.Numero, S.Saldo FROM VCXC_FACTURAS_SALDO S
            WHERE S.Empresa_Id = @EmpresaId AND S.Saldo > 0 AND S.Numero IN ({FacturasDelAlquiler})
            ORDER BY S.Numero", AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId));
    }

    /// <summary>
    /// Saldo real por cobrar: sin factura emitida es el total del alquiler; facturado, la suma de
    /// los saldos en CxC de sus facturas (lo cobrado por recibos ya descontado).
    /// </summary>
    public decimal ObtenerSaldoPendienteReal(int empresaId, int alquilerId, int? facturaId, decimal totalAlquiler)
    {
        if (!facturaId.HasValue || facturaId.Value <= 0) return totalAlquiler;
        DataTable dt = ObtenerFacturasPendientes(empresaId, alquilerId);
        return dt.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["Saldo"]));
    }

    #endregion

    #region Emisión

    /// <summary>
    /// Emite una factura de venta a crédito por las líneas dadas, con el siguiente NCF del tipo
    /// pedido para la oficina. Devuelve el número de factura (TVENTAS.Numero), o 0 con el motivo
    /// en <paramref name="error"/> cuando no hay secuencia fiscal disponible.
    /// </summary>
    internal int EmitirFactura(Talquileres alquiler, IList<Talquileres_Detalles> lineas, int oficinaId, int tipoNcf, string concepto, string usuario, out string ncf, out string error)
    {
        error = string.Empty;
        ncf = ObtenerSiguienteNcf(alquiler.Empresa_Id, oficinaId, tipoNcf, usuario, out error);
        if (ncf == null) return 0;

        var pEmp = new List<Parametro> { new Parametro("@EmpresaId", alquiler.Empresa_Id) };
        long identificador = Convert.ToInt64(_db.GetSQL("SELECT ISNULL(MAX(Identificador_Id), 0) + 1 FROM TVENTAS", new List<Parametro>()).Rows[0][0]);
        int numero = Convert.ToInt32(_db.GetSQL("SELECT ISNULL(MAX(Numero), 0) + 1 FROM TVENTAS WHERE Empresa_Id = @EmpresaId", pEmp).Rows[0][0]);
        decimal subTotal = lineas.Sum(l => l.Subtotal), itbis = lineas.Sum(l => l.Total_Itbis), monto = lineas.Sum(l => l.Total);
        DateTime ahora = DateTime.Now;

        _db.EjecutarSQL(@"
            INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Caja_Id, Operacion, Numero, Fecha, Entidad_Id, CedulaRNC, Nombre, Direccion, Telefonos,
                Tipo_NCF, NCF, Sub_Total, Descuento, Neto, Itbis, Monto, Concepto, Monto_Alcontado, Monto_Acredito, Estatus_Id, Estatus, Moneda,
                EsNulo, Adicionado_Por, Fecha_Adicionado)
            VALUES (@Identificador, @EmpresaId, @OficinaId, @CajaId, 100, @Numero, @Fecha, @EntidadId, @CedulaRNC, @Nombre, @Direccion, @Telefonos,
                @TipoNcf, @Ncf, @SubTotal, 0, @SubTotal, @Itbis, @Monto, @Concepto, 0, @Monto, 'V', 'VIGENTE', @Moneda,
                0, @Usuario, @Fecha)",
            new List<Parametro>
            {
                new Parametro("@Identificador", identificador), new Parametro("@EmpresaId", alquiler.Empresa_Id),
                new Parametro("@OficinaId", oficinaId), new Parametro("@CajaId", (object?)alquiler.Caja_Id ?? DBNull.Value),
                new Parametro("@Numero", numero), new Parametro("@Fecha", ahora), new Parametro("@EntidadId", alquiler.Entidad_Id),
                new Parametro("@CedulaRNC", alquiler.CedulaRNC ?? ""), new Parametro("@Nombre", alquiler.Nombre_Cliente ?? ""),
                new Parametro("@Direccion", alquiler.Direccion ?? ""), new Parametro("@Telefonos", alquiler.Telefonos ?? ""),
                new Parametro("@TipoNcf", tipoNcf), new Parametro("@Ncf", ncf), new Parametro("@SubTotal", subTotal),
                new Parametro("@Itbis", itbis), new Parametro("@Monto", monto), new Parametro("@Concepto", concepto),
                new Parametro("@Moneda", alquiler.Moneda ?? "DOP"), new Parametro("@Usuario", usuario)
            });

        foreach (var l in lineas)
        {
            decimal precioSinItbis = l.Cantidad != 0 ? Math.Round(l.Subtotal / l.Cantidad, 2) : l.Subtotal;
            _db.EjecutarSQL(@"
                INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Descripcion, Cantidad, Precio_Sin_Itbis, Precio,
                    Sub_Total, Descuento, Tasa_Itbis, Itbis, Monto, Codigo, EsServicio, Indicador_Facturacion, EsNulo, Adicionado_Por, Fecha_Adicionado)
                VALUES (@Identificador, @EmpresaId, @OficinaId, @Fecha, @ProductoId, @Descripcion, @Cantidad, @PrecioSinItbis, @Precio,
                    @SubTotal, 0, @Tasa, @Itbis, @Monto, @Codigo, 1, @Indicador, 0, @Usuario, @Fecha)",
                new List<Parametro>
                {
                    new Parametro("@Identificador", identificador), new Parametro("@EmpresaId", alquiler.Empresa_Id),
                    new Parametro("@OficinaId", oficinaId), new Parametro("@Fecha", ahora), new Parametro("@ProductoId", l.Producto_Id),
                    new Parametro("@Descripcion", l.Descripcion), new Parametro("@Cantidad", l.Cantidad),
                    new Parametro("@PrecioSinItbis", precioSinItbis),
                    new Parametro("@Precio", l.Cantidad != 0 ? Math.Round(l.Total / l.Cantidad, 2) : l.Total),
                    new Parametro("@SubTotal", l.Subtotal), new Parametro("@Tasa", l.Subtotal != 0 ? Math.Round(l.Total_Itbis * 100m / l.Subtotal) : 0m),
                    new Parametro("@Itbis", l.Total_Itbis), new Parametro("@Monto", l.Total), new Parametro("@Codigo", l.Codigo ?? ""),
                    new Parametro("@Indicador", l.Total_Itbis > 0 ? 1 : 4), new Parametro("@Usuario", usuario)
                });
        }
        return numero;
    }

    /// <summary>
    /// Toma y consume el siguiente NCF del tipo para la oficina (o, sin rango propio, el de la
    /// empresa): prefijo más la secuencia rellena a 8 dígitos (serie B) o 10 (serie E). Devuelve
    /// null con el motivo cuando no hay rango, está agotado o vencido.
    /// </summary>
    private string? ObtenerSiguienteNcf(int empresaId, int oficinaId, int tipoNcf, string usuario, out string error)
    {
        error = string.Empty;
        var p = new List<Parametro>
        {
            new Parametro("@EmpresaId", empresaId), new Parametro("@OficinaId", oficinaId),
            new Parametro("@TipoNcf", tipoNcf), new Parametro("@Usuario", usuario), new Parametro("@Ahora", DateTime.Now)
        };
        DataTable dt = _db.GetSQL(@"SELECT TOP 1 Oficina_Id, Prefijo, NumeroNCF, Numero_Maximo, Valido_Hasta FROM TEMPRESAS_NCF_X_OFICINAS
            WHERE Empresa_Id = @EmpresaId AND Tipo_NCF = @TipoNcf AND Fecha_Deleted IS NULL
            ORDER BY CASE WHEN Oficina_Id = @OficinaId THEN 0 ELSE 1 END, Oficina_Id", p);
        if (dt == null || dt.Rows.Count == 0)
        {
            error = $"No existe una secuencia de NCF configurada para el tipo {tipoNcf} en la empresa.";
            return null;
        }
        DataRow r = dt.Rows[0];
        long siguiente = Convert.ToInt64(r["NumeroNCF"]) + 1;
        long maximo = r["Numero_Maximo"] == DBNull.Value ? 0 : Convert.ToInt64(r["Numero_Maximo"]);
        if (maximo > 0 && siguiente > maximo)
        {
            error = $"La secuencia de NCF del tipo {tipoNcf} está agotada (máximo {maximo}).";
            return null;
        }
        if (r["Valido_Hasta"] != DBNull.Value && Convert.ToDateTime(r["Valido_Hasta"]).Date < DateTime.Today)
        {
            error = $"La secuencia de NCF del tipo {tipoNcf} venció el {Convert.ToDateTime(r["Valido_Hasta"]):dd/MM/yyyy}.";
            return null;
        }
        p.Add(new Parametro("@Siguiente", siguiente));
        p[1] = new Parametro("@OficinaId", Convert.ToInt32(r["Oficina_Id"]));
        _db.EjecutarSQL(@"UPDATE TEMPRESAS_NCF_X_OFICINAS SET NumeroNCF = @Siguiente, Modificado_Por = @Usuario, Fecha_Modificado = @Ahora
            WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId AND Tipo_NCF = @TipoNcf", p);
        string prefijo = (r["Prefijo"]?.ToString() ?? "").Trim().ToUpper();
        if (prefijo.Length == 0) prefijo = $"B{tipoNcf:D2}";
        return prefijo + siguiente.ToString().PadLeft(prefijo.StartsWith("E") ? 10 : 8, '0');
    }

    #endregion
}
