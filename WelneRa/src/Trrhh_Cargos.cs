/*
 * Describes one job position (Cargo) within an Empresa: its name, optional Departamento,
 * description and requirement texts, and a salary band. It also carries two parallel sets of
 * creation and modification stamps. The defaults make a new instance active, belonging to Empresa
 * 1, and stamped "SISTEMA" at the current time.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Cargos
    {
        public int Unico { get; set; }
        public int Cargo_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public string Nombre { get; set; } = string.Empty;
        public int? Departamento_Id { get; set; }
        public string? Descripcion_Puesto { get; set; }
        public string? Requisitos_Perfil { get; set; }

        /// <summary>
        /// Both bounds start at zero, and nothing here keeps Salario_Minimo at or below
        /// Salario_Maximo.
        /// </summary>
        public decimal Salario_Minimo { get; set; } = 0.0m;
        public decimal Salario_Maximo { get; set; } = 0.0m;

        public bool EsActivo { get; set; } = true;
        public string Estatus { get; set; } = "ACTIVO";

        /// <summary>
        /// Each DateTime.Now initializer runs on its own at construction, so the two creation times
        /// can differ slightly. The two stamp pairs are independent, and nothing keeps them in
        /// step.
        /// </summary>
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
