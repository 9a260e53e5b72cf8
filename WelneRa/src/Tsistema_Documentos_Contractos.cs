/*
 * Holds one generated document record for a product. It carries who authorised and printed it and
 * when, the person's Cedularnc and Nombre, optional amounts, and links to an Oficina, a loan and a
 * Garante.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Documentos_Contractos
    {
        public int Unico { get; set; }
        public string Codigo { get; set; }
        public int Producto_Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Autorizado_Por { get; set; }
        /// <summary>
        /// Esnulo and Eslegal are plain non-nullable bools, so they start as false.
        /// </summary>
        public bool Esnulo { get; set; }
        public string Impreso_Por { get; set; }
        public DateTime? Fecha_Impresion { get; set; }
        public string Numero { get; set; }
        public string Cedularnc { get; set; }
        public string Nombre { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Eslegal { get; set; }
        public string Solicitud_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Valorunicotemplate { get; set; }
        /// <summary>
        /// Each amount is nullable, so null means no value was stored, which is different from
        /// zero.
        /// </summary>
        public decimal? Monto { get; set; }
        public decimal? Itbis { get; set; }
        public decimal? Ret_Itbis { get; set; }
        public decimal? Ret_Isr { get; set; }
        public string Monedasimbolo { get; set; }
        /// <summary>
        /// The loan link is a long, and it is null when the document is not tied to a loan.
        /// </summary>
        public long? Prestamo_Id { get; set; }
        public string Descripcion { get; set; }
        public int? Garante_Id { get; set; }
        public int? Evento { get; set; }
    }
}
