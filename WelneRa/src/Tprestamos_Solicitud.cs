/*
 * Carries one row of Tprestamos_Solicitud as plain settable properties. These cover the requested
 * terms, status, approval and rejection fields, the link to a loan, staff assignments, and rate
 * and cost settings. Only Unico and Solicitud_Id are plain ints; every other value field is
 * nullable, so unset data stays null instead of 0 or false.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Solicitud
namespace WelneRa
{
    public class Tprestamos_Solicitud
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public int Solicitud_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public string Tipo_Garantia { get; set; } 
        public int? Garante_Id { get; set; }
        public decimal? Monto_Solicitado { get; set; } 
        public int? Plazo { get; set; } 
        public string Forma_Pago { get; set; } 
        public int? Motivo_Id { get; set; } 
        public DateTime? Fecha_Caduca { get; set; }
        public string Estatus_Id { get; set; } 
        public string Estatus { get; set; } 
        public string Adicionado_Por { get; set; } 
        public DateTime? Fecha_Adicionado { get; set; } 
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool? Esevaluado { get; set; } 
        public DateTime? Fecha_Aprobado { get; set; } 
        /// <summary>
        /// Monto_Aprobado and Tasa_Aprobada are kept apart from Monto_Solicitado and Tasa_Interes;
        /// the class never copies one into the other.
        /// </summary>
        public decimal? Monto_Aprobado { get; set; } 
        public decimal? Tasa_Aprobada { get; set; } 
        public string Aprobado_Por { get; set; } 
        public DateTime? Rechazada_Fecha { get; set; } 
        public string Rechazada_Por { get; set; } 
        public string Rechazada_Comentario { get; set; } 
        public bool? Esamortizacioncreada { get; set; } 
        public DateTime? Fecha_Desembolso { get; set; } 
        /// <summary>
        /// Prestamo_Id is int? here, while Tprestamos_Solicitud_Deudores and
        /// Tprestamos_Solicitud_Garantias hold it as long?. Their Solicitud_Id is a string or
        /// long?, against the int used here.
        /// </summary>
        public int? Prestamo_Id { get; set; } 
        public int? Entidad_Id { get; set; } 
        public string Cedularnc { get; set; }
        public int? Empresa_Sector { get; set; }
        public string Motivo { get; set; } 
        public int? Zona_Id { get; set; } 
        public int? Supervisor_Id { get; set; } 
        public string Supervisor_Nombre { get; set; } 
        public int? Oficial_Credito_Id { get; set; } 
        public string Oficial_Nombre { get; set; } 
        public string Garantia_Id { get; set; } 
        public int? Dia_Apagar { get; set; } 
        public int? Producto { get; set; } 
        /// <summary>
        /// Moneda_Id is a string here but int? in Tprestamos_Balance_Cierre and
        /// Tprestamos_Solicitud_Garantias, so matching currencies across them needs a conversion.
        /// </summary>
        public string Moneda_Id { get; set; }
        public string Nombre { get; set; } 
        public string Descripcion_Garantia { get; set; } 
        public string Tipo_Saldo { get; set; } 
        public decimal? Tasa_Interes { get; set; } 
        public decimal? Tasa_Interes_Minima { get; set; } 
        public decimal? Tasa_Demora { get; set; } 
        public decimal? Costo_Legalizacion { get; set; } 
        /// <summary>
        /// Esdescontarlegal is bool?, so a test such as == true treats null the same as false.
        /// </summary>
        public bool? Esdescontarlegal { get; set; } 
        public int? Dias_Gracias_Demora { get; set; }
        public string Comentario { get; set; } 
    }
}
