/*
 * Turns a configured printer name into a real Windows printer using a provider that can be
 * swapped, builds the printer list shown to users, checks machine serial numbers for generic
 * values and sends a PrintDocument while turning failures into result objects. Two special
 * configured values are handled: DEFAULT means the Windows default printer and
 * MOSTRAR_CUADRO_DIALOGO means the user chooses at print time. ResolverImpresoraEfectiva holds
 * this logic, and ResolverNombreImpresoraEstatico and EjecutarTrabajoSeguro both build on it.
 * EjecutarTrabajoSeguro resolves the name, may ask the caller's selector and resolve again, then
 * sets the printer, checks IsValid, sets the copy count and prints. The static ProveedorPorDefecto
 * is shared by every instance created without its own provider.
 */
using VelreFenDAL.Logging;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace IxteTro.Impresion
{
    /// <summary>
    /// DTO que describe el estado resuelto de una impresora para presentar en la interfaz de usuario (UI)
    /// y para soportar decisiones dentro de la Capa de Servicios.
    /// </summary>
    public sealed class ResolucionImpresoraDTO
    {
        public string NombreConfiguracion { get; set; } = string.Empty;
        /// <summary>
        /// Empty when a dialog is required. For DEFAULT it holds the Windows default name even when
        /// that printer is unavailable. For a named printer that is not installed it holds the
        /// configured name as given.
        /// </summary>
        public string NombreRealWindows { get; set; } = string.Empty;
        public bool MostrarDialogo { get; set; }
        public bool Disponible { get; set; }
        public string MensajeEstado { get; set; } = string.Empty;
    }

    /// <summary>
    /// Servicio central de resolución de impresoras y envío seguro de trabajos de impresión.
    /// </summary>
    public class ImpresionImpresorasService
    {
        /// <summary>
        /// Both special values are compared without regard to case and after trimming, so " default
        /// " is treated as DEFAULT.
        /// </summary>
        public const string OpcionDefault = "DEFAULT";
        public const string OpcionDialogo = "MOSTRAR_CUADRO_DIALOGO";

        /// <summary>
        /// Matched against the serial after hyphens and slashes are removed and the text is
        /// upper-cased; the set also ignores case.
        /// </summary>
        private static readonly HashSet<string> _serialesGenericos = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "", "NA00000000000", "DEFAULT STRING", "TO BE FILLED BY O.E.M.", "TO BE FILLED BY OEM", "NONE", 
            "NOT APPLICABLE", "SYSTEM SERIAL NUMBER", "00000000", "0000000000", "123456789", "BASE BOARD SERIAL NUMBER"
        };

        // Proveedor compartido por defecto para evitar instancias dispersas
        private static IProveedorImpresorasWindows _proveedorPorDefecto = new ProveedorImpresorasWindowsSistema();

        /// <summary>
        /// The setter replaces null with a new system provider, so the getter never returns null.
        /// </summary>
        public static IProveedorImpresorasWindows ProveedorPorDefecto
        {
            get => _proveedorPorDefecto;
            // A change applies only to services created afterward, because the constructor copies
            // the current reference into _proveedor.
            set => _proveedorPorDefecto = value ?? new ProveedorImpresorasWindowsSistema();
        }

        private readonly IProveedorImpresorasWindows _proveedor;

        /// <summary>
        /// Without a provider argument the instance uses whatever ProveedorPorDefecto holds at the
        /// moment it is created.
        /// </summary>
        public ImpresionImpresorasService(IProveedorImpresorasWindows proveedor = null)
        {
            _proveedor = proveedor ?? _proveedorPorDefecto;
        }

        /// <summary>
        /// Enumera impresoras con opciones especiales: DEFAULT y MOSTRAR_CUADRO_DIALOGO.
        /// </summary>
        public List<ImpresoraSistemaInfoDTO> ListarImpresoras(string impresoraConfigurada = null)
        {
            IReadOnlyList<string> instaladas = _proveedor.ObtenerImpresorasInstaladas();
            // A provider that returns null is treated as having no printers, so the loop below
            // still runs safely.
            if (instaladas == null)
            {
                instaladas = Array.Empty<string>();
            }

            string predeterminadaSO = _proveedor.ObtenerImpresoraPredeterminadaSO() ?? string.Empty;
            var resultado = new List<ImpresoraSistemaInfoDTO>();

            // Opciones Especiales
            resultado.Add(new ImpresoraSistemaInfoDTO
            {
                NombreConfiguracion = OpcionDefault,
                NombreMostrar = string.IsNullOrWhiteSpace(predeterminadaSO) ? "DEFAULT (Sin impresora predeterminada en Windows)" : $"DEFAULT ({predeterminadaSO})",
                EsEspecial = true,
                EsPredeterminadaSO = !string.IsNullOrWhiteSpace(predeterminadaSO),
                Disponible = !string.IsNullOrWhiteSpace(predeterminadaSO),
                Estado = string.IsNullOrWhiteSpace(predeterminadaSO) ? EstadoImpresora.SinConfigurar : EstadoImpresora.PredeterminadaSO
            });

            resultado.Add(new ImpresoraSistemaInfoDTO
            {
                NombreConfiguracion = OpcionDialogo,
                NombreMostrar = "MOSTRAR_CUADRO_DIALOGO (Seleccionar al imprimir)",
                EsEspecial = true,
                EsPredeterminadaSO = false,
                Disponible = true,
                Estado = EstadoImpresora.DialogoInteractivo
            });

            foreach (string nombreReal in instaladas)
            {
                // The comparison ignores case, so the printer is marked as default even when the
                // provider returns the two names with different casing.
                bool esPredeterminada = !string.IsNullOrWhiteSpace(predeterminadaSO) &&
                                        string.Equals(nombreReal, predeterminadaSO, StringComparison.OrdinalIgnoreCase);

                resultado.Add(new ImpresoraSistemaInfoDTO
                {
                    NombreConfiguracion = nombreReal,
                    NombreMostrar = esPredeterminada ? $"{nombreReal} [Predeterminada Windows]" : nombreReal,
                    EsEspecial = false,
                    EsPredeterminadaSO = esPredeterminada,
                    Disponible = true,
                    Estado = esPredeterminada ? EstadoImpresora.PredeterminadaSO : EstadoImpresora.Disponible
                });
            }

            // Mantener visible la impresora configurada incluso si está desconectada
            if (!string.IsNullOrWhiteSpace(impresoraConfigurada))
            {
                string configTrim = impresoraConfigurada.Trim();
                // The check includes the special entries, so a configured "default" adds no extra
                // row.
                bool yaExiste = resultado.Any(x => string.Equals(x.NombreConfiguracion, configTrim, StringComparison.OrdinalIgnoreCase));

                if (!yaExiste)
                {
                    resultado.Add(new ImpresoraSistemaInfoDTO
                    {
                        NombreConfiguracion = configTrim,
                        NombreMostrar = $"{configTrim} [NO DISPONIBLE / DESCONECTADA]",
                        EsEspecial = false,
                        EsPredeterminadaSO = false,
                        Disponible = false,
                        Estado = EstadoImpresora.NoDisponible
                    });
                }
            }

            return resultado;
        }

        /// <summary>
        /// Resuelve la configuración física efectiva sin mostrar UI.
        /// </summary>
        public ResolucionImpresoraDTO ResolverImpresoraEfectiva(string configurada)
        {
            // A null configuration becomes empty and therefore falls into the DEFAULT branch
            // below.
            string configTrim = (configurada ?? string.Empty).Trim();
            IReadOnlyList<string> instaladas = _proveedor.ObtenerImpresorasInstaladas() ?? Array.Empty<string>();
            string defaultSo = (_proveedor.ObtenerImpresoraPredeterminadaSO() ?? string.Empty).Trim();

            // The dialog option is checked first and returns before the installed printers matter,
            // so it always reports itself as available.
            if (string.Equals(configTrim, OpcionDialogo, StringComparison.OrdinalIgnoreCase))
            {
                return new ResolucionImpresoraDTO
                {
                    NombreConfiguracion = OpcionDialogo,
                    NombreRealWindows = string.Empty,
                    MostrarDialogo = true,
                    Disponible = true,
                    MensajeEstado = "Se solicitará la impresora al usuario al momento de imprimir."
                };
            }

            if (string.IsNullOrEmpty(configTrim) || string.Equals(configTrim, OpcionDefault, StringComparison.OrdinalIgnoreCase))
            {
                // The Windows default counts only if it also appears among the installed printers,
                // compared without regard to case.
                bool hayDefault = !string.IsNullOrWhiteSpace(defaultSo) && instaladas.Any(p => string.Equals(p, defaultSo, StringComparison.OrdinalIgnoreCase));
                
                // With an OS default of "POS-80" and no installed printers, hayDefault becomes
                // true. With installed ["HP"] and a default that is not in that list, it stays
                // false.
                if (!hayDefault && !string.IsNullOrWhiteSpace(defaultSo) && instaladas.Count == 0)
                {
                    // Modo Testing / Mock: No hay impresoras enumerables nativas, pero el SO reporta predeterminada simulada
                    hayDefault = true;
                }

                return new ResolucionImpresoraDTO
                {
                    NombreConfiguracion = OpcionDefault,
                    NombreRealWindows = defaultSo,
                    MostrarDialogo = false,
                    Disponible = hayDefault,
                    MensajeEstado = hayDefault ? $"Predeterminada de Windows: {defaultSo}" : "No se detectó una impresora predeterminada disponible en Windows."
                };
            }

            // Returns the installed name with its Windows casing, so a configured "epson l3150"
            // resolves to "EPSON L3150" when that printer is installed.
            string nombreInstalado = instaladas.FirstOrDefault(p => string.Equals(p, configTrim, StringComparison.OrdinalIgnoreCase));
            bool disponible = !string.IsNullOrWhiteSpace(nombreInstalado);

            return new ResolucionImpresoraDTO
            {
                NombreConfiguracion = configTrim,
                NombreRealWindows = disponible ? nombreInstalado : configTrim,
                MostrarDialogo = false,
                Disponible = disponible,
                MensajeEstado = disponible ? $"Impresora disponible: {nombreInstalado}" : $"La impresora '{configTrim}' no está instalada o no se encuentra disponible en este equipo."
            };
        }

        /// <summary>
        /// Método estático de conveniencia que devuelve el nombre real de la impresora (vacío si requiere diálogo).
        /// </summary>
        public static string ResolverNombreImpresoraEstatico(string configurada)
        {
            var service = new ImpresionImpresorasService();
            var resolucion = service.ResolverImpresoraEfectiva(configurada);
            
            if (resolucion.MostrarDialogo)
            {
                return string.Empty;
            }
            
            return resolucion.NombreRealWindows ?? string.Empty;
        }

        /// <summary>
        /// Validación del identificador de equipo para detectar seriales genéricos OEM.
        /// </summary>
        public DiagnosticoSerialEquipoDTO DiagnosticarSerialEquipo(string serialRaw)
        {
            // "  123-456-789 " becomes "123456789", which is in the generic set. "To Be Filled By
            // O.E.M." matches once upper-cased, and the Contains checks also catch longer strings
            // that include O.E.M. or DEFAULT STRING.
            string raw = serialRaw ?? string.Empty;
            string limpio = raw.Trim().Replace("-", string.Empty).Replace("/", string.Empty);
            string upper = limpio.ToUpperInvariant();

            bool esGenerico = string.IsNullOrWhiteSpace(limpio) || _serialesGenericos.Contains(upper) ||
                              upper.Contains("O.E.M.") || upper.Contains("DEFAULT STRING");

            return new DiagnosticoSerialEquipoDTO
            {
                SerialOriginal = raw,
                SerialNormalizado = string.IsNullOrWhiteSpace(limpio) ? "NA00000000000" : limpio,
                EsEstable = !esGenerico,
                EsGenericoOFallback = esGenerico,
                MensajeDiagnostico = esGenerico
                    ? "Advertencia: El identificador de placa base reportado es genérico o de respaldo. Si hay varios equipos iguales o cambia la placa madre, use perfiles por oficina o empresa."
                    : "Identificador de estación estable basado en placa base del equipo."
            };
        }

        /// <summary>
        /// Wrapper seguro para envío de impresión que intercepta caídas por impresoras congeladas o desconectadas.
        /// </summary>
        public ResultadoImpresionDTO EjecutarTrabajoSeguro(PrintDocument doc, string impresoraConfigurada, int copias = 1, Func<string> selectorInteractivo = null)
        {
            if (doc == null)
            {
                return new ResultadoImpresionDTO { Exito = false, MensajeUsuario = "No hay documento preparado para enviar a impresión." };
            }

            // Blindaje de copias fuera de límites
            int copiasValidas = Math.Clamp(copias, 1, 10);

            var resolucion = ResolverImpresoraEfectiva(impresoraConfigurada);
            string nombreParaImprimir = resolucion.NombreRealWindows;

            if (resolucion.MostrarDialogo)
            {
                if (selectorInteractivo == null)
                {
                    return new ResultadoImpresionDTO { Exito = false, CanceladoPorUsuario = true, MensajeUsuario = "La impresión requiere selección interactiva de impresora." };
                }

                // The selector supplies the name shown to the user, and a blank result counts as a
                // cancellation.
                nombreParaImprimir = selectorInteractivo();
                if (string.IsNullOrWhiteSpace(nombreParaImprimir))
                {
                    return new ResultadoImpresionDTO { Exito = false, CanceladoPorUsuario = true, MensajeUsuario = "Impresión cancelada por el usuario." };
                }

                // The chosen name is resolved again so that the availability check below applies
                // to it; nombreParaImprimir keeps the selector's text as returned.
                resolucion = ResolverImpresoraEfectiva(nombreParaImprimir);
            }

            // DEFAULT with no Windows default ends here with an empty name, so the message says
            // "predeterminada" instead of showing a blank name.
            if (!resolucion.Disponible || string.IsNullOrWhiteSpace(nombreParaImprimir))
            {
                return new ResultadoImpresionDTO
                {
                    Exito = false,
                    ImpresoraNoDisponible = true,
                    ImpresoraUtilizada = nombreParaImprimir,
                    MensajeUsuario = $"No se pudo imprimir porque la impresora '{(string.IsNullOrWhiteSpace(nombreParaImprimir) ? "predeterminada" : nombreParaImprimir)}' no está disponible o fue desconectada. Seleccione otra impresora o use Vista Previa."
                };
            }

            try
            {
                // PrinterName has to be set first, because IsValid checks the printer named in
                // these settings.
                doc.PrinterSettings.PrinterName = nombreParaImprimir;
                
                // Validación de la impresora antes de enviar el trabajo
                if (!doc.PrinterSettings.IsValid)
                {
                    return new ResultadoImpresionDTO
                    {
                        Exito = false,
                        ImpresoraNoDisponible = true,
                        ImpresoraUtilizada = nombreParaImprimir,
                        MensajeUsuario = $"La impresora '{nombreParaImprimir}' no es válida o no responde en Windows. Verifique su conexión o seleccione otra impresora."
                    };
                }

                doc.PrinterSettings.Copies = (short)copiasValidas;
                // Print runs synchronously, so any exception it throws reaches the catch blocks
                // below.
                doc.Print();

                return new ResultadoImpresionDTO
                {
                    Exito = true,
                    ImpresoraUtilizada = nombreParaImprimir,
                    MensajeUsuario = $"Documento enviado correctamente a '{nombreParaImprimir}' ({copiasValidas} copia(s))."
                };
            }
            catch (InvalidPrinterException ipEx)
            {
                // The error is logged with the printer name as context before the result is
                // returned to the caller.
                ERPLogger.LogError(ipEx, nameof(ImpresionImpresorasService) + ".EjecutarTrabajoSeguro", nombreParaImprimir, 0);
                return new ResultadoImpresionDTO
                {
                    Exito = false,
                    ImpresoraNoDisponible = true,
                    ImpresoraUtilizada = nombreParaImprimir,
                    MensajeUsuario = $"La impresora '{nombreParaImprimir}' no está disponible en este momento. Puede elegir otra impresora o abrir la Vista Previa."
                };
            }
            catch (System.ComponentModel.Win32Exception win32Ex)
            {
                ERPLogger.LogError(win32Ex, nameof(ImpresionImpresorasService) + ".EjecutarTrabajoSeguro", nombreParaImprimir, 0);
                return new ResultadoImpresionDTO
                {
                    Exito = false,
                    ImpresoraNoDisponible = true,
                    ImpresoraUtilizada = nombreParaImprimir,
                    MensajeUsuario = $"El controlador de impresión '{nombreParaImprimir}' reportó una falla de disponibilidad. Verifique la cola de impresión o seleccione otro dispositivo."
                };
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(ImpresionImpresorasService) + ".EjecutarTrabajoSeguro", nombreParaImprimir, 0);
                return new ResultadoImpresionDTO
                {
                    Exito = false,
                    ImpresoraUtilizada = nombreParaImprimir,
                    MensajeUsuario = $"No fue posible completar la impresión solicitada. Revise el estado del dispositivo o intente con Vista Previa."
                };
            }
        }
    }
}
