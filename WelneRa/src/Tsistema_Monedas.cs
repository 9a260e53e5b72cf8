/*
 * Holds one currency row whose Valor_Compra and Valor_Venta are decimals. A new instance reads 0m
 * for both and false for Esactivo until the caller assigns them.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Monedas
    {

        public int Unico { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public decimal Valor_Compra { get; set; }
        public decimal Valor_Venta { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
