/*
 * Carries one row of the Tprestamos_Balance_Cierre table as a flat record with no behavior. It
 * holds identity and borrower fields, loan terms, pending amounts split by kind and by the
 * P-suffixed columns, staff and zone names stored beside their ids, and a group of _Vp amounts.
 * Every value-type field except Unico and Oficina_Id is nullable, so a missing value stays null
 * instead of defaulting to zero.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Balance_Cierre
namespace WelneRa
{
    public class Tprestamos_Balance_Cierre
    {
        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public DateTime? Fecha { get; set; }
        /// <summary>
        /// Prestamo_Id and Solicitud_Id are strings here, while other tables in this namespace hold
        /// loan ids as int or long, so a join across them needs a conversion.
        /// </summary>
        public string Prestamo_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public DateTime? Fecha_Otorgado { get; set; }
        public string Solicitud_Id { get; set; }
        public string Factura_No { get; set; }
        public int? Entidad_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Anombre { get; set; }
        public string Sexo { get; set; }
        public string Direccion { get; set; }
        public string Telefonos { get; set; }
        public bool? Esempleado { get; set; }
        public string Tipo_Garantia { get; set; }
        public string Garantia_Id { get; set; }
        public string Descripcion_Tipo_Garantia { get; set; }
        public decimal? Monto_Prestado { get; set; }
        public int? Moneda_Id { get; set; }
        public int? Plazo { get; set; }
        public decimal? Tasa_Interes_Anual { get; set; }
        public decimal? Monto_Cuota { get; set; }
        public DateTime? Fecha_Termino { get; set; }
        public decimal? Capital_Pendiente { get; set; }
        public decimal? Interes_Pendiente { get; set; }
        public decimal? Demora_Pendiente { get; set; }
        public decimal? Otros_Pendiente { get; set; }
        /// <summary>
        /// Balance is a stored column, not computed from the pending fields. If a caller sums those
        /// fields instead, nullable decimal addition returns null whenever any term is null: a
        /// Capital_Pendiente of 100 plus a null Interes_Pendiente gives null, not 100.
        /// </summary>
        public decimal? Balance { get; set; }
        /// <summary>
        /// The Capital_P and Interes_P columns are independent. The class enforces no rule that
        /// their sum matches Capital_Pendiente or Interes_Pendiente.
        /// </summary>
        public decimal? Capital_P0_30 { get; set; }
        public decimal? Capital_P31_90 { get; set; }
        public decimal? Capital_P91 { get; set; }
        public decimal? Capital_Castigado { get; set; }
        public decimal? Interes_P0_30 { get; set; }
        public decimal? Interes_P31_90 { get; set; }
        public decimal? Interes_P91_120 { get; set; }
        public decimal? Interes_P121 { get; set; }
        public decimal? Interes_Castigado { get; set; }
        public int? Dias_Atrazo { get; set; }
        public int? Dias_Atrazo_Sib { get; set; }
        public int? Evaluador_Id { get; set; }
        public string Evaluador_Nombre { get; set; }
        public int? Supervisor_Id { get; set; }
        public string Supervisor_Nombre { get; set; }
        public int? Oficial_Id { get; set; }
        public string Oficial_Nombre { get; set; }
        public int? Zona_Id { get; set; }
        public string Zona_Nombre { get; set; }
        public int? Sector_Id { get; set; }
        public string Sector_Nombre { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public string Clasificacion { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public decimal? Capital_Adjudicado { get; set; }
        public decimal? Interes_Adjudicado { get; set; }
        public int? No_Cuota_Vp { get; set; }
        public decimal? Capital_Vp { get; set; }
        public decimal? Interes_Vp { get; set; }
        public decimal? Demora_Vp { get; set; }
        public decimal? Otros_Vp { get; set; }
        /// <summary>
        /// Total_Vp is stored like its siblings. Nothing in the class derives it from Capital_Vp,
        /// Interes_Vp, Demora_Vp and Otros_Vp.
        /// </summary>
        public decimal? Total_Vp { get; set; }
        public int? Tipo_Sib { get; set; }
    }
}
