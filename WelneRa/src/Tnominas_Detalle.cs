/*
 * Holds one employee's line in a payroll run, linked to the header by Nomina_Id. It covers bank
 * routing, earnings, contribution and tax bases, each deduction, employer contributions and
 * provisions, plus approval and audit fields. Every amount is a stored property with no
 * calculation here, so Monto_Bruto, Total_Descuento and Monto_Apagar hold whatever was last
 * written. The D_ and E_ names match those on Tnominas, where the deduction total is named
 * Total_Deducciones instead.
 */
using WelneRa;
using System;
using System.Text.Json.Serialization;

namespace WelneRa
{
    /// <summary>
    /// Representa el desglose salarial, deducciones individuales y aportes del patrono para un empleado
    /// dentro de una nómina específica.
    /// </summary>
    public class Tnominas_Detalle
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public int Nomina_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int Empleado_Id { get; set; }
        /// <summary>
        /// Cedularnc and Nombre are nullable but start as empty strings, so null appears only when
        /// a caller or deserializer sets it.
        /// </summary>
        public string? Cedularnc { get; set; } = string.Empty;
        public string? Nombre { get; set; } = string.Empty;
        public DateTime Fecha { get; set; }
        public int Mes { get; set; }
        public int Quincena { get; set; }
        public int? Departamento_Id { get; set; }
        public int? Cargo_Id { get; set; }
        /// <summary>
        /// Esadministrativo is a long, not a bool, so code that reads it must compare numbers
        /// rather than test for true or false.
        /// </summary>
        public long Esadministrativo { get; set; }
        public int? Supervisor_Id { get; set; }
        public int? Banco_Id { get; set; }
        public string Cuenta_Banco_Destino { get; set; }
        /// <summary>
        /// AHORROS matches the default Tipo_Cuenta of Tnominas_Ach_Detalle, and Forma_Pago starts
        /// as ACH.
        /// </summary>
        public string Tipo_Cuenta_Banco { get; set; } = "AHORROS";
        public string Forma_Pago { get; set; } = "ACH";
        public decimal Salario { get; set; } = 0.0m;
        public decimal Salario_Quincena { get; set; } = 0.0m;
        public decimal Comisiones { get; set; } = 0.0m;
        public decimal Horas_Extras { get; set; } = 0.0m;
        public decimal Otros_Ingresos_Gravables { get; set; } = 0.0m;
        public decimal Ingresos_Exentos { get; set; } = 0.0m;
        public decimal Monto_Bruto { get; set; } = 0.0m;
        /// <summary>
        /// D_Seguro_Dep is the only nullable deduction. It starts at 0, but code that adds it to
        /// the other deductions must handle null.
        /// </summary>
        public decimal? D_Seguro_Dep { get; set; } = 0.0m;
        public decimal Salario_Cotizable_TSS { get; set; } = 0.0m;
        public decimal Base_Imponible_ISR { get; set; } = 0.0m;
        public decimal D_Afp { get; set; } = 0.0m;
        public decimal D_Ars { get; set; } = 0.0m;
        public decimal D_Arl { get; set; } = 0.0m;
        public decimal D_Isr { get; set; } = 0.0m;
        public decimal D_Prestamo { get; set; } = 0.0m;
        public decimal D_Licencias_Permisos { get; set; } = 0.0m;
        public decimal D_Otros { get; set; } = 0.0m;
        public decimal Total_Descuento { get; set; } = 0.0m;
        public decimal Monto_Apagar { get; set; } = 0.0m;
        public decimal E_Afp { get; set; } = 0.0m;
        public decimal E_Ars { get; set; } = 0.0m;
        public decimal E_Arl { get; set; } = 0.0m;
        public decimal E_Infotep { get; set; } = 0.0m;
        public decimal Provision_Regalia { get; set; } = 0.0m;
        public decimal Provision_Cesantia { get; set; } = 0.0m;
        public decimal Provision_Vacaciones { get; set; } = 0.0m;
        public string Comentario { get; set; }
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        /// <summary>
        /// Lines start in ACTIVO status, unlike the run header, which starts in BORRADOR.
        /// </summary>
        public string Estatus { get; set; } = "ACTIVO";
        public string? Estatus_Id { get; set; }
        public decimal? Acumulado { get; set; }
        public decimal? Pendiente { get; set; }
        /// <summary>
        /// Quincenasrest is nullable, so a line with no value is distinct from a line set to 0.
        /// </summary>
        public int? Quincenasrest { get; set; }
        public bool EsActivo { get; set; } = true;
        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string Adicionado_Por { get; set; } = "SISTEMA";
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
    }
}
