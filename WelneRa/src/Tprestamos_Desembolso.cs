/*
 * Carries one row of Tprestamos_Desembolso as plain properties. The row is tied to Solicitud_Id
 * and Entidad_Id and, through nullable fields, to Prestamo_Id and a bank transaction.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Desembolso
namespace WelneRa
{
    public class Tprestamos_Desembolso
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Desembolso_Id { get; set; } 
        public int Empresa_Id { get; set; } 
        public int Oficina_Id { get; set; } 
        public int Solicitud_Id { get; set; } 
        public int Entidad_Id { get; set; } 
        public string Anombre { get; set; } 
        public string Forma_Pago { get; set; } 
        /// <summary>
        /// Monto is nullable, so an unset amount is null, not 0, and any sum over it must handle
        /// that.
        /// </summary>
        public decimal? Monto { get; set; } 
        public string Beneficiario { get; set; }
        public string Concepto { get; set; }
        public bool Esnulo { get; set; } 
        public string Referenciano { get; set; } 
        public int? Trans_Banco_Id { get; set; } 
        public int? Trans_Numero { get; set; } 
        /// <summary>
        /// Prestamo_Id is nullable, so a row can be saved without a loan id.
        /// </summary>
        public int? Prestamo_Id { get; set; } 
        public string Adicionado_Por { get; set; } 
        public DateTime Fecha_Adicionado { get; set; } 
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
}
