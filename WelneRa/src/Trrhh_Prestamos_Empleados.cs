/*
 * Holds one employee loan: approved amount, rate, instalment count and size, outstanding balance,
 * amount paid, and a deduction schedule starting at Fecha_Primer_Descuento. The loan also holds
 * its instalments as Trrhh_Prestamos_Empleados_Cuotas objects, which refer back through
 * Prestamo_Id. New instances default to an active, "QUINCENAL" loan for Empresa 1 with a zero
 * rate.
 */
namespace WelneRa
{
    using System;
    using System.Collections.Generic;

    public class Trrhh_Prestamos_Empleados
    {
        public int Unico { get; set; }
        public int Prestamo_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Empleado_Id { get; set; }
        public string Tipo_Prestamo { get; set; } = "PRESTAMO";
        public DateTime Fecha_Solicitud { get; set; } = DateTime.Today;
        
        /// <summary>
        /// Monto_Aprobado, Cantidad_Cuotas and Monto_Cuota have no initializer and start at zero.
        /// Nothing here derives the instalment size from the amount and the count.
        /// </summary>
        public decimal Monto_Aprobado { get; set; }
        public decimal Tasa_Interes_Anual { get; set; } = 0.0m;
        public int Cantidad_Cuotas { get; set; }
        public decimal Monto_Cuota { get; set; }
        
        /// <summary>
        /// Balance_Pendiente is not set from Monto_Aprobado and does not drop as Total_Pagado
        /// grows. The code that records payments has to update both.
        /// </summary>
        public decimal Balance_Pendiente { get; set; }
        public decimal Total_Pagado { get; set; } = 0.0m;
        public string Frecuencia_Descuento { get; set; } = "QUINCENAL";
        public DateTime Fecha_Primer_Descuento { get; set; } = DateTime.Today;
        public string Estatus { get; set; } = "ACTIVO";

        public string? Observaciones { get; set; }
        public bool EsActivo { get; set; } = true;

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
        
        // Navigation property for Cuotas
        public List<Trrhh_Prestamos_Empleados_Cuotas> Cuotas { get; set; } = new List<Trrhh_Prestamos_Empleados_Cuotas>();
    }
}
