/*
 * Holds one flat record of optional values with no logic, and the decimal figures start as null.
 * No member computes a difference or a conciliated balance from the others, so Diferencia and the
 * Balance_Conciliado_* members hold only what a caller stores.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Bancos_Conciliaciones
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Conciliacion_Id { get; set; }
        public int? Cuenta_Id { get; set; }
        public string? Cuenta_Contable { get; set; }
        public string? Cuenta_Numero { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Anio { get; set; }
        public int? Mes { get; set; }
        public decimal? Balance_En_Banco { get; set; }
        public decimal? Cheques_En_Transitos { get; set; }
        public decimal? Depositos_En_Transitos { get; set; }
        public decimal? Nota_Debito_Banco { get; set; }
        public decimal? Nota_Credito_Banco { get; set; }
        public decimal? Balance_Conciliado_Banco { get; set; }
        public decimal? Balance_En_Libro { get; set; }
        public decimal? Nota_Debito_Libro { get; set; }
        public decimal? Nota_Credito_Libro { get; set; }
        public decimal? Balance_Conciliado_Libro { get; set; }
        public string? Comentario { get; set; }
        public decimal? Diferencia { get; set; }
        /// <summary>
        /// The nullable flags have three states: null when never set, plus true and false. A
        /// comparison such as Esnulo == false does not match an unset flag, because null == false
        /// is false.
        /// </summary>
        public bool? Esnulo { get; set; }
        public bool? Esconciliado { get; set; }
        public DateTime? Fecha { get; set; }
        public string? Conciliado_Por { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
