/*
 * A mutable record of one product's data (names, prices, stock figures, flags and audit stamps),
 * held as public auto-properties with no logic, validation or computed values.
 */
namespace WelneRa;

public class Ttemporal_Clasificador_Productos
{
    /// <summary>
    /// Unico is the only non-nullable member, so a new instance holds 0 here and null in every
    /// other property.
    /// </summary>
    public int Unico { get; set; }
    public string? Identificadortemp { get; set; }
    public int? Producto_Id { get; set; }
    public string? Nombre_Corto { get; set; }
    public string? Descripcion { get; set; }
    public decimal? Costo_Ultima_Compra { get; set; }
    public int? Categoria_Id { get; set; }
    public int? Marca_Id { get; set; }
    /// <summary>
    /// Each price is its own decimal?, and nothing keeps Precio_Regular, Precio_Nivel_B,
    /// Precio_Nivel_A, Precio_Oferta or Precio_Minimo in any order. Arithmetic on an unset one
    /// yields null: 100 minus a null price is null.
    /// </summary>
    public decimal? Precio_Regular { get; set; }
    public decimal? Precio_Nivel_B { get; set; }
    public decimal? Precio_Nivel_A { get; set; }
    public decimal? Precio_Oferta { get; set; }
    public string? Codigo_Barra { get; set; }
    /// <summary>
    /// The flags are bool? with three states, so a test must compare with true, since null is
    /// neither true nor false.
    /// </summary>
    public bool? Esoferta { get; set; }
    public bool? Esactivo { get; set; }
    public bool? Esinventario { get; set; }
    public int? Umedida_Id { get; set; }
    public decimal? Enexistencia { get; set; }
    public decimal? Punto_Reorden { get; set; }
    public bool? Escompra { get; set; }
    public bool? Esventa { get; set; }
    public bool? Precioconitbis { get; set; }
    public int? Tipo_Producto_Dgii { get; set; }
    public string? Observaciones { get; set; }
    public string? Adicionado_Por { get; set; }
    public DateTime? Fecha_Adicionado { get; set; }
    public string? Modificado_Por { get; set; }
    public DateTime? Fecha_Modificado { get; set; }
    public DateTime? Fecha_Ultima_Compra { get; set; }
    public DateTime? Fecha_Ultima_Venta { get; set; }
    public string? Codigo_Producto_Ant { get; set; }
    public string? Garantias { get; set; }
    public decimal? Precio_Minimo { get; set; }
    public bool? Esexcentoitbis { get; set; }
    public string? Marca { get; set; }
    public string? Categoria { get; set; }
    public decimal? Tasa_Itbis { get; set; }
    public bool? Escompuesto { get; set; }
    public bool? Consumecomponentes { get; set; }
}
