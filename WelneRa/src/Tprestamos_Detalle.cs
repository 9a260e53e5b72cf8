/*
 * Holds one row of Tprestamos_Detalle as settable properties. For each numbered entry of a loan it
 * keeps the amounts for capital, interest, delay and other, the pending part of each, their Nivel
 * values, a status and several optional tracking dates.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Detalle
namespace WelneRa
{
    public class Tprestamos_Detalle
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Prestamo_Id { get; set; }
        public string Tipo { get; set; }
        public int No { get; set; }
        public System.DateTime Fecha { get; set; }
        public string Concepto { get; set; }
        public decimal Capital { get; set; }
        public decimal Interes { get; set; }
        public decimal Demora { get; set; }
        public decimal Otros { get; set; }
        /// <summary>
        /// The _Pendiente fields are stored beside the amounts. The class keeps no rule between
        /// them, so a caller that changes one must update the other.
        /// </summary>
        public decimal Capital_Pendiente { get; set; }
        public decimal Interes_Pendiente { get; set; }
        public decimal Demora_Pendiente { get; set; }
        public decimal Otros_Pendiente { get; set; }
        public int Nivel_Capital { get; set; }
        public int Nivel_Interes { get; set; }
        public bool Esnulo { get; set; }
        public DateTime? Fecha_Devengado { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }
        public DateTime? Fecha_Demora_Generada { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Anterior { get; set; }
        public string Estatus { get; set; }
        /// <summary>
        /// Dias_Atrazo and Dias_Atrazo_Sib are separate nullable values; one being set says nothing
        /// about the other.
        /// </summary>
        public int? Dias_Atrazo { get; set; }
        public int? Dias_Atrazo_Sib { get; set; }
    }
}
