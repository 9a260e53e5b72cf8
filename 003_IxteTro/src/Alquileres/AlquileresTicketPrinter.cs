using System.Drawing;
using System.Drawing.Printing;
using IxteTro.Impresion;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Ticket térmico del alquiler (encabezado, cliente, fechas, artículos y montos) enviado a la
/// impresora por ImpresionImpresorasService, que resuelve la predeterminada y sus fallos.
/// </summary>
public class AlquileresTicketPrinter
{
    private const int Ancho = 40;
    private readonly IDataBD _db;

    public AlquileresTicketPrinter(IDataBD db)
    {
        _db = db;
    }

    /// <summary>
    /// Imprime el ticket en <paramref name="impresora"/> (vacía = predeterminada). Devuelve false
    /// si el alquiler no existe o la impresora no está disponible.
    /// </summary>
    public bool ImprimirTicketAlquiler(int empresaId, int alquilerId, string impresora = "", int copias = 1)
    {
        List<string> lineas = ConstruirTicket(empresaId, alquilerId);
        if (lineas.Count == 0) return false;

        using var doc = new PrintDocument { DocumentName = $"Ticket alquiler {alquilerId}" };
        using var fuente = new Font(FontFamily.GenericMonospace, 8f);
        doc.PrintPage += (s, e) =>
        {
            float y = e.MarginBounds.Top;
            foreach (string linea in lineas)
            {
                e.Graphics.DrawString(linea, fuente, Brushes.Black, e.MarginBounds.Left, y);
                y += fuente.GetHeight(e.Graphics);
            }
        };
        return new ImpresionImpresorasService().EjecutarTrabajoSeguro(doc, impresora, copias).Exito;
    }

    /// <summary>Líneas de texto del ticket; vacío si el alquiler no existe.</summary>
    private List<string> ConstruirTicket(int empresaId, int alquilerId)
    {
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        if (alq == null) return new List<string>();
        string Par(string izq, string der) => izq + der.PadLeft(Math.Max(1, Ancho - izq.Length));
        string sep = new string('-', Ancho);

        var t = new List<string> { "COMPROBANTE DE ALQUILER", $"No.: {alq.Numero}", $"Estado: {alq.Estado_Id.Replace("_", " ")}" };
        if (!string.IsNullOrEmpty(alq.NCF)) t.Add($"NCF: {alq.NCF}");
        t.AddRange(new[] { sep, $"Cliente: {alq.Nombre_Cliente}", $"Céd/RNC: {alq.CedulaRNC}",
            $"Entrega:    {alq.Fecha_Inicio:dd/MM/yyyy hh:mm tt}", $"Devolución: {alq.Fecha_Fin:dd/MM/yyyy hh:mm tt}", sep });
        foreach (var d in AlquileresDatos.ObtenerDetalles(_db, empresaId, alquilerId))
        {
            t.Add(d.Descripcion.Length > Ancho ? d.Descripcion.Substring(0, Ancho) : d.Descripcion);
            t.Add(Par($" {d.Cantidad:N0} x {d.Precio_Tarifa:N2} ({d.Duracion:N0} {d.Tipo_Tarifa})", $"{d.Total:N2}"));
        }
        t.AddRange(new[] { sep, Par("SUBTOTAL:", $"{alq.Subtotal:N2}"), Par("ITBIS:", $"{alq.Total_Itbis:N2}"), Par("TOTAL:", $"{alq.Total:N2}"),
            Par("DEPÓSITO RECIBIDO:", $"{alq.Total_Deposito_Recibido:N2}"), Par("SALDO PENDIENTE:", $"{alq.Saldo_Pendiente:N2}"), sep,
            $"Impreso: {DateTime.Now:dd/MM/yyyy hh:mm tt}" });
        return t;
    }
}
