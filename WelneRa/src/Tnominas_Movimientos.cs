/*
 * Holds one payroll movement for an employee: a code and concept, quantity, unit value and amount,
 * a gross salary flag, status and audit fields. Nomina_Id and Fecha_Aplicado are nullable, so a
 * movement can exist without either of them set.
 */
namespace WelneRa
{
    using System;
    
    public class Tnominas_Movimientos
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Empleado_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nombre { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Codigo { get; set; }
        public string Concepto { get; set; }
        public int Cantidad { get; set; }
        /// <summary>
        /// Monto is stored alongside Cantidad and Valor, and nothing here computes it from them.
        /// </summary>
        public decimal Valor { get; set; }
        public decimal Monto { get; set; }
        public bool Essueldobruto { get; set; }
        public string Comentario { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public Nullable<System.DateTime> Fecha_Deleted { get; set; }
        public Nullable<int> Nomina_Id { get; set; }
        public Nullable<System.DateTime> Fecha_Aplicado { get; set; }
    }
}
