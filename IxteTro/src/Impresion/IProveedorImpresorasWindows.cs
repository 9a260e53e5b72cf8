/*
 * Lists the installed printer names and the operating system's default printer.
 */
using System.Collections.Generic;

namespace IxteTro.Impresion;

/// <summary>Carga impresoras instaladas (Windows).</summary>
public interface IProveedorImpresorasWindows
{
    IReadOnlyList<string> ObtenerImpresorasInstaladas();

    string ObtenerImpresoraPredeterminadaSO();
}
