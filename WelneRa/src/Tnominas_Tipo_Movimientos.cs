/*
 * Holds one movement type: a code, a concept, a default value, a discount flag, an active flag and
 * audit fields.
 */
namespace WelneRa
{
    using System;
    
    public class Tnominas_Tipo_Movimientos
    {
        public int Unico { get; set; }
        public string Codigo { get; set; }
        public string Concepto { get; set; }
        public decimal Valor { get; set; }
        public bool Esdescto { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
        /// <summary>
        /// Essueldobruto is a nullable bool here, so null is a third state separate from false.
        /// </summary>
        public Nullable<bool> Essueldobruto { get; set; }
    }
}
