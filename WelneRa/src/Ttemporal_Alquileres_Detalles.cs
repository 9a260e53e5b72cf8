/*
 * Holds one flat line record as get/set auto-properties with no logic. Cantidad and Duracion start
 * at 1, Tipo_Tarifa at "Dia" and Estado_Linea at "Pendiente", and the amount members start at 0.
 * Nothing is recalculated when a price, quantity or discount changes.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Alquileres_Detalles
    {
        public int Unico { get; set; }
        public int Alquiler_Id { get; set; }
        public int Detalle_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Producto_Id { get; set; }
        public int? Unidad_Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; } = string.Empty;
        public decimal Cantidad { get; set; } = 1;
        /// <summary>
        /// Serial through Modelo, like Codigo, have no initializer and so start as null, unlike
        /// Descripcion, which starts empty.
        /// </summary>
        public string Serial { get; set; }
        public string Placa { get; set; }
        public string Talla { get; set; }
        public string Color { get; set; }
        public string Modelo { get; set; }
        public string Tipo_Tarifa { get; set; } = "Dia";
        public decimal Duracion { get; set; } = 1;
        public decimal Precio_Tarifa { get; set; }
        public decimal PorcDescuento { get; set; }
        public decimal Monto_Descuento { get; set; }
        public decimal Subtotal { get; set; }
        public decimal PorcItbis { get; set; }
        public decimal Total_Itbis { get; set; }
        public decimal Total { get; set; }
        public decimal Deposito_Unitario { get; set; }
        public decimal Total_Deposito { get; set; }
        public string Estado_Linea { get; set; } = "Pendiente";
        public string? Observaciones { get; set; }
        public string Adicionado_Por { get; set; } = string.Empty;
        public DateTime Fecha_Adicionado { get; set; }
        public string IdSession { get; set; } = string.Empty;
    }
}
