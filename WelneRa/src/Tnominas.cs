/*
 * Holds the header of one payroll run: its period, employee count, gross amounts, employee
 * deductions, employer contributions, approval, posting link and status. Its D_ and E_ fields
 * share names with Tnominas_Detalle, but no code here sums the detail lines into them, so every
 * total is whatever was stored. A new run starts as an active ORDINARIA run in BORRADOR status for
 * the current year.
 */
using System;

namespace WelneRa
{
    public class Tnominas
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public int Nomina_Id { get; set; }
        public string Tipo_Nomina { get; set; } = "ORDINARIA";
        /// <summary>
        /// Fecha defaults to DateTime.Today, which is midnight. The audit dates use DateTime.Now
        /// instead and so carry the time of day.
        /// </summary>
        public DateTime Fecha { get; set; } = DateTime.Today;
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        /// <summary>
        /// Mes and Quincena have no initializer, so they stay 0 until set, and 0 is not a valid
        /// month number.
        /// </summary>
        public int Mes { get; set; }
        public int Anio { get; set; } = DateTime.Today.Year;
        public int Quincena { get; set; }
        public int Cantidad_Empleados { get; set; }
        public decimal Salario { get; set; } = 0.0m;
        public decimal Salario_Quincena { get; set; } = 0.0m;
        public decimal Incentivos { get; set; } = 0.0m;
        public decimal Monto_Bruto { get; set; } = 0.0m;
        public decimal D_Afp { get; set; } = 0.0m;
        public decimal D_Ars { get; set; } = 0.0m;
        public decimal D_Arl { get; set; } = 0.0m;
        public decimal D_Isr { get; set; } = 0.0m;
        public decimal D_Seguro_Dep { get; set; } = 0.0m;
        public decimal D_Prestamo { get; set; } = 0.0m;
        public decimal D_Otros { get; set; } = 0.0m;
        /// <summary>
        /// Total_Deducciones and Monto_Apagar are stored values, not derived from the neighbouring
        /// fields. Changing one deduction leaves them unchanged until they are rewritten.
        /// </summary>
        public decimal Total_Deducciones { get; set; } = 0.0m;
        public decimal Monto_Apagar { get; set; } = 0.0m;
        public decimal E_Afp { get; set; } = 0.0m;
        public decimal E_Ars { get; set; } = 0.0m;
        public decimal E_Arl { get; set; } = 0.0m;
        public decimal E_Infotep { get; set; } = 0.0m;
        public decimal Total_Aportes_Patronales { get; set; } = 0.0m;
        public string Comentario { get; set; }
        public string Concepto { get; set; }
        public string? Cuenta_Banco_Origen { get; set; }
        public long? Asiento_Id { get; set; }
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public string Estatus { get; set; } = "BORRADOR";
        public string? Estatus_Id { get; set; }
        public decimal? Acumulado { get; set; }
        public decimal? Pendiente { get; set; }
        public bool EsActivo { get; set; } = true;
        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string Adicionado_Por { get; set; } = "SISTEMA";
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
