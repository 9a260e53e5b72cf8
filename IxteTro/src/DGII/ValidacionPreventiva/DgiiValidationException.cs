using System;

namespace IxteTro.DGII.ValidacionPreventiva
{
    /// <summary>
    /// Excepción de negocio que encapsula la información de la validación preventiva del e-CF
    /// antes de enviar el comprobante a los servidores de la DGII.
    /// </summary>
    public class DgiiValidationException : Exception
    {
        /// <summary>
        /// Resultado completo de la validación preventiva (incluye todos los errores y advertencias).
        /// </summary>
        public ResultadoValidacionECF ResultadoValidacion { get; }

        /// <summary>
        /// Never null; empty when no schema errors were given.
        /// </summary>
        public System.Collections.Generic.List<string> ErroresEsquema { get; }

        /// <summary>
        /// Both the validation result and the schema error list are optional here.
        /// </summary>
        public DgiiValidationException(string mensaje, ResultadoValidacionECF resultado = null, System.Collections.Generic.List<string> erroresEsquema = null)
            : base(mensaje)
        {
            this.ResultadoValidacion = resultado;
            this.ErroresEsquema = erroresEsquema ?? new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Uses the result's own text summary as the message, or a generic text when the result is
        /// null.
        /// </summary>
        public DgiiValidationException(ResultadoValidacionECF resultado)
            : base(resultado != null ? resultado.ObtenerResumenTexto() : "Error en validación preventiva de e-CF.")
        {
            this.ResultadoValidacion = resultado;
            this.ErroresEsquema = new System.Collections.Generic.List<string>();
        }
    }
}
