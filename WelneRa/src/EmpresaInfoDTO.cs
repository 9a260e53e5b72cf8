/*
 * Combines one company's details, one of its offices and an optional logo into a single record.
 */
namespace WelneRa
{
    public class EmpresaInfoDTO
    {
        public int EmpresaId { get; set; }
        public string Rnc { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Siglas { get; set; } = string.Empty;
        public string Slogan { get; set; } = string.Empty;
        public string DireccionWeb { get; set; } = string.Empty;
        public string MensajeFactura { get; set; } = string.Empty;
        public int? MonedaId { get; set; }
        /// <summary>
        /// EsActivo and EsPrincipal both start true, so a new instance counts as active and
        /// principal until set otherwise.
        /// </summary>
        public bool EsActivo { get; set; } = true;

        public int OficinaId { get; set; }
        public string OficinaNombre { get; set; } = string.Empty;
        public string OficinaDireccion { get; set; } = string.Empty;
        public string OficinaTelefono1 { get; set; } = string.Empty;
        public string OficinaTelefono2 { get; set; } = string.Empty;
        public string OficinaEmail { get; set; } = string.Empty;
        public string OficinaGerente { get; set; } = string.Empty;
        public bool EsPrincipal { get; set; } = true;

        public byte[]? LogoData { get; set; }
        public string LogoNombreArchivo { get; set; } = string.Empty;
        /// <summary>
        /// Default content type for LogoData when the caller sets none.
        /// </summary>
        public string LogoTipoContenido { get; set; } = "image/png";
        public DateTime? LogoFechaActualizacion { get; set; }

        /// <summary>
        /// A null LogoData and a zero-length one both count as no logo.
        /// </summary>
        public bool TieneLogo => LogoData != null && LogoData.Length > 0;
    }
}
