/*
 * Holds the records for auditing an invoice change: a header with before and after totals, an
 * optional link to an authorization, and one item per changed line. A separate snapshot type
 * captures an invoice's totals and lines so that two states can be compared. All members are plain
 * settable values. Nothing here computes the differences or checks that the totals match their
 * lines.
 */
namespace WelneRa
{
    /// <summary>
    /// DTO de la auditoría de una modificación de factura (Header)
    /// Incluye datos de encabezado y referencia a autorización
    /// </summary>
    public class AuditoriaModificacionFacturaDTO
    {
        public long ModificacionAuditId { get; set; }
        /// <summary>
        /// Nullable, so a change can be recorded with no authorization attached; the authorization
        /// fields further down are nullable too.
        /// </summary>
        public long? AutorizacionId { get; set; }
        public long IdentificadorId { get; set; }
        public int NumeroFactura { get; set; }
        public string? NCF { get; set; }
        
        // Empresa y Oficina
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string? EmpresaNombre { get; set; }
        public string? EmpresaRNC { get; set; }
        public string? OficinaNombre { get; set; }
        public string? OficinaDireccion { get; set; }
        public string? OficinaTelefonos { get; set; }
        
        // Cliente
        public int? ClienteId { get; set; }
        public string? ClienteNombre { get; set; }
        
        // Información de auditoría
        public string UsuarioModifica { get; set; } = null!;
        /// <summary>
        /// UsuarioModifica above is non-nullable but starts as null!, so it holds null until
        /// assigned, and the compiler will not warn about it.
        /// </summary>
        public DateTime FechaModifica { get; set; }
        public string? MotivoModificacion { get; set; }

        // Totales
        public decimal SubTotalAnterior { get; set; }
        /// <summary>
        /// Each Anterior total pairs with a Nuevo total below, giving the before and after values
        /// of one change.
        /// </summary>
        public decimal ItbisAnterior { get; set; }
        public decimal DescuentoAnterior { get; set; }
        public decimal TotalAnterior { get; set; }
        public decimal SubTotalNuevo { get; set; }
        public decimal ItbisNuevo { get; set; }
        public decimal DescuentoNuevo { get; set; }
        public decimal TotalNuevo { get; set; }

        // Autorización (referencia)
        public string? UsuarioAutoriza { get; set; }
        public DateTime? FechaAutoriza { get; set; }
        public string? EstadoAutorizacion { get; set; }

        // Lista de detalles
        public List<AuditoriaModificacionDetalleItemDTO> Detalles { get; set; } = new();
    }

    /// <summary>
    /// DTO simplificado para mostrar detalles de modificación
    /// </summary>
    public class AuditoriaModificacionDetalleItemDTO
    {
        public long DetalleAuditId { get; set; }
        public int ProductoId { get; set; }
        public string? ProductoDescripcion { get; set; }
        /// <summary>
        /// Starts as null!, so it is null until the caller assigns it, despite its non-nullable
        /// type.
        /// </summary>
        public string TipoCambio { get; set; } = null!;
        
        /// <summary>
        /// The Anterior fields and the Nueva or Nuevo fields below form before and after pairs for
        /// the same line.
        /// </summary>
        public decimal CantidadAnterior { get; set; }
        public decimal PrecioAnterior { get; set; }
        public decimal ItbisAnterior { get; set; }
        public decimal MontoAnterior { get; set; }
        
        public decimal CantidadNueva { get; set; }
        public decimal PrecioNuevo { get; set; }
        public decimal ItbisNuevo { get; set; }
        public decimal MontoNuevo { get; set; }
    }

    /// <summary>
    /// Snapshot de una factura para comparación
    /// </summary>
    public class FacturaSnapshotDTO
    {
        public long IdentificadorId { get; set; }
        public int NumeroFactura { get; set; }
        public string? NCF { get; set; }
        public int? ClienteId { get; set; }
        public string? ClienteNombre { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Itbis { get; set; }
        public decimal Descuento { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Starts as an empty list, so a snapshot with no lines can still be iterated without a
        /// null check.
        /// </summary>
        public List<FacturaDetalleSnapshotItemDTO> Items { get; set; } = new();
    }

    /// <summary>
    /// Snapshot de un detalle de factura
    /// </summary>
    public class FacturaDetalleSnapshotItemDTO
    {
        public int Unico { get; set; }
        public int ProductoId { get; set; }
        public string? Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Precio { get; set; }
        public decimal Itbis { get; set; }
        public decimal Monto { get; set; }
        public bool EsNulo { get; set; }
    }
}
