/*
 * Defines plain data shapes for a simulation module working with DGII ECF batches; they hold no
 * logic beyond initial values. A batch summary is extended by a detail that nests coverage counts,
 * cases and diagnostics. Each case nests a third party, items, payments, references, extra fields,
 * diagnostics, attempts and evidence summaries. Request shapes carry case edits, batch runs and
 * resumes, portal confirmation and sequence setup, while others report import results, downloads,
 * catalog entries and link status. Collection properties on the record and result shapes start as
 * empty lists, whereas those on the edit request start null.
 */
namespace IxteTro.DGII.Simulacion
{
    /// <summary>
    /// Ambiente is a plain string defaulting to CERT, not the AMBIENTE enum that ConfigSistem
    /// holds, so no value check applies here.
    /// </summary>
    public class SimEmpresaAutorizadaDto
    {
        public int EmpresaId { get; set; }
        public string Nombre { get; set; } = string.Empty;
        public string RNC { get; set; } = string.Empty;
        public string Ambiente { get; set; } = "CERT";
    }

    public class SimProductoCatalogoDto
    {
        public int ArticuloId { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public string TipoBienServicio { get; set; } = "BIEN";
        public string Unidad { get; set; } = "UND";
        /// <summary>
        /// Price and rate are decimals, which keep base-ten amounts exact; Exento is stored beside
        /// TasaITBIS, and nothing here keeps the two consistent.
        /// </summary>
        public decimal PrecioVenta { get; set; }
        public decimal TasaITBIS { get; set; }
        public bool Exento { get; set; }
    }

    public class SimDiagnosticoDto
    {
        public string Severidad { get; set; } = "ERROR";
        public string Codigo { get; set; } = string.Empty;
        public string Hoja { get; set; } = string.Empty;
        /// <summary>
        /// Fila, Columna and IdCaso are optional, so a diagnostic may point at a whole sheet, a row
        /// or a case; Severidad, Codigo, Hoja and Mensaje never start null.
        /// </summary>
        public int? Fila { get; set; }
        public string? Columna { get; set; }
        public string? IdCaso { get; set; }
        public string Mensaje { get; set; } = string.Empty;
    }

    public class SimTerceroDto
    {
        /// <summary>
        /// Rol, TipoIdentificacion and PaisISO start at fixed defaults, while NumeroIdentificacion
        /// and the contact fields stay null until set.
        /// </summary>
        public string TerceroId { get; set; } = string.Empty;
        public string RazonSocial { get; set; } = string.Empty;
        public string Rol { get; set; } = "CLIENTE";
        public string TipoIdentificacion { get; set; } = "RNC";
        public string? NumeroIdentificacion { get; set; }
        public string PaisISO { get; set; } = "DO";
        public string? Direccion { get; set; }
        public string? Municipio { get; set; }
        public string? Email { get; set; }
        public string? Telefono { get; set; }
    }

    public class SimItemDto
    {
        public string? Id { get; set; }
        public int NoItem { get; set; }
        public bool EsProductoCatalogoErp { get; set; }
        public string CodigoProducto { get; set; } = string.Empty;
        public string NombreItem { get; set; } = string.Empty;
        public string? DescripcionItem { get; set; }
        public string TipoBienServicio { get; set; } = "BIEN";
        /// <summary>
        /// CodigoUnidadDGII is an optional numeric code kept next to the free-text Unidad; nothing
        /// links the two.
        /// </summary>
        public int? CodigoUnidadDGII { get; set; }
        public string Unidad { get; set; } = "UND";
        public decimal Cantidad { get; set; }
        public decimal PrecioUnitario { get; set; }
        /// <summary>
        /// Percentage and amount discounts are both stored; the type does not derive one from the
        /// other.
        /// </summary>
        public decimal DescuentoPct { get; set; }
        public decimal DescuentoMonto { get; set; }
        public decimal RecargoMonto { get; set; }
        public decimal TasaITBISPct { get; set; }
        public int IndicadorFacturacion { get; set; }
        public bool Exento { get; set; }
        /// <summary>
        /// NetoCalculado, ItbisCalculado and TotalCalculado are stored values, not computed
        /// properties, so they only reflect the other fields if whoever fills the item computes
        /// them.
        /// </summary>
        public decimal NetoCalculado { get; set; }
        public decimal ItbisCalculado { get; set; }
        public decimal TotalCalculado { get; set; }
        public string? Observaciones { get; set; }
    }

    public class SimPagoDto
    {
        /// <summary>
        /// NroPago starts at 1; MontoDOP and Porcentaje are both optional, so a payment may carry
        /// an amount, a share, both or neither.
        /// </summary>
        public int NroPago { get; set; } = 1;
        public string FormaPago { get; set; } = "TRANSFERENCIA";
        public string Moneda { get; set; } = "DOP";
        public decimal? MontoDOP { get; set; }
        public decimal? Porcentaje { get; set; }
        public string? FechaVencimiento { get; set; }
        public string? ReferenciaPago { get; set; }
        public string? Nota { get; set; }
    }

    public class SimReferenciaDto
    {
        public string? IdCasoOrigen { get; set; }
        public string? EncfOrigen { get; set; }
        /// <summary>
        /// CodigoModificacion is non-nullable with a preset default, so a reference always carries
        /// some code even when the caller never sets it.
        /// </summary>
        public int CodigoModificacion { get; set; } = 3;
        public string? TipoAjuste { get; set; }
        public string? FechaDocumentoOrigen { get; set; }
        public string? Razon { get; set; }
    }

    public class SimCampoExtraDto
    {
        public string SeccionLogica { get; set; } = string.Empty;
        public string CampoLogico { get; set; } = string.Empty;
        /// <summary>
        /// Valor is always text; TipoDato only labels how it is meant to be read, starting as
        /// STRING, and nothing here converts it.
        /// </summary>
        public string TipoDato { get; set; } = "STRING";
        public string? Valor { get; set; }
        public string? Origen { get; set; }
        public string? Observaciones { get; set; }
    }

    public class SimIntentoDto
    {
        public string Id { get; set; } = string.Empty;
        public int NumeroIntento { get; set; }
        public string Operacion { get; set; } = string.Empty;
        public string? ENCF { get; set; }
        public string EstadoOperacion { get; set; } = string.Empty;
        public string? TrackId { get; set; }
        public string? EstadoDGII { get; set; }
        /// <summary>
        /// Messages for the attempt are kept as a raw JSON string and are not parsed by this type.
        /// </summary>
        public string? MensajesDgiiJson { get; set; }
        public long DuracionMs { get; set; }
        public DateTime InicioUtc { get; set; }
        /// <summary>
        /// FinUtc is nullable while InicioUtc is not, so an attempt with no end time can be
        /// recorded; DuracionMs is stored, not computed from the two times.
        /// </summary>
        public DateTime? FinUtc { get; set; }
        public string EjecutadoPor { get; set; } = string.Empty;
    }

    public class SimEvidenciaResumenDto
    {
        public string Id { get; set; } = string.Empty;
        public string TipoEvidencia { get; set; } = string.Empty;
        public string NombreArchivo { get; set; } = string.Empty;
        public string ContentType { get; set; } = string.Empty;
        /// <summary>
        /// Describes stored evidence by a hex SHA-256 digest, size in bytes and an immutability
        /// flag; the bytes themselves are not part of this shape.
        /// </summary>
        public string Sha256Hex { get; set; } = string.Empty;
        public string? CodigoSeguridad { get; set; }
        public bool EsInmutable { get; set; }
        public long TamanoBytes { get; set; }
    }

    /// <summary>
    /// Full case record: its scalar fields describe the case and its state, and its seven lists
    /// hold the nested rows.
    /// </summary>
    public class SimCasoDetalleDto
    {
        public string Id { get; set; } = string.Empty;
        public string LoteId { get; set; } = string.Empty;
        public int Orden { get; set; }
        public int GrupoDGII { get; set; }
        public int TipoECF { get; set; }
        public string Ambiente { get; set; } = "CERT";
        public string IdCaso { get; set; } = string.Empty;
        public string Escenario { get; set; } = string.Empty;
        public bool Ejecutar { get; set; }
        public string Modalidad { get; set; } = "ECF";
        public string? IdCasoOrigen { get; set; }
        public string? ENCFAsignado { get; set; }
        /// <summary>
        /// EstadoSimulacion is a number, and EstadoSimulacionNombre is a separate string starting
        /// at Borrador; nothing in the type keeps them in step.
        /// </summary>
        public int EstadoSimulacion { get; set; }
        public string EstadoSimulacionNombre { get; set; } = "Borrador";
        public string? EstadoDGII { get; set; }
        public string? TrackId { get; set; }
        public string? CodigoSeguridad { get; set; }
        /// <summary>
        /// Issue and signing times are strings, unlike PortalConfirmadoUtc, so their format is
        /// neither checked nor converted here.
        /// </summary>
        public string? FechaEmision { get; set; }
        public string? FechaHoraFirma { get; set; }
        /// <summary>
        /// The expected, calculated and discrepancy amounts are all stored; DiscrepanciaMonto is
        /// not derived from the other two by this type.
        /// </summary>
        public decimal MontoEsperadoArchivo { get; set; }
        public decimal MontoCalculadoMotor { get; set; }
        public decimal DiscrepanciaMonto { get; set; }
        public string Moneda { get; set; } = "DOP";
        public decimal? TipoCambio { get; set; }
        public string FormaPago { get; set; } = "TRANSFERENCIA";
        public string CondicionPago { get; set; } = "CONTADO";
        public int PlazoDias { get; set; }
        public string? UrlTimbreFiscal { get; set; }
        public string? UltimoError { get; set; }
        public string? PortalConfirmadoPor { get; set; }
        public DateTime? PortalConfirmadoUtc { get; set; }
        public string? PortalEvidenciaNota { get; set; }
        public string? Observaciones { get; set; }
        /// <summary>
        /// PermiteEdicion and RequierePortal are plain flags set by whoever builds the record, not
        /// rules the type enforces.
        /// </summary>
        public bool PermiteEdicion { get; set; }
        public bool RequierePortal { get; set; }
        public SimTerceroDto? Tercero { get; set; }
        public List<SimItemDto> Items { get; set; } = new();
        public List<SimPagoDto> Pagos { get; set; } = new();
        public List<SimReferenciaDto> Referencias { get; set; } = new();
        public List<SimCampoExtraDto> CamposExtra { get; set; } = new();
        public List<SimDiagnosticoDto> Diagnosticos { get; set; } = new();
        public List<SimIntentoDto> Intentos { get; set; } = new();
        public List<SimEvidenciaResumenDto> Evidencias { get; set; } = new();
    }

    /// <summary>
    /// Per-group counters for one GrupoDGII and TipoECF; the state counts are independent fields
    /// and are not checked against Requeridos or Activos.
    /// </summary>
    public class SimCoberturaGrupoDto
    {
        public int GrupoDGII { get; set; }
        public string NombreGrupo { get; set; } = string.Empty;
        public int TipoECF { get; set; }
        public string Escenario { get; set; } = string.Empty;
        public int Requeridos { get; set; }
        public int Activos { get; set; }
        public int ValidadosLocal { get; set; }
        public int AceptadosDGII { get; set; }
        public int PendientesPortal { get; set; }
        public int ConfirmadosPortal { get; set; }
        public int Indeterminados { get; set; }
        public int Errores { get; set; }
    }

    /// <summary>
    /// Totals across the whole batch plus a Grupos list; the totals are stored separately, so they
    /// match the group rows only when filled to match.
    /// </summary>
    public class SimCoberturaDto
    {
        public int TotalCasos { get; set; }
        public int TotalActivos { get; set; }
        public int TotalRequeridosPrincipales { get; set; }
        public int TotalAceptadosPrincipales { get; set; }
        public int TotalPortalRequeridos { get; set; }
        public int TotalPortalListos { get; set; }
        public int TotalPortalConfirmados { get; set; }
        public int TotalIndeterminados { get; set; }
        public int TotalErrores { get; set; }
        public string NotaOficial { get; set; } = string.Empty;
        public List<SimCoberturaGrupoDto> Grupos { get; set; } = new();
    }

    /// <summary>
    /// Batch summary whose case counters are stored values, not tied to any list of cases.
    /// </summary>
    public class SimLoteResumenDto
    {
        public string Id { get; set; } = string.Empty;
        public string NombreLote { get; set; } = string.Empty;
        public string Ambiente { get; set; } = "CERT";
        public int EmpresaId { get; set; }
        public string RncEmisor { get; set; } = string.Empty;
        public string VersionPlantilla { get; set; } = "1.0";
        public string ArchivoOrigenNombre { get; set; } = string.Empty;
        public string ArchivoOrigenFormato { get; set; } = "XLSX";
        public string ArchivoOrigenSha256 { get; set; } = string.Empty;
        public bool SoloValidacionLocal { get; set; }
        public string EstadoLote { get; set; } = "Borrador";
        /// <summary>
        /// AutorizadoEnvio starts false, and its by-whom and when fields start null, so a new batch
        /// is not marked as authorized.
        /// </summary>
        public bool AutorizadoEnvio { get; set; }
        public string? AutorizadoEnvioPor { get; set; }
        public DateTime? AutorizadoEnvioUtc { get; set; }
        public string UsuarioResponsable { get; set; } = string.Empty;
        public DateTime? FechaAdicionado { get; set; }
        public int TotalCasos { get; set; }
        public int CasosActivos { get; set; }
        public int CasosAceptados { get; set; }
        public int CasosErrores { get; set; }
    }

    /// <summary>
    /// Inherits every summary field and adds coverage, the cases and batch-level diagnostics, each
    /// starting empty rather than null.
    /// </summary>
    public class SimLoteDetalleDto : SimLoteResumenDto
    {
        public SimCoberturaDto Cobertura { get; set; } = new();
        public List<SimCasoDetalleDto> Casos { get; set; } = new();
        public List<SimDiagnosticoDto> Diagnosticos { get; set; } = new();
    }

    /// <summary>
    /// Errores and Advertencias are counts held beside the Diagnosticos list rather than computed
    /// from it, and Lote starts as an empty detail, not null.
    /// </summary>
    public class SimImportacionResultadoDto
    {
        public string LoteId { get; set; } = string.Empty;
        public int TotalCasos { get; set; }
        public int CasosHabilitados { get; set; }
        public int Errores { get; set; }
        public int Advertencias { get; set; }
        public string ArchivoSha256 { get; set; } = string.Empty;
        public List<SimDiagnosticoDto> Diagnosticos { get; set; } = new();
        public SimLoteDetalleDto Lote { get; set; } = new();
    }

    /// <summary>
    /// Every member is nullable and the lists have no initializer, unlike SimCasoDetalleDto, so a
    /// request can leave any field unset; the type itself applies nothing to a case.
    /// </summary>
    public class SimActualizarCasoRequestDto
    {
        public bool? Ejecutar { get; set; }
        public string? Escenario { get; set; }
        public string? FechaEmision { get; set; }
        public string? Moneda { get; set; }
        public decimal? TipoCambio { get; set; }
        public string? FormaPago { get; set; }
        public string? CondicionPago { get; set; }
        public int? PlazoDias { get; set; }
        public string? Observaciones { get; set; }
        public SimTerceroDto? Tercero { get; set; }
        public List<SimItemDto>? Items { get; set; }
        public List<SimPagoDto>? Pagos { get; set; }
        public List<SimReferenciaDto>? Referencias { get; set; }
        public List<SimCampoExtraDto>? CamposExtra { get; set; }
    }

    /// <summary>
    /// A request built without setting flags has SoloValidacionLocal and GenerarPdfYQr true and
    /// ConfirmacionExplicita false; CasosIds stays null until a list of case ids is given.
    /// </summary>
    public class SimEjecutarLoteRequestDto
    {
        public string Ambiente { get; set; } = "CERT";
        public bool SoloValidacionLocal { get; set; } = true;
        public bool GenerarPdfYQr { get; set; } = true;
        public bool ConfirmacionExplicita { get; set; }
        public string? ConfirmacionTexto { get; set; }
        public string? UsuarioResponsable { get; set; }
        public List<string>? CasosIds { get; set; }
        public bool DetenerEnPrimerError { get; set; }
    }

    /// <summary>
    /// Carries the same confirmation and environment fields as SimEjecutarLoteRequestDto but has no
    /// case list, PDF flag or stop-on-first-error flag.
    /// </summary>
    public class SimReanudarLoteRequestDto
    {
        public bool SoloValidacionLocal { get; set; } = true;
        public string Ambiente { get; set; } = "CERT";
        public bool ConfirmacionExplicita { get; set; }
        public string? ConfirmacionTexto { get; set; }
        public string? UsuarioResponsable { get; set; }
    }

    public class SimConfirmarPortalRequestDto
    {
        public bool AceptadoEnPortal { get; set; }
        public string? Nota { get; set; }
        public string? UsuarioConfirmacion { get; set; }
        /// <summary>
        /// Evidence arrives as Base64 text with a separate file name, unlike SimArchivoDescargaDto,
        /// which carries raw bytes.
        /// </summary>
        public string? EvidenciaBase64 { get; set; }
        public string? NombreArchivoEvidencia { get; set; }
    }

    /// <summary>
    /// Range bounds and the last reserved number are long values; Disponibles is stored alongside
    /// them rather than computed from them.
    /// </summary>
    public class SimSecuenciaDto
    {
        public string Id { get; set; } = string.Empty;
        public int EmpresaId { get; set; }
        public string Ambiente { get; set; } = "CERT";
        public int TipoECF { get; set; }
        public string Prefijo { get; set; } = string.Empty;
        public long SecuenciaInicial { get; set; }
        public long SecuenciaFinal { get; set; }
        public long UltimoNumeroReservado { get; set; }
        public long Disponibles { get; set; }
        /// <summary>
        /// Expiry is a fixed text default, not a DateTime, so it is not validated here; the same
        /// default appears in SimConfigurarSecuenciaDto.
        /// </summary>
        public string FechaVencimiento { get; set; } = "31-12-2028";
        public bool EsActivo { get; set; } = true;
    }

    /// <summary>
    /// Input for setting up a sequence; it omits the ids, environment, prefix and counters that
    /// SimSecuenciaDto reports.
    /// </summary>
    public class SimConfigurarSecuenciaDto
    {
        public int TipoECF { get; set; }
        public long SecuenciaInicial { get; set; }
        public long SecuenciaFinal { get; set; }
        public string FechaVencimiento { get; set; } = "31-12-2028";
        public bool EsActivo { get; set; } = true;
    }

    public class SimArchivoDescargaDto
    {
        public string FileName { get; set; } = string.Empty;
        public string ContentType { get; set; } = "application/octet-stream";
        /// <summary>
        /// Content starts as an empty array, so a download with no data still has a non-null byte
        /// array, and ContentType starts as the generic binary type.
        /// </summary>
        public byte[] Content { get; set; } = Array.Empty<byte>();
    }

    public class SimEstadoVinculacionDto
    {
        /// <summary>
        /// A new instance reports PuedeOperar false with Estado NoVinculada, so it reads as not
        /// linked until filled otherwise.
        /// </summary>
        public bool PuedeOperar { get; set; }
        public string Estado { get; set; } = "NoVinculada";
        public string Mensaje { get; set; } = string.Empty;
        public string? CodigoError { get; set; }
        public string? VinculacionId { get; set; }
        public string SistemaOrigenCodigo { get; set; } = "JCSOFTERP";
        public string EmpresaExternaId { get; set; } = string.Empty;
        public string? EmpresaWebGuid { get; set; }
        public int? EmpresaWebIdResuelto { get; set; }
        public string? EmpresaWebNombre { get; set; }
        public string? RncNormalizado { get; set; }
        /// <summary>
        /// The certificate flags are nullable booleans, so besides true and false they can stay
        /// unset.
        /// </summary>
        public bool? CertificadoDisponible { get; set; }
        public bool? CertificadoVigente { get; set; }
        public DateTime? UltimaVerificacionUtc { get; set; }
    }
}
