using VelreFenDAL.Logging;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace IxteTro.Impresion
{
    /// <summary>
    /// Implementación concreta del proveedor de impresoras utilizando la API del SO y PrinterSettings.
    /// Garantiza degradación controlada (try/catch): ante un error se registra y se devuelve un resultado vacío.
    /// </summary>
    public sealed class ProveedorImpresorasWindowsSistema : IProveedorImpresorasWindows
    {
        /// <summary>
        /// Blank names are skipped and the rest trimmed, so they compare equal to the trimmed
        /// default name. If enumeration fails partway, the names gathered before the failure are
        /// still returned.
        /// </summary>
        public IReadOnlyList<string> ObtenerImpresorasInstaladas()
        {
            var lista = new List<string>();
            try
            {
                foreach (string nombre in PrinterSettings.InstalledPrinters)
                {
                    if (!string.IsNullOrWhiteSpace(nombre))
                    {
                        lista.Add(nombre.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(ProveedorImpresorasWindowsSistema) + ".ObtenerImpresorasInstaladas", string.Empty, 0);
            }
            return lista;
        }

        /// <summary>
        /// Returns the trimmed default printer name, or empty when no printer is flagged as default
        /// or the query fails.
        /// </summary>
        public string ObtenerImpresoraPredeterminadaSO()
        {
            try
            {
                var ps = new PrinterSettings();
                if (!string.IsNullOrWhiteSpace(ps.PrinterName) && ps.IsDefaultPrinter)
                {
                    return ps.PrinterName.Trim();
                }

                // Búsqueda enumerativa en caso de que la propiedad directa no identifique la predeterminada
                foreach (string nombre in PrinterSettings.InstalledPrinters)
                {
                    // The same settings object is reused; each assignment points IsDefaultPrinter
                    // at that printer.
                    ps.PrinterName = nombre;
                    if (ps.IsDefaultPrinter)
                    {
                        return nombre.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                ERPLogger.LogError(ex, nameof(ProveedorImpresorasWindowsSistema) + ".ObtenerImpresoraPredeterminadaSO", string.Empty, 0);
            }
            return string.Empty;
        }
    }
}
