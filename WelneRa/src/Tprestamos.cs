/*
 * Holds one loan as a flat record. It covers origin, borrower and guarantee, amount and currency,
 * terms and rates, pending balances, aging buckets, staff and zone assignments, status, accrual
 * and payment dates, present-value figures and installment counts. Almost every numeric field is
 * nullable, so an unset number reads as null rather than zero, and sums over these fields must
 * handle that. No field is calculated here; each balance and count holds whatever was stored.
 */
namespace WelneRa
{
    using System;
    
    public class Tprestamos
    {
        public int Unico { get; set; }
        public int Oficina_Id { get; set; }
        /// <summary>
        /// Unico, Oficina_Id and Prestamo_Id are the only non-nullable numeric fields, so on a new
        /// instance they read 0 rather than null.
        /// </summary>
        public int Prestamo_Id { get; set; }
        public Nullable<System.DateTime> Fecha_Otorgado { get; set; }
        public Nullable<int> Empresa_Id { get; set; }
        public Nullable<int> Solicitud_Id { get; set; }
        public Nullable<int> Factura_No { get; set; }
        public Nullable<int> Entidad_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Anombre { get; set; }
        /// <summary>
        /// Esempleado is a nullable bool and Empleado_Id is a separate nullable field. Nothing here
        /// keeps the two consistent.
        /// </summary>
        public Nullable<bool> Esempleado { get; set; }
        public Nullable<int> Motivo_Id { get; set; }
        public string Codigo_Motivo_Sib { get; set; }
        public string Tipo_Documento_Sib { get; set; }
        public string Tipo_Garantia { get; set; }
        public string Garantia_Id { get; set; }
        public string Codigo_Garantia_Sib { get; set; }
        public Nullable<decimal> Monto { get; set; }
        public Nullable<int> Moneda_Id { get; set; }
        public string Simbolo_Moneda { get; set; }
        public string Concepto { get; set; }
        public Nullable<int> Plazo { get; set; }
        public string Forma_Pago_Capital { get; set; }
        public string Forma_Pago_Interes { get; set; }
        public Nullable<decimal> Tasa_Interes_Anual { get; set; }
        public string Tipo_Saldo { get; set; }
        public Nullable<decimal> Monto_Cuota { get; set; }
        public Nullable<decimal> Tasa_Demora_Mensual { get; set; }
        public Nullable<System.DateTime> Fecha_Primera_Cuota { get; set; }
        public Nullable<System.DateTime> Fecha_Termino { get; set; }
        /// <summary>
        /// Balance is stored separately from the four pending components above it and is not summed
        /// from them here.
        /// </summary>
        public Nullable<decimal> Capital_Pendiente { get; set; }
        public Nullable<decimal> Interes_Pendiente { get; set; }
        public Nullable<decimal> Demora_Pendiente { get; set; }
        public Nullable<decimal> Otros_Pendiente { get; set; }
        public Nullable<decimal> Balance { get; set; }
        /// <summary>
        /// Capital is split into buckets named P0_30, P31_90 and P91 plus Capital_Castigado.
        /// Interest has four buckets instead, splitting P91 into P91_120 and P121, so the two sets
        /// do not pair one to one.
        /// </summary>
        public Nullable<decimal> Capital_P0_30 { get; set; }
        public Nullable<decimal> Capital_P31_90 { get; set; }
        public Nullable<decimal> Capital_P91 { get; set; }
        public Nullable<decimal> Capital_Castigado { get; set; }
        public Nullable<decimal> Interes_P0_30 { get; set; }
        public Nullable<decimal> Interes_P31_90 { get; set; }
        public Nullable<decimal> Interes_P91_120 { get; set; }
        public Nullable<decimal> Interes_P121 { get; set; }
        public Nullable<decimal> Interes_Castigado { get; set; }
        public Nullable<System.DateTime> Fecha_Ultimo_Abono { get; set; }
        /// <summary>
        /// Dias_Atrazo and Dias_Atrazo_Sib are separate counts, so either one can change without
        /// the other.
        /// </summary>
        public Nullable<int> Dias_Atrazo { get; set; }
        public Nullable<int> Dias_Atrazo_Sib { get; set; }
        public Nullable<int> Evaluador_Id { get; set; }
        public string Evaluador_Nombre { get; set; }
        public Nullable<int> Supervisor_Id { get; set; }
        public string Supervisor_Nombre { get; set; }
        public Nullable<int> Oficial_Id { get; set; }
        public string Oficial_Nombre { get; set; }
        public Nullable<int> Zona_Id { get; set; }
        public string Zona_Nombre { get; set; }
        public Nullable<int> Sector_Id { get; set; }
        public string Sector_Nombre { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public Nullable<System.DateTime> Fecha_Cancelado { get; set; }
        public string Clasificacion { get; set; }
        public Nullable<System.DateTime> Fecha_Ultimo_Devengo { get; set; }
        public Nullable<System.DateTime> Fecha_Proximo_Devengo { get; set; }
        public Nullable<System.DateTime> Fecha_Proximo_Pago { get; set; }
        public string Proximo { get; set; }
        public string Adicionado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public Nullable<System.DateTime> Fecha_Modificado { get; set; }
        public Nullable<decimal> Capital_Adjudicado { get; set; }
        public Nullable<decimal> Interes_Adjudicado { get; set; }
        public Nullable<System.DateTime> Fecha_Ult_Zonificacion { get; set; }
        /// <summary>
        /// The _Vp group stores an installment number, its four components and Total_Vp. The total
        /// is not derived from the parts here.
        /// </summary>
        public Nullable<int> No_Cuota_Vp { get; set; }
        public Nullable<decimal> Capital_Vp { get; set; }
        public Nullable<decimal> Interes_Vp { get; set; }
        public Nullable<decimal> Demora_Vp { get; set; }
        public Nullable<decimal> Otros_Vp { get; set; }
        public Nullable<decimal> Total_Vp { get; set; }
        public string Rechazado_Por { get; set; }
        public Nullable<System.DateTime> Rechazado_Fecha { get; set; }
        public string Rechazado_Comentario { get; set; }
        /// <summary>
        /// Forma_Cobro and Forma_Cobro2 are two independent nullable integers.
        /// </summary>
        public Nullable<int> Forma_Cobro2 { get; set; }
        public Nullable<int> Forma_Cobro { get; set; }
        public string Codigo_Anterior { get; set; }
        public Nullable<int> Empleado_Id { get; set; }
        /// <summary>
        /// The pending, overdue and collected installment counts are stored separately and are not
        /// checked against Plazo here.
        /// </summary>
        public Nullable<int> Cantidad_Cuota_Pendiente { get; set; }
        public Nullable<int> Cantidad_Cuota_Vencida { get; set; }
        public Nullable<int> Cantidad_Cuota_Cobrada { get; set; }
        public string Formula { get; set; }
        public Nullable<int> Tipo_Sib { get; set; }
    }
}
