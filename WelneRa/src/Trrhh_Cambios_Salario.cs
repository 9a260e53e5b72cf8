/*
 * Records one salary change for an employee: the salary and Cargo before and after, the increase,
 * a reason and approval and audit data. New instances start in a usable state, with Empresa_Id 1,
 * Estatus "APLICADO", active, and today's date as Fecha_Efectiva.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Cambios_Salario
    {
        public int Unico { get; set; }
        public int Cambio_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Empleado_Id { get; set; }
        /// <summary>
        /// DateTime.Today is read when the object is constructed, so this holds midnight of that
        /// day unless it is assigned afterwards.
        /// </summary>
        public DateTime Fecha_Efectiva { get; set; } = DateTime.Today;

        public decimal Salario_Anterior { get; set; }
        public decimal Salario_Nuevo { get; set; }
        /// <summary>
        /// Both values are stored, not computed from the two salaries. For a change from 20000 to
        /// 22000, the caller must set Monto_Aumento to 2000 and fill Porcentaje_Aumento itself.
        /// </summary>
        public decimal Monto_Aumento { get; set; }
        public decimal Porcentaje_Aumento { get; set; }

        public int? Cargo_Anterior_Id { get; set; }
        public int? Cargo_Nuevo_Id { get; set; }

        public string Motivo { get; set; } = string.Empty;
        public string Estatus { get; set; } = "APLICADO";
        public bool EsActivo { get; set; } = true;

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        /// <summary>
        /// The approval fields stay null until they are set, even though Estatus already starts as
        /// "APLICADO".
        /// </summary>
        public string? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
    }
}
