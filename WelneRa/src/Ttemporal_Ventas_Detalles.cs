/*
 * Holds one flat record of nullable auto-properties plus a non-nullable int Unico, and has no
 * behavior. The decimal members without a suffix and their _Us counterparts are independent, and
 * Tasa_Cambio_Us is only stored, never applied, so the two sets of values stay exactly as the
 * caller assigns them. Lifted arithmetic over any of these nullable decimals yields null when an
 * operand is null, and the bool? flags likewise read null until set.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas_Detalles
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// A long?, like Ttemporal_Ventas.Identificador_Id, so rows of the two classes match without
       /// conversion.
       /// </summary>
       public long? Identificador_Id { get; set; }
       public int? Itemnumero { get; set; }
       public int? Empresa_Id { get; set; }
       public int? Oficina_Id { get; set; }
       public System.DateTime? Fecha { get; set; }
       public int? Producto_Id { get; set; }
       public string? Descripcion { get; set; }
       public int? Categoria_Id { get; set; }
       public int? Umedida_Id { get; set; }
       public decimal? Cantidad { get; set; }
       public decimal? Precio_Sin_Itbis { get; set; }
       public decimal? Precio { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Descuento { get; set; }
       public decimal? Tasa_Itbis { get; set; }
       public decimal? Itbis { get; set; }
       /// <summary>
       /// Not derived from Sub_Total, Descuento and Itbis here, so a change to one leaves the
       /// others untouched.
       /// </summary>
       public decimal? Monto { get; set; }
       public string? Nivel_Precio { get; set; }
       public bool? Esoferta { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public System.DateTime? Fechadeleted { get; set; }
       public bool? Esnulo { get; set; }
       public decimal? Costo { get; set; }
       public string? Garantias { get; set; }
       public decimal? Sub_Total_Us { get; set; }
       public decimal? Descuento_Us { get; set; }
       public decimal? Itbis_Us { get; set; }
       public decimal? Monto_Us { get; set; }
       public decimal? Tasa_Cambio_Us { get; set; }
       public decimal? Precio_Sin_Itbis_Us { get; set; }
       public decimal? Precio_Us { get; set; }
       /// <summary>
       /// Esexcentoitbis and Precioconitbis are both three-state bool? and stored on their own,
       /// with no check here against Tasa_Itbis or Itbis.
       /// </summary>
       public bool? Esexcentoitbis { get; set; }
       /// <summary>
       /// This is a bool? here but a decimal? in Ttemporal_Ventas_Otros_Documentos_Detalles, so
       /// values with this name cannot be copied between the two classes directly.
       /// </summary>
       public bool? Precioconitbis { get; set; }
       public string? Tipo { get; set; }
       public string? Codigo { get; set; }
       public bool? Esservicio { get; set; }
    }
}
