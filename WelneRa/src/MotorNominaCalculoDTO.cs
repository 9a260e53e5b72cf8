/*
 * Holds one employee's payroll calculation for a period. Income items add up to a gross, and the
 * withholdings and other deductions add up to a total; the net is their difference, floored at
 * zero. Employer contributions and benefit provisions are kept apart and never enter the net. The
 * withholdings and contributions are set values; only the totals, the net and the provisions are
 * computed here.
 */
namespace WelneRa
{
    public class MotorNominaCalculoDTO
    {
        public int Empleado_Id { get; set; }
        public string Cedularnc { get; set; } = string.Empty;
        public string NombreCompleto { get; set; } = string.Empty;
        public int? Departamento_Id { get; set; }
        public int? Cargo_Id { get; set; }
        public int Oficina_Id { get; set; }

        public decimal Salario_Mensual { get; set; }
        public decimal Salario_Periodo { get; set; }
        public decimal Comisiones { get; set; }
        public decimal Horas_Extras { get; set; }
        public decimal Otros_Ingresos_Gravables { get; set; }
        public decimal Ingresos_Exentos { get; set; } // Ej: Regalía Pascual exenta hasta 5x SMM
        /// <summary>
        /// Includes Ingresos_Exentos, so exempt income raises the gross, the net and the regalía
        /// provision.
        /// </summary>
        public decimal Total_Bruto => Salario_Periodo + Comisiones + Horas_Extras + Otros_Ingresos_Gravables + Ingresos_Exentos;

        public decimal Salario_Cotizable_TSS { get; set; } // Salario sujeto a SFS/AFP (85% del salario topado)
        public decimal Base_Imponible_ISR { get; set; } // Ingreso anual gravable proyectado o acumulado

        // Deducciones Legales & Préstamos
        public decimal Retencion_AFP { get; set; }
        public decimal Retencion_SFS { get; set; }
        public decimal Retencion_ISR { get; set; }
        public decimal Seguro_Dependiente_ARS { get; set; }
        public decimal Cuota_Prestamo { get; set; }
        public decimal Licencias_Permisos { get; set; } // Descuentos por días descontados (INSS/Maternidad)
        public decimal Otras_Deducciones { get; set; }
        public decimal Total_Deducciones => Retencion_AFP + Retencion_SFS + Retencion_ISR + Seguro_Dependiente_ARS + Cuota_Prestamo + Licencias_Permisos + Otras_Deducciones;

        /// <summary>
        /// E.g. a gross of 30,000 and deductions of 4,000 give 26,000, while deductions above the
        /// gross give 0.
        /// </summary>
        public decimal Monto_Neto_Pagar => Math.Max(0m, Total_Bruto - Total_Deducciones);

        // Aportes Patronales (No afectan el Neto del empleado)
        public decimal Aporte_Patronal_AFP { get; set; }
        public decimal Aporte_Patronal_SFS { get; set; }
        public decimal Aporte_Patronal_ARL { get; set; }
        public decimal Aporte_Patronal_INFOTEP { get; set; }
        public decimal Total_Aportes_Patronales => Aporte_Patronal_AFP + Aporte_Patronal_SFS + Aporte_Patronal_ARL + Aporte_Patronal_INFOTEP;

        // Provisiones de Prestaciones Laborales (Reservas Contables)
        public decimal Provision_Regalia => Math.Round(Total_Bruto / 12.0m, 2);
        /// <summary>
        /// Provision_Regalia above is Total_Bruto / 12, so 30,000 gives 2,500.00. The two lines
        /// below use a fixed 23.83 divisor and round only once, at the end. So 23,830 gives 1,000 a
        /// day, which yields 1,750.00 here and 1,166.67 for vacaciones.
        /// </summary>
        public decimal Provision_Cesantia => Math.Round(Salario_Mensual / 23.83m * 1.75m, 2); // Aprox 21 días ordinarios
        public decimal Provision_Vacaciones => Math.Round(Salario_Mensual / 23.83m * 1.1666666666666666666666666667m, 2); // 14 días anuales

        // Banco y Pagos
        public int? Banco_Id { get; set; }
        /// <summary>
        /// These defaults apply when the caller sets no payment method or account type.
        /// </summary>
        public string Forma_Pago { get; set; } = "ACH";
        public string? Cuenta_Banco_Destino { get; set; }
        public string Tipo_Cuenta_Banco { get; set; } = "AHORROS";
    }
}
