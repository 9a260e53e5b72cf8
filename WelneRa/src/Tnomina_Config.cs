/*
 * Holds the rate, ceiling and account settings that a payroll run reads, as plain properties with
 * default values assigned at construction. Nothing here calculates anything: the defaults only
 * fill a new instance, and any stored or deserialized value replaces them. Each new instance
 * stamps its creation and addition dates with the local time at the moment it is built.
 */
using WelneRa;
using System;
using System.Text.Json.Serialization;

namespace WelneRa
{
    /// <summary>
    /// Representa los parámetros matemáticos globales para el cálculo de nómina
    /// en cumplimiento con el Código de Trabajo de RD y leyes 87-01 / 16-92.
    /// </summary>
    public class Tnomina_Config
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public string Frecuencia_Pago { get; set; } = "QUINCENAL";
        public decimal Factor_Calculo_Salario { get; set; } = 23.83m;
        public decimal Horas_Semanales_Legales { get; set; } = 44.00m;
        /// <summary>
        /// The D_ and E_ rate defaults are written on a 0–100 scale (2.87, 7.10), not as fractions
        /// such as 0.0287. D_Ars_Dependiente is the only one of them whose default is in the
        /// thousands.
        /// </summary>
        public decimal D_Afp { get; set; } = 2.87m;
        public decimal D_Ars { get; set; } = 3.04m;
        public decimal D_Arl { get; set; } = 0.00m;
        public decimal D_Ars_Dependiente { get; set; } = 1644.00m;
        public decimal E_Afp { get; set; } = 7.10m;
        public decimal E_Ars { get; set; } = 7.09m;
        public decimal E_Arl { get; set; } = 1.10m;
        public decimal E_Infotep { get; set; } = 1.00m;
        public decimal Salario_Minimo_Nacional_TSS { get; set; } = 19352.50m;
        public int Topes_SMN_SFS { get; set; } = 10;
        public int Topes_SMN_AFP { get; set; } = 20;
        public int Topes_SMN_ARL { get; set; } = 4;
        /// <summary>
        /// Each ceiling default equals the minimum wage default times the matching Topes_SMN count,
        /// for example 19352.50 × 10 = 193525.00. The values are stored separately, though, and
        /// nothing here keeps them in step if one of them changes.
        /// </summary>
        public decimal Salario_Tope_Ars { get; set; } = 193525.00m;
        public decimal Salario_Tope_Afp { get; set; } = 387050.00m;
        public decimal Salario_Tope_Arl { get; set; } = 77410.00m;
        public string Cuenta_Sueldos { get; set; }
        public string Cuenta_Retencion_AFP { get; set; }
        public string Cuenta_Retencion_SFS { get; set; }
        public string Cuenta_Retencion_ISR { get; set; }
        public string Cuenta_Aporte_AFP { get; set; }
        public string Cuenta_Aporte_SFS { get; set; }
        public string Cuenta_Aporte_ARL { get; set; }
        public string Cuenta_Aporte_INFOTEP { get; set; }
        public string Cuenta_Regalia_Pascual { get; set; }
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
