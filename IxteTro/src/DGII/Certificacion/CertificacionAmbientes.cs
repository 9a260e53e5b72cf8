/*
 * Groups string constants for environment names and for lot, case, send and portal states.
 */
namespace IxteTro.DGII.Certificacion
{
    public static class CertificacionAmbientes
    {
        public const string Cert = "CERT";
        public const string Dev = "DEV";
        public const string Prod = "PROD";
    }

    public static class CertificacionEstados
    {
        public const string Pendiente = "PENDIENTE";
        public const string Registrado = "REGISTRADO";
        public const string BloqueadoDependencia = "BLOQUEADO_DEPENDENCIA";
        public const string Valido = "VALIDO";
        public const string Invalido = "INVALIDO";
        public const string NoEnviado = "NO_ENVIADO";
        public const string Enviado = "ENVIADO";
        public const string EnProceso = "EN_PROCESO";
        public const string Aceptado = "ACEPTADO";
        public const string AceptadoCondicional = "ACEPTADO_CONDICIONAL";
        public const string Rechazado = "RECHAZADO";
        public const string Error = "ERROR";
        public const string PortalNoAplica = "NO_APLICA";
        /// <summary>
        /// Same string as Pendiente, so a stored "PENDIENTE" alone can't tell the two apart.
        /// </summary>
        public const string PortalPendiente = "PENDIENTE";
        public const string PortalConfirmado = "CONFIRMADO";
    }
}
