namespace WelneRa
{
    /// <summary>
    /// Resultado de validación de código de autorización
    /// </summary>
    public class ResultadoValidacionAutorizacion
    {
        /// <summary>
        /// Indica si la validación fue exitosa
        /// </summary>
        public bool EsValido { get; set; }

        /// <summary>
        /// ID de la autorización encontrada (0 si no válido)
        /// </summary>
        public long AutorizacionId { get; set; }

        /// <summary>
        /// Mensaje descriptivo del resultado
        /// </summary>
        public string? Mensaje { get; set; }

        /// <summary>
        /// Intentos restantes antes de bloqueo
        /// </summary>
        public int IntentosRestantes { get; set; }

        /// <summary>
        /// Indica si la autorización está bloqueada por intentos fallidos
        /// </summary>
        public bool EsBloqueada { get; set; }

        /// <summary>
        /// Usuario que autoriza (si válido)
        /// </summary>
        public string? UsuarioAutoriza { get; set; }

        /// <summary>
        /// Fecha de autorización (si válido)
        /// </summary>
        public DateTime? FechaAutoriza { get; set; }
    }

    /// <summary>
    /// Información completa de autorización para mostrar al usuario
    /// </summary>
    public class FacturaAutorizacionInfoDTO
    {
        /// <summary>
        /// Details of an invoice-change authorization.
        /// </summary>
        public long AutorizacionId { get; set; }
        public long IdentificadorId { get; set; }
        public int NumeroFactura { get; set; }
        public string? NCF { get; set; }
        public string? ClienteNombre { get; set; }
        public string? UsuarioAutoriza { get; set; }
        public DateTime FechaAutoriza { get; set; }
        public DateTime FechaExpira { get; set; }
        /// <summary>
        /// Must be set before use. The null! only silences the compiler.
        /// </summary>
        public string Estado { get; set; } = null!;
        /// <summary>
        /// Valid only if the local time is on or before FechaExpira, inclusive, and the state is
        /// exactly "AUTORIZADA". The comparison is case-sensitive, and the clock is local, not UTC.
        /// </summary>
        public bool EstaVigente => DateTime.Now <= FechaExpira && Estado == "AUTORIZADA";
        public string? MotivoSolicitud { get; set; }
        public int IntentosFallidos { get; set; }
        /// <summary>
        /// IntentosFallidos and MaxIntentos are stored as given. No comparison between them is made
        /// here.
        /// </summary>
        public int MaxIntentos { get; set; }
        public string? UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }
    }
}
