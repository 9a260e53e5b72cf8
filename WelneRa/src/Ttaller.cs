/*
 * Holds one repair job as plain auto-properties in the sections marked by its comments:
 * organization, device, fault, customer, status, cancellation and technician billing. Customer
 * data sits in its own fields beside a nullable Entidad_Id, so those fields can be filled with no
 * linked entity. Nothing here keeps the cancellation fields, or Factura_Id and Fecha_Facturado,
 * consistent with each other; callers must keep them in step.
 */
using System;

namespace WelneRa
{
    public class Ttaller
    {
        // =========================
        // PK
        // =========================
        public int Unico { get; set; }

        /// <summary>
        /// Identificador lógico del ticket (puede coincidir con Unico)
        /// </summary>
        public int Identificador_Id { get; set; }

        // =========================
        // Organización
        // =========================
        public int? Empresa_Id { get; set; }
        /// <summary>
        /// Empresa_Id and Oficina_Id are both nullable, so a job can exist with no organization
        /// assigned.
        /// </summary>
        public int? Oficina_Id { get; set; }

        // =========================
        // Información básica
        // =========================
        public DateTime Fecha { get; set; }
        public int? Tipo_Id { get; set; }               // Categoria del teléfono: 1=Android,2=iOS,3=Tablet,4=Otro
        public int? Marca_Id { get; set; }
        public string? Modelo { get; set; }
        /// <summary>
        /// Serial_No is declared non-nullable but starts null on a new instance until assigned.
        /// </summary>
        public string Serial_No { get; set; }

        // =========================
        // Información del equipo
        // =========================
        public string? Descripcion_Equipo { get; set; }

        // =========================
        // Información de la falla
        // =========================
        public int Categoria_Fallo_Id { get; set; }
        /// <summary>
        /// Descripcion_Fallo is declared non-nullable yet starts null, and Categoria_Fallo_Id above
        /// it reads 0 when unset.
        /// </summary>
        public string Descripcion_Fallo { get; set; }

        // =========================
        // Relación Cliente (Taller_Cliente)
        // =========================
        public int? Entidad_Id { get; set; }
        public string? Cedularnc { get; set; }
        public string? Nombre { get; set; }
        public string? Direccion { get; set; }
        public string? Telefono1 { get; set; }

        // =========================
        // Estado y control
        // =========================
        public string? Estatus_Id { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Esnulo starts false. Anulado_Por, Fecha_Anulacion and Motivo_Anula_Id are separate
        /// nullable fields, and this class does not set or clear them when the flag changes.
        /// </summary>
        public bool Esnulo { get; set; }
        public string? Anulado_Por { get; set; }
        public DateTime? Fecha_Anulacion { get; set; }
        public int? Motivo_Anula_Id { get; set; }

        // =========================
        // Técnico / Reparación
        // =========================
        public int? Tecnico_Id { get; set; }
        public string? Tecnico_Nombre { get; set; }
        public string? Tecnico_Comentario { get; set; }
        /// <summary>
        /// Monto_Acobrar is a nullable decimal, so an unpriced job reads null, not 0.
        /// </summary>
        public decimal? Monto_Acobrar { get; set; }
        public int? Factura_Id { get; set; }        // Nº Factura Ventas generada al facturar
        public DateTime? Fecha_Facturado { get; set; }
    }
}
