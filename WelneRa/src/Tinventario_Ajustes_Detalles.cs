/*
 * Holds one inventory adjustment line: the product id, Codigo_Barra and Decripcion, Enexistencia
 * and Nuevaexistencia, a Cantidad, an optional Costo, a Fecha, Esnulo, optional Asiento_Id and
 * Categoria_Id, and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tinventario_Ajustes_Detalles
    {
        public int Unico { get; set; }
        public int Producto_Id { get; set; }
        public string Codigo_Barra { get; set; }
        public string Decripcion { get; set; }
        public decimal Enexistencia { get; set; }
        public decimal Nuevaexistencia { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Cantidad is stored on its own, and nothing here computes it from Enexistencia and
        /// Nuevaexistencia.
        /// </summary>
        public decimal Cantidad { get; set; }
        public decimal? Costo { get; set; }
        public bool Esnulo { get; set; }
        public DateTime Fecha { get; set; }
        public int? Asiento_Id { get; set; }
        public int? Categoria_Id { get; set; }
    }
}
