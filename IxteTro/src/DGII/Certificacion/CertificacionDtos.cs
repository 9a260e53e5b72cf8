/*
 * Defines plain data carriers for the DGII certification workflow. An imported batch holds test
 * cases, and each case holds its attempts and stored evidence. The file also has the third-party
 * and product mappings linked to a batch, plus preflight checks, progress reports, run options and
 * result summaries. The types are linked by key fields: cases and mappings carry LoteId, and
 * attempts and evidence carry CasoId, with EmpresaId on all of them. Apart from the default values
 * and the office's ToString, the types hold no logic. Status strings default to
 * CertificacionEstados.Pendiente, and a batch's environment defaults to
 * CertificacionAmbientes.Cert.
 */
namespace IxteTro.DGII.Certificacion;

/// <summary>Lote de certificación importado (TDGII_CERT_LOTES).</summary>
public class CertificacionLoteDto
{
    /// <summary>
    /// Guid key that CertificacionCasoEstadoDto, CertificacionTerceroMapDto and
    /// CertificacionProductoMapDto point to through their own LoteId.
    /// </summary>
    public Guid LoteId { get; set; }
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public int? EmpresaWebId { get; set; }
    public string? EmpresaWebGuid { get; set; }
    public string SistemaOrigenCodigo { get; set; } = string.Empty;
    public string Ambiente { get; set; } = CertificacionAmbientes.Cert;
    public string ArchivoNombre { get; set; } = string.Empty;
    public string ArchivoFormato { get; set; } = string.Empty;
    /// <summary>
    /// Stored alongside the file name and format as a fingerprint of the imported file's contents.
    /// </summary>
    public string ArchivoSha256 { get; set; } = string.Empty;
    public int TotalCasos { get; set; }
    /// <summary>
    /// Counted separately from TotalCasos, which matches the per-case TieneRfceEnExcel flag.
    /// </summary>
    public int TotalRfceCorrelacionados { get; set; }
    public string EstadoLote { get; set; } = string.Empty;
    public string UsuarioImportacion { get; set; } = string.Empty;
    /// <summary>
    /// Sending authorization is held as a flag plus the optional user and time that granted it, and
    /// both stay null until it is granted.
    /// </summary>
    public bool AutorizadoEnvio { get; set; }
    public string? AutorizadoPor { get; set; }
    public DateTime? FechaAutorizacion { get; set; }
    public string? Observaciones { get; set; }
    public DateTime FechaImportacion { get; set; }
    public DateTime FechaActualizacion { get; set; }
}

/// <summary>Estado de un caso de prueba del lote (TDGII_CERT_CASOS).</summary>
public class CertificacionCasoEstadoDto
{
    public Guid CasoId { get; set; }
    public Guid LoteId { get; set; }
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public int Orden { get; set; }
    public int GrupoEjecucion { get; set; }
    public string CasoPrueba { get; set; } = string.Empty;
    public string? CasoOrigenDGII { get; set; }
    public int TipoECF { get; set; }
    /// <summary>
    /// Values read from the file (the Excel suffix) are kept beside the ones produced by the ERP
    /// (Generado and ERP), so a case records both what the file expected and what was actually
    /// issued.
    /// </summary>
    public string? EncfExcel { get; set; }
    public string? EncfReferenciaExcel { get; set; }
    public string? EncfGenerado { get; set; }
    public string? EncfRelacionadoGenerado { get; set; }
    public string? FechaEmisionExcel { get; set; }
    public DateTime? FechaEmisionERP { get; set; }
    public int? EntidadId { get; set; }
    public string? ModuloERP { get; set; }
    /// <summary>
    /// Locates the issued document through its module name plus a nullable numeric Id, and a
    /// related document is located the same way through the DocumentoRelacionado fields.
    /// </summary>
    public long? DocumentoERPId { get; set; }
    public string? DocumentoERPNumero { get; set; }
    public string? DocumentoRelacionadoModulo { get; set; }
    public long? DocumentoRelacionadoERPId { get; set; }
    public int? CodigoModificacion { get; set; }
    /// <summary>
    /// MontoExcel is always present, while MontoERP is nullable and has no value until the ERP has
    /// an amount for the case.
    /// </summary>
    public decimal MontoExcel { get; set; }
    public decimal? MontoERP { get; set; }
    public bool EsMenor250k { get; set; }
    public bool TieneRfceEnExcel { get; set; }
    public bool RequierePortal { get; set; }
    /// <summary>
    /// Five independent status columns, for registration, local validation, sending, DGII and
    /// portal, each starting at Pendiente, so one case can show a different stage on each.
    /// </summary>
    public string EstadoRegistro { get; set; } = CertificacionEstados.Pendiente;
    public string EstadoValidacionLocal { get; set; } = CertificacionEstados.Pendiente;
    public string EstadoEnvio { get; set; } = CertificacionEstados.Pendiente;
    public string EstadoDGII { get; set; } = CertificacionEstados.Pendiente;
    public string EstadoPortal { get; set; } = CertificacionEstados.Pendiente;
    public string? TrackId { get; set; }
    public string? CodigoSeguridad { get; set; }
    public string? FechaHoraFirma { get; set; }
    public string? UrlTimbre { get; set; }
    public string? UltimoError { get; set; }
    /// <summary>
    /// Optional key stored with the case, next to its TrackId and last error.
    /// </summary>
    public string? IdempotencyKey { get; set; }
    /// <summary>El DgiiCasoImportado del caso serializado en JSON.</summary>
    public string? DatosFiscalesJson { get; set; }
}

/// <summary>Un intento de operación sobre un caso (TDGII_CERT_INTENTOS).</summary>
public class CertificacionIntentoDto
{
    public long IntentoId { get; set; }
    public Guid CasoId { get; set; }
    public int EmpresaId { get; set; }
    /// <summary>
    /// Attempts of one case are told apart by CasoId plus this number, and each records its
    /// operation, outcome, HTTP status and timing.
    /// </summary>
    public int NumeroIntento { get; set; }
    public string Operacion { get; set; } = string.Empty;
    public string? Encf { get; set; }
    public string? TrackId { get; set; }
    public string EstadoOperacion { get; set; } = string.Empty;
    public string? EstadoDGII { get; set; }
    public int? HttpStatus { get; set; }
    public string? Mensaje { get; set; }
    public string? RespuestaJson { get; set; }
    /// <summary>
    /// Elapsed time in milliseconds, kept next to the start and end timestamps of the same attempt.
    /// </summary>
    public int DuracionMs { get; set; }
    public string Usuario { get; set; } = string.Empty;
    public DateTime FechaInicio { get; set; }
    public DateTime FechaFin { get; set; }
}

/// <summary>Evidencia guardada de un caso (XML, PDF…) (TDGII_CERT_EVIDENCIAS).</summary>
public class CertificacionEvidenciaDto
{
    public long EvidenciaId { get; set; }
    public Guid CasoId { get; set; }
    public int EmpresaId { get; set; }
    public string TipoEvidencia { get; set; } = string.Empty;
    public string NombreArchivo { get; set; } = string.Empty;
    public string ContentType { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty array rather than null, so length and hashing code can read it before
    /// content is assigned.
    /// </summary>
    public byte[] ContenidoRaw { get; set; } = Array.Empty<byte>();
    public string Sha256Hex { get; set; } = string.Empty;
    public string? CodigoSeguridad { get; set; }
    /// <summary>
    /// Marks evidence that is meant to be kept unchanged once stored.
    /// </summary>
    public bool EsInmutable { get; set; }
    public DateTime FechaCreacion { get; set; }
}

/// <summary>Tercero del archivo enlazado a una entidad del ERP (TDGII_CERT_TERCEROS_MAP).</summary>
public class CertificacionTerceroMapDto
{
    public long TerceroMapId { get; set; }
    public Guid LoteId { get; set; }
    public int EmpresaId { get; set; }
    /// <summary>
    /// ClaveOrigen identifies the third party inside the file, and EntidadId, once resolved, is the
    /// ERP entity it maps to. FueReutilizado records whether an existing entity was used instead of
    /// a new one.
    /// </summary>
    public string ClaveOrigen { get; set; } = string.Empty;
    public string Rol { get; set; } = string.Empty;
    public string TipoIdentificacion { get; set; } = string.Empty;
    public string DocumentoFiscal { get; set; } = string.Empty;
    public string RazonSocial { get; set; } = string.Empty;
    public int? EntidadId { get; set; }
    public bool FueReutilizado { get; set; }
    public string Estado { get; set; } = CertificacionEstados.Pendiente;
    public string? MensajeError { get; set; }
}

/// <summary>Producto del archivo enlazado a un producto del ERP (TDGII_CERT_PRODUCTOS_MAP).</summary>
public class CertificacionProductoMapDto
{
    public long ProductoMapId { get; set; }
    public Guid LoteId { get; set; }
    public int EmpresaId { get; set; }
    /// <summary>
    /// Same mapping pattern as the third-party map, with nullable product, category and unit Ids
    /// that are filled once the ERP product exists.
    /// </summary>
    public string ClaveOrigen { get; set; } = string.Empty;
    public string CodigoOrigen { get; set; } = string.Empty;
    public string DescripcionOrigen { get; set; } = string.Empty;
    public int? UnidadCodigoDGII { get; set; }
    public decimal PrecioBase { get; set; }
    public decimal TasaItbis { get; set; }
    public int IndicadorFacturacion { get; set; }
    public bool EsServicio { get; set; }
    public bool TieneImpuestoAdicional { get; set; }
    public int? ProductoId { get; set; }
    public int? CategoriaId { get; set; }
    public int? UMedidaId { get; set; }
    public bool FueReutilizado { get; set; }
    public string Estado { get; set; } = CertificacionEstados.Pendiente;
    public string? MensajeError { get; set; }
}

/// <summary>Oficina disponible para emitir los casos.</summary>
public class CertificacionOficinaDto
{
    public int OficinaId { get; set; }
    public string Nombre { get; set; } = string.Empty;
    public string? Direccion { get; set; }
    public bool EsPrincipal { get; set; }
    public DateTime? FechaTrabajo { get; set; }

    /// <summary>
    /// Returns the office name, so list controls that call ToString display the name.
    /// </summary>
    public override string ToString() => Nombre;
}

/// <summary>Verificaciones previas a ejecutar un lote.</summary>
public class CertificacionPreflightResult
{
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public string Ambiente { get; set; } = string.Empty;
    public string? NombreEmpresaErp { get; set; }
    public string? RncEmpresaErp { get; set; }
    public int? EmpresaWebId { get; set; }
    public string? EmpresaWebGuid { get; set; }
    public string? EmpresaWebNombre { get; set; }
    /// <summary>
    /// The two booleans summarize the certificate and link checks, and the details of every check,
    /// including warnings, are in Verificaciones.
    /// </summary>
    public bool CertificadoVigente { get; set; }
    public bool VinculacionOk { get; set; }
    public DateTime? FechaTrabajoOficina { get; set; }
    /// <summary>
    /// Both collections start empty, so a result with no checks or sequences never holds null.
    /// </summary>
    public Dictionary<int, int> SecuenciasDisponiblesPorTipo { get; set; } = new();
    public List<CertificacionPreflightItemDto> Verificaciones { get; set; } = new();
}

/// <summary>Una verificación previa.</summary>
public class CertificacionPreflightItemDto
{
    public string Codigo { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    /// <summary>
    /// A check can pass, fail, or count as only a warning through EsAdvertencia, and Detalle
    /// carries optional extra text.
    /// </summary>
    public bool Aprobado { get; set; }
    public bool EsAdvertencia { get; set; }
    public string? Detalle { get; set; }
}

/// <summary>Avance de la ejecución de un lote.</summary>
public class CertificacionProgresoDto
{
    public string Etapa { get; set; } = string.Empty;
    public string Mensaje { get; set; } = string.Empty;
    public string? CasoPrueba { get; set; }
    /// <summary>
    /// Actual and Total give the position within the batch, and EsError marks the messages that
    /// report a failure.
    /// </summary>
    public int Actual { get; set; }
    public int Total { get; set; }
    public bool EsError { get; set; }
}

/// <summary>Opciones de ejecución de un lote.</summary>
public class CertificacionEjecucionOpciones
{
    /// <summary>
    /// By default a run processes only pending or failed cases, validates locally before issuing,
    /// and retries TrackIds still in process. It does not stop on a critical error or generate
    /// PDFs.
    /// </summary>
    public bool SoloPendientesOErrores { get; set; } = true;
    public bool DetenerEnErrorCritico { get; set; }
    public bool ValidarLocalAntesDeEmitir { get; set; } = true;
    public bool GenerarPdfAutomaticamente { get; set; }
    public bool ReintentarConsultarTrackIdEnProceso { get; set; } = true;
    /// <summary>
    /// Defaults of 5 dependency queries and a 3000 ms wait between them.
    /// </summary>
    public int MaxIntentosConsultaDependencia { get; set; } = 5;
    public int EsperaEntreConsultasDependenciaMs { get; set; } = 3000;
    public string Usuario { get; set; } = string.Empty;
}

/// <summary>Resultado de regenerar los e-NCF de un lote.</summary>
public class CertificacionRegeneracionNcfResultado
{
    /// <summary>
    /// Counters for one regeneration run: updated documents and references, cases skipped because
    /// they were already accepted or had no document, and errors. Detalles holds the matching text
    /// lines.
    /// </summary>
    public int DocumentosActualizados { get; set; }
    public int ReferenciasActualizadas { get; set; }
    public int OmitidosAceptados { get; set; }
    public int OmitidosSinDocumento { get; set; }
    public int Errores { get; set; }
    public List<string> Detalles { get; set; } = new();
}

/// <summary>Resultado de la validación XSD/estructural del bus fiscal (ValidarLocal).</summary>
public class ValidacionLocalEcfResultadoDto
{
    /// <summary>
    /// Errors and warnings are separate lists that both start empty.
    /// </summary>
    public bool Valido { get; set; }
    public List<string> Errores { get; set; } = new();
    public List<string> Advertencias { get; set; } = new();
}
