/*
 * Plain data carriers for a DGII test set read from a spreadsheet; they hold no logic beyond one
 * computed flag. DgiiImportacionResultado is the root object. It carries metadata about the source
 * file, the parsed cases, the RFCE rows, the third parties and products found, the dependencies
 * between cases, and the import observations. Each DgiiCasoImportado nests its emitter, buyer,
 * totals, optional sections and line lists. Objects point to each other through string keys such
 * as CasoPrueba and ClaveOrigen, not through object references, so whoever fills these lists must
 * keep those keys consistent.
 */
namespace IxteTro.DGII.Certificacion;

// Datos del set de pruebas de la DGII tal como vienen del libro Excel/CSV (valores crudos: enteros
// para los códigos, texto para fechas). Los nombres siguen los elementos del XML e-CF.

/// <summary>Resultado de importar el set de pruebas.</summary>
public class DgiiImportacionResultado
{
    public string ArchivoNombre { get; set; } = string.Empty;
    public string ArchivoFormato { get; set; } = string.Empty;
    /// <summary>
    /// Hash of the imported file, kept as a string; nothing in these types computes or checks it
    /// against ArchivoRaw.
    /// </summary>
    public string ArchivoSha256 { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to an empty array, so the property is never null unless someone assigns null to it.
    /// </summary>
    public byte[] ArchivoRaw { get; set; } = Array.Empty<byte>();
    public string? RncEmisorPrincipal { get; set; }
    public string? RazonSocialEmisorPrincipal { get; set; }
    /// <summary>Cantidad de casos por tipo de e-CF.</summary>
    public Dictionary<int, int> ResumenPorTipo { get; set; } = new();
    public List<DgiiCasoImportado> Casos { get; set; } = new();
    public List<DgiiRfceImportado> RfceFilas { get; set; } = new();
    public List<DgiiTerceroDetectado> TercerosDetectados { get; set; } = new();
    public List<DgiiProductoDetectado> ProductosDetectados { get; set; } = new();
    public List<DgiiDependenciaDetectada> Dependencias { get; set; } = new();
    public List<DgiiValidacionItem> Validaciones { get; set; } = new();
    /// <summary>
    /// Looks only at the root Validaciones list, not at the per-case lists in DgiiCasoImportado.
    /// The comparison ignores case, so a single item with Severidad "error" makes this true.
    /// Because DgiiValidacionItem defaults Severidad to "ERROR", an item added without setting its
    /// severity also counts as critical.
    /// </summary>
    public bool TieneErroresCriticos => Validaciones.Any(v => string.Equals(v.Severidad, "ERROR", StringComparison.OrdinalIgnoreCase));
}

/// <summary>Un caso (comprobante) del set de pruebas.</summary>
public class DgiiCasoImportado
{
    public int Orden { get; set; }
    /// <summary>
    /// FilaOrigen and Orden are separate fields, so the sequence of the cases does not have to
    /// follow their rows in the sheet.
    /// </summary>
    public int FilaOrigen { get; set; }
    /// <summary>
    /// String key that other objects use to point at this case: DgiiDependenciaDetectada.CasoHijo
    /// and CasoPadre, DgiiRfceImportado.CasoPrueba, DgiiValidacionItem.CasoPrueba and the
    /// CasosAsociados lists.
    /// </summary>
    public string CasoPrueba { get; set; } = string.Empty;
    public string? CasoOrigenDGII { get; set; }
    public string? Version { get; set; }
    public int TipoECF { get; set; }
    /// <summary>
    /// The e-NCF exactly as the sheet gives it, kept as text and not parsed.
    /// </summary>
    public string EncfExcel { get; set; } = string.Empty;
    public string? FechaEmisionExcel { get; set; }
    public string? FechaVencimientoSecuenciaExcel { get; set; }
    /// <summary>
    /// The nullable indicators can record an empty cell. IndicadorEnvioDiferido and
    /// IndicadorServicioTodoIncluido are plain ints, so an empty cell and an explicit 0 both end up
    /// as 0.
    /// </summary>
    public int? IndicadorNotaCredito { get; set; }
    public int IndicadorEnvioDiferido { get; set; }
    public int? IndicadorMontoGravado { get; set; }
    public int IndicadorServicioTodoIncluido { get; set; }
    public string? TipoIngresos { get; set; }
    public int? TipoPago { get; set; }
    public string? FechaLimitePago { get; set; }
    public string? TerminoPago { get; set; }
    public string? TipoCuentaPago { get; set; }
    public string? NumeroCuentaPago { get; set; }
    public string? BancoPago { get; set; }
    public string? FechaDesde { get; set; }
    public string? FechaHasta { get; set; }
    public int TotalPaginas { get; set; }
    /// <summary>
    /// Matches DgiiTerceroDetectado.ClaveOrigen in the root result; null means the case points at
    /// no detected third party.
    /// </summary>
    public string? TerceroClaveOrigen { get; set; }
    public bool EsMenor250k { get; set; }
    /// <summary>
    /// This flag and RfceCorrelacionado are set independently; nothing here forces
    /// RfceCorrelacionado to be non-null when the flag is true.
    /// </summary>
    public bool TieneRfceEnExcel { get; set; }
    public int GrupoEjecucion { get; set; }
    /// <summary>Módulo del ERP donde se crea el documento del caso (VENTAS, COMPRAS, DEVOLUCION).</summary>
    public string? ModuloErpSugerido { get; set; }
    /// <summary>
    /// Emisor, Comprador and Totales always start as empty objects. The optional sections below
    /// start as null, so a null there means the section is absent.
    /// </summary>
    public DgiiEmisorImportado Emisor { get; set; } = new();
    public DgiiCompradorImportado Comprador { get; set; } = new();
    public DgiiTotalesImportados Totales { get; set; } = new();
    public DgiiTransporteImportado? Transporte { get; set; }
    public DgiiInfoAdicionalImportada? InformacionesAdicionales { get; set; }
    public DgiiReferenciaImportada? InformacionReferencia { get; set; }
    public DgiiOtraMonedaImportada? OtraMoneda { get; set; }
    /// <summary>
    /// When set, this is expected to be one of the rows in the root RfceFilas; the link is not
    /// enforced.
    /// </summary>
    public DgiiRfceImportado? RfceCorrelacionado { get; set; }
    public List<DgiiItemImportado> Items { get; set; } = new();
    public List<DgiiFormaPagoImportada> FormasPago { get; set; } = new();
    public List<DgiiDescuentoRecargoImportado> DescuentosORecargos { get; set; } = new();
    /// <summary>
    /// Observations for this case only; TieneErroresCriticos on the root does not read them.
    /// </summary>
    public List<DgiiValidacionItem> Validaciones { get; set; } = new();
}

/// <summary>Emisor del caso.</summary>
public class DgiiEmisorImportado
{
    public string? RncEmisor { get; set; }
    public string? RazonSocialEmisor { get; set; }
    public string? NombreComercial { get; set; }
    public string? Sucursal { get; set; }
    public string? DireccionEmisor { get; set; }
    public string? Municipio { get; set; }
    public string? Provincia { get; set; }
    /// <summary>
    /// Starts as an empty list, so an emitter can carry any number of phone numbers, including
    /// none.
    /// </summary>
    public List<string> TelefonosEmisor { get; set; } = new();
    public string? CorreoEmisor { get; set; }
    public string? WebSite { get; set; }
    public string? ActividadEconomica { get; set; }
    public string? CodigoVendedor { get; set; }
    public string? NumeroFacturaInterna { get; set; }
    public string? NumeroPedidoInterno { get; set; }
    public string? ZonaVenta { get; set; }
    public string? RutaVenta { get; set; }
    public string? InformacionAdicionalEmisor { get; set; }
}

/// <summary>Comprador del caso.</summary>
public class DgiiCompradorImportado
{
    public string? RncComprador { get; set; }
    public string? IdentificadorExtranjero { get; set; }
    public string? RazonSocialComprador { get; set; }
    public string? ContactoComprador { get; set; }
    public string? CorreoComprador { get; set; }
    public string? DireccionComprador { get; set; }
    public string? MunicipioComprador { get; set; }
    public string? ProvinciaComprador { get; set; }
    public string? PaisComprador { get; set; }
    public string? FechaEntrega { get; set; }
    public string? ContactoEntrega { get; set; }
    public string? DireccionEntrega { get; set; }
    public string? TelefonoAdicional { get; set; }
    public string? FechaOrdenCompra { get; set; }
    public string? NumeroOrdenCompra { get; set; }
    public string? CodigoInternoComprador { get; set; }
    public string? ResponsablePago { get; set; }
    public string? InformacionAdicionalComprador { get; set; }
}

/// <summary>Totales del caso.</summary>
public class DgiiTotalesImportados
{
    /// <summary>
    /// Every amount is nullable, which keeps an empty cell apart from a real zero. ITBIS1 to ITBIS3
    /// are integers, unlike the decimal amounts around them, so a fractional value cannot be stored
    /// there.
    /// </summary>
    public decimal? MontoGravadoTotal { get; set; }
    public decimal? MontoGravadoI1 { get; set; }
    public decimal? MontoGravadoI2 { get; set; }
    public decimal? MontoGravadoI3 { get; set; }
    public decimal? MontoExento { get; set; }
    public int? ITBIS1 { get; set; }
    public int? ITBIS2 { get; set; }
    public int? ITBIS3 { get; set; }
    public decimal? TotalITBIS { get; set; }
    public decimal? TotalITBIS1 { get; set; }
    public decimal? TotalITBIS2 { get; set; }
    public decimal? TotalITBIS3 { get; set; }
    public decimal? MontoImpuestoAdicional { get; set; }
    /// <summary>
    /// This list and MontoImpuestoAdicional are filled separately; the scalar is not summed from
    /// the list here.
    /// </summary>
    public List<DgiiImpuestoAdicionalHeaderImportado> ImpuestosAdicionales { get; set; } = new();
    public decimal? MontoTotal { get; set; }
    public decimal? MontoNoFacturable { get; set; }
    public decimal? MontoPeriodo { get; set; }
    public decimal? SaldoAnterior { get; set; }
    public decimal? MontoAvancePago { get; set; }
    public decimal? ValorPagar { get; set; }
    public decimal? TotalITBISRetenido { get; set; }
    public decimal? TotalISRRetencion { get; set; }
    public decimal? TotalITBISPercepcion { get; set; }
    public decimal? TotalISRPercepcion { get; set; }
}

/// <summary>Impuesto adicional del encabezado (en moneda local u otra moneda).</summary>
public class DgiiImpuestoAdicionalHeaderImportado
{
    public string? TipoImpuesto { get; set; }
    public decimal? TasaImpuestoAdicional { get; set; }
    public decimal? MontoImpuestoSelectivoConsumoEspecifico { get; set; }
    public decimal? MontoImpuestoSelectivoConsumoAdvalorem { get; set; }
    public decimal? OtrosImpuestosAdicionales { get; set; }
}

/// <summary>Totales en otra moneda.</summary>
public class DgiiOtraMonedaImportada
{
    public string? TipoMoneda { get; set; }
    public decimal? TipoCambio { get; set; }
    public decimal? MontoGravadoTotalOtraMoneda { get; set; }
    public decimal? MontoGravado1OtraMoneda { get; set; }
    public decimal? MontoGravado2OtraMoneda { get; set; }
    public decimal? MontoGravado3OtraMoneda { get; set; }
    public decimal? MontoExentoOtraMoneda { get; set; }
    public decimal? TotalITBISOtraMoneda { get; set; }
    public decimal? TotalITBIS1OtraMoneda { get; set; }
    public decimal? TotalITBIS2OtraMoneda { get; set; }
    public decimal? TotalITBIS3OtraMoneda { get; set; }
    public decimal? MontoImpuestoAdicionalOtraMoneda { get; set; }
    /// <summary>
    /// Uses the same type as the local-currency header taxes, so a single entry carries both the
    /// tax code and its amounts.
    /// </summary>
    public List<DgiiImpuestoAdicionalHeaderImportado> ImpuestosAdicionalesOtraMoneda { get; set; } = new();
    public decimal? MontoTotalOtraMoneda { get; set; }
}

/// <summary>Descuento o recargo global.</summary>
public class DgiiDescuentoRecargoImportado
{
    public int NumeroLinea { get; set; }
    public string? TipoAjuste { get; set; }
    public int? IndicadorNorma1007 { get; set; }
    public string? DescripcionDescuentooRecargo { get; set; }
    /// <summary>
    /// TipoValor, ValorDescuentooRecargo and MontoDescuentooRecargo are stored side by side as
    /// read; none of them is derived from the others here.
    /// </summary>
    public string? TipoValor { get; set; }
    public decimal? ValorDescuentooRecargo { get; set; }
    public decimal? MontoDescuentooRecargo { get; set; }
    public decimal? MontoDescuentooRecargoOtraMoneda { get; set; }
    public int? IndicadorFacturacionDescuentooRecargo { get; set; }
}

/// <summary>Datos de transporte.</summary>
public class DgiiTransporteImportado
{
    public int? ViaTransporte { get; set; }
    public string? PaisOrigen { get; set; }
    public string? DireccionDestino { get; set; }
    public string? PaisDestino { get; set; }
    public string? RncIdentificacionCompaniaTransportista { get; set; }
    public string? NombreCompaniaTransportista { get; set; }
    public string? NumeroViaje { get; set; }
    public string? Conductor { get; set; }
    public string? DocumentoTransporte { get; set; }
    public string? Ficha { get; set; }
    public string? Placa { get; set; }
    public string? RutaTransporte { get; set; }
    public string? ZonaTransporte { get; set; }
    public string? NumeroAlbaran { get; set; }
}

/// <summary>Informaciones adicionales (exportación).</summary>
public class DgiiInfoAdicionalImportada
{
    public string? FechaEmbarque { get; set; }
    public string? NumeroEmbarque { get; set; }
    public string? NumeroContenedor { get; set; }
    public string? NumeroReferencia { get; set; }
    public string? NombrePuertoEmbarque { get; set; }
    public string? CondicionesEntrega { get; set; }
    public decimal? TotalFob { get; set; }
    public decimal? Seguro { get; set; }
    public decimal? Flete { get; set; }
    public decimal? OtrosGastos { get; set; }
    public decimal? TotalCif { get; set; }
    public string? RegimenAduanero { get; set; }
    public string? NombrePuertoSalida { get; set; }
    public string? NombrePuertoDesembarque { get; set; }
    public decimal? PesoBruto { get; set; }
    public decimal? PesoNeto { get; set; }
    public int? UnidadPesoBruto { get; set; }
    public int? UnidadPesoNeto { get; set; }
    public decimal? CantidadBulto { get; set; }
    public int? UnidadBulto { get; set; }
    public decimal? VolumenBulto { get; set; }
    public int? UnidadVolumen { get; set; }
}

/// <summary>Referencia al comprobante modificado (notas de crédito y débito).</summary>
public class DgiiReferenciaImportada
{
    public string? NcfModificado { get; set; }
    public string? RncOtroContribuyente { get; set; }
    public string? FechaNcfModificado { get; set; }
    public int? CodigoModificacion { get; set; }
    public string? RazonModificacion { get; set; }
}

/// <summary>Forma de pago.</summary>
public class DgiiFormaPagoImportada
{
    /// <summary>
    /// Both fields are non-nullable, so a payment row with an empty amount ends up as 0.
    /// </summary>
    public int FormaPago { get; set; }
    public decimal MontoPago { get; set; }
}

/// <summary>Línea de detalle.</summary>
public class DgiiItemImportado
{
    public int NumeroLinea { get; set; }
    /// <summary>Clave del producto detectado (DgiiProductoDetectado.ClaveOrigen) de la línea.</summary>
    public string? ProductoClaveOrigen { get; set; }
    /// <summary>
    /// Starts as an empty list; a line may have several type-and-code pairs or none.
    /// </summary>
    public List<DgiiCodigoItemImportado> CodigosItem { get; set; } = new();
    public int IndicadorFacturacion { get; set; }
    public int? IndicadorAgenteRetencionoPercepcion { get; set; }
    public decimal? MontoITBISRetenido { get; set; }
    public decimal? MontoISRRetenido { get; set; }
    /// <summary>
    /// Defaults to an empty string, never null.
    /// </summary>
    public string NombreItem { get; set; } = string.Empty;
    public int IndicadorBienoServicio { get; set; }
    public string? DescripcionItem { get; set; }
    /// <summary>
    /// CantidadItem, PrecioUnitarioItem and MontoItem are non-nullable. MontoItem is stored as
    /// read, not computed from quantity times price, so the three values can disagree.
    /// </summary>
    public decimal CantidadItem { get; set; }
    public int? UnidadMedidaCodigo { get; set; }
    public decimal? CantidadReferencia { get; set; }
    public int? UnidadReferenciaCodigo { get; set; }
    /// <summary>
    /// Starts empty; each entry pairs a quantity with an optional code.
    /// </summary>
    public List<DgiiSubcantidadImportada> Subcantidades { get; set; } = new();
    public decimal? GradosAlcohol { get; set; }
    public decimal? PrecioUnitarioReferencia { get; set; }
    public string? FechaElaboracion { get; set; }
    public string? FechaVencimientoItem { get; set; }
    public decimal? PesoNetoKilogramo { get; set; }
    public decimal? PesoNetoMineria { get; set; }
    public int? TipoAfiliacion { get; set; }
    public int? Liquidacion { get; set; }
    public decimal PrecioUnitarioItem { get; set; }
    public decimal? DescuentoMonto { get; set; }
    /// <summary>
    /// SubDescuentos and SubRecargos use the same type. DescuentoMonto and RecargoMonto are
    /// separate totals and are not summed from these lists.
    /// </summary>
    public List<DgiiSubAjusteImportado> SubDescuentos { get; set; } = new();
    public decimal? RecargoMonto { get; set; }
    public List<DgiiSubAjusteImportado> SubRecargos { get; set; } = new();
    /// <summary>
    /// Plain strings, of the same kind as DgiiImpuestoAdicionalHeaderImportado.TipoImpuesto, so a
    /// line's codes can be matched against the header taxes by text.
    /// </summary>
    public List<string> ImpuestosAdicionalesCodigos { get; set; } = new();
    public decimal? PrecioOtraMoneda { get; set; }
    public decimal? DescuentoOtraMoneda { get; set; }
    public decimal? RecargoOtraMoneda { get; set; }
    public decimal? MontoItemOtraMoneda { get; set; }
    public decimal MontoItem { get; set; }
}

/// <summary>Código del ítem (tipo y código).</summary>
public class DgiiCodigoItemImportado
{
    /// <summary>
    /// Both strings default to empty rather than null.
    /// </summary>
    public string TipoCodigo { get; set; } = string.Empty;
    public string CodigoItem { get; set; } = string.Empty;
}

/// <summary>Subcantidad del ítem.</summary>
public class DgiiSubcantidadImportada
{
    public decimal Subcantidad { get; set; }
    public int? CodigoSubcantidad { get; set; }
}

/// <summary>Subdescuento o subrecargo del ítem.</summary>
public class DgiiSubAjusteImportado
{
    /// <summary>
    /// Porcentaje and Monto are both nullable, so an adjustment can give either one, both or
    /// neither.
    /// </summary>
    public string? TipoSubAjuste { get; set; }
    public decimal? Porcentaje { get; set; }
    public decimal? Monto { get; set; }
}

/// <summary>Fila de resumen de factura de consumo (RFCE).</summary>
public class DgiiRfceImportado
{
    /// <summary>
    /// Linked to its case through CasoPrueba; unlike DgiiCasoImportado, TipoPago and MontoTotal
    /// here are non-nullable and fall back to 0.
    /// </summary>
    public int FilaOrigen { get; set; }
    public string CasoPrueba { get; set; } = string.Empty;
    public string? Version { get; set; }
    public int TipoECF { get; set; }
    public string Encf { get; set; } = string.Empty;
    public string? TipoIngresos { get; set; }
    public int TipoPago { get; set; }
    public string? RncEmisor { get; set; }
    public string? RazonSocialEmisor { get; set; }
    public string? FechaEmision { get; set; }
    public string? RncComprador { get; set; }
    public string? IdentificadorExtranjero { get; set; }
    public string? RazonSocialComprador { get; set; }
    public decimal? MontoGravadoTotal { get; set; }
    public decimal? MontoGravadoI1 { get; set; }
    public decimal? MontoGravadoI2 { get; set; }
    public decimal? MontoGravadoI3 { get; set; }
    public decimal? MontoExento { get; set; }
    public decimal? TotalITBIS { get; set; }
    public decimal? TotalITBIS1 { get; set; }
    public decimal? TotalITBIS2 { get; set; }
    public decimal? TotalITBIS3 { get; set; }
    public decimal? MontoImpuestoAdicional { get; set; }
    public decimal MontoTotal { get; set; }
    public decimal? MontoNoFacturable { get; set; }
    public decimal? MontoPeriodo { get; set; }
    public string? CodigoSeguridadeCF { get; set; }
    /// <summary>
    /// Starts empty and uses the same payment type as the cases.
    /// </summary>
    public List<DgiiFormaPagoImportada> FormasPago { get; set; } = new();
}

/// <summary>Observación de la importación.</summary>
public class DgiiValidacionItem
{
    /// <summary>
    /// The default of "ERROR" means an observation counts as critical for
    /// DgiiImportacionResultado.TieneErroresCriticos unless its severity is set to something else.
    /// </summary>
    public string Severidad { get; set; } = "ERROR";
    public string Codigo { get; set; } = string.Empty;
    /// <summary>
    /// Hoja, Fila, Campo and CasoPrueba are optional locators, so an observation that concerns the
    /// whole file can leave all of them null.
    /// </summary>
    public string? Hoja { get; set; }
    public int? Fila { get; set; }
    public string? Campo { get; set; }
    public string? CasoPrueba { get; set; }
    public string Mensaje { get; set; } = string.Empty;
}

/// <summary>Tercero (cliente o proveedor) que aparece en los casos.</summary>
public class DgiiTerceroDetectado
{
    /// <summary>
    /// Matched by DgiiCasoImportado.TerceroClaveOrigen; this key, not the document number, is what
    /// links cases to a third party.
    /// </summary>
    public string ClaveOrigen { get; set; } = string.Empty;
    public string Rol { get; set; } = string.Empty;
    public string TipoIdentificacion { get; set; } = string.Empty;
    public string DocumentoFiscal { get; set; } = string.Empty;
    public string RazonSocial { get; set; } = string.Empty;
    public string? Direccion { get; set; }
    public string? Correo { get; set; }
    public string? Telefono { get; set; }
    public string? Pais { get; set; }
    public int? TipoNcfSugerido { get; set; }
    public bool EsConsumidorFinalGenerico { get; set; }
    /// <summary>
    /// Holds CasoPrueba values; the list type does not prevent duplicates.
    /// </summary>
    public List<string> CasosAsociados { get; set; } = new();
}

/// <summary>Producto o servicio que aparece en los casos.</summary>
public class DgiiProductoDetectado
{
    /// <summary>
    /// Matched by DgiiItemImportado.ProductoClaveOrigen on each line.
    /// </summary>
    public string ClaveOrigen { get; set; } = string.Empty;
    public string? CodigoOrigen { get; set; }
    public string DescripcionOrigen { get; set; } = string.Empty;
    public int? UnidadCodigoDGII { get; set; }
    public decimal PrecioBase { get; set; }
    public decimal TasaItbis { get; set; }
    public int IndicadorFacturacion { get; set; }
    public bool EsServicio { get; set; }
    public bool TieneImpuestoAdicional { get; set; }
    /// <summary>
    /// Kept separately from CasosAsociados, so nothing here keeps this count equal to the number of
    /// listed cases.
    /// </summary>
    public int CantidadApariciones { get; set; }
    public List<string> CasosAsociados { get; set; } = new();
}

/// <summary>Caso que referencia a otro (nota de crédito/débito sobre una factura del set).</summary>
public class DgiiDependenciaDetectada
{
    /// <summary>
    /// CasoHijo and CasoPadre hold CasoPrueba values; the parent is nullable for a reference that
    /// matches no case in the set.
    /// </summary>
    public string CasoHijo { get; set; } = string.Empty;
    public int TipoEcfHijo { get; set; }
    public string? CasoPadre { get; set; }
    public int TipoEcfPadre { get; set; }
    /// <summary>
    /// The referenced e-NCF as it appears in the sheet; this is the value that has to be looked up
    /// to find the parent.
    /// </summary>
    public string EncfReferenciaExcel { get; set; } = string.Empty;
    public int? CodigoModificacion { get; set; }
    public string? RazonModificacion { get; set; }
    /// <summary>
    /// Set by whoever builds the dependency; nothing here ties it to CasoPadre being non-null.
    /// </summary>
    public bool ResueltaEnArchivo { get; set; }
}
