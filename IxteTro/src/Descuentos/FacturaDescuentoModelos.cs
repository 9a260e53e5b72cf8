/*
 * Data shapes for invoice-line discounts: a single-line discount request, the validated result for
 * that line, the input and computed forms of invoice lines, an invoice totals summary, an audit
 * record, aggregate indicators, and permission rows for the discount catalog and for roles. The
 * classes hold values only, apart from a few read-only properties. Those properties derive a
 * one-letter discount code, rounded discount totals, and a changed flag for role permissions.
 * Several string and flag properties have non-empty defaults, so a freshly created object already
 * carries those values until a caller overwrites them.
 */
using System;
using System.Collections.Generic;

namespace IxteTro.Descuentos
{
    /// <summary>
    /// Request to discount one line. Cantidad defaults to 1, TipoDescuento defaults to Ninguno, and
    /// PrecioConItbis and FacturaLlevaItbis default to true, so a request that sets only a price
    /// starts from those values.
    /// </summary>
    public sealed class SolicitudDescuentoLineaDTO
    {
        public int ProductoId { get; set; }
        public bool EsServicio { get; set; }
        public bool EsOferta { get; set; }
        public string Descripcion { get; set; } = string.Empty;
        public decimal Cantidad { get; set; } = 1m;

        public decimal PrecioOriginalUnitario { get; set; }
        public bool PrecioConItbis { get; set; } = true;

        public decimal PrecioMinimoAutorizado { get; set; }
        /// <summary>
        /// Stored apart from PrecioMinimoAutorizado, so a caller can mark a minimum as configured
        /// whatever its amount. PrecioMinimoResueltoDTO instead derives the same flag from the
        /// amount being above zero.
        /// </summary>
        public bool TienePrecioMinimoConfigurado { get; set; }

        public decimal TasaItbis { get; set; }
        public bool EsExcentoItbis { get; set; }
        public bool FacturaLlevaItbis { get; set; } = true;

        public TipoDescuentoLinea TipoDescuento { get; set; } = TipoDescuentoLinea.Ninguno;
        /// <summary>
        /// The percentage and the per-unit amount sit side by side; TipoDescuento records which
        /// kind of discount was requested.
        /// </summary>
        public decimal PorcentajeSolicitado { get; set; }
        public decimal MontoUnitarioSolicitado { get; set; }

        /// <summary>
        /// Per-unit share of an invoice-wide discount, carried on the line request together with
        /// the line's own discount.
        /// </summary>
        public decimal DescuentoGeneralProrrateadoUnitario { get; set; }

        public string Motivo { get; set; } = string.Empty;
        public string UsuarioAutorizador { get; set; } = string.Empty;

        /// <summary>
        /// EsModificacion and EsEliminacion are independent flags, so nothing here stops both being
        /// set at once.
        /// </summary>
        public bool EsModificacion { get; set; }
        public bool EsEliminacion { get; set; }

        /// <summary>
        /// Nullable, so "no supervisor percentage given" (null) is kept distinct from an authorised
        /// 0.
        /// </summary>
        public decimal? PorcentajeAutorizadoSupervisor { get; set; }
    }

    /// <summary>
    /// Outcome of checking one line's discount, with the prices, tax split and totals that go with
    /// it. CodigoRechazo and Mensaje start empty.
    /// </summary>
    public sealed class ResultadoValidacionDescuentoLinea
    {
        public bool EsValido { get; set; }
        public string CodigoRechazo { get; set; } = string.Empty;
        public string Mensaje { get; set; } = string.Empty;

        public TipoDescuentoLinea TipoDescuento { get; set; }
        /// <summary>
        /// Maps Porcentaje to 'P' and MontoFijo to 'M'. Every other value, Ninguno included, falls
        /// through to 'N'. The audit record's TipoDescuentoAnterior and TipoDescuentoNuevo hold a
        /// char of this same type.
        /// </summary>
        public char TipoDescuentoCodigo => TipoDescuento == TipoDescuentoLinea.Porcentaje ? 'P'
            : TipoDescuento == TipoDescuentoLinea.MontoFijo ? 'M' : 'N';

        public decimal Cantidad { get; set; }
        public decimal PrecioOriginalUnitario { get; set; }
        public decimal PrecioOriginalSinItbis { get; set; }

        public decimal PorcentajeAplicado { get; set; }
        public decimal DescuentoUnitario { get; set; }
        public decimal DescuentoTotalLinea { get; set; }
        public decimal DescuentoBaseImponible { get; set; }

        public decimal PrecioFinalUnitario { get; set; }
        public decimal PrecioFinalSinItbis { get; set; }
        public decimal PrecioEfectivoConGlobalUnitario { get; set; }

        public decimal PrecioMinimoAutorizado { get; set; }
        public bool RequiereAutorizacionSupervisor { get; set; }

        public decimal BaseImponible { get; set; }
        public decimal ItbisLinea { get; set; }
        public decimal TotalLinea { get; set; }
        public decimal TasaItbisEfectiva { get; set; }

        public string Motivo { get; set; } = string.Empty;
        public string UsuarioAutorizador { get; set; } = string.Empty;

        /// <summary>
        /// These four values hold the product-level and user-level discount ceilings that go with
        /// this result.
        /// </summary>
        public decimal DescuentoMaximoMontoProducto { get; set; }
        public decimal DescuentoMaximoPorcentajeProducto { get; set; }
        public decimal PorcentajeMaximoEfectivoUsuario { get; set; }
        public decimal MontoMaximoEfectivoUsuario { get; set; }
    }

    /// <summary>
    /// Invoice line given as input. Unlike the single-line request, Cantidad has no default and
    /// stays 0 unless set. It also has no field for a prorated general discount.
    /// </summary>
    public sealed class LineaFacturaDescuentoDTO
    {
        public int ItemNumero { get; set; }
        public int ProductoId { get; set; }
        public bool EsServicio { get; set; }
        public bool EsOferta { get; set; }
        public bool EsNotaCredito { get; set; }
        public string Descripcion { get; set; } = string.Empty;
        public decimal Cantidad { get; set; }

        public decimal PrecioOriginalUnitario { get; set; }
        public bool PrecioConItbis { get; set; } = true;

        public decimal PrecioMinimoAutorizado { get; set; }
        public bool TienePrecioMinimoConfigurado { get; set; }

        public decimal TasaItbis { get; set; }
        public bool EsExcentoItbis { get; set; }
        public bool FacturaLlevaItbis { get; set; } = true;

        public TipoDescuentoLinea TipoDescuento { get; set; }
        public decimal PorcentajeDescuento { get; set; }
        public decimal DescuentoUnitario { get; set; }

        public string MotivoDescuento { get; set; } = string.Empty;
        public string UsuarioAutorizador { get; set; } = string.Empty;

        public decimal? PorcentajeAutorizadoSupervisor { get; set; }
    }

    /// <summary>
    /// Result for one invoice line, pairing the per-line validation with figures that include the
    /// invoice-wide discount.
    /// </summary>
    public sealed class LineaFacturaCalculadaDTO
    {
        public int ItemNumero { get; set; }
        public int ProductoId { get; set; }
        public string Descripcion { get; set; } = string.Empty;
        public bool EsServicio { get; set; }
        public bool EsNotaCredito { get; set; }

        /// <summary>
        /// Null until a validation result is attached, so readers must check it before use.
        /// </summary>
        public ResultadoValidacionDescuentoLinea? ResultadoLinea { get; set; }

        public decimal DescuentoGeneralProrrateadoBase { get; set; }
        public decimal DescuentoGeneralProrrateadoConItbis { get; set; }
        public decimal PrecioEfectivoFinalUnitario { get; set; }
        public decimal BaseImponibleFinalConGlobal { get; set; }
        public decimal ItbisFinalConGlobal { get; set; }
        public decimal TotalLineaFinalConGlobal { get; set; }
    }

    /// <summary>
    /// Invoice totals. EsValido starts true, so a new summary counts as valid until something sets
    /// it false; ItemNumeroConError stays null unless a line is named.
    /// </summary>
    public sealed class ResumenFacturaDescuentosDTO
    {
        public bool EsValido { get; set; } = true;
        public string CodigoRechazo { get; set; } = string.Empty;
        public string MensajeError { get; set; } = string.Empty;
        public int? ItemNumeroConError { get; set; }

        public List<LineaFacturaCalculadaDTO> Lineas { get; set; } = new List<LineaFacturaCalculadaDTO>();

        public decimal SubTotalBruto { get; set; }
        public decimal TotalDescuentoProductos { get; set; }
        public decimal TotalDescuentoServicios { get; set; }
        /// <summary>
        /// The sum is rounded once, with midpoint away from zero. Example: 12.345 in products plus
        /// 0 in services gives 12.35, where banker's rounding would give 12.34.
        /// </summary>
        public decimal TotalDescuentoIndividual => Math.Round(TotalDescuentoProductos + TotalDescuentoServicios, 2, MidpointRounding.AwayFromZero);

        public decimal DescuentoGeneral { get; set; }
        public decimal PorcentajeDescuentoGeneral { get; set; }
        /// <summary>
        /// Builds on the already rounded TotalDescuentoIndividual and rounds again after adding
        /// DescuentoGeneral. Example: 12.35 + 5.00 gives 17.35.
        /// </summary>
        public decimal TotalDescuentos => Math.Round(TotalDescuentoIndividual + DescuentoGeneral, 2, MidpointRounding.AwayFromZero);

        public decimal SubTotalDespuesDescuentos { get; set; }
        public decimal TotalItbis { get; set; }
        public decimal TotalFinal { get; set; }
        public decimal AhorroTotalCliente { get; set; }
    }

    /// <summary>
    /// Audit entry for one discount action. TipoDocumento defaults to "FACTURA" and Resultado to
    /// "APROBADO", so an entry recording anything else must set these explicitly.
    /// </summary>
    public sealed class RegistroAuditoriaDescuentoDTO
    {
        public int EmpresaId { get; set; }
        public int OficinaId { get; set; }
        public string Usuario { get; set; } = string.Empty;
        /// <summary>
        /// Evaluated each time an instance is created, so it takes the name of the machine running
        /// the code unless overwritten.
        /// </summary>
        public string EstacionPC { get; set; } = Environment.MachineName;

        /// <summary>
        /// IdentificadorId is nullable and IdentificadorTemp is a separate string, so an entry can
        /// be written before a numeric id exists.
        /// </summary>
        public long? IdentificadorId { get; set; }
        public string IdentificadorTemp { get; set; } = string.Empty;
        public string TipoDocumento { get; set; } = "FACTURA";

        public int? ProductoId { get; set; }
        public bool EsServicio { get; set; }
        public string DescripcionProducto { get; set; } = string.Empty;

        public string Accion { get; set; } = string.Empty;
        public decimal PrecioOriginal { get; set; }

        /// <summary>
        /// Null leaves the previous discount type unrecorded, for example when there was no earlier
        /// discount.
        /// </summary>
        public char? TipoDescuentoAnterior { get; set; }
        public decimal DescuentoAnterior { get; set; }
        public decimal PorcentajeAnterior { get; set; }

        public char? TipoDescuentoNuevo { get; set; }
        public decimal DescuentoNuevo { get; set; }
        public decimal PorcentajeNuevo { get; set; }

        public decimal PrecioResultante { get; set; }
        public decimal? PrecioMinimoAutorizado { get; set; }

        public string Motivo { get; set; } = string.Empty;
        public string UsuarioAutorizador { get; set; } = string.Empty;
        public string Resultado { get; set; } = "APROBADO";
        public string MensajeDetalle { get; set; } = string.Empty;
    }

    /// <summary>
    /// Aggregate figures for discount reporting; these are plain totals and counts with no logic of
    /// their own.
    /// </summary>
    public sealed class IndicadoresDescuentosResumenDTO
    {
        public decimal TotalDescuentosOtorgados { get; set; }
        public decimal TotalDescuentosProductos { get; set; }
        public decimal TotalDescuentosServicios { get; set; }
        public decimal TotalDescuentosGenerales { get; set; }
        public decimal TotalVentasNetasConDescuento { get; set; }
        public decimal TotalMargenNetoConDescuento { get; set; }
        public int CantidadLineasConDescuento { get; set; }
        public int CantidadVentasAlMinimo { get; set; }
        public int CantidadIntentosRechazados { get; set; }
    }

    /// <summary>
    /// One catalog entry. PermisoPadre is null for a top-level permission; Orden gives its
    /// position.
    /// </summary>
    public sealed class DefinicionPermisoDescuento
    {
        public string Codigo { get; set; } = string.Empty;
        public string Categoria { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public string? PermisoPadre { get; set; }
        public int Orden { get; set; }
        public bool EsSensible { get; set; }
    }

    /// <summary>
    /// Permission row for a role. It keeps the current value and the loaded original side by side
    /// so edits can be detected.
    /// </summary>
    public sealed class PermisoDescuentoRolDTO
    {
        public string PermisoCodigo { get; set; } = string.Empty;
        public string Categoria { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public string? PermisoPadre { get; set; }
        public int Orden { get; set; }
        public bool EsSensible { get; set; }

        public bool Permitido { get; set; }
        public bool PermitidoOriginal { get; set; }
        public decimal? PorcMaximoDescuento { get; set; }
        public decimal? PorcMaximoDescuentoOriginal { get; set; }

        /// <summary>
        /// True when either the flag or the cap differs from its original. With nullable decimals,
        /// null against null counts as unchanged, while null against 0 counts as changed.
        /// </summary>
        public bool TieneCambios => Permitido != PermitidoOriginal || PorcMaximoDescuento != PorcMaximoDescuentoOriginal;
    }

    /// <summary>
    /// A user's resolved permission. MotivoBloqueo explains a denial and is empty when granted.
    /// </summary>
    public sealed class PermisoEfectivoDescuento
    {
        public string Codigo { get; set; } = string.Empty;
        public bool Permitido { get; set; }
        public decimal? PorcMaximoDescuento { get; set; }
        public string MotivoBloqueo { get; set; } = string.Empty;
    }
}
