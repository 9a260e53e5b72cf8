/*
 * Holds one loan setup record. It covers borrower and guarantee, approved and loan amounts, term,
 * frequency and rates, legal costs, the first payment and installment, staff, approval and status.
 * Prestamo_Id is a nullable link, by name, to Tprestamos. Tipo sits beside Identificador_Id, and
 * Fecha is the only non-nullable date, so it reads DateTime.MinValue if never set.
 */
namespace WelneRa
{
    using System;
    
    public class Tprestamos_Amortizacion
    {
        public int Unico { get; set; }
        public int Identificador_Id { get; set; }
        public string Tipo { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public System.DateTime Fecha { get; set; }
        public Nullable<int> Solicitud_Id { get; set; }
        /// <summary>
        /// Factura_Id, Factura_Numero and Factura_No are three independent nullable integers, so
        /// code must choose which one it reads.
        /// </summary>
        public Nullable<int> Factura_Id { get; set; }
        public Nullable<int> Factura_Numero { get; set; }
        public Nullable<int> Entidad_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nombre_Entidad { get; set; }
        public string Tipo_Garantia { get; set; }
        public string Garantia_Id { get; set; }
        public string Descripcion_Garantia { get; set; }
        /// <summary>
        /// Monto_Aprobado, Costo_Legalizacion, Descontar_Legalizacion, Monto_Prestamo and
        /// Monto_Inicial are all stored separately. Nothing here derives the loan amount from the
        /// approved amount and the legal cost.
        /// </summary>
        public Nullable<decimal> Monto_Aprobado { get; set; }
        public Nullable<int> Plazo { get; set; }
        public string Frecuencia_Pago { get; set; }
        public string Tipo_Saldo { get; set; }
        public Nullable<decimal> Tasa_Interes { get; set; }
        public Nullable<decimal> Tasa_Demora { get; set; }
        public Nullable<decimal> Costo_Legalizacion { get; set; }
        public Nullable<bool> Descontar_Legalizacion { get; set; }
        public Nullable<decimal> Monto_Prestamo { get; set; }
        public Nullable<System.DateTime> Fecha_Primer_Pago { get; set; }
        public Nullable<decimal> Monto_Cuota { get; set; }
        public Nullable<int> Evaluador_Id { get; set; }
        public string Evaluador_Nombre { get; set; }
        public Nullable<System.DateTime> Fecha_Termino { get; set; }
        public Nullable<int> Moneda_Id { get; set; }
        public string Concepto { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public Nullable<int> Prestamo_Id { get; set; }
        public string Adicionado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
        public Nullable<int> Supervisor_Id { get; set; }
        public Nullable<int> Factura_No { get; set; }
        public Nullable<decimal> Monto_Inicial { get; set; }
        public Nullable<int> Recibo_Id { get; set; }
        public string Formula { get; set; }
        public Nullable<int> Producto { get; set; }
        public Nullable<int> Opcion_Legal { get; set; }
        public string Aprobado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Aprobado { get; set; }
        public Nullable<decimal> Total_Interes { get; set; }
        /// <summary>
        /// Dia_Apagar and Dias_Gracias_Demora are nullable, so a missing value reads as null rather
        /// than 0.
        /// </summary>
        public Nullable<int> Dia_Apagar { get; set; }
        public Nullable<int> Dias_Gracias_Demora { get; set; }
    }
}
