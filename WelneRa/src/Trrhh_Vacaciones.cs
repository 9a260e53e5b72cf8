/*
 * Records one vacation request for an employee: its dates, the period year and seniority, days
 * due, taken and left, an optional advance payment, and approval and audit data. New instances
 * start as "SOLICITADA" for Empresa 1 without an advance. All counts and dates are stored values,
 * and none is computed here.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Vacaciones
    {
        public int Unico { get; set; }
        public int Vacacion_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Empleado_Id { get; set; }
        /// <summary>
        /// None of the three dates has an initializer, so each starts as DateTime.MinValue.
        /// </summary>
        public DateTime Fecha_Inicio { get; set; }
        public DateTime Fecha_Fin { get; set; }
        public DateTime Fecha_Retorno { get; set; }
        
        public int Periodo_Anio { get; set; }
        public int Antiguedad_Anios { get; set; }
        
        /// <summary>
        /// Dias_Pendientes is not computed from Dias_Derecho and Dias_Tomados, so all three must be
        /// updated together.
        /// </summary>
        public int Dias_Derecho { get; set; } = 14;
        public int Dias_Tomados { get; set; }
        public int Dias_Pendientes { get; set; }
        
        /// <summary>
        /// The flag, Monto_Anticipo and Nomina_Id_Anticipo are independent. Setting the flag leaves
        /// the amount at zero and the payroll id null until they are filled.
        /// </summary>
        public bool Con_Pago_Anticipado { get; set; } = false;
        public decimal Monto_Anticipo { get; set; } = 0.0m;
        public int? Nomina_Id_Anticipo { get; set; }
        
        public string Estatus { get; set; } = "SOLICITADA";
        public string? Observaciones { get; set; }
        public bool EsActivo { get; set; } = true;
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
    }
}
