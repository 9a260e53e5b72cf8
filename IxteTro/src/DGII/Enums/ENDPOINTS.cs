/*
 * Holds route paths, without scheme or host, as static strings; nothing here sends requests. One
 * group sits under /api/FacturaFiscal and /api/AprobacionComercial, and another starts each route
 * with its own service segment. The fields are static readonly, not const, so they cannot be used
 * as attribute arguments or switch case labels.
 */
namespace IxteTro.DGII.Enums;

/// <summary>
/// Contiene las rutas (endpoints) de los servicios web de la DGII.
/// </summary>
public static class ENDPOINTS
{
	//Autenticación
	public static readonly string Auth = "/api/Security/Login";

	// Emisión, validación y consulta operativa VelreFenERP.
	public static readonly string Emitir = "/api/FacturaFiscal/Emitir";
	public static readonly string ValidarLocal = "/api/FacturaFiscal/ValidarLocal";
	public static readonly string EvidenciasPorEncf = "/api/FacturaFiscal/Evidencias/PorEncf";
	public static readonly string ConsultaEstado = "/api/FacturaFiscal/ConsultaEstado";
	public static readonly string EnviarAprobacionComercial = "/api/AprobacionComercial/Emitir";

	// Ruta efectiva de VelreFenServiceDGII para CERT.
	public static readonly string SEND_SUMMARY = "/recepcionfc/api/recepcion/ecf";
	public static readonly string INQUIRY_INVOICE_SUMMARY = "/consultarfce/api/Consultas/Consulta";
	public static readonly string COMMERCIAL_APPROVAL = "/aprobacionComercial/api/AprobacionComercial";
	public static readonly string TRACK_RESULT_STATUS = "/consultaresultado/api/Consultas/Estado";
	public static readonly string INQUIRY_STATUS = "/consultaestado/api/Consultas/Estado";
	public static readonly string ALL_TACKING_ECF = "/ConsultaTrackIds/api/TrackIds/Consulta";
	/// <summary>
	/// Directory lookup has two routes, and nothing here picks one, so the caller chooses between
	/// this and DIRECTORY_TEST_CERT.
	/// </summary>
	public static readonly string DIRECTORY_PROD = "/consultadirectorio/api/consultas/obtenerdirectorioporrnc";
	public static readonly string DIRECTORY_TEST_CERT = "/consultadirectorio/api/consultas/listado";
	public static readonly string VOID = "/anulacionrangos/api/operaciones/anularrango";

	/// <summary>
	/// Unlike the routes above, these three start directly at /api with no service segment, so the
	/// base address they are joined to has to supply any such segment.
	/// </summary>
	public static readonly string SERVICE_STATUS = "/api/estatusservicios/obtenerestatus";
	public static readonly string SERVICE_MAINTENANCE = "/api/estatusservicios/obtenerventanasmantenimiento";
	public static readonly string SERVICE_VERIFICATION = "/api/estatusservicios/verificarestado";
}
