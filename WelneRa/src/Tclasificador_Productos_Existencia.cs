/*
 * Records a dated quantity and cost of a product against an Entidad_Id, with an optional unit and
 * optional audit stamps; it holds no logic.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Existencia
    {
        public int Unico { get; set; }
        public DateTime Fecha { get; set; }
        public int Producto_Id { get; set; }
        public int Entidad_Id { get; set; }
        /// <summary>
        /// Cantidad and Costo are independent decimals; nothing here multiplies them or rejects
        /// negative values.
        /// </summary>
        public decimal Cantidad { get; set; }
        public int? Umedida_Id { get; set; }
        public decimal Costo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
