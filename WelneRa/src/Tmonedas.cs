/*
 * Holds one currency record: an identifier, a description, separate buy and sell values, flags for
 * active, buy and sell use, a code and audit fields, with properties only and no behaviour.
 */
namespace WelneRa
{
    using System;
    
    public class Tmonedas
    {
        public int Unico { get; set; }
        public int Moneda_Id { get; set; }
        public string Descripcion { get; set; }
        public decimal Valor_Compra { get; set; }
        public decimal Valor_Venta { get; set; }
        public bool Esactivo { get; set; }
        public bool Escompra { get; set; }
        public bool Esventa { get; set; }
        public string Adicionado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
        public string Codigo { get; set; }
    }
}
