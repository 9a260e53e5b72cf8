using IxteTro.Impresion;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Ticket térmico del alquiler (encabezado, cliente, fechas, artículos y montos) armado con
/// CrearTicket y enviado a la impresora por ImpresionImpresorasService, que resuelve la
/// predeterminada y sus fallos.
/// </summary>
public class AlquileresTicketPrinter
{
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
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        if (alq == null) return false;

        var t = new CrearTicket { EmpresaId = empresaId };
        t.TextoCentro("COMPROBANTE DE ALQUILER", true);
        t.TextoIzquierda($"No.: {alq.Numero}");
        t.TextoIzquierda($"Estado: {alq.Estado_Id.Replace("_", " ")}");
        if (!string.IsNullOrEmpty(alq.NCF)) t.TextoIzquierda($"NCF: {alq.NCF}");
        t.LineasGuio();
        t.TextoIzquierda($"Cliente: {alq.Nombre_Cliente}");
        t.TextoIzquierda($"Céd/RNC: {alq.CedulaRNC}");
        t.TextoIzquierda($"Entrega:    {alq.Fecha_Inicio:dd/MM/yyyy hh:mm tt}");
        t.TextoIzquierda($"Devolución: {alq.Fecha_Fin:dd/MM/yyyy hh:mm tt}");
        t.LineasGuio();
        foreach (var d in AlquileresDatos.ObtenerDetalles(_db, empresaId, alquilerId))
        {
            t.TextoIzquierda(d.Descripcion);
            t.TextoExtremos($" {d.Cantidad:N0} x {d.Precio_Tarifa:N2} ({d.Duracion:N0} {d.Tipo_Tarifa})", $"{d.Total:N2}");
        }
        t.LineasGuio();
        t.TextoExtremos("SUBTOTAL:", $"{alq.Subtotal:N2}");
        t.TextoExtremos("ITBIS:", $"{alq.Total_Itbis:N2}");
        t.TextoExtremos("TOTAL:", $"{alq.Total:N2}", 0, true);
        t.TextoExtremos("DEPÓSITO RECIBIDO:", $"{alq.Total_Deposito_Recibido:N2}");
        t.TextoExtremos("SALDO PENDIENTE:", $"{alq.Saldo_Pendiente:N2}");
        t.LineasGuio();
        t.TextoIzquierda($"Impreso: {DateTime.Now:dd/MM/yyyy hh:mm tt}");

        using var doc = t.CrearPrintDocument(impresora);
        doc.DocumentName = $"Ticket alquiler {alquilerId}";
        return new ImpresionImpresorasService().EjecutarTrabajoSeguro(doc, impresora, copias).Exito;
    }
}
