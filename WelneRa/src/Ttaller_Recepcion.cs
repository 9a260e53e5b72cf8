/*
 * Holds one device reception row in which every property, including Unico, is nullable, so a
 * partly filled instance holds nulls rather than defaults. Customer details are copied into fields
 * beside an optional Entidad_Id. The amount to charge is split into separate parts and services
 * values.
 */
using System;

namespace WelneRa
{
    public class Ttaller_Recepcion
    {
        // =========================
        // Llaves y control
        // =========================
        public int? Unico { get; set; }
        /// <summary>
        /// Taller_Recepcion_id is nullable like Unico, so a new instance reads null for both
        /// identifiers, not 0.
        /// </summary>
        public int? Taller_Recepcion_id { get; set; }

        public DateTime? Fecha { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }

        // =========================
        // Cliente
        // =========================
        public int? Entidad_Id { get; set; }
        public string? Anombre { get; set; }
        public string? Direccion { get; set; }
        public string? Telefono1 { get; set; }
        public string? Telefono2 { get; set; }
        public string? Email { get; set; }

        // =========================
        // Equipo
        // =========================
        public int? Tipo_Id { get; set; }   // Categoria del teléfono: 1=Android,2=iOS,3=Tablet,4=Otro
        public int? Marca_Id { get; set; }
        public string? Modelo { get; set; }
        public string? Color { get; set; }
        public string? Seriarl_No { get; set; }      // typo del campo original
        public string? Descripcion { get; set; }

        // =========================
        // Auditoría
        // =========================
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Esnulo is a nullable bool here, unlike the plain bool in Ttaller and Ttaller_Detalles,
        /// so null, false and true are three distinct states.
        /// </summary>
        public bool? Esnulo { get; set; }

        // =========================
        // Estado y facturación
        // =========================
        public string? Estatus_Id { get; set; }
        /// <summary>
        /// Factura_Numero is a long, while Ttaller holds an int Factura_Id.
        /// </summary>
        public long? Factura_Numero { get; set; }
        /// <summary>
        /// The parts and services amounts are separate nullable decimals and no total is computed
        /// here. Under C# lifted arithmetic 150m + null gives null, so a caller wanting a sum must
        /// first treat null as 0.
        /// </summary>
        public decimal? Acobrar_Porpiezas { get; set; }
        public decimal? Acobrar_Porservicios { get; set; }
        public string? Asignado_A { get; set; }
        public string? Comentario_Reparacion { get; set; }




    }
}
