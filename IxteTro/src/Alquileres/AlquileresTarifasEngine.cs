using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Precio de las líneas de alquiler por período (Hora, Dia, Semana, Mes, Evento) con ITBIS.
/// La tarifa viene de TALQUILERES_TARIFAS del producto; la tarifa propia de la unidad física,
/// cuando tiene una para el período, la sustituye; sin ninguna se cobra el precio regular por día.
/// </summary>
public class AlquileresTarifasEngine
{
    private static readonly Dictionary<string, double> HorasPorPeriodo = new Dictionary<string, double>
    {
        ["Hora"] = 1, ["Dia"] = 24, ["Semana"] = 24 * 7, ["Mes"] = 24 * 30
    };

    private readonly IDataBD _db;

    public AlquileresTarifasEngine(IDataBD db)
    {
        _db = db;
    }

    /// <summary>
    /// Calcula la línea: elige el período más largo que la duración alcanza (Mes desde 30 días,
    /// Semana desde 7, Hora por debajo de un día, si no Dia), o la tarifa de Evento cuando es la
    /// única; cobra los períodos empezados (respetando la duración mínima de la tarifa), aplica
    /// el descuento (%) y el ITBIS (<paramref name="tasaItbis"/> en %), y sugiere el depósito.
    /// </summary>
    public CalculoTarifaResultado CalcularTarifaLinea(int empresaId, int productoId, int? unidadId, DateTime inicio, DateTime fin,
        decimal cantidad, decimal porcDescuento, decimal tasaItbis)
    {
        var p = new List<Parametro>
        {
            new Parametro("@EmpresaId", empresaId),
            new Parametro("@ProductoId", productoId),
            new Parametro("@UnidadId", unidadId ?? 0)
        };
        DataTable tarifas = _db.GetSQL(@"SELECT Tipo_Periodo, Precio, Deposito_Requerido, Duracion_Minima FROM TALQUILERES_TARIFAS
            WHERE Empresa_Id = @EmpresaId AND Producto_Id = @ProductoId AND EsActivo = 1 ORDER BY Tarifa_Id DESC", p);
        DataTable unidad = _db.GetSQL("SELECT Tarifa_Hora, Tarifa_Dia, Tarifa_Semana, Tarifa_Mes, Deposito_Default FROM TALQUILERES_UNIDADES WHERE Empresa_Id = @EmpresaId AND Unidad_Id = @UnidadId", p);

        var precios = new Dictionary<string, (decimal Precio, decimal Deposito, decimal Minimo)>();
        foreach (DataRow r in tarifas.Rows)
        {
            string periodo = r["Tipo_Periodo"]?.ToString() ?? "Dia";
            if (!precios.ContainsKey(periodo))
                precios[periodo] = (Convert.ToDecimal(r["Precio"]), Convert.ToDecimal(r["Deposito_Requerido"]), Convert.ToDecimal(r["Duracion_Minima"]));
        }
        decimal depositoUnidad = 0;
        if (unidad != null && unidad.Rows.Count > 0)
        {
            DataRow u = unidad.Rows[0];
            depositoUnidad = Convert.ToDecimal(u["Deposito_Default"]);
            foreach (var periodo in HorasPorPeriodo.Keys)
            {
                decimal precioUnidad = Convert.ToDecimal(u["Tarifa_" + periodo]);
                if (precioUnidad > 0)
                    precios[periodo] = (precioUnidad, precios.TryGetValue(periodo, out var t) ? t.Deposito : 0, precios.TryGetValue(periodo, out t) ? t.Minimo : 1);
            }
        }
        if (precios.Count == 0)
        {
            DataTable prod = _db.GetSQL("SELECT Precio_Regular FROM TCLASIFICADOR_PRODUCTOS WHERE Empresa_Id = @EmpresaId AND Producto_Id = @ProductoId", p);
            precios["Dia"] = (prod != null && prod.Rows.Count > 0 ? Convert.ToDecimal(prod.Rows[0]["Precio_Regular"]) : 0, 0, 1);
        }

        double horas = Math.Max(0, (fin - inicio).TotalHours);
        string tipo = horas >= 24 * 30 && precios.ContainsKey("Mes") ? "Mes"
                    : horas >= 24 * 7 && precios.ContainsKey("Semana") ? "Semana"
                    : horas < 24 && precios.ContainsKey("Hora") ? "Hora"
                    : precios.ContainsKey("Dia") ? "Dia"
                    : new[] { "Evento", "Semana", "Mes", "Hora" }.First(precios.ContainsKey);
        var tarifa = precios[tipo];
        decimal periodos = tipo == "Evento" ? 1 : (decimal)Math.Max(1, Math.Ceiling(horas / HorasPorPeriodo[tipo]));
        periodos = Math.Max(periodos, tarifa.Minimo);

        decimal subtotal = Math.Round(tarifa.Precio * periodos * cantidad * (1 - porcDescuento / 100m), 2);
        decimal itbis = Math.Round(subtotal * tasaItbis / 100m, 2);
        return new CalculoTarifaResultado
        {
            TipoTarifa = tipo,
            TarifaAplicada = tarifa.Precio,
            DuracionDias = periodos,
            Subtotal = subtotal,
            TotalItbis = itbis,
            TotalAlquiler = subtotal + itbis,
            DepositoSugerido = (depositoUnidad > 0 ? depositoUnidad : tarifa.Deposito) * cantidad
        };
    }
}
