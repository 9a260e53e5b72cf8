using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa;

namespace IxteTro.Alquileres;

/// <summary>
/// Puente entre los alquileres y la facturación de ventas: emite la factura a crédito por
/// SP_VENTAS_GRABA_FACTURA (TVENTAS/TVENTAS_DETALLES con su NCF) y consulta el saldo en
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
    /// Emite una factura de venta a crédito por las líneas dadas por las tablas temporales y
    /// SP_VENTAS_GRABA_FACTURA, que le da el siguiente NCF del tipo pedido para la oficina.
    /// Devuelve el número de factura (TVENTAS.Numero), o 0 con el motivo del procedimiento en
    /// <paramref name="error"/> (p. ej. sin secuencia fiscal disponible).
    /// </summary>
    internal int EmitirFactura(Talquileres alquiler, IList<Talquileres_Detalles> lineas, int oficinaId, int tipoNcf, string concepto, string usuario, out string ncf, out string error)
    {
        ncf = string.Empty;
        error = string.Empty;
        string tempId = $"ALQ_{alquiler.Empresa_Id}_{alquiler.Alquiler_Id}_{Guid.NewGuid():N}";
        decimal subTotal = lineas.Sum(l => l.Subtotal), itbis = lineas.Sum(l => l.Total_Itbis), monto = lineas.Sum(l => l.Total);
        DateTime ahora = DateTime.Now;
        var pTemp = new List<Parametro> { new Parametro("@TempId", tempId), new Parametro("@EmpresaId", alquiler.Empresa_Id) };

        _db.EjecutarSQL(@"
            INSERT INTO TTEMPORAL_VENTAS (IdentificadorTemp, Empresa_Id, Oficina_Id, Caja_Id, Operacion, Fecha, Entidad_Id, CedulaRNC, Nombre, Direccion, Telefonos,
                Tipo_NCF, NCF, Sub_Total, Descuento, Neto, Itbis, Monto, Concepto, Monto_Alcontado, Monto_Acredito, Estatus_Id, Estatus, Moneda,
                EsNulo, Adicionado_Por, Fecha_Adicionado)
            VALUES (@TempId, @EmpresaId, @OficinaId, @CajaId, 100, @Fecha, @EntidadId, @CedulaRNC, @Nombre, @Direccion, @Telefonos,
                @TipoNcf, '', @SubTotal, 0, @SubTotal, @Itbis, @Monto, @Concepto, 0, @Monto, 'V', 'VIGENTE', @Moneda,
                0, @Usuario, @Fecha)",
            new List<Parametro>
            {
                new Parametro("@TempId", tempId), new Parametro("@EmpresaId", alquiler.Empresa_Id),
                new Parametro("@OficinaId", oficinaId), new Parametro("@CajaId", (object?)alquiler.Caja_Id ?? DBNull.Value),
                new Parametro("@Fecha", ahora), new Parametro("@EntidadId", alquiler.Entidad_Id),
                new Parametro("@CedulaRNC", alquiler.CedulaRNC ?? ""), new Parametro("@Nombre", alquiler.Nombre_Cliente ?? ""),
                new Parametro("@Direccion", alquiler.Direccion ?? ""), new Parametro("@Telefonos", alquiler.Telefonos ?? ""),
                new Parametro("@TipoNcf", tipoNcf), new Parametro("@SubTotal", subTotal),
                new Parametro("@Itbis", itbis), new Parametro("@Monto", monto), new Parametro("@Concepto", concepto),
                new Parametro("@Moneda", alquiler.Moneda ?? "DOP"), new Parametro("@Usuario", usuario)
            });

        int item = 0;
        foreach (var l in lineas)
        {
            decimal precioSinItbis = l.Cantidad != 0 ? Math.Round(l.Subtotal / l.Cantidad, 2) : l.Subtotal;
            _db.EjecutarSQL(@"
                INSERT INTO TTEMPORAL_VENTAS_DETALLES (IdentificadorTemp, ItemNumero, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Descripcion, Cantidad, Precio_Sin_Itbis, Precio,
                    Sub_Total, Descuento, Tasa_Itbis, Itbis, Monto, Codigo, EsServicio, EsNulo, Adicionado_Por, Fecha_Adicionado)
                VALUES (@TempId, @Item, @EmpresaId, @OficinaId, @Fecha, @ProductoId, @Descripcion, @Cantidad, @PrecioSinItbis, @Precio,
                    @SubTotal, 0, @Tasa, @Itbis, @Monto, @Codigo, 1, 0, @Usuario, @Fecha)",
                new List<Parametro>
                {
                    new Parametro("@TempId", tempId), new Parametro("@Item", ++item), new Parametro("@EmpresaId", alquiler.Empresa_Id),
                    new Parametro("@OficinaId", oficinaId), new Parametro("@Fecha", ahora), new Parametro("@ProductoId", l.Producto_Id),
                    new Parametro("@Descripcion", l.Descripcion), new Parametro("@Cantidad", l.Cantidad),
                    new Parametro("@PrecioSinItbis", precioSinItbis),
                    new Parametro("@Precio", l.Cantidad != 0 ? Math.Round(l.Total / l.Cantidad, 2) : l.Total),
                    new Parametro("@SubTotal", l.Subtotal), new Parametro("@Tasa", l.Subtotal != 0 ? Math.Round(l.Total_Itbis * 100m / l.Subtotal) : 0m),
                    new Parametro("@Itbis", l.Total_Itbis), new Parametro("@Monto", l.Total), new Parametro("@Codigo", l.Codigo ?? ""),
                    new Parametro("@Usuario", usuario)
                });
        }

        int ventaId = _db.EjecutarSP("SP_VENTAS_GRABA_FACTURA", new List<Parametro>
        {
            new Parametro("IdentificadorTemp", tempId), new Parametro("editaEntidad", false), new Parametro("empresaId", alquiler.Empresa_Id)
        });
        if (ventaId <= 0)
        {
            DataTable err = _db.GetSQL("SELECT TOP 1 Mensaje FROM TSISTEMA_MENSAJES_ERRORES WHERE IdentificadorTemp = @TempId AND Empresa_Id = @EmpresaId ORDER BY Unico DESC", pTemp);
            error = err.Rows.Count > 0 ? Convert.ToString(err.Rows[0][0]) ?? string.Empty : $"SP_VENTAS_GRABA_FACTURA no grabó la factura (código {ventaId}).";
            return 0;
        }
        pTemp.Add(new Parametro("@Id", ventaId));
        DataRow venta = _db.GetSQL("SELECT Numero, Ncf FROM TVENTAS WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId", pTemp).Rows[0];
        ncf = Convert.ToString(venta["Ncf"]) ?? string.Empty;
        return Convert.ToInt32(venta["Numero"]);
    }

    #endregion
}
