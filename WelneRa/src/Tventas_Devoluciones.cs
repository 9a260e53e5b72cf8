/*
 * Maps one sales-return header of "ventas_devoluciones": counterpart data, the voucher being
 * modified, totals, status and void data. Nearly all values are nullable, apart from the key,
 * Identificador_Id and two bool flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_devoluciones")]
    public class Tventas_Devoluciones
    {
        [Key]
        public int Unico { get; set; }
        /// <summary>
        /// This is an int here, while Tventas.Identificador_Id is a long.
        /// </summary>
        public int Identificador_Id { get; set; }
        public int? Factura_Id { get; set; }
        public int? Factura_No { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Entidad_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Anombre { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Direccion { get; set; }
        /// <summary>
        /// Ncf_Modificado is kept next to the row's own Ncf and Tiponcf, so the return stores both
        /// voucher numbers.
        /// </summary>
        public string Ncf_Modificado { get; set; }
        public int? Tiponcf { get; set; }
        public string Ncf { get; set; }
        public decimal? Sub_Total { get; set; }
        public decimal? Total_Itbis { get; set; }
        public decimal? Total { get; set; }
        public string Comentario { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string Estatus { get; set; }
        public string Estatus_Id { get; set; }
        /// <summary>
        /// Esaplicado and Esnulo are plain bools that default to false.
        /// </summary>
        public bool Esaplicado { get; set; }
        public bool Esnulo { get; set; }
        /// <summary>
        /// This is a long? here, while Tventas.Asiento_Id is an int?.
        /// </summary>
        public long? Asiento_Id { get; set; }
        public string Concepto { get; set; }
        public string Tipo { get; set; }
        public decimal? Factura_Monto { get; set; }
        public decimal? Porcdescto { get; set; }
        public string Anulado_Por { get; set; }
        public DateTime? Fecha_Anulado { get; set; }
    }
}
