/*
 * Maps one header of "ventas_otros_documentos", a sales document of a given Tipo that is numbered
 * per row. It carries counterpart data, totals, status, approval and void data, and can point to
 * an invoice through Factura_Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_otros_documentos")]
    public class Tventas_Otros_Documentos
    {
        [Key]
        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public string Tipo { get; set; }
        public int? Numero { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public DateTime Fecha { get; set; }
        public int? Entidad_Id { get; set; }
        public string Nombre { get; set; }
        public string Cedularnc { get; set; }
        public string Telefonos { get; set; }
        public string Direccion { get; set; }
        /// <summary>
        /// The three totals are non-nullable decimals that default to 0, while Monto, Monto_Us and
        /// Porcdescto are nullable.
        /// </summary>
        public decimal Sub_Total { get; set; }
        public decimal Total_Itbis { get; set; }
        public decimal Total_Descuento { get; set; }
        public int? Caja_Id { get; set; }
        /// <summary>
        /// Esnulo defaults to false, and the void date, user and comment stay null until the
        /// document is voided.
        /// </summary>
        public bool Esnulo { get; set; }
        public DateTime? Fecha_Anulado { get; set; }
        public string Anulado_Por { get; set; }
        public string Comentario_Anulacion { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// The approval user and date are separate from the add and modify fields and are nullable,
        /// so an unapproved document leaves them null.
        /// </summary>
        public string Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public int? Factura_Id { get; set; }
        public int? Dias_Credito { get; set; }
        public DateTime? Fecha_Vencimiento { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public int? Vendedor_Id { get; set; }
        public decimal? Monto { get; set; }
        /// <summary>
        /// The currency is kept as a string here, while Tventas also carries a numeric Moneda_Id.
        /// </summary>
        public decimal? Monto_Us { get; set; }
        public decimal? Tasa_Cambio_Us { get; set; }
        public string Moneda { get; set; }
        public decimal? Porcdescto { get; set; }
    }
}
