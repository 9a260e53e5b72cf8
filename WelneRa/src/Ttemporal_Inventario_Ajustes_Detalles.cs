/*
 * Carries one row of data in plain properties, with Unico defaulting to 0 and the rest to null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Inventario_Ajustes_Detalles
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Producto_Id { get; set; }
        public String? Codigo_Barra { get; set; }
        public String? Decripcion { get; set; }
        /// <summary>
        /// Enexistencia and Nuevaexistencia are independent; no difference between them is computed
        /// or checked here.
        /// </summary>
        public Decimal? Enexistencia { get; set; }
        public Decimal? Nuevaexistencia { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
