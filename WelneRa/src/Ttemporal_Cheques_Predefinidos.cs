/*
 * Holds one flat record with no logic. Fecha_Adicionado is a non-nullable date that starts at
 * DateTime.MinValue, while Fecha_Modificado and Fecha are nullable. The strings have no
 * initializer, so they start as null.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Cheques_Predefinidos
    {
        public int Unico { get; set; }
        public string Identificadortemp { get; set; }
        public int? Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Cuenta_Id { get; set; }
        public string Nombre_Cuenta { get; set; }
        public string Beneficiario { get; set; }
        public decimal? Monto { get; set; }
        public string Cuenta_Contable { get; set; }
        public string Concepto { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha { get; set; }
    }
}
