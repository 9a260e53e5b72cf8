/*
 * Plain data carriers for print configuration: the serial number diagnosis, entries of the printer
 * list, general and per-document settings, the resolved setting for a document, kitchen order
 * stations and the result of a print attempt. Most properties start with usable defaults, and
 * every printer name starts as "DEFAULT", the same text the printer service treats as the Windows
 * default printer. Strings default to empty and lists to empty collections, so a newly created
 * object has no null members apart from unset references. The printer service fills the serial
 * diagnosis, the printer list entries and the print result.
 */
using System.Collections.Generic;

namespace IxteTro.Impresion
{
    /// <summary>
    /// Análisis estructurado del serial físico del equipo.
    /// </summary>
    public sealed class DiagnosticoSerialEquipoDTO
    {
        /// <summary>
        /// DiagnosticarSerialEquipo stores the trimmed serial here with hyphens and slashes
        /// removed, or NA00000000000 when nothing is left.
        /// </summary>
        public string SerialNormalizado { get; set; } = string.Empty;
        public string SerialOriginal { get; set; } = string.Empty;
        /// <summary>
        /// DiagnosticarSerialEquipo always sets EsEstable and EsGenericoOFallback to opposite
        /// values.
        /// </summary>
        public bool EsEstable { get; set; }
        public bool EsGenericoOFallback { get; set; }
        public string MensajeDiagnostico { get; set; } = string.Empty;
    }

    /// <summary>
    /// Representación ligera de una impresora del sistema para la interfaz de usuario.
    /// </summary>
    public sealed class ImpresoraSistemaInfoDTO
    {
        /// <summary>
        /// NombreConfiguracion is the value to store in configuration, which may be one of the
        /// service's two special options; NombreMostrar is only a label for display.
        /// </summary>
        public string NombreConfiguracion { get; set; } = string.Empty;
        public string NombreMostrar { get; set; } = string.Empty;
        /// <summary>
        /// True only for the two special DEFAULT and MOSTRAR_CUADRO_DIALOGO entries that
        /// ListarImpresoras adds at the top of its list.
        /// </summary>
        public bool EsEspecial { get; set; }
        public bool EsPredeterminadaSO { get; set; }
        /// <summary>
        /// ListarImpresoras sets this to false for DEFAULT when Windows reports no default printer,
        /// and for a configured printer that is not installed.
        /// </summary>
        public bool Disponible { get; set; }
        public EstadoImpresora Estado { get; set; }
    }

    /// <summary>
    /// Configuración General de Impresión.
    /// </summary>
    public sealed class ConfiguracionImpresionGeneralDTO
    {
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string SerialEquipo { get; set; } = string.Empty;
        /// <summary>
        /// "DEFAULT" matches ImpresionImpresorasService.OpcionDefault, which resolves to the
        /// Windows default printer.
        /// </summary>
        public string ImpresoraNombre { get; set; } = "DEFAULT";
        public MetodoImpresion MetodoPredeterminado { get; set; } = MetodoImpresion.VistaPrevia;
        public int CopiasPredeterminadas { get; set; } = 1;
        public FormatoPapelImpresion FormatoPredeterminado { get; set; } = FormatoPapelImpresion.Ticket80mm;
        public string MensajePieGeneral { get; set; } = "GRACIAS POR PREFERIRNOS!";
        public bool MostrarLogoEnTickets { get; set; } = true;
        public bool MostrarLogoEnDocumentos { get; set; } = true;
        public bool MostrarNombreOficina { get; set; } = true;
    }

    /// <summary>
    /// Configuración específica de reglas operativas por documento del catálogo transversal.
    /// </summary>
    public sealed class PerfilDocumentoImpresionDTO
    {
        public long Unico { get; set; }
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string SerialEquipo { get; set; } = string.Empty;
        public string DocumentoCodigo { get; set; } = string.Empty;
        public bool Habilitado { get; set; } = true;
        public bool ImpresionAutomatica { get; set; } = true;
        public string ImpresoraNombre { get; set; } = "DEFAULT";
        public MetodoImpresion Metodo { get; set; } = MetodoImpresion.VistaPrevia;
        public FormatoPapelImpresion Formato { get; set; } = FormatoPapelImpresion.Ticket80mm;
        public int Copias { get; set; } = 1;
        public bool MostrarLogo { get; set; } = true;
        public TamanoLogoImpresion LogoTamano { get; set; } = TamanoLogoImpresion.Mediano;
        public AlineacionElemento LogoAlineacion { get; set; } = AlineacionElemento.Centro;
        public bool MostrarNombreComercial { get; set; } = true;
        public bool MostrarInfoOficina { get; set; } = true;
        public bool MostrarDireccionContacto { get; set; } = true;
        public string MensajeEncabezado { get; set; } = string.Empty;
        public string MensajeAgradecimiento { get; set; } = "GRACIAS POR PREFERIRNOS!";
        public string MensajePie { get; set; } = string.Empty;
        /// <summary>
        /// An 80 mm width matches the Ticket80mm default format set on Formato.
        /// </summary>
        public int AnchoPapelMm { get; set; } = 80;
        /// <summary>
        /// Margins are in millimetres and stored as decimal, so values such as 0.90 keep their
        /// exact digits.
        /// </summary>
        public decimal MargenIzquierdoMm { get; set; } = 0.90m;
        public decimal MargenSuperiorMm { get; set; } = 1.00m;
        public decimal MargenDerechoMm { get; set; } = 0.90m;
        public decimal MargenInferiorMm { get; set; } = 1.00m;
        public string FuenteNombre { get; set; } = "Consolas";
        public int FuenteTamano { get; set; } = 8;
        public AlineacionElemento AlineacionEncabezado { get; set; } = AlineacionElemento.Centro;
        public EstiloSeparador SeparadorEstilo { get; set; } = EstiloSeparador.Igual;

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property here is a value type, an enum or an
        /// immutable string, so the clone shares nothing that can change. A property of a mutable
        /// reference type added later would be shared between the original and the clone.
        /// </summary>
        public PerfilDocumentoImpresionDTO Clonar()
        {
            return (PerfilDocumentoImpresionDTO)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Representación compilada y procesada del perfil efectivo aplicable jerárquicamente para cada documento físico.
    /// </summary>
    public sealed class ConfiguracionResueltaImpresionDTO
    {
        public string DocumentoCodigo { get; set; } = string.Empty;
        /// <summary>
        /// Starts as a new profile with default values, so Perfil is not null unless a caller
        /// assigns null to it.
        /// </summary>
        public PerfilDocumentoImpresionDTO Perfil { get; set; } = new PerfilDocumentoImpresionDTO();
        public int NivelPrecedencia { get; set; } = 5;
        public string NivelOrigen { get; set; } = "Valor predeterminado seguro del sistema";
        public string ImpresoraFisicaResuelta { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to true, so a result whose printer check never ran reads as available.
        /// </summary>
        public bool ImpresoraDisponible { get; set; } = true;
        public bool RequiereDialogoImpresora { get; set; }
        public string MensajeImpresora { get; set; } = string.Empty;
    }

    /// <summary>
    /// Holds one kitchen order station with its own printer and copy count; ConfiguracionComandaDTO
    /// collects these in Estaciones.
    /// </summary>
    public sealed class EstacionComandaDTO
    {
        public int Unico { get; set; }
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string SerialEquipo { get; set; } = string.Empty;
        public string EstacionCodigo { get; set; } = string.Empty;
        public string EstacionNombre { get; set; } = string.Empty;
        public string ImpresoraNombre { get; set; } = "DEFAULT";
        public int Copias { get; set; } = 1;
        public bool EsActivo { get; set; } = true;
    }

    public sealed class ConfiguracionComandaDTO
    {
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public bool Habilitada { get; set; }
        public string SerialEquipo { get; set; } = string.Empty;
        public int Copias { get; set; } = 1;
        /// <summary>
        /// The trigger event is free text with the default "AL_FACTURAR"; nothing here limits it to
        /// a fixed set of values.
        /// </summary>
        public string EventoDisparo { get; set; } = "AL_FACTURAR";
        public string ImpresoraPredeterminada { get; set; } = "DEFAULT";
        public bool MostrarCodigoProducto { get; set; } = true;
        public bool ResaltarCantidades { get; set; } = true;
        public bool MostrarObservaciones { get; set; } = true;
        public bool MostrarCliente { get; set; } = true;
        public bool MostrarCajero { get; set; } = true;
        public bool EvitarDuplicados { get; set; } = true;
        public bool PermitirReimpresionAutorizada { get; set; } = true;
        /// <summary>
        /// Starts as an empty list, so code can loop over Estaciones without a null check.
        /// </summary>
        public List<EstacionComandaDTO> Estaciones { get; set; } = new List<EstacionComandaDTO>();
    }

    /// <summary>
    /// Resultado operativo de un intento de impresión.
    /// </summary>
    public sealed class ResultadoImpresionDTO
    {
        /// <summary>
        /// EjecutarTrabajoSeguro sets Exito to true only after Print returns without throwing.
        /// </summary>
        public bool Exito { get; set; }
        /// <summary>
        /// Set for an unavailable or invalid printer and for InvalidPrinterException or
        /// Win32Exception; other exceptions leave it false.
        /// </summary>
        public bool ImpresoraNoDisponible { get; set; }
        /// <summary>
        /// Set when a dialog is required but no selector was given, or when the selector returns a
        /// blank name.
        /// </summary>
        public bool CanceladoPorUsuario { get; set; }
        public string ImpresoraUtilizada { get; set; } = string.Empty;
        public string MensajeUsuario { get; set; } = string.Empty;
    }
}
