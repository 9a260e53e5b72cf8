/*
 * Describes one department of an Empresa: a code and name, an optional cost centre, an expense
 * account, and a supervisor reference. It uses the same active, status and two-pair audit defaults
 * as the other Trrhh records.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Departamentos
    {
        public int Unico { get; set; }
        public int Departamento_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        /// <summary>
        /// The null-forgiving initializer silences the nullable warning, but the value really is
        /// null on a new instance. It must be assigned before anything reads or stores it.
        /// </summary>
        public string Codigo { get; set; } = null!;
        public string Nombre { get; set; } = string.Empty;
        public string? Descripcion { get; set; }
        public int? Centro_Costo_Id { get; set; }
        public string? Cuenta_Contable_Gasto { get; set; }
        /// <summary>
        /// This holds only an id. No navigation object is loaded here, and nothing checks that the
        /// id matches an existing employee.
        /// </summary>
        public int? Supervisor_Id { get; set; }

        public bool EsActivo { get; set; } = true;
        public string Estatus { get; set; } = "ACTIVO";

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
