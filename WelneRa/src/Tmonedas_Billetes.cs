/*
 * Holds one note or coin denomination for a currency, keyed by Moneda_Id like Tmonedas, with its
 * face value, an active flag and audit fields.
 */
namespace WelneRa
{
    using System;
    
    public class Tmonedas_Billetes
    {
        public int Unico { get; set; }
        public int Moneda_Id { get; set; }
        public string Billete { get; set; }
        public decimal Valor { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
    }
}
