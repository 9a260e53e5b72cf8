/*
 * Stores one employee settlement: hire and exit dates, cause of exit, salary base, seniority, and
 * the separate amounts with their totals. It also holds payment, accounting-entry, approval and
 * audit data. Each figure, including every total, is a plain stored value; no member of the class
 * computes one from another. New instances start as a "BORRADOR" for Empresa 1 paid by "CHEQUE",
 * with all amounts and day counts at zero.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Liquidaciones
    {
        public int Unico { get; set; }
        public int Liquidacion_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Empleado_Id { get; set; }
        /// <summary>
        /// Fecha_Ingreso and Fecha_Baja have no initializer and start as DateTime.MinValue, while
        /// Fecha_Liquidacion defaults to today at midnight.
        /// </summary>
        public DateTime Fecha_Ingreso { get; set; }
        public DateTime Fecha_Baja { get; set; }
        public DateTime Fecha_Liquidacion { get; set; } = DateTime.Today;
        
        public string Causa_Salida { get; set; } = "DESAHUCIO_POR_EMPLEADOR";
        
        public decimal Salario_Mensual_Promedio { get; set; }
        public decimal Salario_Diario { get; set; }
        
        /// <summary>
        /// Seniority is split into three stored integers, not computed from the two dates. A caller
        /// must fill all three consistently.
        /// </summary>
        public int Antiguedad_Anios { get; set; }
        public int Antiguedad_Meses { get; set; }
        public int Antiguedad_Dias { get; set; }
        
        /// <summary>
        /// The bool for each item and its day count and amount are independent. A false
        /// Aplica_Preaviso does not zero Dias_Preaviso or Monto_Preaviso here.
        /// </summary>
        public bool Aplica_Preaviso { get; set; }
        public int Dias_Preaviso { get; set; } = 0;
        public decimal Monto_Preaviso { get; set; } = 0.0m;
        
        public bool Aplica_Cesantia { get; set; }
        public int Dias_Cesantia { get; set; } = 0;
        public decimal Monto_Cesantia { get; set; } = 0.0m;
        
        public int Dias_Vacaciones_Pendientes { get; set; } = 0;
        public decimal Monto_Vacaciones_No_Gozadas { get; set; } = 0.0m;
        
        public int Meses_Trabajados_Anio { get; set; } = 0;
        public decimal Monto_Regalia_Pascual_Proporcional { get; set; } = 0.0m;
        
        public decimal Otros_Ingresos_Pendientes { get; set; } = 0.0m;
        /// <summary>
        /// The class does not sum this from the items above, so it must be set after those items
        /// change.
        /// </summary>
        public decimal Total_Prestaciones_Brutas { get; set; } = 0.0m;
        
        public decimal Deduccion_Prestamos { get; set; } = 0.0m;
        public decimal Deduccion_Anticipos { get; set; } = 0.0m;
        public decimal Deduccion_Otras { get; set; } = 0.0m;
        /// <summary>
        /// Total_Deducciones and Total_Neto_APagar are stored as given. Nothing here derives them
        /// from the three deductions or from Total_Prestaciones_Brutas.
        /// </summary>
        public decimal Total_Deducciones { get; set; } = 0.0m;
        public decimal Total_Neto_APagar { get; set; } = 0.0m;
        
        public string Forma_Pago { get; set; } = "CHEQUE";
        public string? Cuenta_Banco_Origen { get; set; }
        /// <summary>
        /// Stays null until an accounting entry is linked. Its type is long, unlike the int ids
        /// elsewhere in the class.
        /// </summary>
        public long? Asiento_Id { get; set; }
        public string? Observaciones { get; set; }
        
        /// <summary>
        /// The approval fields remain null while Estatus is the default "BORRADOR"; nothing here
        /// changes one when the other is set.
        /// </summary>
        public string Estatus { get; set; } = "BORRADOR";
        public bool EsActivo { get; set; } = true;
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
    }
}
