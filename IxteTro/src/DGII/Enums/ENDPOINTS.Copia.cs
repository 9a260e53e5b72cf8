/*
 * Relative URL paths for the fiscal services, kept as static readonly strings so callers join them
 * to a base URL at run time.
 */
namespace IxteTro.DGII.Enums
{
    public static class ENDPOINTS
    {
        /// <summary>
        /// ServiciosDGII uses these four paths. It passes all but Auth through
        /// ObtenerEndpointConAmbiente, which adds the environment segment. Auth is posted with no
        /// prefix.
        /// </summary>
        public static readonly string Auth = "/api/Security/Login";
        public static readonly string Emitir = "/api/FacturaFiscal/Emitir";
        public static readonly string ConsultaEstado = "/api/FacturaFiscal/ConsultaEstado";
        public static readonly string EnviarAprobacionComercial = "/api/AprobacionComercial/Emitir";

        /// <summary>
        /// Each path from here on starts with a service segment or with /api of its own. Changing
        /// any of them changes the URL for every caller that uses the constant.
        /// </summary>
        public static readonly string SEND_SUMMARY = "/recepcionfc/api/recepcion/ecf";
        public static readonly string INQUIRY_INVOICE_SUMMARY = "/consultarfce/api/Consultas/Consulta";
        public static readonly string COMMERCIAL_APPROVAL = "/aprobacionComercial/api/AprobacionComercial";

        public static readonly string TRACK_RESULT_STATUS = "/consultaresultado/api/Consultas/Estado";
        public static readonly string INQUIRY_STATUS = "/consultaestado/api/Consultas/Estado";
        public static readonly string ALL_TACKING_ECF = "/ConsultaTrackIds/api/TrackIds/Consulta";
        public static readonly string DIRECTORY_PROD = "/consultadirectorio/api/consultas/obtenerdirectorioporrnc";
        public static readonly string DIRECTORY_TEST_CERT = "/consultadirectorio/api/consultas/listado";
        public static readonly string VOID = "/anulacionrangos/api/operaciones/anularrango";
        public static readonly string SERVICE_STATUS = "/api/estatusservicios/obtenerestatus";
        public static readonly string SERVICE_MAINTENANCE = "/api/estatusservicios/obtenerventanasmantenimiento";
        public static readonly string SERVICE_VERIFICATION = "/api/estatusservicios/verificarestado";
    }
}
