/*
 * Holds one scheduled instalment of an employee loan, linked to its loan by Prestamo_Id. It keeps
 * the instalment number, due date, capital, interest and total, plus payment status and the
 * payroll run that deducted it. New instances start "PENDIENTE", with no payment recorded and zero
 * interest.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Prestamos_Empleados_Cuotas
    {
        /// <summary>
        /// Unlike most records here, this one has no Unico; Cuota_Id is its only own id.
        /// </summary>
        public int Cuota_Id { get; set; }
        public int Prestamo_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Numero_Cuota { get; set; }
        public DateTime Fecha_Vencimiento { get; set; }
        
        public decimal Monto_Capital { get; set; }
        public decimal Monto_Interes { get; set; } = 0.0m;
        /// <summary>
        /// This is stored, not computed from Monto_Capital and Monto_Interes, so the two parts and
        /// the total must be kept consistent by the caller.
        /// </summary>
        public decimal Monto_Cuota { get; set; }
        
        public string Estatus { get; set; } = "PENDIENTE";
        /// <summary>
        /// Fecha_Pago and Nomina_Id_Descuento stay null, and Monto_Pagado stays zero, until a
        /// payment is recorded. None of them changes Estatus here.
        /// </summary>
        public DateTime? Fecha_Pago { get; set; }
        public decimal Monto_Pagado { get; set; } = 0.0m;
        public int? Nomina_Id_Descuento { get; set; }

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
    }
}
