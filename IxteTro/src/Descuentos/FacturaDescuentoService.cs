/*
 * Validates line and invoice-wide discounts against each product's authorized minimum price, the
 * company's discount settings and the user's permission matrix, then derives the fiscal amounts
 * (taxable base, ITBIS, totals) from the accepted values. Settings come from TSISTEMA_VARIABLES
 * and minimum prices from VCATEGORIA_PRODUCTOS, each held in a static time-limited cache that
 * every instance and thread shares. ValidarYCalcularLinea checks one line, and
 * ValidarYCalcularFactura runs it over every line, stops at the first rejection, spreads the
 * general discount and totals the invoice. RevalidarFacturaAntesDeGuardar rebuilds those requests
 * from detail and header DataRows, re-resolves catalog minimums and writes selected results back
 * only on success.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;

namespace IxteTro.Descuentos
{
    /// <summary>
    /// Servicio centralizado de facturación segura de descuentos.
    /// </summary>
    public class FacturaDescuentoService
    {
        // ─── Constantes de variables de sistema ──────────────────────────────
        public const string PARAM_PERMITIR_PRODUCTO  = "FACTURA_PERMITIR_DESCUENTO_PRODUCTO";
        /// <summary>
        /// These names must match the literals in the IN list of the ObtenerConfiguracion query; a
        /// variable added here but not to that list is never read and always takes its default.
        /// </summary>
        public const string PARAM_PERMITIR_SERVICIO  = "FACTURA_PERMITIR_DESCUENTO_SERVICIO";
        public const string PARAM_REQUIERE_MOTIVO    = "FACTURA_DESCUENTO_REQUIERE_MOTIVO";
        public const string PARAM_PERMITIR_PORCENTAJE= "FACTURA_DESCUENTO_PERMITIR_PORCENTAJE";
        public const string PARAM_PERMITIR_MONTO     = "FACTURA_DESCUENTO_PERMITIR_MONTO";
        public const string PARAM_MOSTRAR_MAXIMO     = "FACTURA_DESCUENTO_MOSTRAR_MAXIMO";
        public const string PARAM_IMPRIMIR_DETALLE   = "FACTURA_DESCUENTO_IMPRIMIR_DETALLE";
        public const string PARAM_REQUIERE_AUTORIZACION = "FACTURA_DESCUENTO_REQUIERE_AUTORIZACION";
        /// <summary>
        /// Shared text for every rejection where a price would end below the minimum: the line
        /// floor check, a prorated general discount on an undiscounted line, and the pre-save check
        /// in RevalidarFacturaAntesDeGuardar.
        /// </summary>
        public const string MENSAJE_BLOQUEO_PRECIO_MINIMO = "El descuento solicitado supera el límite permitido para este producto. El precio final no puede ser inferior al precio mínimo de venta autorizado.";

        /// <summary>
        /// May be null; the instance methods pass it straight to the static overloads, which then
        /// return a default configuration or a null minimum price instead of querying.
        /// </summary>
        private readonly IDataBD _db;

        public FacturaDescuentoService(IDataBD db = null)
        {
            _db = db;
        }
        // ─── Caché TTL / Configuración de descuentos ─────────────────────────
        private static readonly ConcurrentDictionary<int, (ConfiguracionDescuentosDTO cfg, DateTime expira)> _cacheConfig
            = new ConcurrentDictionary<int, (ConfiguracionDescuentosDTO, DateTime)>();
        /// <summary>
        /// A configuration entry stays valid for two minutes, so a change in TSISTEMA_VARIABLES can
        /// take that long to show up unless InvalidarCacheConfiguracion is called.
        /// </summary>
        private static readonly TimeSpan _ttlConfig = TimeSpan.FromMinutes(2);
        public static void InvalidarCacheConfiguracion(int empresaId = 0)
        {
            // Zero or a negative id clears every company's entry; a positive id removes only that
            // company's entry and does nothing if it was not cached.
            if (empresaId <= 0) _cacheConfig.Clear();
            else _cacheConfig.TryRemove(empresaId, out _);
        }
        // ─── Caché TTL / Precio mínimo por producto + UM ─────────────────────
        private static readonly ConcurrentDictionary<string, (PrecioMinimoResueltoDTO dto, DateTime expira)> _cachePrecioMinimo
            = new ConcurrentDictionary<string, (PrecioMinimoResueltoDTO, DateTime)>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Minimum-price entries last 60 seconds, and a product with no catalog row is cached as
        /// null for the same time, so a newly created product can keep resolving to null until
        /// expiry or eviction.
        /// </summary>
        private static readonly TimeSpan _ttlPrecioMinimo = TimeSpan.FromSeconds(60);
        public static void InvalidarCachePrecioMinimo(int empresaId = 0, int productoId = 0)
        {
            // With neither id positive the whole cache is dropped; otherwise entries are removed
            // by key prefix, since keys start with company and product as built in
            // ResolverPrecioMinimoProducto.
            if (empresaId <= 0 && productoId <= 0)
                _cachePrecioMinimo.Clear();
            else
            {
                // The trailing separator keeps the match exact: company 5 and product 12 give the
                // prefix "5|12|", which does not match keys for product 123 such as "5|123|...";
                // with only a company, "5|" drops every entry of that company.
                string prefijo = productoId > 0 ? (empresaId + "|" + productoId + "|") : (empresaId + "|");
                // ConcurrentDictionary.Keys returns a snapshot, so calling TryRemove inside the
                // loop does not disturb the enumeration.
                foreach (string k in _cachePrecioMinimo.Keys)
                    if (k.StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                        _cachePrecioMinimo.TryRemove(k, out _);
            }
        }

        // ─── ObtenerConfiguracion ────────────────────────────────────────────
        /// <summary>
        /// Lee la configuración de descuentos para facturación desde TSISTEMA_VARIABLES con caché TTL.
        /// Si las variables no existen, devuelve configuración por defecto conservadora.
        /// </summary>
        public ConfiguracionDescuentosDTO ObtenerConfiguracion(int empresaId)
        {
            // Uses the connection injected in the constructor; callers without an instance can use
            // the static overload with their own connection.
            return ObtenerConfiguracion(_db, empresaId);
        }

        public static ConfiguracionDescuentosDTO ObtenerConfiguracion(IDataBD db, int empresaId)
        {
            // Without a connection or with a non-positive company id, a freshly constructed DTO is
            // returned and the cache is not touched.
            if (db == null || empresaId <= 0)
                return new ConfiguracionDescuentosDTO();

            // A cached entry is used only while unexpired; an expired one stays in the dictionary
            // until a successful reload overwrites it.
            if (_cacheConfig.TryGetValue(empresaId, out var entry) && entry.expira > DateTime.UtcNow)
                return entry.cfg;

            // Created before the try so that a failed query still returns a DTO to the caller.
            var cfg = new ConfiguracionDescuentosDTO();
            try
            {
                // Reads only non-deleted rows of this company for the master key plus the eight
                // module variables; NOLOCK means the read does not wait on concurrent writes to
                // the table.
                var dt = db.GetSQL(@"
                    SELECT Variable, Valor
                    FROM dbo.TSISTEMA_VARIABLES WITH (NOLOCK)
                    WHERE Empresa_Id = @EmpresaId
                      AND Fecha_Deleted IS NULL
                      AND Variable IN (
                          'PERMITE_APLICAR_DESCUENTO',
                          'FACTURA_PERMITIR_DESCUENTO_PRODUCTO',
                          'FACTURA_PERMITIR_DESCUENTO_SERVICIO',
                          'FACTURA_DESCUENTO_REQUIERE_MOTIVO',
                          'FACTURA_DESCUENTO_PERMITIR_PORCENTAJE',
                          'FACTURA_DESCUENTO_PERMITIR_MONTO',
                          'FACTURA_DESCUENTO_MOSTRAR_MAXIMO',
                          'FACTURA_DESCUENTO_IMPRIMIR_DETALLE',
                          'FACTURA_DESCUENTO_REQUIERE_AUTORIZACION'
                      )",
                    new List<Parametro> { new Parametro("@EmpresaId", empresaId) });

                // Lookups ignore case; when the same variable appears in several rows, the first
                // row read wins, and a NULL Valor is stored as null so the flag falls back to its
                // default.
                var vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (dt != null)
                    foreach (DataRow row in dt.Rows)
                    {
                        string variable = row["Variable"]?.ToString()?.Trim();
                        string valor    = row["Valor"] == DBNull.Value ? null : row["Valor"]?.ToString()?.Trim();
                        if (!string.IsNullOrEmpty(variable) && !vars.ContainsKey(variable))
                            vars[variable] = valor;
                    }

                // Llave maestra PERMITE_APLICAR_DESCUENTO (default 1)
                bool llaveMaestra = ParsearVariableBool(vars, "PERMITE_APLICAR_DESCUENTO", defecto: true);

                // Si por defecto no existe la variable del módulo, hereda de la llave maestra
                cfg.PermitirDescuentoProducto      = ParsearVariableBool(vars, PARAM_PERMITIR_PRODUCTO,     defecto: llaveMaestra);
                // Module switches inherit the master key only when their own variable is missing
                // or blank. Example: PERMITE_APLICAR_DESCUENTO = "0" with no service row turns
                // service discounts off, while an explicit "S" for the service variable turns them
                // on regardless of the master key.
                cfg.PermitirDescuentoServicio      = ParsearVariableBool(vars, PARAM_PERMITIR_SERVICIO,     defecto: llaveMaestra);
                // The remaining flags have fixed defaults that do not depend on the master key.
                cfg.RequiereMotivo                 = ParsearVariableBool(vars, PARAM_REQUIERE_MOTIVO,       defecto: false);
                cfg.PermitirPorcentaje             = ParsearVariableBool(vars, PARAM_PERMITIR_PORCENTAJE,   defecto: true);
                cfg.PermitirMontoFijo              = ParsearVariableBool(vars, PARAM_PERMITIR_MONTO,        defecto: true);
                cfg.MostrarDescuentoMaximo         = ParsearVariableBool(vars, PARAM_MOSTRAR_MAXIMO,        defecto: false);
                cfg.ImprimirDetalleDescuento       = ParsearVariableBool(vars, PARAM_IMPRIMIR_DETALLE,      defecto: true);
                cfg.RequiereAutorizacionSupervisor = ParsearVariableBool(vars, PARAM_REQUIERE_AUTORIZACION, defecto: false);
                cfg.BloquearSinPrecioMinimo        = true; // regla operativa fija, no parametrizable

                // The same DTO instance is handed to every caller until it expires, so a caller
                // that changes its fields changes what the other callers see.
                _cacheConfig[empresaId] = (cfg, DateTime.UtcNow.Add(_ttlConfig));
            }
            catch (Exception ex)
            {
                // Por defecto conservador: permitir descuentos básicos
                ERPLogger.LogError(ex, "FacturaDescuentoService.ObtenerConfiguracion", "", empresaId);
            }
            // After an exception the DTO is returned with whatever fields were set before the
            // failure and is not cached, so the next call queries again.
            return cfg;
        }

        /// <summary>Convierte el valor de TSISTEMA_VARIABLES a bool usando la convención del proyecto.</summary>
        private static bool ParsearVariableBool(Dictionary<string, string> vars, string variable, bool defecto)
        {
            // A missing, null or whitespace value yields the default; any other value is parsed.
            if (vars == null || !vars.TryGetValue(variable, out string valor) || string.IsNullOrWhiteSpace(valor))
                return defecto;
            string v = valor.Trim().ToUpperInvariant();
            // Only the listed tokens count as true after trimming and upper-casing. Example: "si"
            // becomes "SI" and is true; "0", "N" or any unrecognized text is false rather than the
            // default.
            return v == "1" || v == "TRUE" || v == "SI" || v == "S" || v == "YES";
        }

        /// <summary>
        /// Resuelve el precio mínimo autorizado y los precios de referencia de un producto para una Unidad de Medida específica,
        /// aplicando el nivel de precio seleccionado, la validación de ITBIS por comprobante y la conversión por tasa de cambio.
        /// </summary>
        public PrecioMinimoResueltoDTO ResolverPrecioMinimoProducto(int empresaId, int productoId, int uMedidaId = 0, string nivelPrecio = "R", decimal tasaCambio = 1m, string monedaCodigo = "RD$", int tipoNcf = 2, decimal factorConversionUMedida = 1m)
        {
            // Instance wrapper over the static overload using the injected connection.
            return ResolverPrecioMinimoProducto(_db, empresaId, productoId, uMedidaId, nivelPrecio, tasaCambio, monedaCodigo, tipoNcf, factorConversionUMedida);
        }

        public static PrecioMinimoResueltoDTO ResolverPrecioMinimoProducto(IDataBD db, int empresaId, int productoId, int uMedidaId = 0, string nivelPrecio = "R", decimal tasaCambio = 1m, string monedaCodigo = "RD$", int tipoNcf = 2, decimal factorConversionUMedida = 1m)
        {
            // Invalid input returns null without reading or writing the cache.
            if (db == null || empresaId <= 0 || productoId <= 0)
                return null;

            // Every input that can change the result is part of the key, with nulls replaced by
            // the same defaults the calculation uses. Example: company 5, product 12, unit 0,
            // level "a", rate 1, RD$, type 2, factor 1 gives "5|12|0|A|1.0000|RD$|2|1.0000". Rates
            // or factors differing only past the fourth decimal share one entry.
            string cacheKey = $"{empresaId}|{productoId}|{uMedidaId}|{(nivelPrecio ?? "R").Trim().ToUpperInvariant()}|{tasaCambio:F4}|{(monedaCodigo ?? "RD$").Trim().ToUpperInvariant()}|{tipoNcf}|{factorConversionUMedida:F4}";
            // A hit can be a cached null, meaning the product had no catalog row during the last
            // lookup.
            if (_cachePrecioMinimo.TryGetValue(cacheKey, out var entry) && entry.expira > DateTime.UtcNow)
                return entry.dto;

            // Los artículos y servicios manejan su precio mínimo y de venta en la vista VCATEGORIA_PRODUCTOS.
            var dt = db.GetSQL(@"
                SELECT TOP 1
                    Producto_Id, Codigo_Barra, Nombre_Corto, EsServicio, EsOferta,
                    UMedida_Id, Unidad, Tasa_Itbis, EsExcentoItbis, PrecioConItbis,
                    Precio_Regular, Precio_Nivel_A, Precio_Nivel_B, Precio_Oferta, Precio_Minimo,
                    PrecioR, PrecioA, PrecioB, PrecioO, PrecioM
                FROM dbo.VCATEGORIA_PRODUCTOS WITH (NOLOCK)
                WHERE Producto_Id = @ProductoId
                  AND Empresa_Id = @EmpresaId",
                new List<Parametro>
                {
                    new Parametro("@ProductoId", productoId),
                    new Parametro("@EmpresaId", empresaId)
                });

            // Stays null when the view has no row for this product and company.
            PrecioMinimoResueltoDTO resultado = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];
                resultado = ConstruirPrecioMinimoDesdeFila(row, uMedidaId, nivelPrecio, tasaCambio, monedaCodigo, tipoNcf, factorConversionUMedida);
            }

            // The result is cached whether or not a row was found.
            _cachePrecioMinimo[cacheKey] = (resultado, DateTime.UtcNow.Add(_ttlPrecioMinimo));
            return resultado;
        }

        public static PrecioMinimoResueltoDTO ConstruirPrecioMinimoDesdeFila(DataRow row, int uMedidaId = 0, string nivelPrecio = "R", decimal tasaCambio = 1m, string monedaCodigo = "RD$", int tipoNcf = 2, decimal factorConversionUMedida = 1m)
        {
            // Works on any row with the view's column names; missing columns read as zero, false
            // or empty through the Get helpers.
            if (row == null) return null;

            // The row's ITBIS rate and exempt flag feed both the effective rate and the pricing
            // normalization below.
            decimal rawTasaItbis = GetDecimal(row, "Tasa_Itbis");            bool esExcento = GetBool(row, "EsExcentoItbis");
            // A missing PrecioConItbis column means prices are taken as tax-inclusive, unlike
            // GetBool, which would give false.
            bool precioConItbis = row.Table.Columns.Contains("PrecioConItbis") ? GetBool(row, "PrecioConItbis") : true;
            bool esServicio = GetBool(row, "EsServicio");
            bool esOferta = GetBool(row, "EsOferta");

            // The tax rate applies only to a receipt type above zero for a non-exempt item;
            // otherwise every price is normalized without ITBIS.
            decimal tasaEfectiva = (tipoNcf > 0 && !esExcento) ? rawTasaItbis : 0m;

            // Blank level means "R"; any level other than A or B falls through to the regular
            // price in ResolverPrecioListaPorNivel.
            string nivel = string.IsNullOrWhiteSpace(nivelPrecio) ? "R" : nivelPrecio.Trim().ToUpperInvariant();
            decimal precioNormalizado = ResolverPrecioListaPorNivel(row, nivel, esOferta, tipoNcf > 0 && !esExcento, precioConItbis, tasaEfectiva);
            // The minimum and offer prices go through the same normalization as the list price, so
            // all three are comparable in tax terms.
            decimal pm = NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Minimo"), row, "PrecioM", tipoNcf > 0 && !esExcento, precioConItbis, tasaEfectiva);
            decimal pf = NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Oferta"), row, "PrecioO", tipoNcf > 0 && !esExcento, precioConItbis, tasaEfectiva);

            // A non-positive unit factor is treated as 1, so the catalog price applies unchanged.
            decimal umFactor = factorConversionUMedida > 0 ? factorConversionUMedida : 1m;
            // The exchange rate divides prices only for a currency other than RD$ or DOP with a
            // positive rate different from 1. Example: USD at 58.50 turns a 1170.00 list price
            // into 20.00; RD$ at any rate keeps the divisor at 1.
            decimal tvc = (tasaCambio > 0 && !string.Equals(monedaCodigo?.Trim(), "RD$", StringComparison.OrdinalIgnoreCase) && !string.Equals(monedaCodigo?.Trim(), "DOP", StringComparison.OrdinalIgnoreCase) && tasaCambio != 1m) ? tasaCambio : 1m;

            // The list price is rounded half away from zero, but the minimum is rounded up.
            // Example: minimum 100 per unit, factor 12, rate 58.50: 1200 / 58.50 = 20.5128...,
            // which becomes 20.52 rather than 20.51.
            decimal pvConvertido = Math.Round((precioNormalizado * umFactor) / tvc, 2, MidpointRounding.AwayFromZero);
            // A zero minimum stays zero, which downstream code reads as no minimum configured.
            decimal pmConvertido = pm > 0 ? CeilingDosDecimales((pm * umFactor) / tvc) : 0;

            // NivelPrecio reports "O" whenever the row is flagged as an offer, even if a zero
            // offer price made the list price fall back to a level price; UnidadMedida defaults to
            // "UND" and TasaCambio holds the divisor actually applied.
            return new PrecioMinimoResueltoDTO
            {
                ProductoId = GetInt(row, "Producto_Id"),
                Codigo = GetString(row, "Codigo_Barra"),
                Descripcion = GetString(row, "Nombre_Corto"),
                EsServicio = esServicio,
                EsOferta = esOferta,
                UMedidaId = uMedidaId > 0 ? uMedidaId : GetInt(row, "UMedida_Id"),
                UnidadMedida = string.IsNullOrWhiteSpace(GetString(row, "Unidad")) ? "UND" : GetString(row, "Unidad"),
                NivelPrecio = esOferta ? "O" : nivel,
                MonedaCodigo = string.IsNullOrWhiteSpace(monedaCodigo) ? "RD$" : monedaCodigo.Trim(),
                TasaCambio = tvc,
                FactorConversionUMedida = umFactor,
                TasaItbis = tasaEfectiva,
                EsExcentoItbis = esExcento,
                PrecioConItbis = precioConItbis,
                PrecioListaOriginal = pvConvertido,
                PrecioOferta = pf > 0 ? Math.Round((pf * umFactor) / tvc, 2, MidpointRounding.AwayFromZero) : 0,
                PrecioMinimoAutorizado = pmConvertido
            };
        }

        private static decimal ResolverPrecioListaPorNivel(DataRow row, string nivel, bool esOferta, bool aplicaItbis, bool precioConItbis, decimal tasaItbis)
        {
            // Precedence is offer price (for offer items), then level A or B, then regular; each
            // step is skipped when its normalized value is zero.
            if (esOferta)
            {
                decimal pf = NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Oferta"), row, "PrecioO", aplicaItbis, precioConItbis, tasaItbis);
                if (pf > 0) return pf;
            }

            // Example: level "B" with Precio_Nivel_B and PrecioB both zero returns the regular
            // price.
            if (nivel == "A")
            {
                decimal pa = NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Nivel_A"), row, "PrecioA", aplicaItbis, precioConItbis, tasaItbis);
                if (pa > 0) return pa;
            }
            else if (nivel == "B")
            {
                decimal pb = NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Nivel_B"), row, "PrecioB", aplicaItbis, precioConItbis, tasaItbis);
                if (pb > 0) return pb;
            }

            // Fallback o nivel "R"
            return NormalizarPrecioConImpuesto(GetDecimal(row, "Precio_Regular"), row, "PrecioR", aplicaItbis, precioConItbis, tasaItbis);
        }

        private static decimal NormalizarPrecioConImpuesto(decimal raw, DataRow row, string colNorm, bool aplicaItbis, bool precioConItbis, decimal tasaItbis)
        {
            decimal res;
            // When the raw column is zero or less, the pre-normalized column is used and rounded
            // as stored, with no tax added; if both are zero the price counts as missing and 0 is
            // returned.
            if (raw <= 0)
            {
                decimal alt = GetDecimal(row, colNorm);
                if (alt <= 0) return 0m;
                // La columna normalizada se toma tal cual
                return Math.Round(alt, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                res = raw;
            }

            // Si el precio ya incluye ITBIS o el documento no causa ITBIS, retornamos sin tocar
            if (precioConItbis || !aplicaItbis || tasaItbis <= 0)
                return Math.Round(res, 2, MidpointRounding.AwayFromZero);

            // Precio sin impuestos en BD: aplicar ITBIS para que todos los cálculos posteriores sean uniformes
            decimal precioConItbisCalculado = res * (1m + tasaItbis / 100m);
            // Example: a net price of 100 at 18% gives 118.00; 84.75 gives 100.005, which rounds
            // away from zero to 100.01.
            return Math.Round(precioConItbisCalculado, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Calcula los límites máximos permitidos para descuento de un ítem en base a su precio de venta y precio mínimo autorizado configurado.
        /// </summary>
        public static (decimal montoMax, decimal porcMax, decimal porcUsuario, decimal montoUsuario)
            CalcularLimitesDescuento(decimal precioVenta, decimal precioMinimo, decimal? porcentajeMaximoUsuario = null)
        {
            // Without a positive price and a minimum no higher than it, every limit is zero, which
            // downstream means no discount room.
            if (precioVenta <= 0 || precioMinimo <= 0 || precioVenta < precioMinimo)
                return (0m, 0m, 0m, 0m);

            // Example: price 120, minimum 100 gives a maximum of 20.00 per unit.
            decimal montoMax = Math.Round(precioVenta - precioMinimo, 2, MidpointRounding.AwayFromZero);

            // Porcentaje máximo del producto truncado inferiormente a 4 decimales
            // Math.Floor(x * 10000) / 10000 trunca sin redondear (evita 16.6666 → 16.67)
            decimal porcMaxProducto = Math.Floor((precioVenta - precioMinimo) / precioVenta * 1_000_000m) / 10_000m;
            // Example: price 120, minimum 100: 20 / 120 = 0.1666..., times 1,000,000 is
            // 166666.66..., floored to 166666 and divided by 10,000 gives 16.6666. The clamps keep
            // the value between 0 and 100.
            if (porcMaxProducto < 0) porcMaxProducto = 0m;
            if (porcMaxProducto > 100) porcMaxProducto = 100m;

            // A null user cap leaves the product maximum; otherwise the cap is clamped to 0–100
            // and the lower of the two applies. Example: cap 10 with product maximum 16.6666 gives
            // 10.
            decimal porcMaxEfectivoUsuario = porcentajeMaximoUsuario.HasValue
                ? Math.Min(Math.Clamp(porcentajeMaximoUsuario.Value, 0m, 100m), porcMaxProducto)
                : porcMaxProducto;

            // Monto máximo derivado truncado a 2 decimales (piso, no redondeo) para no superar el 100%
            decimal montoMaxEfectivoUsuario = Math.Min(montoMax, Math.Floor(precioVenta * (porcMaxEfectivoUsuario / 100m) * 100m) / 100m);

            // Order is product amount, product percent, user percent, user amount; with the
            // example above the user amount is floor(120 × 0.10 × 100) / 100 = 12.00, below the
            // product's 20.00.
            return (montoMax, porcMaxProducto, porcMaxEfectivoUsuario, montoMaxEfectivoUsuario);
        }

        public static decimal SincronizarMontoDesdePorcentaje(decimal precioVenta, decimal porcentaje)
        {
            // Example: 10% of 120 gives 12.00; a zero or negative price or percent gives 0.
            if (precioVenta <= 0 || porcentaje <= 0) return 0m;
            return Math.Round(precioVenta * porcentaje / 100m, 2, MidpointRounding.AwayFromZero);
        }

        public static decimal SincronizarPorcentajeDesdeMonto(decimal precioVenta, decimal montoUnitario)
        {
            if (precioVenta <= 0 || montoUnitario <= 0) return 0m;
            // Example: 12 on 120 gives 10.0000; 7 on 120 gives 5.8333, kept to four decimals so
            // the percent can be converted back without losing cents.
            return Math.Round(montoUnitario / precioVenta * 100m, 4, MidpointRounding.AwayFromZero);
        }

        // ─── ValidarYCalcularLinea ────────────────────────────────────────────
        /// <summary>
        /// Valida y calcula el descuento de UNA línea de factura.
        /// Retorna resultado con importes recalculados. Si inválido, devuelve motivo.
        /// NUNCA confía en valores del front-end.
        /// </summary>
        public static ResultadoValidacionDescuentoLinea ValidarYCalcularLinea(
            SolicitudDescuentoLineaDTO sol,
            ConfiguracionDescuentosDTO cfg,
            MatrizPermisosDescuentos permisos)
        {
            // A null request is a programming error and throws; a null configuration is replaced
            // by a freshly constructed DTO.
            if (sol == null) throw new ArgumentNullException(nameof(sol));
            if (cfg == null) cfg = new ConfiguracionDescuentosDTO();

            // Price and minimum are rounded to two decimals once here, and the checks below use
            // these rounded copies, except the sign checks, which read the request directly.
            var res = new ResultadoValidacionDescuentoLinea
            {
                Cantidad                = sol.Cantidad,
                PrecioOriginalUnitario  = Math.Round(sol.PrecioOriginalUnitario, 2, MidpointRounding.AwayFromZero),
                PrecioMinimoAutorizado  = Math.Round(sol.PrecioMinimoAutorizado, 2, MidpointRounding.AwayFromZero),
                TipoDescuento           = sol.TipoDescuento,
                Motivo                  = sol.Motivo?.Trim() ?? string.Empty,
                UsuarioAutorizador      = sol.UsuarioAutorizador?.Trim() ?? string.Empty,
            };

            // ── Validación de precio original ─────────────────────────────────
            if (sol.Cantidad <= 0)
                return Rechazar(res, "CANTIDAD_INVALIDA", "La cantidad facturada debe ser mayor a cero.");
            if (sol.PrecioOriginalUnitario <= 0)
                return Rechazar(res, "PRECIO_INVALIDO", "El precio unitario de venta debe ser mayor a cero.");

            // ── Calcular límites del producto ─────────────────────────────────
            decimal porcUsuarioMax = permisos?.PorcentajeMaximoRol ?? 0m;
            // Limits are computed before any rejection, so even a rejected result carries the
            // maximums for display. With no permission matrix, 0 is passed as the user cap, but
            // the role check further down is skipped in that case.
            var (maxMonto, maxPorc, porcEfectivo, montoEfectivo) = CalcularLimitesDescuento(
                res.PrecioOriginalUnitario,
                res.PrecioMinimoAutorizado,
                porcUsuarioMax);

            // These four values are reported unchanged whatever path follows.
            res.DescuentoMaximoMontoProducto       = maxMonto;
            res.DescuentoMaximoPorcentajeProducto  = maxPorc;
            res.PorcentajeMaximoEfectivoUsuario    = porcEfectivo;
            res.MontoMaximoEfectivoUsuario         = montoEfectivo;

            // ── Integridad comercial (antes de cualquier descuento) ───────────
            if (sol.TienePrecioMinimoConfigurado
                && res.PrecioMinimoAutorizado > 0
                && res.PrecioOriginalUnitario < res.PrecioMinimoAutorizado)
            {
                // Runs before the elimination and no-discount paths, so a catalog price below its
                // minimum blocks every line of that product, discounted or not.
                return Rechazar(res, "PRECIO_LISTA_INFERIOR_MINIMO",
                    $"Inconsistencia comercial: el precio de venta actual ({res.PrecioOriginalUnitario:N2}) es inferior al precio mínimo autorizado. Regularice el precio en el catálogo antes de facturar.");
            }

            // ── Detectar si la línea trae descuento ───────────────────────────
            bool lineaConDescuento = !sol.EsEliminacion
                && sol.TipoDescuento != TipoDescuentoLinea.Ninguno
                && (sol.PorcentajeSolicitado != 0 || sol.MontoUnitarioSolicitado != 0);

            // Placed before the elimination branch, so removal requests carrying negative values
            // are rejected too.
            if (sol.PorcentajeSolicitado < 0 || sol.MontoUnitarioSolicitado < 0 || sol.DescuentoGeneralProrrateadoUnitario < 0)
                return Rechazar(res, "DESCUENTO_NEGATIVO", "No se permiten descuentos negativos.");

            // Type-specific caps on the raw request: a percentage above 100, or a fixed amount
            // above the rounded unit price. Example: price 50.00 with a fixed discount of 50.01 is
            // rejected; 50.00 passes this check.
            if (sol.TipoDescuento == TipoDescuentoLinea.Porcentaje && sol.PorcentajeSolicitado > 100m)
                return Rechazar(res, "DESCUENTO_SUPERIOR_100", "El porcentaje de descuento no puede ser superior al 100%.");

            if (sol.TipoDescuento == TipoDescuentoLinea.MontoFijo && sol.MontoUnitarioSolicitado > res.PrecioOriginalUnitario)
                return Rechazar(res, "PRECIO_FINAL_NEGATIVO", "El monto del descuento no puede superar el precio unitario ni generar un precio final negativo.");

            // ── Eliminación (restaurar original) ─────────────────────────────
            if (sol.EsEliminacion)
            {
                // The DESC_ELIMINAR permission is checked only when a permission matrix is
                // supplied.
                if (permisos != null && !permisos.TienePermiso("DESC_ELIMINAR"))
                    return Rechazar(res, "SIN_PERMISO_ELIMINAR", "No posee permisos autorizados para eliminar descuentos.");

                // Clearing type, amounts, motive and approver before CalcularImportesFiscalesLinea
                // makes the final price equal the original price.
                res.TipoDescuento          = TipoDescuentoLinea.Ninguno;
                res.PorcentajeAplicado     = 0m;
                res.DescuentoUnitario      = 0m;
                res.Motivo                 = string.Empty;
                res.UsuarioAutorizador     = string.Empty;
                CalcularImportesFiscalesLinea(res, sol);
                res.EsValido               = true;
                res.Mensaje                = "Descuento eliminado correctamente. Importes restaurados.";
                return res;
            }

            // ── Sin descuento (precio original sin cambios) ───────────────────
            if (!lineaConDescuento)
            {
                // Reached when the line is flagged with no type or has zero amounts; any requested
                // values are discarded.
                res.TipoDescuento       = TipoDescuentoLinea.Ninguno;
                res.PorcentajeAplicado  = 0m;
                res.DescuentoUnitario   = 0m;
                // A prorated general share on an undiscounted line still has to respect the
                // minimum, and requires one to exist.
                if (sol.DescuentoGeneralProrrateadoUnitario > 0)
                {
                    if (!sol.TienePrecioMinimoConfigurado || res.PrecioMinimoAutorizado <= 0)
                        return Rechazar(res, "SIN_PRECIO_MINIMO",
                            "No se puede aplicar descuento a '" + sol.Descripcion + "' porque no tiene precio mínimo de venta configurado.");

                    // Example: price 120.00, minimum 100.00, prorated share 25.00 gives 95.00 and
                    // is rejected; a share of 15.00 gives 105.00 and passes.
                    decimal precioFinalPruebaBase = Math.Round(res.PrecioOriginalUnitario - sol.DescuentoGeneralProrrateadoUnitario, 2, MidpointRounding.AwayFromZero);
                    if (precioFinalPruebaBase < res.PrecioMinimoAutorizado)
                        return Rechazar(res, "PRECIO_INFERIOR_MINIMO", MENSAJE_BLOQUEO_PRECIO_MINIMO);
                }
                // The fiscal amounts are computed only for accepted lines; rejected results keep
                // the amounts from before.
                CalcularImportesFiscalesLinea(res, sol);
                res.EsValido            = true;
                res.Mensaje             = "OK";
                return res;
            }

            // ── Validaciones de descuento activo ─────────────────────────────
            if (sol.EsServicio && !cfg.PermitirDescuentoServicio)
                return Rechazar(res, "DESCUENTO_SERVICIO_DESHABILITADO", "Los descuentos para servicios se encuentran deshabilitados por configuración del sistema.");
            // Service and product switches are separate, chosen by the request's EsServicio flag.
            if (!sol.EsServicio && !cfg.PermitirDescuentoProducto)
                return Rechazar(res, "DESCUENTO_PRODUCTO_DESHABILITADO", "Los descuentos para productos se encuentran deshabilitados por configuración del sistema.");

            // A type switched off blocks only that type, so with percentages off the same
            // reduction can still be entered as a fixed amount.
            if (sol.TipoDescuento == TipoDescuentoLinea.Porcentaje && !cfg.PermitirPorcentaje)
                return Rechazar(res, "TIPO_PORCENTAJE_DESHABILITADO", "Los descuentos porcentuales están deshabilitados por configuración del sistema.");
            if (sol.TipoDescuento == TipoDescuentoLinea.MontoFijo && !cfg.PermitirMontoFijo)
                return Rechazar(res, "TIPO_MONTO_DESHABILITADO", "Los descuentos por monto fijo están deshabilitados por configuración del sistema.");

            // ── Verificar permisos de operación ───────────────────────────────
            // REGLA OPERATIVA: aplicar descuento por renglón NO habilita modificación del precio original.
            // Solo se evalúa DESC_APLICAR o DESC_MODIFICAR según corresponda.
            if (permisos != null)
            {
                // A modification needs DESC_MODIFICAR and a first application needs DESC_APLICAR;
                // holding one does not grant the other.
                string codReq = sol.EsModificacion
                    ? "DESC_MODIFICAR"
                    : "DESC_APLICAR";
                if (!permisos.TienePermiso(codReq))
                    return Rechazar(res, "SIN_PERMISO", sol.EsModificacion
                        ? "No cuenta con permisos autorizados para modificar descuentos."
                        : "No cuenta con permisos autorizados para aplicar descuentos.");
            }

            // The motive is required only when a discount is actually being applied, not for
            // elimination or undiscounted lines.
            if (cfg.RequiereMotivo && string.IsNullOrWhiteSpace(sol.Motivo))
                return Rechazar(res, "MOTIVO_REQUERIDO", "Debe especificar el motivo del descuento.");

            // ── Sincronizar porcentaje <-> monto ─────────────────────────────
            decimal porcentajeFinal;
            decimal montoFinal;

            // Whichever value the user typed is kept and the other is derived from it. Example:
            // 15% of 120.00 gives 18.00; a fixed 18.00 on 120.00 gives 15.0000%.
            if (sol.TipoDescuento == TipoDescuentoLinea.Porcentaje)
            {
                porcentajeFinal = Math.Round(sol.PorcentajeSolicitado, 4, MidpointRounding.AwayFromZero);
                montoFinal      = SincronizarMontoDesdePorcentaje(res.PrecioOriginalUnitario, porcentajeFinal);
            }
            else
            {
                montoFinal      = Math.Round(sol.MontoUnitarioSolicitado, 2, MidpointRounding.AwayFromZero);
                porcentajeFinal = SincronizarPorcentajeDesdeMonto(res.PrecioOriginalUnitario, montoFinal);
            }

            if (porcentajeFinal > 100m)
                return Rechazar(res, "DESCUENTO_SUPERIOR_100", "El porcentaje de descuento no puede ser superior al 100%.");

            // ── Calcular precio final y validar piso ──────────────────────────
            // El precio efectivo incluye además la porción prorrateada del descuento general
            decimal precioFinal = Math.Round(res.PrecioOriginalUnitario - montoFinal, 2, MidpointRounding.AwayFromZero);
            // Example: price 120.00, discount 18.00 gives 102.00; with a prorated general share of
            // 3.00 the effective price is 99.00, which both the negative and minimum checks also
            // test.
            decimal precioEfectivoConGlobal = Math.Round(precioFinal - sol.DescuentoGeneralProrrateadoUnitario, 2, MidpointRounding.AwayFromZero);

            if (precioFinal < 0 || precioEfectivoConGlobal < 0)
                return Rechazar(res, "PRECIO_FINAL_NEGATIVO", "El descuento no puede generar un precio final negativo.");

            
            // Any active discount needs a configured positive minimum; without one the line is
            // rejected even for a small discount.
            if (!sol.TienePrecioMinimoConfigurado || res.PrecioMinimoAutorizado <= 0)
                return Rechazar(res, "SIN_PRECIO_MINIMO",
                    "No se permite aplicar descuentos a '" + sol.Descripcion + "' porque no posee un precio mínimo de venta configurado. Regularice la configuración del artículo.");

            // Both the line price and the price after the general share must stay at or above the
            // minimum. The computed amounts are stored before rejecting so the caller can show
            // what was attempted.
            if (precioFinal < res.PrecioMinimoAutorizado || precioEfectivoConGlobal < res.PrecioMinimoAutorizado)
            {
                res.PorcentajeAplicado         = porcentajeFinal;
                res.DescuentoUnitario          = montoFinal;
                res.PrecioFinalUnitario        = precioFinal;
                res.PrecioEfectivoConGlobalUnitario = precioEfectivoConGlobal;
                return Rechazar(res, "PRECIO_INFERIOR_MINIMO", MENSAJE_BLOQUEO_PRECIO_MINIMO);
            }
            // ── Validar contra límite efectivo usuario (rol ∩ usuario) ────────
            // El umbral es el MÁS RESTRICTIVO entre el porcentaje permitido por el rol
            // y el precio mínimo configurado en el producto. No puede superar ninguno de los dos.
            if (permisos != null && porcentajeFinal > porcEfectivo + 0.0001m)
            {
                // Solo pasa si tiene token de supervisor válido
                bool tieneToken = !string.IsNullOrWhiteSpace(sol.UsuarioAutorizador)
                    && sol.PorcentajeAutorizadoSupervisor.HasValue
                    && porcentajeFinal <= Math.Min(sol.PorcentajeAutorizadoSupervisor.Value, maxPorc) + 0.0001m;

                // The 0.0001 tolerance absorbs the last digit of four-decimal percentages. A
                // supervisor authorization passes only up to the lower of the supervisor's percent
                // and the product maximum. Example: role 10%, request 15%, supervisor 20%, product
                // maximum 16.6666%: the cap is 16.6666, so 15 passes and 17 would not.
                if (!tieneToken)
                {
                    res.PorcentajeAplicado         = porcentajeFinal;
                    res.DescuentoUnitario          = montoFinal;
                    res.PrecioFinalUnitario        = precioFinal;
                    res.PrecioEfectivoConGlobalUnitario = precioEfectivoConGlobal;

                    // With supervisor authorization enabled, the result comes back invalid with
                    // code REQUIERE_AUTORIZACION and RequiereAutorizacionSupervisor set instead of
                    // a plain rejection; no fiscal amounts are computed in either case.
                    if (cfg.RequiereAutorizacionSupervisor)
                    {
                        // Devuelve estado parcial para que el cliente solicite PIN y reintente
                        res.EsValido                 = false;
                        res.RequiereAutorizacionSupervisor = true;
                        res.CodigoRechazo            = "REQUIERE_AUTORIZACION";
                        res.Mensaje                  = $"El descuento solicitado ({porcentajeFinal:N2}%) excede el límite " +
                                                       $"autorizado para su rol ({porcEfectivo:N2}%). " +
                                                       $"Se requiere autorización de un supervisor.";
                        return res;
                    }

                    // Without that setting the excess is a final rejection carrying both
                    // percentages in the message.
                    return Rechazar(res, "LIMITE_ROL_EXCEDIDO",
                        $"El descuento solicitado ({porcentajeFinal:N2}%) supera el límite autorizado " +
                        $"para su usuario/rol ({porcEfectivo:N2}%).");
                }
            }

            // ── Descuento válido y calculado ──────────────────────────────────
            res.PorcentajeAplicado         = porcentajeFinal;
            res.DescuentoUnitario          = montoFinal;
            res.PrecioFinalUnitario        = precioFinal;
            res.PrecioEfectivoConGlobalUnitario = precioEfectivoConGlobal;
            // CalcularImportesFiscalesLinea recomputes the final and effective prices from
            // DescuentoUnitario, so the values assigned just above are reproduced with the same
            // rounding.
            CalcularImportesFiscalesLinea(res, sol);
            res.EsValido                   = true;
            res.Mensaje                    = "Descuento validado y aplicado correctamente.";
            return res;
        }

        /// <summary>Calcula los importes fiscales de la línea usando la tasa efectiva (global o producto).</summary>
        private static void CalcularImportesFiscalesLinea(
            ResultadoValidacionDescuentoLinea res, SolicitudDescuentoLineaDTO sol)
        {
            // ITBIS applies only when the invoice carries it, the item is not exempt and its rate
            // is positive; otherwise the exempt branch below runs.
            decimal tasaEfectiva = (sol.FacturaLlevaItbis && !sol.EsExcentoItbis && sol.TasaItbis > 0) ? sol.TasaItbis : 0m;
            // Example: an 18% rate gives a divisor of 1.18, used to pull the base out of
            // tax-inclusive prices.
            decimal divisorFiscal = 1m + tasaEfectiva / 100m;

            res.TasaItbisEfectiva = tasaEfectiva;

            // Calcular precios finales en base a los originales y descuentos (precios naturales incluyendo impuestos si aplica)
            res.PrecioFinalUnitario = Math.Round(res.PrecioOriginalUnitario - res.DescuentoUnitario, 2, MidpointRounding.AwayFromZero);
            // The effective price subtracts the prorated general share per unit but does not enter
            // the totals computed here.
            res.PrecioEfectivoConGlobalUnitario = Math.Round(res.PrecioFinalUnitario - sol.DescuentoGeneralProrrateadoUnitario, 2, MidpointRounding.AwayFromZero);

            // Quantity times unit price is rounded per total, so the line discount is the
            // difference of two rounded totals rather than quantity times the unit discount.
            decimal subnetoOriginalTotal = Math.Round(sol.Cantidad * res.PrecioOriginalUnitario, 2, MidpointRounding.AwayFromZero);
            decimal subnetoFinalTotal    = Math.Round(sol.Cantidad * res.PrecioFinalUnitario, 2, MidpointRounding.AwayFromZero);

            // This gross discount includes tax when prices include it; the base-level discount is
            // computed separately in each branch.
            res.DescuentoTotalLinea = Math.Max(0m, Math.Round(subnetoOriginalTotal - subnetoFinalTotal, 2, MidpointRounding.AwayFromZero));

            if (tasaEfectiva > 0)
            {
                if (sol.PrecioConItbis)
                {
                    // El precio seleccionado incluye ITBIS — descomponer en base + impuesto
                    res.PrecioOriginalSinItbis = Math.Round(res.PrecioOriginalUnitario / divisorFiscal, 4, MidpointRounding.AwayFromZero);
                    // Example: price 118.00, discount 18.00, quantity 2, rate 18%: totals 236.00
                    // and 200.00, base 200 / 1.18 = 169.49, ITBIS 30.51. The original unit net is
                    // kept to four decimals and the final net to two.
                    res.PrecioFinalSinItbis    = Math.Round(res.PrecioFinalUnitario    / divisorFiscal, 2, MidpointRounding.AwayFromZero);
                    res.TotalLinea             = subnetoFinalTotal;
                    res.BaseImponible          = Math.Round(subnetoFinalTotal / divisorFiscal, 2, MidpointRounding.AwayFromZero);
                    // Taking ITBIS as total minus base makes base plus tax equal the line total
                    // exactly, with no extra cent from separate rounding.
                    res.ItbisLinea             = Math.Round(res.TotalLinea - res.BaseImponible, 2, MidpointRounding.AwayFromZero);
                    // Descuento aplicado sobre la base imponible (para el XML y el P310 del 607)
                    decimal baseOriginalTotal  = Math.Round(subnetoOriginalTotal / divisorFiscal, 2, MidpointRounding.AwayFromZero);
                    // Continuing the example: original base 236 / 1.18 = 200.00, so the base-level
                    // discount is 200.00 − 169.49 = 30.51.
                    res.DescuentoBaseImponible = Math.Max(0m, Math.Round(baseOriginalTotal - res.BaseImponible, 2, MidpointRounding.AwayFromZero));
                }
                else
                {
                    // El precio sin ITBIS almacenado — aplicar impuesto sobre el precio con descuento
                    res.PrecioOriginalSinItbis = Math.Round(res.PrecioOriginalUnitario, 4, MidpointRounding.AwayFromZero);
                    // Net prices: the discounted price is itself the base. Example: price 100.00,
                    // discount 10.00, quantity 2, rate 18%: base 180.00, base discount 20.00,
                    // ITBIS 32.40, total 212.40.
                    res.PrecioFinalSinItbis    = res.PrecioFinalUnitario;
                    decimal baseOriginalTotal  = subnetoOriginalTotal;
                    res.BaseImponible          = subnetoFinalTotal;
                    res.DescuentoBaseImponible = Math.Max(0m, Math.Round(baseOriginalTotal - res.BaseImponible, 2, MidpointRounding.AwayFromZero));
                    res.ItbisLinea             = Math.Round(res.BaseImponible * (tasaEfectiva / 100m), 2, MidpointRounding.AwayFromZero);
                    res.TotalLinea             = Math.Round(res.BaseImponible + res.ItbisLinea, 2, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                // Exento — sin ITBIS
                res.PrecioOriginalSinItbis = Math.Round(res.PrecioOriginalUnitario, 4, MidpointRounding.AwayFromZero);
                // Without tax, base and total are the discounted subtotal, and the base-level
                // discount equals the gross line discount.
                res.PrecioFinalSinItbis    = res.PrecioFinalUnitario;
                res.BaseImponible          = subnetoFinalTotal;
                res.DescuentoBaseImponible = res.DescuentoTotalLinea;
                res.ItbisLinea             = 0m;
                res.TotalLinea             = subnetoFinalTotal;
            }
        }

        /// <summary>
        /// Mutates and returns the same result object, so fields filled before the rejection stay
        /// readable by the caller.
        /// </summary>
        private static ResultadoValidacionDescuentoLinea Rechazar(
            ResultadoValidacionDescuentoLinea res, string codigo, string mensaje)
        {
            res.EsValido      = false;
            res.CodigoRechazo = codigo;
            res.Mensaje       = mensaje;
            return res;
        }

        // ═══ MÉTODO: ValidarYCalcularFactura ════════════════════════════════

        /// <summary>
        /// Valida todas las líneas de la factura + descuento general.
        /// Prorratea el descuento general por BaseImponible FINAL (ya descontada línea).
        /// Devuelve el resumen completo calculado desde cero.
        /// </summary>
        public static ResumenFacturaDescuentosDTO ValidarYCalcularFactura(
            IReadOnlyList<LineaFacturaDescuentoDTO> lineas,
            decimal porcentajeDescuentoGeneral,
            decimal montoDescuentoGeneralSolicitado,
            bool descuentoGeneralPorMonto,
            ConfiguracionDescuentosDTO cfg,
            MatrizPermisosDescuentos permisos)
        {
            // A null configuration is replaced by a freshly constructed DTO, as in
            // ValidarYCalcularLinea.
            if (cfg == null) cfg = new ConfiguracionDescuentosDTO();

            var resumen = new ResumenFacturaDescuentosDTO();
            // A null or empty line list returns the new summary without any checks or totals.
            if (lineas == null || lineas.Count == 0) return resumen;

            // Negative inputs are rejected in both modes, before any line is processed.
            if (porcentajeDescuentoGeneral < 0 || montoDescuentoGeneralSolicitado < 0)
            {
                resumen.EsValido = false;
                resumen.CodigoRechazo = "DESCUENTO_NEGATIVO";
                resumen.MensajeError = "El descuento general no puede ser negativo.";
                return resumen;
            }

            // The 100% cap applies only in percentage mode; an amount is checked against the
            // subtotal later.
            if (!descuentoGeneralPorMonto && porcentajeDescuentoGeneral > 100m)
            {
                resumen.EsValido = false;
                resumen.CodigoRechazo = "DESCUENTO_SUPERIOR_100";
                resumen.MensajeError = "El porcentaje de descuento general no puede ser superior al 100%.";
                return resumen;
            }

            // Only the field matching the selected mode decides whether a general discount exists;
            // the other field is ignored.
            bool tieneDescGeneral = descuentoGeneralPorMonto 
                ? (montoDescuentoGeneralSolicitado > 0) 
                : (porcentajeDescuentoGeneral > 0);

            // The permission is checked up front only when a general discount is requested and a
            // matrix is supplied.
            if (tieneDescGeneral && permisos != null && !permisos.TienePermiso("DESC_GENERAL_APLICAR"))
            {
                resumen.EsValido = false;
                resumen.CodigoRechazo = "SIN_PERMISO_GENERAL";
                resumen.MensajeError = "No cuenta con permisos autorizados para aplicar descuentos generales.";
                return resumen;
            }

            // ── Paso 1: Calcular cada línea ───────────────────────────────────
            decimal subtotalBruto = 0m;
            // Sum of line bases after line discounts; the general discount is prorated and capped
            // against this figure.
            decimal subtotalAntesGeneral = 0m; // BaseImponible total (base para prorratear el general)
            decimal totalDcProductos = 0m;
            decimal totalDcServicios = 0m;
            // Product and service totals collect base-level discounts, while totalDcLinea collects
            // gross ones for the customer savings figure.
            decimal totalDcLinea     = 0m;

            foreach (var linea in lineas)
            {
                // Credit-note lines skip validation: price stays as given, base and total both
                // equal quantity times price with no ITBIS split, and they are left out of the
                // subtotals and the proration.
                if (linea.EsNotaCredito)
                {
                    // Nota de crédito: pasa directo sin descuentos de UI (sus descuentos
                    // ya están calculados en la factura original)
                    var resNC = new ResultadoValidacionDescuentoLinea
                    {
                        EsValido = true,
                        Cantidad = linea.Cantidad,
                        PrecioOriginalUnitario = linea.PrecioOriginalUnitario,
                        PrecioFinalUnitario    = linea.PrecioOriginalUnitario,
                        BaseImponible          = Math.Round(linea.Cantidad * linea.PrecioOriginalUnitario, 2, MidpointRounding.AwayFromZero),
                        TotalLinea             = Math.Round(linea.Cantidad * linea.PrecioOriginalUnitario, 2, MidpointRounding.AwayFromZero),
                    };
                    resumen.Lineas.Add(new LineaFacturaCalculadaDTO
                    {
                        ItemNumero              = linea.ItemNumero,
                        ProductoId              = linea.ProductoId,
                        Descripcion             = linea.Descripcion,
                        EsServicio              = linea.EsServicio,
                        EsNotaCredito           = true,
                        ResultadoLinea          = resNC,
                        BaseImponibleFinalConGlobal = resNC.BaseImponible,
                        TotalLineaFinalConGlobal    = resNC.TotalLinea
                    });
                    continue;
                }

                // Elimination, modification and the prorated general share are not set here, so
                // the line is validated with whatever the DTO holds for them unset.
                var sol = new SolicitudDescuentoLineaDTO
                {
                    ProductoId               = linea.ProductoId,
                    Descripcion              = linea.Descripcion,
                    EsServicio               = linea.EsServicio,
                    EsOferta                 = linea.EsOferta,
                    Cantidad                 = linea.Cantidad,
                    PrecioOriginalUnitario   = linea.PrecioOriginalUnitario,
                    PrecioMinimoAutorizado   = linea.PrecioMinimoAutorizado,
                    TienePrecioMinimoConfigurado = linea.TienePrecioMinimoConfigurado,
                    TasaItbis                = linea.TasaItbis,
                    EsExcentoItbis           = linea.EsExcentoItbis,
                    PrecioConItbis           = linea.PrecioConItbis,
                    FacturaLlevaItbis        = linea.FacturaLlevaItbis,
                    TipoDescuento            = linea.TipoDescuento,
                    PorcentajeSolicitado     = linea.PorcentajeDescuento,
                    MontoUnitarioSolicitado  = linea.DescuentoUnitario,
                    Motivo                   = linea.MotivoDescuento,
                    UsuarioAutorizador       = linea.UsuarioAutorizador,
                    PorcentajeAutorizadoSupervisor = linea.PorcentajeAutorizadoSupervisor,
                };
                // Each line is validated on its own before the general discount is known.
                var res = ValidarYCalcularLinea(sol, cfg, permisos);

                // The first failing line ends the whole run with its code and a message naming the
                // item; a line waiting for supervisor approval also stops here, with code
                // REQUIERE_AUTORIZACION.
                if (!res.EsValido)
                {
                    resumen.EsValido            = false;
                    resumen.CodigoRechazo        = res.CodigoRechazo;
                    resumen.MensajeError         = $"Línea #{linea.ItemNumero} ({linea.Descripcion}): {res.Mensaje}";
                    resumen.ItemNumeroConError   = linea.ItemNumero;
                    return resumen;
                }

                // Adding the base-level discount back rebuilds the base before line discounts.
                // Example from the tax-inclusive case: 169.49 + 30.51 = 200.00.
                decimal baseOriginalLinea = Math.Round(res.BaseImponible + res.DescuentoBaseImponible, 2, MidpointRounding.AwayFromZero);
                subtotalBruto += baseOriginalLinea;
                subtotalAntesGeneral += res.BaseImponible;
                totalDcLinea += res.DescuentoTotalLinea;

                // Services and products are split by the input line's flag.
                if (linea.EsServicio) totalDcServicios += res.DescuentoBaseImponible;
                else                  totalDcProductos += res.DescuentoBaseImponible;

                // The final-with-general fields start as the line's own values; lines that receive
                // a share are overwritten in step 2.
                resumen.Lineas.Add(new LineaFacturaCalculadaDTO
                {
                    ItemNumero                  = linea.ItemNumero,
                    ProductoId                  = linea.ProductoId,
                    Descripcion                 = linea.Descripcion,
                    EsServicio                  = linea.EsServicio,
                    EsNotaCredito               = false,
                    ResultadoLinea              = res,
                    PrecioEfectivoFinalUnitario = res.PrecioFinalUnitario,
                    BaseImponibleFinalConGlobal = res.BaseImponible,
                    ItbisFinalConGlobal         = res.ItbisLinea,
                    TotalLineaFinalConGlobal    = res.TotalLinea
                });
            }

            // ── Paso 2: Validar y calcular descuento general ──────────────────
            decimal dcGeneral = 0m;
            decimal porcGeneralAplicado = 0m;

            // A zero subtotal skips the general discount entirely, leaving both the amount and the
            // percent at zero.
            if (tieneDescGeneral && subtotalAntesGeneral > 0)
            {
                if (descuentoGeneralPorMonto)
                {
                    // Validar contra el subtotal base (con redondeo de tolerancia de 0.01)
                    if (montoDescuentoGeneralSolicitado > subtotalAntesGeneral + 0.01m)
                    {
                        resumen.EsValido = false;
                        resumen.CodigoRechazo = "DESCUENTO_GENERAL_EXCEDE_SUBTOTAL";
                        resumen.MensajeError = $"El descuento general ({montoDescuentoGeneralSolicitado:N2}) supera el subtotal disponible tras descuentos individuales ({subtotalAntesGeneral:N2}).";
                        return resumen;
                    }

                    // Example: subtotal 1000.00 and a requested 50.00 give 50.00 and 5.0000%;
                    // amounts up to one cent over the subtotal are accepted.
                    dcGeneral = Math.Round(montoDescuentoGeneralSolicitado, 2, MidpointRounding.AwayFromZero);
                    porcGeneralAplicado = Math.Round((dcGeneral / subtotalAntesGeneral) * 100m, 4, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Example: 7.5% of a 1000.00 subtotal gives 75.00.
                    porcGeneralAplicado = Math.Round(porcentajeDescuentoGeneral, 4, MidpointRounding.AwayFromZero);
                    // Calcular sobre base imponible (después de descuento de línea)
                    dcGeneral = Math.Round(subtotalAntesGeneral * porcGeneralAplicado / 100m, 2, MidpointRounding.AwayFromZero);
                }

                // Límite del rol también aplica al general
                if (permisos != null && porcGeneralAplicado > permisos.PorcentajeMaximoRol + 0.0001m)
                {
                    // The role limit applies to the general percent as is; unlike line discounts,
                    // no supervisor authorization can lift it.
                    resumen.EsValido          = false;
                    resumen.CodigoRechazo     = "LIMITE_ROL_GENERAL_EXCEDIDO";
                    resumen.MensajeError      = $"El descuento general ({porcGeneralAplicado:N2}%) excede el límite " +
                                               $"autorizado para su rol ({permisos.PorcentajeMaximoRol:N2}%).";
                    return resumen;
                }

                // Prorratear entre las líneas (no notas de crédito) con base imponible positiva
                var lineasProvRes = resumen.Lineas.Where(l => !l.EsNotaCredito && l.ResultadoLinea.BaseImponible > 0).ToList();
                
                // Running total of shares already assigned, so the last line can absorb the
                // rounding remainder.
                decimal dcAsignado = 0m;
                for (int i = 0; i < lineasProvRes.Count; i++)
                {
                    var calc = lineasProvRes[i];
                    // Looks up the input line by item number to read its tax and minimum-price
                    // flags.
                    var linRef = lineas.First(x => x.ItemNumero == calc.ItemNumero);
                    var resLinea = calc.ResultadoLinea;
                    
                    decimal dcLinea;
                    // Every line but the last gets its rounded share of the base; the last gets
                    // the remainder, so the shares add up to dcGeneral exactly. Example: 10.00
                    // over three bases of 100 gives 3.33, 3.33 and 3.34.
                    if (i == lineasProvRes.Count - 1)
                    {
                        dcLinea = Math.Round(dcGeneral - dcAsignado, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        dcLinea = Math.Round(dcGeneral * (resLinea.BaseImponible / subtotalAntesGeneral), 2, MidpointRounding.AwayFromZero);
                    }
                    dcAsignado += dcLinea;

                    // Calcular monto bruto prorrateado para compararlo contra el precio mínimo bruto del catálogo
                    decimal factorItbis = 1m + (resLinea.TasaItbisEfectiva / 100m);
                    // Shares are computed on the taxable base, so for tax-inclusive prices the
                    // share is grossed up to compare with catalog prices. Example: share 10.00 at
                    // 18% gives 11.80.
                    decimal dcLineaBruto = linRef.PrecioConItbis ? Math.Round(dcLinea * factorItbis, 2, MidpointRounding.AwayFromZero) : dcLinea;
                    // The per-unit share is rounded up, so the minimum check errs toward a lower
                    // price. Example: 11.80 over 3 units is 3.9333..., taken as 3.94.
                    decimal dcUnitarioBruto = resLinea.Cantidad > 0 ? CeilingDosDecimales(dcLineaBruto / resLinea.Cantidad) : dcLineaBruto;

                    // A line that receives a share needs a configured minimum, even if it carried
                    // no line discount.
                    if (!linRef.TienePrecioMinimoConfigurado || resLinea.PrecioMinimoAutorizado <= 0)
                    {
                        resumen.EsValido = false;
                        resumen.CodigoRechazo = "SIN_PRECIO_MINIMO_GENERAL";
                        resumen.ItemNumeroConError = calc.ItemNumero;
                        resumen.MensajeError = "No se puede aplicar el descuento general porque '" 
                            + calc.Descripcion + "' no posee un precio mínimo de venta configurado.";
                        return resumen;
                    }

                    // The new effective price is the line's final unit price minus the per-unit
                    // gross share, and it must not fall below the minimum.
                    decimal nuevoPrecioEfectivoUnitario = Math.Round(resLinea.PrecioFinalUnitario - dcUnitarioBruto, 2, MidpointRounding.AwayFromZero);

                    if (nuevoPrecioEfectivoUnitario < resLinea.PrecioMinimoAutorizado)
                    {
                        resumen.EsValido = false;
                        resumen.CodigoRechazo = "DESCUENTO_GENERAL_VIOLA_MINIMO";
                        resumen.ItemNumeroConError = calc.ItemNumero;
                        resumen.MensajeError = "El descuento general no puede aplicarse porque el producto/servicio '" 
                            + calc.Descripcion + "' quedaría por debajo de su precio mínimo autorizado.";
                        return resumen;
                    }

                    // Actualizar resultados calculados en el listado
                    calc.DescuentoGeneralProrrateadoBase    = dcLinea;
                    // Both forms of the share are stored: the base amount is written back to the
                    // detail rows, and the gross amount feeds the customer savings.
                    calc.DescuentoGeneralProrrateadoConItbis = dcLineaBruto;
                    calc.PrecioEfectivoFinalUnitario         = nuevoPrecioEfectivoUnitario;
                    // The base is reduced by the share and ITBIS recomputed at the line's rate on
                    // that base, then added to give the new total.
                    calc.BaseImponibleFinalConGlobal         = Math.Round(Math.Max(0m, resLinea.BaseImponible - dcLinea), 2, MidpointRounding.AwayFromZero);
                    calc.ItbisFinalConGlobal                 = resLinea.TasaItbisEfectiva > 0m
                        ? Math.Round(calc.BaseImponibleFinalConGlobal * (resLinea.TasaItbisEfectiva / 100m), 2, MidpointRounding.AwayFromZero)
                        : 0m;
                    calc.TotalLineaFinalConGlobal            = Math.Round(calc.BaseImponibleFinalConGlobal + calc.ItbisFinalConGlobal, 2, MidpointRounding.AwayFromZero);
                }
            }

            // ── Paso 3: Resumen fiscal total ──────────────────────────────────
            resumen.SubTotalBruto              = Math.Round(subtotalBruto, 2, MidpointRounding.AwayFromZero);
            // Line discounts are reported separately for products and services at the base level;
            // the general discount is reported by amount and by percent.
            resumen.TotalDescuentoProductos    = Math.Round(totalDcProductos, 2, MidpointRounding.AwayFromZero);
            resumen.TotalDescuentoServicios    = Math.Round(totalDcServicios, 2, MidpointRounding.AwayFromZero);
            resumen.DescuentoGeneral           = Math.Round(dcGeneral, 2, MidpointRounding.AwayFromZero);
            resumen.PorcentajeDescuentoGeneral = porcGeneralAplicado;

            // Taxable subtotal and ITBIS come only from invoice lines, using the values after the
            // general discount.
            decimal subtotalDespues = resumen.Lineas.Where(l => !l.EsNotaCredito).Sum(l => l.BaseImponibleFinalConGlobal);
            decimal itbisTotal      = resumen.Lineas.Where(l => !l.EsNotaCredito).Sum(l => l.ItbisFinalConGlobal);
            decimal totalNC         = resumen.Lineas.Where(l => l.EsNotaCredito).Sum(l => l.TotalLineaFinalConGlobal);

            resumen.SubTotalDespuesDescuentos  = Math.Round(subtotalDespues, 2, MidpointRounding.AwayFromZero);
            resumen.TotalItbis                 = Math.Round(itbisTotal, 2, MidpointRounding.AwayFromZero);
            // Credit-note totals are added to the final total as given, without any sign change
            // here.
            resumen.TotalFinal                 = Math.Round(subtotalDespues + itbisTotal + totalNC, 2, MidpointRounding.AwayFromZero);
            // Customer savings combine the gross line discounts with the gross general shares.
            resumen.AhorroTotalCliente         = Math.Round(totalDcLinea + resumen.Lineas.Where(l => !l.EsNotaCredito).Sum(l => l.DescuentoGeneralProrrateadoConItbis), 2, MidpointRounding.AwayFromZero);

            return resumen;
        }

        // ─── RevalidarFacturaAntesDeGuardar ───────────────────────────────────
        /// <summary>
        /// Revalida todo el detalle de una factura antes de guardar.
        /// SIEMPRE recalcula desde los valores originales.
        /// No confía en lo que mandó el front-end.
        /// </summary>
        public ResumenFacturaDescuentosDTO RevalidarFacturaAntesDeGuardar(
            int empresaId,
            DataTable dtDetalle,
            DataRow rowEncabezado,
            ContextoDescuentoUsuario ctx,
            int tipoNcf = 2,
            decimal tasaCambio = 1m,
            string monedaCodigo = "RD$")
        {
            // An empty or null detail returns a summary marked valid with no totals, and nothing
            // is written.
            var resumenVacio = new ResumenFacturaDescuentosDTO { EsValido = true };
            if (dtDetalle == null || dtDetalle.Rows.Count == 0) return resumenVacio;

            // Both configuration and permissions are read fresh for this check, with the
            // configuration going through its cache.
            var cfg    = ObtenerConfiguracion(_db, empresaId);
            // The user's permission matrix comes from FacturaDescuentoAutorizacionBLL for the
            // given context and is passed to every line check.
            var permisos = FacturaDescuentoAutorizacionBLL.ObtenerPermisosUsuario(_db, ctx);

            // Leer descuentos generales del encabezado
            decimal porcentajeGeneral     = rowEncabezado != null && rowEncabezado.Table.Columns.Contains("PorcDescto")
                                            && rowEncabezado["PorcDescto"] != DBNull.Value
                                            ? Convert.ToDecimal(rowEncabezado["PorcDescto"]) : 0m;
            // Header columns that are missing or DBNull read as zero, which means no general
            // discount.
            decimal montoGeneralSol       = rowEncabezado != null && rowEncabezado.Table.Columns.Contains("Descuento_General")
                                            && rowEncabezado["Descuento_General"] != DBNull.Value
                                            ? Convert.ToDecimal(rowEncabezado["Descuento_General"]) : 0m;

            var lineasDTO = new List<LineaFacturaDescuentoDTO>();
            int itemSecuencial = 0;
            foreach (DataRow row in dtDetalle.Rows)
            {
                // Deleted rows are skipped here and in the write-back, since reading their values
                // would throw.
                if (row.RowState == DataRowState.Deleted) continue;
                // Counts every non-deleted row and serves as the item number when the row has
                // none.
                itemSecuencial++;

                // Rows with no Tipo column or a null value are treated as "P"; only "NC" takes the
                // credit-note path.
                string tipoFila  = row.Table.Columns.Contains("Tipo") && row["Tipo"] != DBNull.Value ? row["Tipo"].ToString().Trim().ToUpperInvariant() : "P";
                int itemNumero = row.Table.Columns.Contains("ItemNumero") && row["ItemNumero"] != DBNull.Value
                    ? Convert.ToInt32(row["ItemNumero"]) : itemSecuencial;

                // Rows with a non-positive item number are ignored unless they are credit notes.
                if (itemNumero <= 0 && tipoFila != "NC") continue;

                int    prodId   = GetInt(row, "Producto_Id");
                string desc     = GetString(row, "Descripcion");
                decimal cant    = GetDecimal(row, "Cantidad");
                decimal price   = GetDecimal(row, "Precio");
                // Precio_Original is used only when it is positive; otherwise the row's current
                // price stands in as the original.
                decimal precioOriginalActual = row.Table.Columns.Contains("Precio_Original") && row["Precio_Original"] != DBNull.Value && GetDecimal(row, "Precio_Original") > 0
                    ? GetDecimal(row, "Precio_Original")
                    : price;

                // Credit-note rows carry only quantity and current price; ValidarYCalcularFactura
                // passes them through unchecked.
                if (tipoFila == "NC")
                {
                    lineasDTO.Add(new LineaFacturaDescuentoDTO
                    {
                        ItemNumero           = itemNumero,
                        ProductoId           = prodId,
                        Descripcion          = desc,
                        EsNotaCredito        = true,
                        Cantidad             = cant,
                        PrecioOriginalUnitario = price
                    });
                    continue;
                }

                string nivelPrecio = GetString(row, "Nivel_Precio");
                int    umId        = GetInt(row, "UMedida_Id");

                // Resolver precio mínimo oficial del catálogo desde BD
                var pmOficial = (_db != null && prodId > 0)
                    ? ResolverPrecioMinimoProducto(_db, empresaId, prodId, umId, nivelPrecio, tasaCambio, monedaCodigo, tipoNcf: tipoNcf)
                    : null;

                // The catalog minimum wins whenever the catalog returns a row, even if that
                // minimum is zero; the row's own column is read only when there is no catalog
                // result.
                decimal pm = pmOficial?.PrecioMinimoAutorizado
                    ?? (row.Table.Columns.Contains("Precio_Minimo_Autorizado") ? GetDecimal(row, "Precio_Minimo_Autorizado") : 0m);

                bool conPM = pm > 0;

                // Checks the price already stored on the row, after any discount, before discount
                // validation runs.
                if (conPM && price < pm)
                {
                    return new ResumenFacturaDescuentosDTO
                    {
                        EsValido = false,
                        CodigoRechazo = "PRECIO_INFERIOR_MINIMO",
                        ItemNumeroConError = itemNumero,
                        MensajeError = $"Línea #{itemNumero} ({desc}): {MENSAJE_BLOQUEO_PRECIO_MINIMO}"
                    };
                }

                string tipDesc  = GetString(row, "Tipo_Descuento");
                decimal porcDesc = GetDecimal(row, "Porc_Descuento");
                decimal montDesc = GetDecimal(row, "Descuento_Unitario");

                // A row with no discount type but a price below its original is treated as a
                // fixed-amount discount. Example: original 150.00, price 135.00 gives 15.00 and
                // 10.0000%. The enum name "MontoFijo" is parsed back by ParseTipoDescuento.
                if (ParseTipoDescuento(tipDesc) == TipoDescuentoLinea.Ninguno && precioOriginalActual > price)
                {
                    tipDesc = TipoDescuentoLinea.MontoFijo.ToString();
                    montDesc = Math.Round(precioOriginalActual - price, 2, MidpointRounding.AwayFromZero);
                    porcDesc = SincronizarPorcentajeDesdeMonto(precioOriginalActual, montDesc);
                }

                // Service, offer, exemption and tax-inclusion flags prefer the catalog result when
                // present; the ITBIS rate always comes from the row, and the invoice carries ITBIS
                // whenever the receipt type is above zero.
                lineasDTO.Add(new LineaFacturaDescuentoDTO
                {
                    ItemNumero               = itemNumero,
                    ProductoId               = prodId,
                    Descripcion              = desc,
                    EsServicio               = pmOficial?.EsServicio ?? GetBool(row, "EsServicio"),
                    EsOferta                 = pmOficial?.EsOferta ?? GetBool(row, "EsOferta"),
                    Cantidad                 = cant,
                    PrecioOriginalUnitario   = precioOriginalActual,
                    PrecioMinimoAutorizado   = pm,
                    TienePrecioMinimoConfigurado = conPM,
                    TasaItbis                = GetDecimal(row, "Tasa_Itbis"),
                    EsExcentoItbis           = pmOficial?.EsExcentoItbis ?? GetBool(row, "EsExcentoItbis"),
                    PrecioConItbis           = pmOficial?.PrecioConItbis ?? (!row.Table.Columns.Contains("PrecioConItbis") || GetBool(row, "PrecioConItbis")),
                    FacturaLlevaItbis        = tipoNcf > 0,
                    TipoDescuento            = ParseTipoDescuento(tipDesc),
                    PorcentajeDescuento      = porcDesc,
                    DescuentoUnitario        = montDesc,
                    MotivoDescuento          = GetString(row, "Motivo_Descuento"),
                    UsuarioAutorizador       = GetString(row, "Usuario_Autoriza_Descuento"),
                    PorcentajeAutorizadoSupervisor = null // la fila no trae una autorización verificable: aplica el límite del rol
                });
            }

            // Validar y calcular
            bool isGeneralMonto = montoGeneralSol > 0 && porcentajeGeneral <= 0;
            // Amount mode is chosen only when the header has a positive amount and no positive
            // percent; when both are set the percentage wins. Example: PorcDescto 5 with
            // Descuento_General 40 is treated as 5%.
            var resumen = ValidarYCalcularFactura(lineasDTO, porcentajeGeneral, montoGeneralSol, isGeneralMonto, cfg, permisos);

            // Si es válido, actualizar el DataTable y el encabezado con los valores del backend
            if (resumen.EsValido)
            {
                // Rows are changed only after the whole invoice passed; on failure the detail and
                // header are returned untouched.
                foreach (var calcResultado in resumen.Lineas)
                {
                    if (calcResultado.EsNotaCredito) continue;

                    // Buscar fila correspondiente y actualizarla desde el resumen
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        // Rows are matched on the ItemNumero column; the first matching row is
                        // updated and the scan stops.
                        if (GetInt(row, "ItemNumero") != calcResultado.ItemNumero) continue;

                        if (row.Table.Columns.Contains("Precio_Minimo_Autorizado"))
                            row["Precio_Minimo_Autorizado"] = calcResultado.ResultadoLinea.PrecioMinimoAutorizado;

                        // Only the authorized minimum and the prorated general base are written
                        // here; a missing Descuento_General_Prorrateado column ends the update for
                        // that row after the minimum.
                        if (!row.Table.Columns.Contains("Descuento_General_Prorrateado")) break;
                        row["Descuento_General_Prorrateado"] = calcResultado.DescuentoGeneralProrrateadoBase;
                        break;
                    }
                }

                // Header totals are written only for columns present; Descuento_General receives
                // the computed amount even when the request was a percentage.
                if (rowEncabezado != null)
                {
                    if (rowEncabezado.Table.Columns.Contains("Sub_Total_Bruto"))
                        rowEncabezado["Sub_Total_Bruto"] = resumen.SubTotalBruto;
                    if (rowEncabezado.Table.Columns.Contains("Descuento_Productos"))
                        rowEncabezado["Descuento_Productos"] = resumen.TotalDescuentoProductos;
                    if (rowEncabezado.Table.Columns.Contains("Descuento_Servicios"))
                        rowEncabezado["Descuento_Servicios"] = resumen.TotalDescuentoServicios;
                    if (rowEncabezado.Table.Columns.Contains("Descuento_General"))
                        rowEncabezado["Descuento_General"] = resumen.DescuentoGeneral;
                }
            }

            // Returns the summary whether valid or not, so the caller can read the error code and
            // item number.
            return resumen;
        }

        // ─── Helpers para escribir resultado en fila de DataTable ─────────────

        /// <summary>
        /// Vuelca el resultado de una validación a una fila del DataTable de detalle de BD.
        /// Centraliza el mapeo para evitar duplicación.
        /// </summary>
        public static void AplicarResultadoAFilaDetalle(
            DataRow fila, ResultadoValidacionDescuentoLinea res, string usuarioAplico)
        {
            // A null row or result leaves the row unchanged.
            if (fila == null || res == null) return;

            // Columnas fiscales existentes (no alterar estructura)
            fila["Cantidad"]    = res.Cantidad;
            // These columns are written without checking that they exist, so the row must have
            // them; the DataRow indexer throws for an unknown column.
            fila["Precio_Sin_Itbis"] = res.PrecioFinalSinItbis;
            fila["Precio"]      = res.PrecioFinalUnitario;
            fila["Sub_Total"]   = res.BaseImponible;
            fila["Descuento"]   = res.DescuentoBaseImponible; // base imponible descontada para 607
            fila["Tasa_Itbis"]  = res.TasaItbisEfectiva;
            fila["Itbis"]       = res.ItbisLinea;
            fila["Monto"]       = res.TotalLinea;

            // Columnas de descuento (para el XML/NCF X310)
            SetSiExiste(fila, "Precio_Original",            res.PrecioOriginalUnitario);
            // Discount-tracking columns are optional and set only when present.
            SetSiExiste(fila, "Precio_Original_Sin_Itbis",  res.PrecioOriginalSinItbis);
            SetSiExiste(fila, "Tipo_Descuento",             res.TipoDescuentoCodigo.ToString());
            SetSiExiste(fila, "Porc_Descuento",             res.PorcentajeAplicado);
            SetSiExiste(fila, "Descuento_Unitario",         res.DescuentoUnitario);
            SetSiExiste(fila, "Descuento_Monto_Total",      res.DescuentoTotalLinea);
            SetSiExiste(fila, "Precio_Final",               res.PrecioFinalUnitario);
            SetSiExiste(fila, "Precio_Minimo_Autorizado",   res.PrecioMinimoAutorizado);
            SetSiExiste(fila, "Base_Imponible",             res.BaseImponible);
            // A blank motive or approver is stored as DBNull rather than an empty string.
            SetSiExiste(fila, "Motivo_Descuento",           string.IsNullOrWhiteSpace(res.Motivo) ? (object)DBNull.Value : res.Motivo);
            // The user who applied the discount is recorded only when the line has a positive unit
            // discount.
            SetSiExiste(fila, "Usuario_Descuento",          res.DescuentoUnitario > 0 ? (usuarioAplico ?? string.Empty) : (object)DBNull.Value);
            SetSiExiste(fila, "Usuario_Autoriza_Descuento", string.IsNullOrWhiteSpace(res.UsuarioAutorizador) ? (object)DBNull.Value : res.UsuarioAutorizador);
        }

        public static TipoDescuentoLinea ParseTipoDescuento(string valor)
        {
            // Null or blank input means no discount.
            if (string.IsNullOrWhiteSpace(valor)) return TipoDescuentoLinea.Ninguno;
            // Matching ignores case and surrounding spaces. Example: "p" and "Porcentaje" give a
            // percentage; "m", "Monto" and "MontoFijo" give a fixed amount; any other text gives
            // no discount.
            switch (valor.Trim().ToUpperInvariant())
            {
                case "P": case "PORCENTAJE": return TipoDescuentoLinea.Porcentaje;
                case "M": case "MONTO": case "MONTOFIJO": return TipoDescuentoLinea.MontoFijo;
                default: return TipoDescuentoLinea.Ninguno;
            }
        }


        /// <summary>
        /// Calcula la porción prorratada del descuento general que corresponde a una cantidad específica de devolución.
        /// Retorna (PrecioFinalUnitarioConGlobal, BaseImponible, ItbisLinea, TotalLinea) todos redondeados a 2 decimales.
        /// </summary>
        public static (decimal precioUnitarioGlobal, decimal basePorcion, decimal itbisPorcion, decimal totalPorcion) CalcularDevolucionProporcional(
            decimal cantidadFacturada,
            decimal cantidadADevolver,
            decimal precioFinalUnitario,
            decimal descuentoGeneralProrrateadoBase,
            decimal tasaItbis)
        {
            // Non-positive quantities or price return all zeros.
            if (cantidadFacturada <= 0m || cantidadADevolver <= 0m || precioFinalUnitario <= 0m)
                return (0m, 0m, 0m, 0m);

            // Example: 4 units at 118.00 tax-inclusive, base share 10.00, rate 18%: gross 472.00,
            // gross share 11.80, unit (472.00 − 11.80) / 4 = 115.0500; returning 1 unit gives
            // total 115.05, base 115.05 / 1.18 = 97.50, ITBIS 17.55.
            decimal factorItbis = tasaItbis > 0m ? (1m + tasaItbis / 100m) : 1m;

            // 1. Calcular monto bruto total de la línea original
            decimal montoBrutoOriginal = Math.Round(cantidadFacturada * precioFinalUnitario, 2, MidpointRounding.AwayFromZero);

            // 2. Calcular descuento bruto prorrateado original total de la línea
            decimal descuentoGeneralBrutoOriginal = Math.Round(descuentoGeneralProrrateadoBase * factorItbis, 2, MidpointRounding.AwayFromZero);

            // 3. Precio unitario final ajustado por descuento general a redondear con 4 decimales
            decimal precioUnitarioGlobalRedondeado = Math.Round(Math.Max(0m, montoBrutoOriginal - descuentoGeneralBrutoOriginal) / cantidadFacturada, 4, MidpointRounding.AwayFromZero);

            // 4. Calcular el total de la devolución en base a la cantidad a devolver
            decimal totalPorcion = Math.Round(precioUnitarioGlobalRedondeado * cantidadADevolver, 2, MidpointRounding.AwayFromZero);

            // 5. Calcular Base Imponible e ITBIS de la devolución
            decimal basePorcion = tasaItbis > 0m ? Math.Round(totalPorcion / factorItbis, 2, MidpointRounding.AwayFromZero) : totalPorcion;
            // ITBIS is taken as total minus base so the two always add up to the refunded total.
            decimal itbisPorcion = Math.Round(totalPorcion - basePorcion, 2, MidpointRounding.AwayFromZero);

            // The unit price is kept to four decimals while computing the refund and rounded to
            // two only in the returned value, so multiplying by the quantity does not compound a
            // rounded unit.
            return (Math.Round(precioUnitarioGlobalRedondeado, 2, MidpointRounding.AwayFromZero), basePorcion, itbisPorcion, totalPorcion);
        }

        // ─── Utilidades internas ──────────────────────────────────────────────
        /// <summary>
        /// Techo a 2 decimales para precios mínimos derivados de conversiones de UM.
        /// Redondear a la baja un precio mínimo daría un margen falso de descuento.
        /// </summary>
        private static decimal CeilingDosDecimales(decimal valor)
        {
            // Math.Ceiling sobre el valor multiplicado por 100 redondea hacia arriba en 2 decimales
            return Math.Ceiling(valor * 100m) / 100m;
        }

        /// <summary>
        /// Writes only when the column exists, storing DBNull for a null value.
        /// </summary>
        private static void SetSiExiste(DataRow row, string col, object val)
        {
            if (row.Table != null && row.Table.Columns.Contains(col))
                row[col] = val ?? DBNull.Value;
        }

        /// <summary>
        /// A missing column or DBNull reads as 0; present values go through Convert.ToDecimal and
        /// throw if not numeric.
        /// </summary>
        private static decimal GetDecimal(DataRow row, string col)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return 0m;
            return Convert.ToDecimal(row[col]);
        }

        /// <summary>
        /// A missing column or DBNull reads as 0, which callers treat as no id.
        /// </summary>
        private static int GetInt(DataRow row, string col)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return 0;
            return Convert.ToInt32(row[col]);
        }

        /// <summary>
        /// A missing column or DBNull reads as false; numeric values convert as nonzero is true,
        /// and strings must read "True" or "False".
        /// </summary>
        private static bool GetBool(DataRow row, string col)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return false;
            return Convert.ToBoolean(row[col]);
        }

        /// <summary>
        /// A missing column or DBNull reads as empty; other values are converted to text and
        /// trimmed.
        /// </summary>
        private static string GetString(DataRow row, string col)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(col) || row[col] == DBNull.Value) return string.Empty;
            return row[col].ToString().Trim();
        }
    }
}
