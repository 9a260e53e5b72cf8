/*
 * Computes one employee's severance settlement from values the caller sets. The monthly salary
 * becomes a daily rate, each day-based benefit multiplies that rate, and the totals add the
 * amounts up. Every amount is a read-only property recomputed on each read. Seniority and day
 * counts are inputs; nothing here derives them from the dates.
 */
namespace WelneRa
{
    public class CalculoPrestacionesDTO
    {
        public int Empleado_Id { get; set; }
        public string Cedularnc { get; set; } = string.Empty;
        public string NombreCompleto { get; set; } = string.Empty;
        public string Cargo { get; set; } = string.Empty;
        public string Departamento { get; set; } = string.Empty;
        
        public DateTime Fecha_Ingreso { get; set; }
        public DateTime Fecha_Baja { get; set; }
        public string Causa_Salida { get; set; } = "DESAHUCIO_POR_EMPLEADOR";
        
        public int Antiguedad_Anios { get; set; }
        public int Antiguedad_Meses { get; set; }
        public int Antiguedad_Dias { get; set; }
        /// <summary>
        /// E.g. 2, 3 and 15 give "2 año(s), 3 mes(es), 15 día(s)".
        /// </summary>
        public string AntiguedadTexto => $"{Antiguedad_Anios} año(s), {Antiguedad_Meses} mes(es), {Antiguedad_Dias} día(s)";

        public decimal Salario_Mensual { get; set; }
        public decimal Factor_Divisor { get; set; } = 23.83m; // Estándar DR (Sueldo / 23.83)
        /// <summary>
        /// The rate is rounded to cents before any use, so 23,830 / 23.83 gives 1,000.00 and 28
        /// preaviso days give 28,000.00. A divisor of zero or less makes every day-based amount 0.
        /// </summary>
        public decimal Salario_Diario => Factor_Divisor > 0 ? Math.Round(Salario_Mensual / Factor_Divisor, 2) : 0.0m;

        // Preaviso según Art. 76 Código Trabajo RD
        public bool Aplica_Preaviso { get; set; }
        /// <summary>
        /// Monto_Preaviso reads this count and not Aplica_Preaviso, so only a zero count gives a
        /// zero amount; Monto_Cesantia works the same way with its own count.
        /// </summary>
        public int Dias_Preaviso { get; set; }
        public decimal Monto_Preaviso => Math.Round((decimal)Dias_Preaviso * Salario_Diario, 2);

        // Auxilio de Cesantía según Art. 80 Código Trabajo RD
        public bool Aplica_Cesantia { get; set; }
        public int Dias_Cesantia { get; set; }
        public decimal Monto_Cesantia => Math.Round((decimal)Dias_Cesantia * Salario_Diario, 2);

        public int Dias_Vacaciones_Pendientes { get; set; }
        public decimal Monto_Vacaciones => Math.Round((decimal)Dias_Vacaciones_Pendientes * Salario_Diario, 2);

        public int Meses_Trabajados_Anio { get; set; }
        public decimal Salario_Acumulado_Anio { get; set; }
        /// <summary>
        /// Proportional share of twelve months, e.g. 30,000 × 6 / 12 = 15,000.00.
        /// </summary>
        public decimal Monto_Regalia_Pascual => Math.Round((Salario_Mensual * (decimal)Meses_Trabajados_Anio) / 12.0m, 2);

        public decimal Total_Bruto => Monto_Preaviso + Monto_Cesantia + Monto_Vacaciones + Monto_Regalia_Pascual + Otros_Ingresos;
        public decimal Total_Deducciones => Balance_Prestamos_Pendiente + Anticipos_Pendientes + Otras_Deducciones;
        /// <summary>
        /// Floored at zero, so deductions of 12,000 against a gross of 10,000 give 0, not -2,000.
        /// </summary>
        public decimal Total_Neto_APagar => Math.Max(0m, Total_Bruto - Total_Deducciones);

        public decimal Otros_Ingresos { get; set; } = 0.0m;
        public decimal Balance_Prestamos_Pendiente { get; set; } = 0.0m;
        public decimal Anticipos_Pendientes { get; set; } = 0.0m;
        public decimal Otras_Deducciones { get; set; } = 0.0m;
    }
}
