/*
 * Holds one summary line with a code, a description, an origin, an amount, an order number, an
 * approval flag and audit stamps. Every member except Unico is nullable, so any part of a line may
 * be absent.
 */
using System;

namespace WelneRa
{
    public class Tconta_Cartera_Credito_Resumen
    {
        public int Unico { get; set; }
        public int? Tipo_Sib { get; set; }
        public int? Oficina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        /// <summary>
        /// Declared nullable but initialized with null!, so it simply starts null.
        /// </summary>
        public string? Codigo_Cartera { get; set; } = null!;
        public string? Descripcion { get; set; }
        public string? Cartera_Origen { get; set; }
        public decimal? Monto { get; set; }
        public int? Noorden { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool? Esaprobado { get; set; }
        /// <summary>
        /// Asiento_Id is a string here, not a numeric id.
        /// </summary>
        public string? Asiento_Id { get; set; }
        public DateTime? Fecha_Ant { get; set; }
    }
}
