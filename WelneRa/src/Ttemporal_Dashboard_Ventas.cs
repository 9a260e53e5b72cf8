/*
 * Holds one aggregated sales figure for a dashboard. It is tagged by type, year, month and month
 * name, category, brand or product, and carries quantity, sales amount, cost, profit and a generic
 * value.
 */
namespace WelneRa;

public class Ttemporal_Dashboard_Ventas
{
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Tipo { get; set; }
    public string? Descripcion { get; set; }
    public int? Anio { get; set; }
    public int? Mes { get; set; }
    public int? Categoria_Id { get; set; }
    public string? Categoria { get; set; }
    public int? Marca_Id { get; set; }
    public string? Marca { get; set; }
    public decimal? Cantidad { get; set; }
    public decimal? Monto_Venta { get; set; }
    public decimal? Costo_Venta { get; set; }
    /// <summary>
    /// Ganancia is stored rather than computed from Monto_Venta and Costo_Venta, so it changes only
    /// when set.
    /// </summary>
    public decimal? Ganancia { get; set; }
    public decimal? Valor { get; set; }
    public string? Descripcion_Larga { get; set; }
    public int? Producto_Id { get; set; }
    public string? Producto { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public string? Nombre_Mes { get; set; }
}
