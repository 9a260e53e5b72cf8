/*
 * Holds one sub-transaction row as plain auto-properties. Both code properties are non-nullable
 * ints that read 0 on a new instance, and the audit fields and Cuenta_Contable may be null.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Modulos_Sub_Transacciones
    {

        public int Unico { get; set; }
        public int Codigo_Sub_Transaccion { get; set; }
        public int Codigo_Transaccion { get; set; }
        public string Nombre { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
       
        public string ? Cuenta_Contable { get; set; }




    }
}
