/*
 * Holds one employee's master data: identity and contact details, placement (Oficina,
 * Departamento, Cargo), contract and pay settings, deduction flags, exit data and running
 * accumulators. Defaults make a new instance an active, indefinite-contract employee of Empresa 1,
 * paid by "ACH" into an "AHORROS" account. Its only computed member is NombreCompleto; every other
 * value is stored exactly as it is assigned.
 */
namespace WelneRa
{
    using System;

    public class Trrhh_Empleados
    {
        public int Unico { get; set; }
        public int Empleado_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;

        public int? Oficina_Id { get; set; }
        public int? Departamento_Id { get; set; }
        public int? Cargo_Id { get; set; }
        /// <summary>
        /// The free-text Cargo is kept apart from Cargo_Id and is not filled from it. Either one
        /// can be set without the other.
        /// </summary>
        public string? Cargo { get; set; }

        public string? Cedularnc { get; set; }
        public string? NSS { get; set; }
        public string Nombres { get; set; } = string.Empty;
        public string Apellidos { get; set; } = string.Empty;
        public string? Apodo { get; set; }
        public DateTime? Fecha_Nacimiento { get; set; }
        public string? Sexo { get; set; }
        public string? Estado_Civil { get; set; }
        public string? Direccion { get; set; }

        public string? Telefono1 { get; set; }
        public string? Telefono2 { get; set; }
        public string? Email { get; set; }
        public string? Photo { get; set; }

        public string? Nombre_Contacto { get; set; }
        public string? Telefonos_Contacto { get; set; }

        public string Tipo_Contrato { get; set; } = "TIEMPO INDEFINIDO";
        /// <summary>
        /// Fecha_Entrada defaults to the full current date and time, not to midnight. Comparisons
        /// by date may need to drop the time part.
        /// </summary>
        public DateTime Fecha_Entrada { get; set; } = DateTime.Now;

        public decimal Salario_Mensual { get; set; } = 0.0m;
        public string Forma_Pago { get; set; } = "ACH";
        public int? Banco_Id { get; set; }
        public string? Cuenta_Banco_No { get; set; }
        public string Tipo_Cuenta_Banco { get; set; } = "AHORROS";

        /// <summary>
        /// Both flags start as true, so a new employee is included in TSS and ISR unless a caller
        /// clears them.
        /// </summary>
        public bool Aplica_TSS { get; set; } = true;
        public bool Aplica_ISR { get; set; } = true;
        public int Dependientes_Ars { get; set; } = 0;
        public bool Esvendedor { get; set; } = false;

        /// <summary>
        /// Fecha_Baja, Motivo_Baja, Esactivo and Estatus are separate fields. Setting an exit date
        /// does not switch off Esactivo or change Estatus here.
        /// </summary>
        public DateTime? Fecha_Baja { get; set; }
        public string? Motivo_Baja { get; set; }
        public bool Esactivo { get; set; } = true;
        public string Estatus { get; set; } = "ACTIVO";

        /// <summary>
        /// These accumulators start at zero, and nothing in this class adds to them.
        /// </summary>
        public decimal Sueldo_Bruto_Acum { get; set; } = 0.0m;
        public decimal Provision_Regalia { get; set; } = 0.0m;
        public decimal Comision_Venta { get; set; } = 0.0m;
        public DateTime? Ufecambio_Salarial { get; set; }
        public DateTime? Ufevacaciones { get; set; }

        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string Adicionado_Por { get; set; } = "SISTEMA";
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;

        public string? Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Joins the two parts with a single space and trims the result. For example, Nombres "Ana"
        /// with empty Apellidos gives "Ana", and two empty parts give an empty string. A null part
        /// is treated as empty by the interpolation.
        /// </summary>
        public string NombreCompleto => $"{Nombres} {Apellidos}".Trim();
    }
}
