using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.DGII.ValidacionPreventiva
{
    /// <summary>
    /// Representa un error individual encontrado durante la validación preventiva de e-CF.
    /// </summary>
    public class ErrorValidacionECF
    {
        /// <summary>Código único de la regla.</summary>
        public string CodigoRegla { get; set; } = string.Empty;

        /// <summary>Sección del XML donde ocurrió el error (ej. Encabezado, Emisor, Comprador, Detalle).</summary>
        public SeccionECF Seccion { get; set; }

        /// <summary>Número de línea del detalle (solo si el error aplica a un ItemDetalle específico).</summary>
        public int? NumeroLineaItem { get; set; }

        /// <summary>Campo o tag XML exacto afectado (ej. RNCComprador, MontoBruto).</summary>
        public string Campo { get; set; } = string.Empty;

        /// <summary>Indica si el error es un bloqueante que detiene el envío.</summary>
        public bool EsBloqueante => Severidad == SeveridadValidacion.ErrorBloqueante;

        /// <summary>Nombre en lenguaje funcional de la regla (ej. "Campo Obligatorio", "Cálculo de Subtotal").</summary>
        public string NombreFuncional { get; set; } = string.Empty;

        /// <summary>Mensaje funcional en lenguaje limpio explicando el error.</summary>
        public string MensajeUsuario { get; set; } = string.Empty;

        /// <summary>Instrucción clara sobre cómo debe corregirse el dato en el XML o en la base de datos.</summary>
        public string InstruccionCorreccion { get; set; } = string.Empty;

        /// <summary>Severidad de validación del error.</summary>
        public SeveridadValidacion Severidad { get; set; } = SeveridadValidacion.ErrorBloqueante;

        /// <summary>Origen de la regla que detectó el error (esquema oficial o regla de negocio).</summary>
        public OrigenReglaValidacion Origen { get; set; } = OrigenReglaValidacion.XSD;

        /// <summary>
        /// Single-line form used by the text summary, and through it by the exception message.
        /// </summary>
        public override string ToString()
        {
            string numeroLinea = NumeroLineaItem.HasValue ? $" [Línea {NumeroLineaItem.Value}]" : "";
            // Seccion prints as its enum member name.
            return $"[{CodigoRegla} - {Seccion}{numeroLinea}] {NombreFuncional}: {MensajeUsuario} -> Acción: {InstruccionCorreccion}";
        }
    }

    /// <summary>
    /// Resultado acumulado de la validación preventiva de un documento fiscal electrónico (e-CF).
    /// </summary>
    public class ResultadoValidacionECF
    {
        /// <summary>Tipo de e-CF validado.</summary>
        public int TipoECF { get; set; }

        /// <summary>Indica si el documento pasó la validación preventiva sin errores bloqueantes.</summary>
        public bool EsValido => CantidadErrores == 0;

        /// <summary>Lista de errores y advertencias encontradas.</summary>
        public List<ErrorValidacionECF> Errores { get; set; } = new List<ErrorValidacionECF>();

        /// <summary>Cantidad de errores bloqueantes detectados.</summary>
        public int CantidadErrores => ErroresBloqueantes.Count();

        /// <summary>Cantidad de advertencias detectadas.</summary>
        public int CantidadAdvertencias => Advertencias.Count();

        /// <summary>Indica si el resultado contiene advertencias.</summary>
        public bool TieneAdvertencias => CantidadAdvertencias > 0;

        /// <summary>Obtiene las advertencias detectadas.</summary>
        public IEnumerable<ErrorValidacionECF> Advertencias => Errores.Where(e => !e.EsBloqueante);

        /// <summary>Obtiene solo los errores bloqueantes.</summary>
        public IEnumerable<ErrorValidacionECF> ErroresBloqueantes => Errores.Where(e => e.EsBloqueante);

        /// <summary>Descripción del tipo de e-CF.</summary>
        public string DescripcionTipoECF { get; set; } = string.Empty;

        /// <summary>Agrega un error bloqueante al resultado.</summary>
        public void AgregarError(
            string codigoRegla,
            SeccionECF seccion,
            string campo,
            string nombreFuncional,
            string mensajeUsuario,
            string instruccionCorreccion,
            int? numeroLineaItem = null,
            OrigenReglaValidacion origen = OrigenReglaValidacion.XSD)
        {
            // Severity is always blocking here, and origin defaults to the official schema.
            // Entries are not deduplicated, so adding the same rule twice counts twice.
            Errores.Add(new ErrorValidacionECF
            {
                CodigoRegla = codigoRegla,
                Seccion = seccion,
                Campo = campo,
                NombreFuncional = nombreFuncional,
                MensajeUsuario = mensajeUsuario,
                InstruccionCorreccion = instruccionCorreccion,
                NumeroLineaItem = numeroLineaItem,
                Severidad = SeveridadValidacion.ErrorBloqueante,
                Origen = origen
            });
        }

        /// <summary>Agrega una advertencia al resultado.</summary>
        public void AgregarAdvertencia(
            string codigoRegla,
            SeccionECF seccion,
            string campo,
            string nombreFuncional,
            string mensajeUsuario,
            string instruccionCorreccion,
            int? numeroLineaItem = null,
            OrigenReglaValidacion origen = OrigenReglaValidacion.ReglaNegocio)
        {
            // Stored as a warning, so it never changes EsValido. Origin defaults to business rule.
            Errores.Add(new ErrorValidacionECF
            {
                CodigoRegla = codigoRegla,
                Seccion = seccion,
                Campo = campo,
                NombreFuncional = nombreFuncional,
                MensajeUsuario = mensajeUsuario,
                InstruccionCorreccion = instruccionCorreccion,
                NumeroLineaItem = numeroLineaItem,
                Severidad = SeveridadValidacion.Advertencia,
                Origen = origen
            });
        }

        /// <summary>Resumen de validación en texto plano.</summary>
        public string ObtenerResumenTexto()
        {
            // Validity counts only blocking errors, so a result that holds only warnings takes
            // this branch and its warnings are not listed.
            if (EsValido)
            {
                return $"El comprobante tipo E{TipoECF} ha superado todas las validaciones preventivas.";
            }

            var sb = new System.Text.StringBuilder();
            // Each count filters Errores again. Example: two errors and one warning give "Se
            // encontraron 2 error(es) bloqueante(s) y 1 advertencia(s)".
            sb.AppendLine($"Se encontraron {CantidadErrores} error(es) bloqueante(s) y {CantidadAdvertencias} advertencia(s) para el comprobante E{TipoECF}:");
            // Blocking errors and warnings are listed together in the order they were added, not
            // grouped by severity.
            foreach (var err in Errores)
            {
                sb.AppendLine($"- {err.ToString()}");
            }
            return sb.ToString();
        }
    }
}
