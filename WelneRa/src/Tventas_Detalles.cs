/*
 * Maps one sale line of "ventas_detalles": product, quantities, prices with and without ITBIS,
 * discount, tax, dollar counterparts and DGII fields. It mirrors the header's peso/dollar split at
 * line level, and most amounts and flags are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_detalles")]
    public class Tventas_Detalles
    {
        [Key]
        public int Unico { get; set; }  // campo consecutivo

        /// <summary>
        /// This is a long, the same type as Tventas.Identificador_Id.
        /// </summary>
        public long Identificador_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }

        public DateTime Fecha { get; set; }
        public int? Producto_Id { get; set; }
        public string Descripcion { get; set; }
        public int? Categoria_Id { get; set; }
        public int? Umedida_Id { get; set; }
        public decimal? Cantidad { get; set; }
        public decimal? Precio_Sin_Itbis { get; set; }
        public decimal? Precio { get; set; }
        public decimal? Sub_Total { get; set; }
        public decimal? Descuento { get; set; }
        /// <summary>
        /// Tasa_Itbis and the Itbis amount are stored separately. Nothing here derives one from the
        /// other.
        /// </summary>
        public decimal? Tasa_Itbis { get; set; }
        public decimal? Itbis { get; set; }
        public decimal? Monto { get; set; }
        public string Nivel_Precio { get; set; }
        public bool? Esoferta { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fechadeleted { get; set; }
        public bool Esnulo { get; set; }
        public decimal? Costo { get; set; }
        public string Codigo_Barra { get; set; }
        public decimal? Cantidad_Devuelta { get; set; }
        public bool? Esinventario { get; set; }
        public string Codigo_Producto_Ant { get; set; }
        public string Codigo_Venta_Ant { get; set; }
        public string Garantias { get; set; }
        /// <summary>
        /// These dollar prices and amounts parallel the peso columns above, and each line has its
        /// own Tasa_Cambio_Us.
        /// </summary>
        public decimal? Precio_Sin_Itbis_Us { get; set; }
        public decimal? Precio_Us { get; set; }
        public decimal? Sub_Total_Us { get; set; }
        public decimal? Descuento_Us { get; set; }
        public decimal? Itbis_Us { get; set; }
        public decimal? Monto_Us { get; set; }
        public decimal? Tasa_Cambio_Us { get; set; }
        /// <summary>
        /// Both flags are bool?, so each can be true, false or unset.
        /// </summary>
        public bool? Esexcentoitbis { get; set; }
        public bool? Precioconitbis { get; set; }
        public string Tipo { get; set; }
        public string Codigo { get; set; }
        public bool? Esservicio { get; set; }
        public string Num_Refencia { get; set; }
        /// <summary>
        /// As a non-nullable int, this defaults to 0 when not assigned. The devolution detail keeps
        /// the same column as int?.
        /// </summary>
        public int Indicador_Facturacion { get; set; }   // E-CF DGII: indicador de facturación

        // E-CF DGII
        public int? Codigo_dgii { get; set; }

        // Descuentos (columnas que llena el motor de descuentos y lee Maps)
        public decimal? Precio_Original_Sin_Itbis { get; set; }
        /// <summary>
        /// This is the only string in the class marked with the nullable reference annotation.
        /// </summary>
        public string? Tipo_Descuento { get; set; }
        public decimal? Porc_Descuento { get; set; }
        public decimal? Descuento_General_Prorrateado { get; set; }
    }
}
