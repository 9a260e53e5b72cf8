/*
 * Records one leave or permission for an employee: its type, date range and day count, whether it
 * reduces payroll, an optional TSS subsidy, and its status and audit data. New instances default
 * to Tipo_Incidencia "PERMISO_CON_SUELDO", one day, no payroll discount and Estatus "REGISTRADO".
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Licencias_Permisos
    {
        public int Unico { get; set; }
        public int Licencia_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int Empleado_Id { get; set; }
        public string Tipo_Incidencia { get; set; } = "PERMISO_CON_SUELDO";
        
        /// <summary>
        /// Neither date has an initializer, so both start as DateTime.MinValue until they are
        /// assigned.
        /// </summary>
        public DateTime Fecha_Inicio { get; set; }
        public DateTime Fecha_Fin { get; set; }
        /// <summary>
        /// Dias_Total is stored, not counted from Fecha_Inicio and Fecha_Fin, so a caller that
        /// changes the dates must update it too.
        /// </summary>
        public int Dias_Total { get; set; } = 1;
        
        /// <summary>
        /// The flag and Dias_A_Descontar are set separately. Turning on Descuenta_Nomina leaves the
        /// day count at 0 unless it is also set.
        /// </summary>
        public bool Descuenta_Nomina { get; set; } = false;
        public int Dias_A_Descontar { get; set; } = 0;
        
        public bool Aplica_Subsidio_TSS { get; set; } = false;
        public decimal Monto_Subsidio_TSS { get; set; } = 0.0m;
        public decimal Monto_Descuento_Estimado { get; set; } = 0.0m;
        
        public string Comentario_Motivo { get; set; } = string.Empty;
        public string Estatus { get; set; } = "REGISTRADO";
        /// <summary>
        /// Stays null until the entry is tied to a payroll run.
        /// </summary>
        public int? Nomina_Id_Aplicada { get; set; }
        public bool EsActivo { get; set; } = true;

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        /// <summary>
        /// This is a non-nullable string without an initializer, so it starts null.
        /// </summary>
        public string Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
    }
}
