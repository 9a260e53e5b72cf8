using System;

namespace WelneRa
{
    /// <summary>
    /// A notification keeps its own copy of amount, phones and status text, so later edits to the
    /// source record do not change it.
    /// </summary>
    public class Tsistema_Notificaciones
    {

        public int Unico { get; set; }
        public DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public string Concepto { get; set; }
        public string? Comentario { get; set; }
        public decimal? Monto { get; set; }
        public string Telefono1 { get; set; }
        public string? Telefono2 { get; set; }
        public string? Estatus_Id { get; set; }
        /// <summary>
        /// Estatus is required while Estatus_Id is nullable, so the text can be present without a
        /// code.
        /// </summary>
        public string Estatus { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        // 🔥 RELACIÓN OPCIONAL CON ENTIDAD
        public int? Entidad_Id { get; set; }

        // 🔥 NUEVO: Nombre y usuario del empleado al que se le notifica (ESTABLE)
        public string? Anombre { get; set; }      // Nombre del empleado (snapshot)
        /// <summary>
        /// These snapshot fields hold the recipient as it was when the row was written; they are
        /// not kept in sync with the employee record.
        /// </summary>
        public string? Alusuario { get; set; }    // Usuario del sistema (snapshot)
        public int? Alaempresa { get; set; }    // Empresa del empleado (snapshot)
        public int? Alaoficina { get; set; }    // Oficina del empleado (snapshot)

        /// <summary>
        /// The form path carries its query string, so readers must not split it on '?' or '&amp;'
        /// before loading it.
        /// </summary>
        public string? Formaejecutar { get; set; }    // forma a ejecutar o cargar con su parametros ex: frmEntidadOperaciones.aspx?&E=15&A=12      

    }
}
