/*
 * Turns sale, purchase, fixed-expense and sale-return records into the sections of an electronic
 * fiscal document: IdDoc, Emisor, Comprador, Totales, DetallesItems, DescuentosORecargos and
 * InformacionesAdicionales. Each record type has its own overloads, and Tipo_Ncf picks the
 * document type and decides which fields are filled, reduced or left null. Line indicators 1 to 4
 * sort amounts into 18%, 16%, 0% and exempt buckets the same way in items and totals, with the
 * same fallback for out-of-range indicators. Location codes and phones pass through normalizers
 * that return null instead of failing. A lazily built, read-only code set is the only shared
 * state.
 */
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace WelneRa.DGII
{
    /// <summary>
    /// Every member is static. Apart from the location code set, which is built once and never
    /// changed afterwards, the class holds no data between calls.
    /// </summary>
    public static class Maps
    {
        // El string único del XML es el valor XmlEnum del property `Name`.
        private static readonly Lazy<HashSet<string>> _codigosProvinciaMunicipioDgii =
            new(ConstruirCatalogoProvinciaMunicipioDgii);

        /// <summary>
        /// Runs once, the first time _codigosProvinciaMunicipioDgii.Value is read. A Lazy&lt;T&gt;
        /// built from a factory alone defaults to a thread-safe mode, so concurrent first calls
        /// still produce a single set. Reflection over the public static fields of an enum returns
        /// one FieldInfo per enum member, and the set collects the XmlEnum names of those members.
        /// </summary>
        private static HashSet<string> ConstruirCatalogoProvinciaMunicipioDgii()
        {
            // Ordinal comparison makes lookups exact and case-sensitive. A code is accepted only
            // if it matches the XmlEnum name character for character after trimming.
            HashSet<string> codigos = new HashSet<string>(StringComparer.Ordinal);

            foreach (FieldInfo value in typeof(DGII.Types.ProvinciaMunicipioType)
                .GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                XmlEnumAttribute? xmlEnum = value.GetCustomAttribute<System.Xml.Serialization.XmlEnumAttribute>();
                // A member without an XmlEnum attribute, or with a blank Name, is skipped.
                // NormalizarCodigoProvinciaMunicipioDgii can therefore never return it, even
                // though it exists in the enum.
                if (xmlEnum is null || string.IsNullOrWhiteSpace(xmlEnum.Name))
                {
                    continue;
                }

                // The stored name is trimmed so it matches the trimmed input built in the string
                // overload. If two members share a name, the HashSet keeps one entry.
                codigos.Add(xmlEnum.Name.Trim());
            }

            return codigos;
        }

        /// <summary>
        /// Integer entry point, used for office and entity ids. Null, zero and negative ids return
        /// null without a lookup. Any positive id becomes its decimal text and goes through the
        /// string overload: 25 turns into "25", is padded to "000025", and is returned only if that
        /// string is in the catalog set.
        /// </summary>
        public static string? NormalizarCodigoProvinciaMunicipioDgii(int? id)
        {
            if (!id.HasValue || id.Value <= 0)
            {
                return null;
            }

            // ToString on a positive int gives plain digits with no sign or separators, so the
            // string overload's all-digits test always passes here.
            return NormalizarCodigoProvinciaMunicipioDgii(id.Value.ToString());
        }

        /// <summary>
        /// Returns either a code that exists in the catalog set or null, never the raw input.
        /// Callers can assign the result straight to optional XML fields, and an unknown code just
        /// drops the element.
        /// </summary>
        public static string? NormalizarCodigoProvinciaMunicipioDgii(string? codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
            {
                return null;
            }

            // Surrounding spaces are removed before both the padding test and the lookup, so " 25
            // " behaves like "25".
            string codigoNormalizado = codigo.Trim();

            // Se rellena con ceros SOLO para números menores de seis dígitos. Valores como
            // `AAA`, `1A` o `ABCDEFG` permanecen como vienen y solo se aceptan
            // si coinciden con un string válido del enum.
            if (codigoNormalizado.All(char.IsDigit) && codigoNormalizado.Length < 6)
            {
                // Example: "1001" becomes "001001". "123456" already has six digits and is looked
                // up unchanged. "1234567" is longer and also stays as is, so it passes only if a
                // seven-character name exists in the set.
                codigoNormalizado = codigoNormalizado.PadLeft(6, '0');
            }

            // The lookup alone decides the result; padding never makes a code valid by itself.
            return _codigosProvinciaMunicipioDgii.Value.Contains(codigoNormalizado)
                ? codigoNormalizado
                : null;
        }

        /// <summary>
        /// Returns a phone as ddd-ddd-dddd, or null. Every non-digit is thrown away first, so
        /// separators, spaces and parentheses don't matter: "(809) 555 1212" gives "8095551212" and
        /// then "809-555-1212". Null, empty or blank input returns null before any parsing.
        /// </summary>
        public static string? NormalizarTelefonoDgii(string? telefono)
        {
            if (string.IsNullOrWhiteSpace(telefono))
            {
                return null;
            }

            string digits = new string(telefono.Where(char.IsDigit).ToArray());

            // Formatos comunes locales: "1-809-555-1212" o "8095551212" —> "809-555-1212".
            if (digits.Length == 11 && digits.StartsWith("1", StringComparison.Ordinal))
            {
                // Only an eleven-digit result that starts with 1 loses its first digit:
                // "18095551212" becomes "8095551212". A leading 1 on a string of any other length
                // is kept.
                digits = digits.Substring(1);
            }

            // Any other digit count is rejected. "555-1212" (seven digits) returns null. So does
            // "809-555-1212 ext 4", whose eleven digits start with 8 and are therefore not
            // trimmed.
            if (digits.Length != 10)
            {
                return null;
            }

            // Splits the ten digits as 3, 3 and 4, using the index ranges 0–3, 3–6 and 6–10.
            return $"{digits[..3]}-{digits.Substring(3, 3)}-{digits.Substring(6, 4)}";
        }

        /// <summary>
        /// Returns null when the input sequence is null, or when no entry survives normalization,
        /// so the issuer element is left out instead of being sent empty. Each entry goes through
        /// NormalizarTelefonoDgii and failures are dropped. Duplicates are compared after
        /// normalization, so "8095551212" and "1-809-555-1212" count as one phone.
        /// </summary>
        public static TablaTelefonoEmisor? ConstruirTablaTelefonoEmisorDgii(IEnumerable<string?>? telefonos)
        {
            if (telefonos is null)
            {
                return null;
            }

            // Take(3) caps the table at three phones; any further valid numbers are ignored.
            // Select(t => t!) only tells the compiler that the remaining strings are non-null.
            List<string> normalizados = telefonos
                .Select(NormalizarTelefonoDgii)
                .Where(t => !string.IsNullOrEmpty(t))
                .Select(t => t!)
                .Distinct(StringComparer.Ordinal)
                .Take(3)
                .ToList();

            if (normalizados.Count == 0)
            {
                return null;
            }

            return new TablaTelefonoEmisor
            {
                TelefonoEmisor = normalizados
            };
        }

        /// <summary>
        /// True only for Tipo_Ncf 32, 33, 34, 44, 46 and 47; null and every other value give false.
        /// Inside this class it is used by ResolverIdentificacionComprador, where it matters only
        /// when Tipo_Documento is 3.
        /// </summary>
        public static bool AdmiteIdentificadorExtranjero(int? tipoNcf) =>
            tipoNcf is 32 or 33 or 34 or 44 or 46 or 47;

        /// <summary>
        /// Puts the buyer's identification into exactly one of the two returned slots, or into
        /// neither. Callers assign the pair directly to RNCComprador and IdentificadorExtranjero,
        /// so whichever slot is null is simply absent from the buyer block.
        /// </summary>
        private static (string? RncComprador, string? IdentificadorExtranjero) ResolverIdentificacionComprador(
            Tclasificador_Entidades entidad,
            int? tipoNcf)
        {
            // Hyphens are removed and outer spaces trimmed, so "1-23-45678-9" becomes "123456789".
            // A null entity or a null Cedularnc becomes an empty string and falls into the (null,
            // null) branch below.
            string identificacion = (entidad?.Cedularnc ?? string.Empty).Replace("-", "").Trim();
            if (string.IsNullOrWhiteSpace(identificacion))
            {
                return (null, null);
            }

            // Tipo_Ncf 47 always sends the value to IdentificadorExtranjero, whatever the document
            // type. Otherwise Tipo_Documento 3 also does so, but only for the Tipo_Ncf values
            // AdmiteIdentificadorExtranjero accepts; a null Tipo_Documento counts as 0. Example:
            // Tipo_Documento 3 on Tipo_Ncf 31 still yields an RNCComprador, because 31 is not
            // accepted.
            if (tipoNcf == 47 ||
                (entidad != null
                    && entidad.Tipo_Documento.GetValueOrDefault() == 3
                    && AdmiteIdentificadorExtranjero(tipoNcf)))
            {
                return (null, identificacion);
            }

            // Every remaining case, including a null Tipo_Ncf, reports the value as RNCComprador.
            return (identificacion, null);
        }

        /// <summary>
        /// Builds the header of a sale; a null sale or an unhandled Tipo_Ncf throws. Tipo_Ncf 44
        /// and 46 return a shorter header early, without IndicadorNotaCredito,
        /// IndicadorMontoGravado or TerminoPago. For Tipo_Ncf 32 the method writes null into
        /// venta.Ncf_Valido_Hasta on the caller's object. FechaVencimientoSecuencia is then
        /// omitted, and the cleared value stays on the sale after the call.
        /// </summary>
        public static IdDoc MapearIdDoc(Tventas venta)
        {
            if (venta == null)
                throw new ArgumentNullException(nameof(venta), "El objeto Tventas no puede ser nulo.");

            IndicadorNotaCreditoType? notaCredito = null;
            // The credit-note indicator is set only for Tipo_Ncf 34 and depends on Dias_Credito.
            // Above 31 gives Mayor30Dias and 1 to 31 gives Menor30Dias, so exactly 31 days still
            // counts as Menor30Dias. Null or non-positive days leave the indicator null.
            if (venta.Tipo_Ncf == 34)
            {
                if (venta.Dias_Credito.HasValue && venta.Dias_Credito.Value > 31)
                    notaCredito = IndicadorNotaCreditoType.Mayor30Dias;
                else if (venta.Dias_Credito.HasValue && venta.Dias_Credito.Value > 0)
                    notaCredito = IndicadorNotaCreditoType.Menor30Dias;
            }

            // Codes 0 and 1 both mean non-financial operations. Null or any code outside 0–6 falls
            // back to the same value below.
            TipoIngresosValidationType? tipoIngreso = null;
            if (venta.Tipo_Ingreso_Dgii.HasValue)
            {
                switch (venta.Tipo_Ingreso_Dgii.Value)
                {
                    case 0:
                    case 1:
                        tipoIngreso = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
                        break;
                    case 2:
                        tipoIngreso = TipoIngresosValidationType.IngresosFinancieros;
                        break;
                    case 3:
                        tipoIngreso = TipoIngresosValidationType.IngresosExtraordinarios;
                        break;
                    case 4:
                        tipoIngreso = TipoIngresosValidationType.IngresosPorArrendamientos;
                        break;
                    case 5:
                        tipoIngreso = TipoIngresosValidationType.IngresosPorVentaDeActivoDepreciable;
                        break;
                    case 6:
                        tipoIngreso = TipoIngresosValidationType.OtrosIngresos;
                        break;
                }
            }
            if (!tipoIngreso.HasValue)
            {
                tipoIngreso = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
            }

            TipoPagoType? tipoPago;
            // Payment type comes from the cash and credit amounts. Both positive counts as Credito
            // (500 cash plus 200 credit gives Credito); only cash gives Contado; only credit gives
            // Credito. When neither is positive (a null compares as false), positive Dias_Credito
            // decides Credito, otherwise Contado.
            if (venta.Monto_Alcontado > 0 && venta.Monto_Acredito > 0)
                tipoPago = TipoPagoType.Credito;
            else if (venta.Monto_Alcontado > 0)
                tipoPago = TipoPagoType.Contado;
            else if (venta.Monto_Acredito > 0)
                tipoPago = TipoPagoType.Credito;
            else
                tipoPago = (venta.Dias_Credito.HasValue && venta.Dias_Credito.Value > 0)
                    ? TipoPagoType.Credito : TipoPagoType.Contado;

            // Term text. Positive Dias_Credito wins and is written as the day count, so 30 gives
            // "30 días". Otherwise a cash-only sale (credit null or 0) gets "Contado". Any other
            // case takes its text from tipoPago, so 0 cash and 100 credit with no days gives
            // "Crédito".
            string terminoPago = null;
            if (venta.Dias_Credito.HasValue && venta.Dias_Credito.Value > 0)
                terminoPago = $"{venta.Dias_Credito.Value} días";
            else if (venta.Monto_Alcontado > 0 && (venta.Monto_Acredito ?? 0) == 0)
                terminoPago = "Contado";
            else if (string.IsNullOrWhiteSpace(terminoPago))
                terminoPago = (tipoPago == TipoPagoType.Credito) ? "Crédito" : "Contado";

            // One FormaDePago is added per positive bucket, in a fixed order: cash,
            // cheque/transfer, card, credit, bonds, exchange, other. Each amount goes through
            // Math.Round(value, 2), which rounds midpoints to even: 10.125 becomes 10.12.
            var formasDePago = new List<FormaDePago>();

            if (venta.Enefectivo > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.Efectivo, MontoPago = Math.Round(venta.Enefectivo.Value, 2) });

            // Cheques and transfers merge into a single ChequeTransferenciaDeposito entry, with
            // nulls read as 0. For example, 100.00 in cheques plus 50.50 in transfers gives one
            // 150.50 entry.
            decimal montoChequesTransferencias = (venta.Encheques ?? 0) + (venta.Entransferencia ?? 0);
            if (montoChequesTransferencias > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.ChequeTransferenciaDeposito, MontoPago = Math.Round(montoChequesTransferencias, 2) });

            if (venta.Entarjeta > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.TarjetaDebitoCredito, MontoPago = Math.Round(venta.Entarjeta.Value, 2) });

            // The credit share is listed as a payment form too, so a mixed sale shows both its
            // cash amount and its VentaCredito amount.
            if (venta.Monto_Acredito > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.VentaCredito, MontoPago = Math.Round(venta.Monto_Acredito.Value, 2) });

            if (venta.Enbonos > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.BonosOCertificadosRegalo, MontoPago = Math.Round(venta.Enbonos.Value, 2) });

            if (venta.Enpermuta > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.Permuta, MontoPago = Math.Round(venta.Enpermuta.Value, 2) });

            if (venta.Enotros > 0)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.OtrasFormasPago, MontoPago = Math.Round(venta.Enotros.Value, 2) });

            // Used only when no bucket was positive: the whole Monto is declared as cash, without
            // rounding. With Monto null the list stays empty, and TablaFormasPago is still sent
            // holding no entries.
            if (formasDePago.Count == 0 && venta.Monto != null)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.Efectivo, MontoPago = venta.Monto ?? 0.0M });

            TipoeCFType tipoeCF;
            // Maps Tipo_Ncf to the document type. Values not listed, such as 42 or null, throw
            // ArgumentOutOfRangeException. Its ParamName is "Tipo_Ncf", since nameof keeps only
            // the last identifier.
            switch (venta.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    tipoeCF = TipoeCFType.FacturaConsumoElectronica;
                    // This write changes the sale passed in, so FechaVencimientoSecuencia below
                    // comes out null for this document type.
                    venta.Ncf_Valido_Hasta = null;
                    break;
                case 33:
                    tipoeCF = TipoeCFType.NotaDebitoElectronica;
                    break;
                case 34:
                    tipoeCF = TipoeCFType.NotaCreditoElectronica;
                    break;
                case 41:
                    tipoeCF = TipoeCFType.ComprasElectronico;
                    break;
                case 43:
                    tipoeCF = TipoeCFType.GastosMenoresElectronico;
                    break;
                case 44:
                    tipoeCF = TipoeCFType.RegimenesEspecialesElectronico;
                    // Early return: the 44 header omits IndicadorNotaCredito,
                    // IndicadorMontoGravado and TerminoPago, even though terminoPago was computed
                    // above.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = venta.Ncf,
                        FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null,
                        TipoIngresos = tipoIngreso,
                        TipoPago = tipoPago,
                        FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago }
                    };
                case 45:
                    tipoeCF = TipoeCFType.GubernamentalElectronico;
                    break;
                case 46:
                    tipoeCF = TipoeCFType.ComprobanteExportacionesElectronico;
                    // Same reduced header as for 44; only the document type differs.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = venta.Ncf,
                        FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null,
                        TipoIngresos = tipoIngreso,
                        TipoPago = tipoPago,
                        FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago }
                    };
                case 47:
                    tipoeCF = TipoeCFType.ComprobantePagosExteriorElectronico;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(venta.Tipo_Ncf), "Tipo_Ncf no reconocido para TipoeCF.");
            }

            // Full header for 31, 32, 33, 34, 41, 43, 45 and 47. IndicadorMontoGravado is ConITBIS
            // whenever Itbis is positive. It is SinITBIS when Itbis is zero, negative or null,
            // since a lifted comparison with null is false. Dates are written as dd-MM-yyyy, and a
            // null date leaves its element out.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = venta.Ncf,
                IndicadorNotaCredito = notaCredito,
                FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                IndicadorEnvioDiferido = null,
                IndicadorMontoGravado = venta.Itbis > 0 ? IndicadorMontoGravadoType.ConITBIS : IndicadorMontoGravadoType.SinITBIS,
                IndicadorServicioTodoIncluido = null,
                TipoIngresos = tipoIngreso,
                TipoPago = tipoPago,
                FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                TerminoPago = terminoPago,
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null,
                NumeroCuentaPago = null,
                BancoPago = null,
                FechaDesde = null,
                FechaHasta = null,
                TotalPaginas = null
            };
        }

        /// <summary>
        /// Builds the header of a purchase. It mirrors the sale overload but reads
        /// Factura_Dias_Credito, Monto_Apagar and Total_Acreditado, and it returns early for 43, 44
        /// and 47 instead of 44 and 46. FechaLimitePago is DateTime.Now, so the XML changes with
        /// the day it is built. Tipo_Ncf 32 again clears Ncf_Valido_Hasta on the object passed in.
        /// </summary>
        public static IdDoc MapearIdDoc(Tcxp compra)
        {
            if (compra == null) throw new ArgumentNullException(nameof(compra), "El objeto Tventas no puede ser nulo.");

            IndicadorNotaCreditoType? notaCredito = null;
            // Same thresholds as in the sale header: above 31 days gives Mayor30Dias, 1 to 31
            // gives Menor30Dias, and anything else leaves null.
            if (compra.Tipo_Ncf == 34)
            {
                if (compra.Factura_Dias_Credito.HasValue && compra.Factura_Dias_Credito.Value > 31)
                    notaCredito = IndicadorNotaCreditoType.Mayor30Dias;
                else if (compra.Factura_Dias_Credito.HasValue && compra.Factura_Dias_Credito.Value > 0)
                    notaCredito = IndicadorNotaCreditoType.Menor30Dias;
            }

            TipoPagoType? tipoPago;
            // Same ladder as for sales, with Monto_Apagar in the cash role and Total_Acreditado in
            // the credit role; both positive gives Credito.
            if (compra.Monto_Apagar > 0 && compra.Total_Acreditado > 0)
                tipoPago = TipoPagoType.Credito;
            else if (compra.Monto_Apagar > 0)
                tipoPago = TipoPagoType.Contado;
            else if (compra.Total_Acreditado > 0)
                tipoPago = TipoPagoType.Credito;
            else
                tipoPago = (compra.Factura_Dias_Credito.HasValue && compra.Factura_Dias_Credito.Value > 0)
                    ? TipoPagoType.Credito : TipoPagoType.Contado;

            // Only the day count or "Contado" is written here. Unlike the sale header, tipoPago is
            // not consulted, so a credit purchase without days still reads "Contado".
            string terminoPago = null;
            if (compra.Factura_Dias_Credito.HasValue && compra.Factura_Dias_Credito.Value > 0)
                terminoPago = $"{compra.Factura_Dias_Credito.Value} días";
            else
                terminoPago = "Contado";

            var formasDePago = new List<FormaDePago>();

            // Adds a single Efectivo entry carrying Monto_Apagar whenever it has a value, even 0
            // or negative, and without rounding. A null Monto_Apagar leaves the list empty.
            if (compra.Monto_Apagar.HasValue)
                formasDePago.Add(new FormaDePago { FormaPago = FormaPagoType.Efectivo, MontoPago = compra.Monto_Apagar ?? 0.0M });

            TipoeCFType tipoeCF;
            switch (compra.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    tipoeCF = TipoeCFType.FacturaConsumoElectronica;
                    compra.Ncf_Valido_Hasta = null;
                    break;
                case 33:
                    tipoeCF = TipoeCFType.NotaDebitoElectronica;
                    break;
                case 34:
                    tipoeCF = TipoeCFType.NotaCreditoElectronica;
                    break;
                case 41:
                    tipoeCF = TipoeCFType.ComprasElectronico;
                    break;
                case 43:
                    tipoeCF = TipoeCFType.GastosMenoresElectronico;
                    // Minimal 43 header, with no payment data, income type or amount indicator.
                    // IndicadorNotaCredito is listed but is always null here, because only
                    // Tipo_Ncf 34 sets it.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorNotaCredito = notaCredito,
                        TotalPaginas = null
                    };
                case 44:
                    tipoeCF = TipoeCFType.RegimenesEspecialesElectronico;
                    // 44 header: the income type is fixed to non-financial operations and the
                    // payment deadline is today's date.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null,
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        TipoPago = tipoPago,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TerminoPago = terminoPago,
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago }
                    };
                case 45:
                    tipoeCF = TipoeCFType.GubernamentalElectronico;
                    break;
                case 46:
                    tipoeCF = TipoeCFType.ComprobanteExportacionesElectronico;
                    break;
                case 47:
                    tipoeCF = TipoeCFType.ComprobantePagosExteriorElectronico;
                    // 47 header: carries payment type, term and forms, but no income type,
                    // credit-note indicator or amount indicator.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        TipoPago = tipoPago,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TerminoPago = terminoPago,
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                        TipoCuentaPago = null,
                        NumeroCuentaPago = null,
                        BancoPago = null,
                        FechaDesde = null,
                        FechaHasta = null,
                        TotalPaginas = null
                    };
                default:
                    throw new ArgumentOutOfRangeException(nameof(compra.Tipo_Ncf), "Tipo_Ncf no reconocido para TipoeCF.");
            }

            // Full purchase header for 31 to 34, 41, 45 and 46. TipoIngresos is sent as null for
            // all of them.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = compra.Ncf,
                IndicadorNotaCredito = notaCredito,
                FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                IndicadorEnvioDiferido = null,
                IndicadorMontoGravado = compra.Itbis > 0 ? IndicadorMontoGravadoType.ConITBIS : IndicadorMontoGravadoType.SinITBIS,
                IndicadorServicioTodoIncluido = null,
                TipoIngresos = null,
                TipoPago = tipoPago,
                FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                TerminoPago = terminoPago,
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null,
                NumeroCuentaPago = null,
                BancoPago = null,
                FechaDesde = null,
                FechaHasta = null,
                TotalPaginas = null
            };
        }

        /// <summary>
        /// Header for a fixed-expense record; apart from TipoeCF, nothing is read from the record.
        /// There is no eNCF, sequence date, payment type or term, and FechaLimitePago is today.
        /// formasDePago never receives an entry, so TablaFormasPago always holds an empty list.
        /// Unlike the sale and purchase overloads, Tipo_Ncf 32 changes nothing on the input.
        /// Unknown types still throw.
        /// </summary>
        public static IdDoc MapearIdDoc(Tcxp_Gastos_Fijos compra)
        {
            if (compra == null) throw new ArgumentNullException(nameof(compra), "El objeto Tventas no puede ser nulo.");

            var formasDePago = new List<FormaDePago>();

            TipoeCFType tipoeCF;
            switch (compra.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    tipoeCF = TipoeCFType.FacturaConsumoElectronica;
                    break;
                case 33:
                    tipoeCF = TipoeCFType.NotaDebitoElectronica;
                    break;
                case 34:
                    tipoeCF = TipoeCFType.NotaCreditoElectronica;
                    break;
                case 41:
                    tipoeCF = TipoeCFType.ComprasElectronico;
                    break;
                case 43:
                    tipoeCF = TipoeCFType.GastosMenoresElectronico;
                    // The 43 header carries only the document type.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        TotalPaginas = null
                    };
                case 44:
                    tipoeCF = TipoeCFType.RegimenesEspecialesElectronico;
                    // The 44 header adds a fixed income type, today's date and the empty payment
                    // table.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        IndicadorEnvioDiferido = null,
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago }
                    };
                case 45:
                    tipoeCF = TipoeCFType.GubernamentalElectronico;
                    break;
                case 46:
                    tipoeCF = TipoeCFType.ComprobanteExportacionesElectronico;
                    break;
                case 47:
                    tipoeCF = TipoeCFType.ComprobantePagosExteriorElectronico;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(compra.Tipo_Ncf), "Tipo_Ncf no reconocido para TipoeCF.");
            }

            return new IdDoc
            {
                TipoeCF = tipoeCF,
                IndicadorEnvioDiferido = null,
                IndicadorServicioTodoIncluido = null,
                TipoIngresos = null,
                FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null,
                NumeroCuentaPago = null,
                BancoPago = null,
                FechaDesde = null,
                FechaHasta = null,
                TotalPaginas = null
            };
        }

        /// <summary>
        /// Builds the issuer block from a company and one of its offices, and both arguments are
        /// required. The company Rnc is required too: Replace is called on it directly, so a null
        /// raises NullReferenceException. Location codes and phones come from the office and go
        /// through the normalizers, so invalid values are dropped rather than raising errors.
        /// </summary>
        public static Emisor MapearEmisor(Tempresas empresa, Tempresas_Oficinas oficina, DateTime? fechaEmision = null)
        {
            if (empresa == null)
                throw new ArgumentNullException(nameof(empresa), "La información de la empresa no puede ser nula.");
            if (oficina == null)
                throw new ArgumentNullException(nameof(oficina), "La información de la oficina no puede ser nula.");

            // La fecha del XML es la fecha actual del envío. Si el llamador pasa `fechaEmision`,
            // se respeta ese valor (p.ej. para reenvíos forzados de un comprobante histórico).
            DateTime eventoFecha = fechaEmision.HasValue && fechaEmision.Value > DateTime.MinValue
                ? fechaEmision.Value
                : DateTime.Now;

            // FechaEmision keeps only the date part (dd-MM-yyyy). Passing default(DateTime) is the
            // same as passing null, since only values above DateTime.MinValue are honored. A 0 or
            // unknown Municipio_Id or Provincia_Id becomes null, and its element is omitted.
            return new Emisor
            {
                RNCEmisor = empresa.Rnc.Replace("-", ""),
                RazonSocialEmisor = empresa.Nombre,
                NombreComercial = empresa.Siglas,
                Sucursal = oficina.Nombre,
                DireccionEmisor = oficina.Direccion,
                Municipio = NormalizarCodigoProvinciaMunicipioDgii(oficina.Municipio_Id),
                Provincia = NormalizarCodigoProvinciaMunicipioDgii(oficina.Provincia_Id),

                // `TelefonoEmisor` exige formato `999-999-9999`.
                // Si los datos vienen en usos locales (`1-809-555-1212`), se normaliza;
                // si no cumple el formato, se omite y el emisor se envía sin teléfono.
                TablaTelefonoEmisor = ConstruirTablaTelefonoEmisorDgii(new[] { oficina.Telefono1, oficina.Telefono2 }),
                CorreoEmisor = oficina.Email,
                WebSite = empresa.Direccion_Web,
                ActividadEconomica = null,
                CodigoVendedor = null,
                NumeroFacturaInterna = null,
                NumeroPedidoInterno = null,
                ZonaVenta = null,
                RutaVenta = null,
                InformacionAdicionalEmisor = empresa.Mensaje_Factura,
                FechaEmision = eventoFecha.ToString("dd-MM-yyyy")
            };
        }

        /// <summary>
        /// Builds the buyer block of a sale. Identification comes from
        /// ResolverIdentificacionComprador with the sale's Tipo_Ncf, so one entity may appear as
        /// RNCComprador on one document type and as IdentificadorExtranjero on another. The name is
        /// Nombres and Apellidos joined by a space and trimmed. With only Nombres set, no trailing
        /// space remains; with both null, the name is empty. The same text is reused as
        /// ContactoEntrega.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad, Tventas ventas)
        {
            if (entidad == null)
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            if (ventas == null)
                throw new ArgumentNullException(nameof(ventas), "La información de la venta no puede ser nula.");

            var (rncComprador, identificadorExtranjero) = ResolverIdentificacionComprador(entidad, ventas?.Tipo_Ncf);

            // FechaEntrega uses the sale date as the delivery date. CodigoInternoComprador is the
            // entity id as text, and ResponsablePago is an empty string rather than null.
            return new Comprador
            {
                RNCComprador = rncComprador,
                IdentificadorExtranjero = identificadorExtranjero,
                RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                ContactoComprador = entidad.Oficial_Credito,
                CorreoComprador = entidad.Email,
                DireccionComprador = entidad.Direccion,

                // `MunicipioComprador` / `ProvinciaComprador` se omiten cuando el código
                // no está en el catálogo DGII.
                MunicipioComprador = NormalizarCodigoProvinciaMunicipioDgii(entidad.Municipio_Id),
                ProvinciaComprador = NormalizarCodigoProvinciaMunicipioDgii(entidad.Provincia_Id),
                FechaEntrega = ventas.Fecha.ToString("dd-MM-yyyy"),
                ContactoEntrega = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                DireccionEntrega = ventas.Direccion,

                // El teléfono del comprador se normaliza y se descarta solo si no cumple
                // el formato, sin tumbar todo el XML del comprador.
                TelefonoAdicional = NormalizarTelefonoDgii(entidad.Telefono2),
                FechaOrdenCompra = null,
                NumeroOrdenCompra = ventas.Numero_De_Orden,
                CodigoInternoComprador = entidad.Entidad_Id.ToString(),
                ResponsablePago = "",
                InformacionAdicionalComprador = null,
            };
        }

        /// <summary>
        /// Purchase version of the buyer block, carrying only identification and name. Tipo_Ncf 47
        /// puts the cleaned Cedularnc into IdentificadorExtranjero, and any other value puts it
        /// into RNCComprador. Tipo_Documento is not consulted. An empty Cedularnc is passed on as
        /// an empty string instead of becoming null.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad, Tcxp compra)
        {
            if (entidad == null)
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            if (compra == null)
                throw new ArgumentNullException(nameof(compra), "La información de la venta no puede ser nula.");

            // Same cleanup as in ResolverIdentificacionComprador: hyphens removed, outer spaces
            // trimmed, null read as empty.
            string identificacion = (entidad.Cedularnc ?? string.Empty).Replace("-", "").Trim();

            if (compra.Tipo_Ncf == 47)
            {
                return new Comprador
                {
                    IdentificadorExtranjero = identificacion,
                    RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim()
                };
            }

            return new Comprador
            {
                RNCComprador = identificacion,
                RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim()
            };
        }

        /// <summary>
        /// Adds sale lines into the 18%, 16%, 0% and exempt buckets, then builds the totals. A
        /// positive Descuento_General_Prorrateado on a line lowers that line's base and ITBIS. A
        /// descuentoGlobalBase that no line carries is spread over all buckets afterwards. Tipo_Ncf
        /// 44 collapses every amount into one figure, and Tipo_Ncf 46 throws unless all taxed
        /// amounts sit in the 0% bucket. A null or empty list returns MontoTotal 0 with every other
        /// field null.
        /// </summary>
        public static Totales MapearTotales(List<Tventas_Detalles> detallesVenta, int? Tipo_Ncf, decimal descuentoGlobalBase = 0m)
        {
            var totales = new Totales { MontoTotal = 0.0M };
            totales.TotalITBIS = null;
            totales.MontoGravadoTotal = null;
            totales.MontoExento = null;
            totales.MontoImpuestoAdicional = null;
            totales.TotalITBISRetenido = null;
            totales.TotalISRRetencion = null;
            totales.TotalITBISPercepcion = null;
            totales.TotalISRPercepcion = null;

            if (detallesVenta == null || !detallesVenta.Any())
                return totales;

            // Bucket accumulators start null and become 0 at the first line of their bucket.
            // Whether a bucket stayed null later decides which fields are sent and which are left
            // out.
            decimal? MontoGravado18 = null;
            decimal? MontoGravado16 = null;
            decimal? MontoGravado0 = null;
            decimal? MontoExento = null;
            decimal? TotalITBIS = 0.00M;
            decimal? TotalITBIS18 = null;
            decimal? TotalITBIS16 = null;
            decimal? TotalITBIS0 = null;
            decimal? MontoImpuestoAdicional = null;
            decimal? MontoGravadoTotal = 0.00M;
            decimal? TotalITBISRetenido = null;
            decimal? TotalISRRetencion = null;
            decimal? TotalITBISPercepcion = null;
            decimal? TotalISRPercepcion = null;
            int? tasaItbis18 = null;
            int? tasaItbis16 = null;
            int? tasaItbis0 = null;
            decimal? MontoTotal = 0.0M;

            foreach (var venta in detallesVenta)
            {
                int indicadorFacturacion = venta.Indicador_Facturacion;
                // An indicator outside 1 to 4, including 0, is treated as missing and inferred.
                // Tasa_Itbis 16 gives 2; Tasa_Itbis 18 or a positive Itbis gives 1; anything else
                // gives 4 (exempt). For example, indicator 0 with Tasa_Itbis null and Itbis 5
                // becomes 1. Each MapearTotales and MapearDetallesItems overload repeats this
                // rule, which keeps items and totals in the same buckets.
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (venta.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (venta.Tasa_Itbis == 18m || (venta.Itbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                // Missing line amounts count as 0. The stored ITBIS is used unless the prorated
                // discount step below replaces it.
                decimal montoLinea = venta.Sub_Total ?? 0.0m;
                decimal itbisLinea = venta.Itbis ?? 0.0m;
                decimal descuentoGeneralLinea = venta.Descuento_General_Prorrateado ?? 0.0m;

                // Si la línea trae descuento global prorrateado, se reduce la base
                // gravable y el ITBIS se recalcula con la tasa de la línea.
                if (descuentoGeneralLinea > 0m && montoLinea > 0m)
                {
                    // Example: Sub_Total 100.00 with 10.00 prorated, on indicator 1 with no
                    // Tasa_Itbis, gives a base of 90.00 and ITBIS of 16.20. A discount larger than
                    // the line floors the base at 0, which also makes the ITBIS 0.
                    decimal montoLineaCompensado = Math.Round(Math.Max(0.0m, montoLinea - descuentoGeneralLinea), 2, MidpointRounding.AwayFromZero);
                    // A stored Tasa_Itbis wins over the indicator's rate. A line with Tasa_Itbis
                    // 16 but indicator 1 gets 16% ITBIS, yet is still summed in the 18% bucket.
                    // Indicators 3 and 4 without a stored rate use 0%.
                    var tasaResidual = venta.Tasa_Itbis ?? (indicadorFacturacion switch { 2 => 16m, 1 => 18m, _ => 0m });
                    itbisLinea = tasaResidual > 0m
                        ? Math.Round(montoLineaCompensado * (tasaResidual / 100m), 2, MidpointRounding.AwayFromZero)
                        : 0.0m;
                    montoLinea = montoLineaCompensado;
                }

                switch (indicadorFacturacion)
                {
                    // The first line of a bucket sets both its ITBIS and its base to 0 before
                    // adding. The tasa variable marks the bucket as used, so its rate is reported
                    // later.
                    case 1:
                        tasaItbis18 = 18;
                        if (TotalITBIS18 == null)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += itbisLinea;
                        MontoGravado18 += montoLinea;
                        break;
                    case 2:
                        tasaItbis16 = 16;
                        if (TotalITBIS16 == null)
                        {
                            TotalITBIS16 = 0.0M;
                            MontoGravado16 = 0.0M;
                        }
                        TotalITBIS16 += itbisLinea;
                        MontoGravado16 += montoLinea;
                        break;
                    case 3:
                        tasaItbis0 = 0;
                        if (TotalITBIS0 == null)
                        {
                            TotalITBIS0 = 0.0M;
                            MontoGravado0 = 0.0M;
                        }
                        TotalITBIS0 += itbisLinea;
                        MontoGravado0 += montoLinea;
                        break;
                    // Exempt lines add only their base; any ITBIS they carry stays out of the
                    // totals.
                    case 4:
                        if (MontoExento == null)
                            MontoExento = 0.0M;
                        MontoExento += montoLinea;
                        break;
                    case 0:
                        break;
                    default:
                        tasaItbis18 = 18;
                        if (TotalITBIS18 == null)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += itbisLinea;
                        MontoGravado18 += montoLinea;
                        break;
                }
            }

            // Compensation runs only when no line carries a prorated share. A discount already
            // taken out per line above is therefore never applied a second time.
            decimal descTotalProrrateadoTotal = detallesVenta.Sum(d => d.Descuento_General_Prorrateado ?? 0.0m);
            // Solo compensar si hay un descuento global que NO quedó distribuido
            // en las líneas: se reduce la base de forma proporcional.
            bool aplicarCompensacionResidual = descuentoGlobalBase > 0m && descTotalProrrateadoTotal <= 0m;
            // Spreads a global discount over all buckets in proportion to their bases. Example:
            // 800.00 at 18% plus 200.00 exempt, with a 100.00 discount, gives a factor of 0.9. The
            // 18% base becomes 720.00, its ITBIS 129.60, and the exempt base 180.00. A discount at
            // or above the total base yields a factor of 0, and a zero base skips the step.
            if (aplicarCompensacionResidual)
            {
                decimal baseTotal = MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M)
                                    + MontoGravado0.GetValueOrDefault(0.0M) + MontoExento.GetValueOrDefault(0.0M);
                if (baseTotal > 0m)
                {
                    decimal factor = Math.Max(0.0m, 1.0m - descuentoGlobalBase / baseTotal);
                    if (MontoGravado18.HasValue)
                    {
                        MontoGravado18 = Math.Round(MontoGravado18.Value * factor, 2, MidpointRounding.AwayFromZero);
                        // ITBIS is recomputed from the reduced base at the flat 18% and 16% rates,
                        // replacing the summed line ITBIS. The 0% bucket keeps its summed ITBIS.
                        TotalITBIS18 = Math.Round(MontoGravado18.Value * 0.18m, 2, MidpointRounding.AwayFromZero);
                    }
                    if (MontoGravado16.HasValue)
                    {
                        MontoGravado16 = Math.Round(MontoGravado16.Value * factor, 2, MidpointRounding.AwayFromZero);
                        TotalITBIS16 = Math.Round(MontoGravado16.Value * 0.16m, 2, MidpointRounding.AwayFromZero);
                    }
                    if (MontoGravado0.HasValue)
                    {
                        MontoGravado0 = Math.Round(MontoGravado0.Value * factor, 2, MidpointRounding.AwayFromZero);
                    }
                    if (MontoExento.HasValue)
                    {
                        MontoExento = Math.Round(MontoExento.Value * factor, 2, MidpointRounding.AwayFromZero);
                    }
                }
            }

            // MontoGravadoTotal starts at 0, so this sets it to the sum of the three taxed bases.
            // MontoTotal adds ITBIS and exempt; with the figures above, 720.00 + 129.60 + 180.00 =
            // 1029.60.
            MontoGravadoTotal += MontoGravado18.GetValueOrDefault(0.00M) + MontoGravado16.GetValueOrDefault(0.00M) + MontoGravado0.GetValueOrDefault(0.00M);
            MontoTotal = MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M) + MontoGravado0.GetValueOrDefault(0.0M)
                         + (TotalITBIS18.GetValueOrDefault(0.0M) + TotalITBIS16.GetValueOrDefault(0.0M) + TotalITBIS0.GetValueOrDefault(0.0M))
                         + MontoExento.GetValueOrDefault(0.0M);
            TotalITBIS = TotalITBIS18.GetValueOrDefault(0.0M) + TotalITBIS16.GetValueOrDefault(0.0M) + TotalITBIS0.GetValueOrDefault(0.0M);

            // Tipo_Ncf 44 folds taxed bases, ITBIS and exempt into one amount and sends it as
            // MontoExento, MontoTotal, MontoPeriodo and ValorPagar, leaving every other field
            // unset. Example: a single exempt line of 500.00 gives 500.00 in all four.
            if (Tipo_Ncf == 44)
            {
                MontoExento ??= 0.0M;
                return new Totales
                {
                    MontoExento = MontoGravadoTotal + TotalITBIS + MontoExento,
                    MontoTotal = MontoGravadoTotal + TotalITBIS + MontoExento,
                    MontoPeriodo = MontoGravadoTotal + TotalITBIS + MontoExento,
                    ValorPagar = MontoGravadoTotal + TotalITBIS + MontoExento
                };
            }

            if (Tipo_Ncf == 46)
            {
                // Throws on any positive 18% or 16% base, or on a 0% base that exists but is not
                // positive. A null 0% base (no 0% lines) compares as false, so a Tipo_Ncf 46 sale
                // with only exempt lines passes this check.
                if (MontoGravado18 > 0.0m || MontoGravado16 > 0.0m || MontoGravado0 <= 0.0m)
                    throw new Exception("Para el NCF tipo 46 (Comprobante Electrónico para Exportaciones), solo se permite registrar el Monto Gravado 3. Verifique que los montos gravados 1 y 2 sean cero.");
            }

            // A zero sum of taxed bases leaves MontoGravadoTotal null so the element is omitted,
            // as for an all-exempt sale.
            if ((MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M) + MontoGravado0.GetValueOrDefault(0.0M)) == 0m)
                MontoGravadoTotal = null;
            else
                MontoGravadoTotal = MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M) + MontoGravado0.GetValueOrDefault(0.0M);

            // Zero or missing amounts are mostly sent as null, so their elements disappear.
            // TotalITBIS3 goes out as accumulated, which is 0 once the 0% bucket is used. ITBIS3
            // follows MontoExento: a positive MontoExento passes tasaItbis0, and a zero one gives
            // null. A null MontoExento compares as false, so it also passes tasaItbis0 unchanged.
            // MontoGravadoI1 to I3 drop only exactly zero.
            return new Totales
            {
                MontoGravadoTotal = MontoGravadoTotal,
                MontoTotal = MontoTotal,
                TotalITBIS = TotalITBIS,
                TotalITBIS1 = TotalITBIS18 <= 0.0m ? null : TotalITBIS18,
                TotalITBIS2 = TotalITBIS16 <= 0.0m ? null : TotalITBIS16,
                TotalITBIS3 = TotalITBIS0,
                ITBIS1 = tasaItbis18 <= 0 ? null : tasaItbis18,
                ITBIS2 = tasaItbis16 <= 0 ? null : tasaItbis16,
                ITBIS3 = MontoExento <= 0.0m ? null : tasaItbis0,
                MontoExento = MontoExento <= 0m ? null : MontoExento,
                MontoImpuestoAdicional = MontoImpuestoAdicional <= 0m ? null : MontoImpuestoAdicional,
                TotalITBISRetenido = TotalITBISRetenido <= 0m ? null : TotalITBISRetenido,
                TotalISRRetencion = TotalISRRetencion <= 0m ? null : TotalISRRetencion,
                TotalITBISPercepcion = TotalITBISPercepcion <= 0m ? null : TotalITBISPercepcion,
                TotalISRPercepcion = TotalISRPercepcion <= 0m ? null : TotalISRPercepcion,
                MontoGravadoI1 = MontoGravado18 == 0m ? null : MontoGravado18,
                MontoGravadoI2 = MontoGravado16 == 0m ? null : MontoGravado16,
                MontoGravadoI3 = MontoGravado0 == 0m ? null : MontoGravado0,
                ImpuestosAdicionales = null,
                MontoNoFacturable = null,
                MontoPeriodo = null,
                SaldoAnterior = null,
                MontoAvancePago = null,
                ValorPagar = null
            };
        }

        /// <summary>
        /// Purchase totals. Bases and exempt use plain decimals starting at 0, so unused buckets
        /// yield 0 where the sale version yields null. TotalITBIS1 to 3 and ITBIS1 to 3 stay null
        /// until a line uses their bucket. There is no empty-list shortcut: an empty list gives
        /// zeros, and a null list throws NullReferenceException at the loop. Tipo_Ncf 43 and 47
        /// return a condensed result.
        /// </summary>
        public static Totales MapearTotales(List<Vcxp_Detalles> detallesCompras, int? Tipo_Ncf)
        {
            decimal MontoGravado18 = 0.0M;
            decimal MontoGravado16 = 0.0M;
            decimal MontoGravado0 = 0.0M;
            decimal MontoExento = 0.0M;
            decimal TotalITBIS = 0.0M;
            decimal? TotalITBIS18 = null;
            decimal? TotalITBIS16 = null;
            decimal? TotalITBIS0 = null;
            decimal? TotalITBISRetenido = null;
            decimal? TotalISRRetencion = null;
            decimal? TotalITBISPercepcion = null;
            decimal? TotalISRPercepcion = null;

            int? tasaItbis18 = null;
            int? tasaItbis16 = null;
            int? tasaItbis0 = null;
            decimal? MontoImpuestoAdicional = null;
            decimal MontoGravadoTotal = 0.0M;

            foreach (var compra in detallesCompras)
            {
                int indicadorFacturacion = compra.Indicador_Facturacion;
                // Same indicator inference as for sales, with Ditbis as the line ITBIS.
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (compra.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (compra.Tasa_Itbis == 18m || (compra.Ditbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                switch (indicadorFacturacion)
                {
                    case 0:
                        MontoExento += compra.Dsub_Total ?? 0.0m;
                        break;

                    case 1:
                        tasaItbis18 = 18;
                        if (!TotalITBIS18.HasValue)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += compra.Ditbis ?? 0.0m;
                        MontoGravado18 += compra.Dsub_Total ?? 0.0m;
                        break;

                    case 2:
                        tasaItbis16 = 16;
                        if (!TotalITBIS16.HasValue)
                        {
                            TotalITBIS16 = 0.0M;
                            MontoGravado16 = 0.0M;
                        }
                        TotalITBIS16 += compra.Ditbis ?? 0.0m;
                        MontoGravado16 += compra.Dsub_Total ?? 0.0m;
                        break;

                    case 3:
                        tasaItbis0 = 0;
                        if (!TotalITBIS0.HasValue)
                        {
                            TotalITBIS0 = 0.0M;
                            MontoGravado0 = 0.0M;
                        }
                        TotalITBIS0 += compra.Ditbis ?? 0.0m;
                        MontoGravado0 += compra.Dsub_Total ?? 0.0m;
                        break;

                    case 4:
                        MontoExento += compra.Dsub_Total ?? 0.0m;
                        break;

                    default:
                        tasaItbis18 = 18;
                        if (!TotalITBIS18.HasValue)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += compra.Ditbis ?? 0.0m;
                        MontoGravado18 += compra.Dsub_Total ?? 0.0m;
                        break;
                }
            }

            // Both accumulators start at 0, so += sets the sums. The two retention totals become 0
            // instead of null here, so the general result carries 0 for them.
            MontoGravadoTotal += MontoGravado18 + MontoGravado16 + MontoGravado0;
            TotalITBIS += TotalITBIS18.GetValueOrDefault(0.0M) + TotalITBIS16.GetValueOrDefault(0.0M) + TotalITBIS0.GetValueOrDefault(0.0M);
            TotalITBISRetenido = TotalITBISRetenido.GetValueOrDefault(0.0M);
            TotalISRRetencion = TotalISRRetencion.GetValueOrDefault(0.0M);

            if (Tipo_Ncf.HasValue)
            {
                switch (Tipo_Ncf.Value)
                {
                    // Tipo_Ncf 43 sends one combined amount as MontoExento, MontoTotal,
                    // MontoPeriodo and ValorPagar. Example: a 100.00 base, 18.00 ITBIS and 50.00
                    // exempt give 168.00 in all four.
                    case 43:
                        decimal MontoGtotal43 = MontoGravadoTotal + TotalITBIS + MontoExento;
                        return new Totales
                        {
                            MontoExento = MontoGtotal43,
                            MontoTotal = MontoGtotal43,
                            MontoPeriodo = MontoGtotal43,
                            ValorPagar = MontoGtotal43,
                        };

                    // Tipo_Ncf 47 sends the combined amount as MontoExento and MontoTotal, leaves
                    // the period and payment fields null, and reports the ISR withheld.
                    case 47:
                        decimal MontoGtotal47 = MontoGravadoTotal + TotalITBIS + MontoExento;
                        // The ISR total is the sum of the lines' Dretencion_Neto. When that sum is
                        // not positive, the largest Retencion_Neto across lines is used instead of
                        // a sum: two lines each with Retencion_Neto 50.00 give 50.00, not 100.00.
                        // If no positive value is found, TotalISRRetencion stays null. Any()
                        // guards Max, which throws on an empty sequence.
                        decimal isrRetencion47 = detallesCompras.Sum(d => d.Dretencion_Neto ?? 0.0m);
                        if (isrRetencion47 <= 0m && detallesCompras.Any())
                            isrRetencion47 = detallesCompras.Max(d => d.Retencion_Neto ?? 0.0m);
                        return new Totales
                        {
                            MontoExento = MontoGtotal47,
                            MontoTotal = MontoGtotal47,

                            MontoPeriodo = null,
                            SaldoAnterior = null,
                            MontoAvancePago = null,
                            ValorPagar = null,
                            TotalISRRetencion = isrRetencion47 > 0m ? isrRetencion47 : null,
                        };
                }
            }

            // General purchase result, where MontoTotal is bases plus ITBIS plus exempt. A bucket
            // used with no ITBIS reports a TotalITBIS of 0; an unused bucket reports null and no
            // rate.
            var totales = new Totales
            {
                MontoGravadoTotal = MontoGravadoTotal,
                MontoTotal = MontoGravadoTotal + TotalITBIS + MontoExento,
                TotalITBIS = TotalITBIS,
                TotalITBIS1 = TotalITBIS18,
                TotalITBIS2 = TotalITBIS16,
                TotalITBIS3 = TotalITBIS0,
                ITBIS1 = tasaItbis18,
                ITBIS2 = tasaItbis16,
                ITBIS3 = tasaItbis0,
                MontoExento = MontoExento,
                MontoImpuestoAdicional = MontoImpuestoAdicional,
                TotalITBISRetenido = TotalITBISRetenido,
                TotalISRRetencion = TotalISRRetencion,
                TotalITBISPercepcion = TotalITBISPercepcion,
                TotalISRPercepcion = TotalISRPercepcion
            };
            // Only bases of exactly zero are dropped, so negative bases are still sent.
            totales.MontoGravadoI1 = MontoGravado18 != 0m ? MontoGravado18 : null;
            totales.MontoGravadoI2 = MontoGravado16 != 0m ? MontoGravado16 : null;
            totales.MontoGravadoI3 = MontoGravado0 != 0m ? MontoGravado0 : null;
            totales.ImpuestosAdicionales = null;
            totales.MontoNoFacturable = null;
            totales.MontoPeriodo = null;
            totales.SaldoAnterior = null;
            totales.MontoAvancePago = null;
            totales.ValorPagar = null;

            return totales;
        }

        /// <summary>
        /// Turns sale lines into items numbered from 1 in list order. Each line gets an indicator,
        /// a unit, a pre-discount unit price, an effective discount and a net amount. For Tipo_Ncf
        /// 44, the first line whose indicator is neither exempt nor non-billable throws, with the
        /// product text in the message. A null or empty list returns an empty item list.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Tventas_Detalles> detallesVenta, int? Tipo_Ncf)
        {
            if (detallesVenta == null || !detallesVenta.Any())
                return new DetallesItems { Items = new List<Item>() };

            var items = new List<Item>();
            int index = 1;

            foreach (var venta in detallesVenta)
            {
                // A null Esservicio counts as a good; only true makes the line a service.
                IndicadorBienoServicioType indicadorBienoServicio = IndicadorBienoServicioType.Bien;
                if (venta.Esservicio != null)
                {
                    indicadorBienoServicio = venta.Esservicio == true ? IndicadorBienoServicioType.Servicio : IndicadorBienoServicioType.Bien;
                }

                int indicadorFacturacion = venta.Indicador_Facturacion;
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (venta.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (venta.Tasa_Itbis == 18m || (venta.Itbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                // Codes 1 to 4 become ITBIS1, ITBIS2, ITBIS3 and Exento, matching the buckets
                // MapearTotales sums these same lines into.
                IndicadorFacturacionType indicador = IndicadorFacturacionType.ITBIS1;
                switch (indicadorFacturacion)
                {
                    case 0: indicador = IndicadorFacturacionType.NoFacturable; break;
                    case 1: indicador = IndicadorFacturacionType.ITBIS1; break;
                    case 2: indicador = IndicadorFacturacionType.ITBIS2; break;
                    case 3: indicador = IndicadorFacturacionType.ITBIS3; break;
                    case 4: indicador = IndicadorFacturacionType.Exento; break;
                    default: indicador = IndicadorFacturacionType.ITBIS1; break;
                }

                UnidadMedidaType? unidadMedida = null;
                // Codes 1–62 map one to one. A null or unknown code falls back to UND below. The
                // same table is repeated in the purchase and return mappers, so changes must be
                // mirrored there.
                if (venta.Codigo_dgii.HasValue)
                {
                    switch (venta.Codigo_dgii.Value)
                    {
                        case 1: unidadMedida = UnidadMedidaType.BARR; break;
                        case 2: unidadMedida = UnidadMedidaType.BOL; break;
                        case 3: unidadMedida = UnidadMedidaType.BOT; break;
                        case 4: unidadMedida = UnidadMedidaType.BULTO; break;
                        case 5: unidadMedida = UnidadMedidaType.BOTELLA; break;
                        case 6: unidadMedida = UnidadMedidaType.CAJ; break;
                        case 7: unidadMedida = UnidadMedidaType.CAJETILLA; break;
                        case 8: unidadMedida = UnidadMedidaType.CM; break;
                        case 9: unidadMedida = UnidadMedidaType.CIL; break;
                        case 10: unidadMedida = UnidadMedidaType.CONJ; break;
                        case 11: unidadMedida = UnidadMedidaType.CONT; break;
                        case 12: unidadMedida = UnidadMedidaType.DIA; break;
                        case 13: unidadMedida = UnidadMedidaType.DOC; break;
                        case 14: unidadMedida = UnidadMedidaType.FARD; break;
                        case 15: unidadMedida = UnidadMedidaType.GL; break;
                        case 16: unidadMedida = UnidadMedidaType.GRAD; break;

                        case 17: unidadMedida = UnidadMedidaType.GR; break;
                        case 18: unidadMedida = UnidadMedidaType.GRAN; break;
                        case 19: unidadMedida = UnidadMedidaType.HOR; break;
                        case 20: unidadMedida = UnidadMedidaType.HUAC; break;
                        case 21: unidadMedida = UnidadMedidaType.KG; break;
                        case 22: unidadMedida = UnidadMedidaType.KWH; break;
                        case 23: unidadMedida = UnidadMedidaType.LB; break;
                        case 24: unidadMedida = UnidadMedidaType.LITRO; break;
                        case 25: unidadMedida = UnidadMedidaType.LOT; break;
                        case 26: unidadMedida = UnidadMedidaType.M; break;
                        case 27: unidadMedida = UnidadMedidaType.M2; break;
                        case 28: unidadMedida = UnidadMedidaType.M3; break;
                        case 29: unidadMedida = UnidadMedidaType.MMBTU; break;
                        case 30: unidadMedida = UnidadMedidaType.MIN; break;
                        case 31: unidadMedida = UnidadMedidaType.PAQ; break;
                        case 32: unidadMedida = UnidadMedidaType.PAR; break;
                        case 33: unidadMedida = UnidadMedidaType.PIE; break;
                        case 34: unidadMedida = UnidadMedidaType.PZA; break;
                        case 35: unidadMedida = UnidadMedidaType.ROL; break;
                        case 36: unidadMedida = UnidadMedidaType.SOBR; break;
                        case 37: unidadMedida = UnidadMedidaType.SEG; break;
                        case 38: unidadMedida = UnidadMedidaType.TANQUE; break;
                        case 39: unidadMedida = UnidadMedidaType.TONE; break;
                        case 40: unidadMedida = UnidadMedidaType.TUB; break;
                        case 41: unidadMedida = UnidadMedidaType.YD; break;
                        case 42: unidadMedida = UnidadMedidaType.YD2; break;
                        case 43: unidadMedida = UnidadMedidaType.UND; break;
                        case 44: unidadMedida = UnidadMedidaType.EA; break;
                        case 45: unidadMedida = UnidadMedidaType.MILLAR; break;
                        case 46: unidadMedida = UnidadMedidaType.SAC; break;
                        case 47: unidadMedida = UnidadMedidaType.LAT; break;
                        case 48: unidadMedida = UnidadMedidaType.DIS; break;
                        case 49: unidadMedida = UnidadMedidaType.BID; break;
                        case 50: unidadMedida = UnidadMedidaType.RAC; break;
                        case 51: unidadMedida = UnidadMedidaType.Q; break;
                        case 52: unidadMedida = UnidadMedidaType.GRT; break;
                        case 53: unidadMedida = UnidadMedidaType.P2; break;
                        case 54: unidadMedida = UnidadMedidaType.PAX; break;
                        case 55: unidadMedida = UnidadMedidaType.PULG; break;
                        case 56: unidadMedida = UnidadMedidaType.STAY; break;
                        case 57: unidadMedida = UnidadMedidaType.BDJ; break;
                        case 58: unidadMedida = UnidadMedidaType.HA; break;
                        case 59: unidadMedida = UnidadMedidaType.ML; break;
                        case 60: unidadMedida = UnidadMedidaType.MG; break;
                        case 61: unidadMedida = UnidadMedidaType.OZ; break;
                        case 62: unidadMedida = UnidadMedidaType.OZT; break;
                        default: unidadMedida = null; break;
                    }
                }
                if (unidadMedida == null)
                    unidadMedida = UnidadMedidaType.UND;

                // El NCF 44 permite únicamente exento o no facturable.
                if (Tipo_Ncf.HasValue && Tipo_Ncf.Value == 44 && indicador != IndicadorFacturacionType.Exento && indicador != IndicadorFacturacionType.NoFacturable)
                    throw new Exception("Los comprobantes tipo 44 solo permiten indicador de facturación exento y no facturable. \nProducto o Servicio '" + venta.Descripcion + "'");

                // A null quantity counts as 0, which also skips the price rebuild below.
                decimal cantidad = venta.Cantidad ?? 0.0m;

                // 1) Extraer los datos POS nativos de línea
                decimal descuentoLinea = Math.Round(venta.Descuento ?? 0.0m, 2, MidpointRounding.AwayFromZero);
                // Sub_Total is read as the line's net amount after its own discount, and is
                // rounded away from zero to cents like the discount above. Both values drive the
                // price rebuild below.
                decimal subTotalNetoTransaccion = Math.Round(venta.Sub_Total ?? 0.0m, 2, MidpointRounding.AwayFromZero);

                decimal montoOriginalBruto;
                // Rebuilds the unit price before the line discount. A stored positive
                // Precio_Original_Sin_Itbis wins, rounded to 4 places. Otherwise the price is (net
                // + discount) / quantity: quantity 3, Sub_Total 270.00 and Descuento 30.00 give
                // 100.0000.
                if (descuentoLinea > 0m)
                {
                    if (venta.Precio_Original_Sin_Itbis.HasValue && venta.Precio_Original_Sin_Itbis.Value > 0m)
                    {
                        montoOriginalBruto = Math.Round(venta.Precio_Original_Sin_Itbis.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (cantidad > 0m && subTotalNetoTransaccion > 0m)
                    {
                        montoOriginalBruto = Math.Round((subTotalNetoTransaccion + descuentoLinea) / cantidad, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // A positive discount with no quantity or no positive net ends here, so
                        // the stored price is used as is and the discount is not folded back into
                        // it.
                        montoOriginalBruto = venta.Precio_Sin_Itbis ?? 0.0m;
                    }
                }
                else
                {
                    // Without a discount the stored price is used unrounded; a null price counts
                    // as 0.
                    montoOriginalBruto = venta.Precio_Sin_Itbis ?? 0.0m;
                }

                // 2) Calcular el monto total de línea bruto y el descuento efectivo
                decimal importeLineaBruto = Math.Round(montoOriginalBruto * cantidad, 2, MidpointRounding.AwayFromZero);

                // When a discount and a positive net both exist, the effective discount is gross
                // minus net, so price rounding shows up in the discount. Example: price 33.3333
                // and quantity 3 give a gross of 100.00 (99.9999 rounded). With a net of 90.00,
                // the discount is 10.00. In any other case the stored discount is kept.
                decimal descuentoTotalLinea = descuentoLinea > 0m && subTotalNetoTransaccion > 0m
                    ? Math.Round(Math.Max(0.0m, importeLineaBruto - subTotalNetoTransaccion), 2, MidpointRounding.AwayFromZero)
                    : descuentoLinea;
                // If the gross does not exceed the net, the difference floors at 0 and the stored
                // discount is restored. For example, gross 90.00, net 90.00 and Descuento 5.00
                // give 5.00.
                if (descuentoTotalLinea <= 0m && descuentoLinea > 0m)
                {
                    descuentoTotalLinea = descuentoLinea;
                }

                // 3) Construir bloque de SubDescuento (si aplica)
                TablaSubDescuento tablaSubDescuento = null;
                // The sub-discount table is built only when an effective discount exists. Lines
                // without one send neither DescuentoMonto nor TablaSubDescuento.
                if (descuentoTotalLinea > 0m)
                {
                    // A percentage is declared only when Tipo_Descuento is "P" (trimmed, any case)
                    // and Porc_Descuento is positive. Either way, MontoSubDescuento carries the
                    // effective amount computed above, not the stored one.
                    bool esPorcentaje = string.Equals(venta.Tipo_Descuento?.Trim(), "P", StringComparison.OrdinalIgnoreCase)
                        && (venta.Porc_Descuento ?? 0.0m) > 0.0m;

                    tablaSubDescuento = new TablaSubDescuento
                    {
                        SubDescuentoList = new List<SubDescuento>
                        {
                            new SubDescuento
                            {
                                // Porc_Descuento.Value cannot throw here, because esPorcentaje
                                // already required a positive value, which rules out null.
                                TipoSubDescuento = esPorcentaje
                                    ? TipoDescuentoRecargoType.Porcentaje
                                    : TipoDescuentoRecargoType.MontoFijo,
                                SubDescuentoPorcentaje = esPorcentaje
                                    ? (decimal?)Math.Round(venta.Porc_Descuento.Value, 2, MidpointRounding.AwayFromZero)
                                    : null,
                                MontoSubDescuento = descuentoTotalLinea
                            }
                        }
                    };
                }

                // The stored net is preferred when positive. Otherwise the amount is gross minus
                // discount, floored at 0: Sub_Total null, price 50.00, quantity 2 and no discount
                // give 100.00. A negative Sub_Total also takes this path.
                decimal importeLineaNeto = subTotalNetoTransaccion > 0m
                    ? subTotalNetoTransaccion
                    : Math.Round(Math.Max(0.0m, importeLineaBruto - descuentoTotalLinea), 2, MidpointRounding.AwayFromZero);

                // PrecioUnitarioItem is the pre-discount price, so PrecioUnitarioItem ×
                // CantidadItem − DescuentoMonto matches MontoItem up to rounding. NumeroLinea
                // advances once per line with no gaps, since every line becomes an item.
                var itemComprador = new Item
                {
                    NumeroLinea = index++,
                    IndicadorFacturacion = indicador,
                    Retencion = null,
                    NombreItem = venta.Descripcion,
                    IndicadorBienoServicio = indicadorBienoServicio,
                    DescripcionItem = venta.Descripcion,
                    CantidadItem = cantidad,
                    UnidadMedida = unidadMedida,
                    CantidadReferencia = null,
                    UnidadReferencia = null,
                    TablaSubcantidad = null,
                    GradosAlcohol = null,
                    PrecioUnitarioReferencia = null,
                    FechaElaboracion = null,
                    FechaVencimientoItem = null,
                    PrecioUnitarioItem = montoOriginalBruto,
                    DescuentoMonto = descuentoTotalLinea > 0m ? (decimal?)descuentoTotalLinea : null,
                    TablaSubDescuento = tablaSubDescuento,
                    RecargoMonto = null,
                    TablaSubRecargo = null,
                    TablaImpuestoAdicional = null,
                    OtraMonedaDetalle = null,
                    MontoItem = importeLineaNeto,
                };

                items.Add(itemComprador);
            }

            return new DetallesItems { Items = items };
        }

        /// <summary>
        /// Builds the document-level discount of a sale. It returns null when the sale is null or
        /// no global discount remains. The result is one fixed-amount line whose billing indicator
        /// is borrowed from the detail lines.
        /// </summary>
        public static DescuentosORecargos MapearDescuentosORecargosGlobal(Tventas venta, List<Tventas_Detalles> detallesVenta)
        {
            if (venta == null) return null;

            // A positive Descuento_General is used as given. The fallback to the header Descuento
            // runs only when Descuento_General is null, zero or negative, and it counts only the
            // part not already spread over the lines.
            decimal descGlobal = venta.Descuento_General ?? 0.0M;
            if (descGlobal <= 0.0m)
            {
                if ((venta.Descuento ?? 0.0m) > 0.0m)
                {
                    var descuentoLineas = detallesVenta?.Sum(d => d.Descuento ?? 0.0m) ?? 0.0m;
                    // The 0.01 margin ignores cent-level differences. A header of 50.00 with lines
                    // summing to 30.00 gives a global discount of 20.00, while a header of 30.01
                    // against 30.00 gives none. A null detail list sums to 0.
                    if (venta.Descuento.Value > descuentoLineas + 0.01m)
                    {
                        descGlobal = Math.Round(venta.Descuento.Value - descuentoLineas, 2, MidpointRounding.AwayFromZero);
                    }
                }
            }

            if (descGlobal <= 0.0m) return null;

            int indicadorFacturacionGlobal = 1;
            if (detallesVenta != null && detallesVenta.Any())
            {
                // FirstOrDefault yields 0 when no line has an indicator from 1 to 4, which hands
                // the choice to the ITBIS test below.
                int primeroValido = detallesVenta
                    .Select(d => d.Indicador_Facturacion)
                    .FirstOrDefault(i => i >= 1 && i <= 4);

                if (primeroValido > 0)
                {
                    indicadorFacturacionGlobal = primeroValido;
                }
                else if (detallesVenta.All(d => (d.Itbis ?? 0m) <= 0m))
                {
                    // When no line has positive ITBIS, the discount is marked exempt (4). Lines
                    // without a valid indicator that do carry ITBIS keep the default 1, as does an
                    // empty or null list.
                    indicadorFacturacionGlobal = 4;
                }
            }

            return new DescuentosORecargos
            {
                DescuentoORecargo = new List<DescuentoORecargo>
                {
                    new DescuentoORecargo
                    {
                        NumeroLinea = 1,
                        TipoAjuste = TipoAjusteType.Descuento,
                        DescripcionDescuentooRecargo = "Descuento General",
                        TipoValor = TipoDescuentoRecargoType.MontoFijo,
                        MontoDescuentooRecargo = Math.Round(descGlobal, 2, MidpointRounding.AwayFromZero),
                        IndicadorFacturacionDescuentooRecargo = indicadorFacturacionGlobal,
                    },
                },
            };
        }

        /// <summary>
        /// Turns purchase lines into items numbered from 1, choosing the branch by each line's own
        /// Tipo_Ncf. 43 gives exempt items with a price derived from the line amount. 47 gives
        /// exempt items with a computed ISR withholding. Every other value gives an item with the
        /// line's indicator, discount and withholding. A null or empty list returns an empty item
        /// list.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Vcxp_Detalles> detallesCompra)
        {
            if (detallesCompra == null || !detallesCompra.Any())
                return new DetallesItems { Items = new List<Item>() };

            var items = new List<Item>();
            int index = 1;

            foreach (var compra in detallesCompra)
            {
                IndicadorBienoServicioType indicadorBienoServicio = IndicadorBienoServicioType.Bien;
                if (compra.Esservicio != null)
                {
                    indicadorBienoServicio = compra.Esservicio == true ? IndicadorBienoServicioType.Servicio : IndicadorBienoServicioType.Bien;
                }

                int indicadorFacturacion = compra.Indicador_Facturacion;
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (compra.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (compra.Tasa_Itbis == 18m || (compra.Ditbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                IndicadorFacturacionType indicador = IndicadorFacturacionType.ITBIS1;
                switch (indicadorFacturacion)
                {
                    case 0: indicador = IndicadorFacturacionType.NoFacturable; break;
                    case 1: indicador = IndicadorFacturacionType.ITBIS1; break;
                    case 2: indicador = IndicadorFacturacionType.ITBIS2; break;
                    case 3: indicador = IndicadorFacturacionType.ITBIS3; break;
                    case 4: indicador = IndicadorFacturacionType.Exento; break;
                    default: indicador = IndicadorFacturacionType.ITBIS1; break;
                }

                UnidadMedidaType? unidadMedida = null;
                if (compra.Codigo_Dgii.HasValue)
                {
                    switch (compra.Codigo_Dgii.Value)
                    {
                        case 1: unidadMedida = UnidadMedidaType.BARR; break;
                        case 2: unidadMedida = UnidadMedidaType.BOL; break;
                        case 3: unidadMedida = UnidadMedidaType.BOT; break;
                        case 4: unidadMedida = UnidadMedidaType.BULTO; break;
                        case 5: unidadMedida = UnidadMedidaType.BOTELLA; break;
                        case 6: unidadMedida = UnidadMedidaType.CAJ; break;
                        case 7: unidadMedida = UnidadMedidaType.CAJETILLA; break;
                        case 8: unidadMedida = UnidadMedidaType.CM; break;
                        case 9: unidadMedida = UnidadMedidaType.CIL; break;
                        case 10: unidadMedida = UnidadMedidaType.CONJ; break;
                        case 11: unidadMedida = UnidadMedidaType.CONT; break;
                        case 12: unidadMedida = UnidadMedidaType.DIA; break;
                        case 13: unidadMedida = UnidadMedidaType.DOC; break;
                        case 14: unidadMedida = UnidadMedidaType.FARD; break;
                        case 15: unidadMedida = UnidadMedidaType.GL; break;
                        case 16: unidadMedida = UnidadMedidaType.GRAD; break;

                        case 17: unidadMedida = UnidadMedidaType.GR; break;
                        case 18: unidadMedida = UnidadMedidaType.GRAN; break;
                        case 19: unidadMedida = UnidadMedidaType.HOR; break;
                        case 20: unidadMedida = UnidadMedidaType.HUAC; break;
                        case 21: unidadMedida = UnidadMedidaType.KG; break;
                        case 22: unidadMedida = UnidadMedidaType.KWH; break;
                        case 23: unidadMedida = UnidadMedidaType.LB; break;
                        case 24: unidadMedida = UnidadMedidaType.LITRO; break;
                        case 25: unidadMedida = UnidadMedidaType.LOT; break;
                        case 26: unidadMedida = UnidadMedidaType.M; break;
                        case 27: unidadMedida = UnidadMedidaType.M2; break;
                        case 28: unidadMedida = UnidadMedidaType.M3; break;
                        case 29: unidadMedida = UnidadMedidaType.MMBTU; break;
                        case 30: unidadMedida = UnidadMedidaType.MIN; break;
                        case 31: unidadMedida = UnidadMedidaType.PAQ; break;
                        case 32: unidadMedida = UnidadMedidaType.PAR; break;
                        case 33: unidadMedida = UnidadMedidaType.PIE; break;
                        case 34: unidadMedida = UnidadMedidaType.PZA; break;
                        case 35: unidadMedida = UnidadMedidaType.ROL; break;
                        case 36: unidadMedida = UnidadMedidaType.SOBR; break;
                        case 37: unidadMedida = UnidadMedidaType.SEG; break;
                        case 38: unidadMedida = UnidadMedidaType.TANQUE; break;
                        case 39: unidadMedida = UnidadMedidaType.TONE; break;
                        case 40: unidadMedida = UnidadMedidaType.TUB; break;
                        case 41: unidadMedida = UnidadMedidaType.YD; break;
                        case 42: unidadMedida = UnidadMedidaType.YD2; break;
                        case 43: unidadMedida = UnidadMedidaType.UND; break;
                        case 44: unidadMedida = UnidadMedidaType.EA; break;
                        case 45: unidadMedida = UnidadMedidaType.MILLAR; break;
                        case 46: unidadMedida = UnidadMedidaType.SAC; break;
                        case 47: unidadMedida = UnidadMedidaType.LAT; break;
                        case 48: unidadMedida = UnidadMedidaType.DIS; break;
                        case 49: unidadMedida = UnidadMedidaType.BID; break;
                        case 50: unidadMedida = UnidadMedidaType.RAC; break;
                        case 51: unidadMedida = UnidadMedidaType.Q; break;
                        case 52: unidadMedida = UnidadMedidaType.GRT; break;
                        case 53: unidadMedida = UnidadMedidaType.P2; break;
                        case 54: unidadMedida = UnidadMedidaType.PAX; break;
                        case 55: unidadMedida = UnidadMedidaType.PULG; break;
                        case 56: unidadMedida = UnidadMedidaType.STAY; break;
                        case 57: unidadMedida = UnidadMedidaType.BDJ; break;
                        case 58: unidadMedida = UnidadMedidaType.HA; break;
                        case 59: unidadMedida = UnidadMedidaType.ML; break;
                        case 60: unidadMedida = UnidadMedidaType.MG; break;
                        case 61: unidadMedida = UnidadMedidaType.OZ; break;
                        case 62: unidadMedida = UnidadMedidaType.OZT; break;
                        default: unidadMedida = null; break;
                    }
                }
                if (unidadMedida == null)
                    unidadMedida = UnidadMedidaType.UND;

                decimal precio = compra.Precio ?? 0.0m;
                decimal cantidad = compra.Cantidad ?? 0.0m;
                // The line's Ddescuento wins over Descuento; if both are null the discount is 0.
                decimal descuentoLinea = compra.Ddescuento ?? compra.Descuento ?? 0.0m;
                // Dsub_Total is the line amount when present, even if it disagrees with the
                // formula. Otherwise the amount is quantity × price − discount, so 2 × 50.00 −
                // 10.00 gives 90.00.
                decimal importeLinea = compra.Dsub_Total ?? (cantidad * precio - descuentoLinea);

                switch (compra.Tipo_Ncf)
                {
                    case 43:
                        // The unit price is derived from the amount, so the discount is absorbed
                        // into it: 90.00 over 2 units gives 45.0000. Math.Round without a mode
                        // rounds midpoints to even. A zero or negative quantity falls back to
                        // Precio.
                        decimal precioForm = cantidad > 0m ? Math.Round(importeLinea / cantidad, 4) : precio;
                        var itemIngreso = new Item
                        {
                            NumeroLinea = index++,
                            TablaCodigosItem = null,
                            IndicadorFacturacion = IndicadorFacturacionType.Exento,
                            Retencion = null,
                            NombreItem = compra.Descripcion,
                            IndicadorBienoServicio = indicadorBienoServicio,
                            DescripcionItem = compra.Descripcion,
                            CantidadItem = compra.Cantidad ?? 0m,
                            UnidadMedida = unidadMedida,
                            CantidadReferencia = null,
                            UnidadReferencia = null,
                            TablaSubcantidad = null,
                            GradosAlcohol = null,
                            PrecioUnitarioReferencia = null,
                            FechaElaboracion = null,
                            FechaVencimientoItem = null,
                            PrecioUnitarioItem = precioForm,
                            DescuentoMonto = null,
                            TablaSubDescuento = null,
                            RecargoMonto = null,
                            TablaSubRecargo = null,
                            TablaImpuestoAdicional = null,
                            OtraMonedaDetalle = null,
                            MontoItem = Math.Round(importeLinea, 2)
                        };
                        items.Add(itemIngreso);
                        break;

                    case 47:
                        // ISR per line: a positive Dretencion_Neto is used directly. Otherwise a
                        // positive Retencion_Neto supplies it, whole for a single-line purchase or
                        // prorated by line amount for several. Example: 100.00 over lines of
                        // 300.00 and 700.00 gives 30.00 and 70.00. Each share is rounded on its
                        // own, so three equal lines get 33.33 each. If no fallback applies, the
                        // line's own Dretencion_Neto stays, with null becoming 0 in the item.
                        decimal? isrRetenidoLinea = compra.Dretencion_Neto;
                        if (compra.Dretencion_Neto == null || compra.Dretencion_Neto <= 0)
                        {
                            if (compra.Retencion_Neto != null && compra.Retencion_Neto > 0)
                            {
                                if (detallesCompra.Count == 1)
                                {
                                    isrRetenidoLinea = compra.Retencion_Neto.Value;
                                }
                                else
                                {
                                    // The base sum repeats the importeLinea rule for every line,
                                    // so the shares add up to Retencion_Neto before rounding. A
                                    // non-positive sum leaves the line value unchanged.
                                    decimal totalBaseNeta = detallesCompra.Sum(d => d.Dsub_Total ?? ((d.Cantidad.GetValueOrDefault()) * (d.Precio ?? 0m) - (d.Ddescuento ?? d.Descuento ?? 0m)));
                                    if (totalBaseNeta > 0m)
                                    {
                                        isrRetenidoLinea = Math.Round(compra.Retencion_Neto.Value * importeLinea / totalBaseNeta, 2);
                                    }
                                }
                            }
                        }

                        // Same price derivation as in the 43 branch: the amount divided by a
                        // positive quantity, otherwise the raw Precio.
                        decimal precioForm47 = cantidad > 0m ? Math.Round(importeLinea / cantidad, 4) : precio;
                        var itemDelExterior = new Item
                        {
                            NumeroLinea = index++,
                            TablaCodigosItem = null,
                            IndicadorFacturacion = IndicadorFacturacionType.Exento,
                            Retencion = new Retencion
                            {
                                IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                                MontoISRRetenido = Math.Round(isrRetenidoLinea ?? 0.0M, 2),
                                MontoITBISRetenido = null
                            },
                            NombreItem = compra.Descripcion,
                            IndicadorBienoServicio = indicadorBienoServicio,
                            DescripcionItem = compra.Descripcion,
                            CantidadItem = compra.Cantidad ?? 0m,
                            UnidadMedida = unidadMedida,
                            PrecioUnitarioItem = precioForm47,
                            OtraMonedaDetalle = null,
                            MontoItem = Math.Round(importeLinea, 2)
                        };
                        items.Add(itemDelExterior);
                        break;

                    // Default purchase item: the raw Precio as unit price, the line discount as a
                    // fixed amount, and the amount rounded to cents. The withholding block takes
                    // the line's Dretencion_Neto and Dretencion_Itbis, falling back to
                    // Retencion_Neto and Retencion_Itbis.
                    default:
                        decimal precioUnit = precio;
                        decimal montoFinal = importeLinea;

                        var item = new Item
                        {
                            NumeroLinea = index++,
                            IndicadorFacturacion = indicador,
                            Retencion = compra.Tipo_Ncf == 43 ? null : new Retencion
                            {
                                IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                                MontoISRRetenido = compra.Dretencion_Neto ?? compra.Retencion_Neto,
                                MontoITBISRetenido = compra.Dretencion_Itbis ?? compra.Retencion_Itbis,
                            },
                            NombreItem = compra.Descripcion,
                            IndicadorBienoServicio = indicadorBienoServicio,
                            DescripcionItem = compra.Descripcion,
                            CantidadItem = compra.Cantidad ?? 0m,
                            UnidadMedida = unidadMedida,
                            CantidadReferencia = null,
                            UnidadReferencia = null,
                            TablaSubcantidad = null,
                            GradosAlcohol = null,
                            PrecioUnitarioReferencia = null,
                            FechaElaboracion = null,
                            FechaVencimientoItem = null,
                            PrecioUnitarioItem = precioUnit,
                            DescuentoMonto = descuentoLinea > 0m ? (decimal?)Math.Round(descuentoLinea, 2) : null,
                            TablaSubDescuento = descuentoLinea > 0m
                                ? new TablaSubDescuento
                                {
                                    SubDescuentoList = new List<SubDescuento>
                                    {
                                        new SubDescuento
                                        {
                                            TipoSubDescuento = TipoDescuentoRecargoType.MontoFijo,
                                            MontoSubDescuento = Math.Round(descuentoLinea, 2)
                                        }
                                    }
                                }
                                : null,
                            RecargoMonto = null,
                            TablaSubRecargo = null,
                            TablaImpuestoAdicional = null,
                            OtraMonedaDetalle = null,
                            MontoItem = Math.Round(montoFinal, 2),
                        };

                        items.Add(item);
                        break;
                }
            }

            return new DetallesItems { Items = items };
        }
        /// <summary>
        /// Sends Numero_De_Orden as NumeroReferencia only when it parses as an int; anything else
        /// yields null. int.TryParse accepts surrounding spaces and a sign, so " 42" gives 42 and
        /// "-5" gives -5. "PO-12", or a value beyond int range, gives null.
        /// </summary>
        public static InformacionesAdicionales? MapearInformacionesAdicionales(Tventas venta)
        {
            if (venta == null)
                throw new ArgumentNullException(nameof(venta), "La información de la venta no puede ser nula.");

            if (!string.IsNullOrEmpty(venta.Numero_De_Orden) &&
                int.TryParse(venta.Numero_De_Orden, out int numeroOrden))
            {
                return new InformacionesAdicionales { NumeroReferencia = numeroOrden };
            }

            return null;
        }

        /// <summary>
        /// After the null check the result is always null, so purchases never carry this block.
        /// </summary>
        public static InformacionesAdicionales? MapearInformacionesAdicionales(Tcxp compra)
        {
            if (compra == null)
                throw new ArgumentNullException(nameof(compra), "La información de la venta no puede ser nula.");

            return null;
        }

        /// <summary>
        /// Header for a sale return, always a credit note: Menor30Dias, non-financial income and
        /// Contado are fixed, and the return's Tiponcf is not read here. Only eNCF, the amount
        /// indicator from Total_Itbis and FechaLimitePago from Fecha_Modificado come from the
        /// record. There is no sequence expiry date, payment term or payment table. A null return
        /// throws.
        /// </summary>
        public static IdDoc MapearIdDoc(Tventas_Devoluciones venta)
        {
            if (venta == null) throw new ArgumentNullException(nameof(venta), "El objeto Tventas no puede ser nulo.");

            IndicadorNotaCreditoType notaCredito = IndicadorNotaCreditoType.Menor30Dias;
            TipoIngresosValidationType tipoIngreso = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
            TipoPagoType tipoPago = TipoPagoType.Contado;
            TipoeCFType tipoeCF = TipoeCFType.NotaCreditoElectronica;

            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = venta.Ncf,
                IndicadorNotaCredito = notaCredito,
                IndicadorEnvioDiferido = null,
                IndicadorMontoGravado = venta.Total_Itbis > 0 ? IndicadorMontoGravadoType.ConITBIS : IndicadorMontoGravadoType.SinITBIS,
                IndicadorServicioTodoIncluido = null,
                TipoIngresos = tipoIngreso,
                TipoPago = tipoPago,
                FechaLimitePago = venta.Fecha_Modificado?.ToString("dd-MM-yyyy"),
                FechaDesde = null,
                FechaHasta = null,
                TotalPaginas = null
            };
        }

        /// <summary>
        /// Buyer block for a sale return, identified through ResolverIdentificacionComprador with
        /// the return's Tiponcf. The delivery date and the order date both take the return's Fecha,
        /// and both are null when it is null. NumeroOrdenCompra is Factura_No as text. Name,
        /// contact and location follow the sale version.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad, Tventas_Devoluciones ventas)
        {
            if (entidad == null)
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            if (ventas == null)
                throw new ArgumentNullException(nameof(ventas), "La información de la venta no puede ser nula.");

            var (rncComprador, identificadorExtranjero) = ResolverIdentificacionComprador(
                entidad,
                ventas?.Tiponcf);

            return new Comprador
            {
                RNCComprador = rncComprador,
                IdentificadorExtranjero = identificadorExtranjero,
                RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                ContactoComprador = entidad.Oficial_Credito,
                CorreoComprador = entidad.Email,
                DireccionComprador = entidad.Direccion,

                // Municipio/provincia opcionales: `NormalizarCodigoProvinciaMunicipioDgii`
                // descarta los códigos que no están en el catálogo.
                MunicipioComprador = NormalizarCodigoProvinciaMunicipioDgii(entidad.Municipio_Id),
                ProvinciaComprador = NormalizarCodigoProvinciaMunicipioDgii(entidad.Provincia_Id),
                FechaEntrega = ventas.Fecha?.ToString("dd-MM-yyyy"),
                ContactoEntrega = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                DireccionEntrega = ventas.Direccion,

                // Teléfono normalizado a `999-999-9999`; se descarta sólo si no cumple el formato.
                TelefonoAdicional = NormalizarTelefonoDgii(entidad.Telefono2),
                FechaOrdenCompra = ventas.Fecha?.ToString("dd-MM-yyyy"),
                NumeroOrdenCompra = ventas.Factura_No?.ToString(),
                CodigoInternoComprador = entidad.Entidad_Id.ToString(),
                ResponsablePago = "",
                InformacionAdicionalComprador = null,
            };
        }

        /// <summary>
        /// Return totals use the same buckets and indicator rule as sales, but without discount
        /// handling or the Tipo_Ncf 46 check. A null Indicador_Facturacion counts as 0 and is
        /// inferred. Tipo_Ncf 44 collapses all amounts into one figure, as in the sale version. A
        /// null or empty list returns MontoTotal 0 with other fields null.
        /// </summary>
        public static Totales MapearTotales(List<Tventas_Devoluciones_Detalles> detallesVenta, int? Tipo_Ncf)
        {
            var totales = new Totales { MontoTotal = 0.0M };
            totales.TotalITBIS = null;
            totales.MontoGravadoTotal = null;
            totales.MontoExento = null;
            totales.MontoImpuestoAdicional = null;
            totales.TotalITBISRetenido = null;
            totales.TotalISRRetencion = null;
            totales.TotalITBISPercepcion = null;
            totales.TotalISRPercepcion = null;

            if (detallesVenta == null || !detallesVenta.Any())
                return totales;

            decimal? MontoGravado18 = null;
            decimal? MontoGravado16 = null;
            decimal? MontoGravado0 = null;
            decimal? MontoExento = null;
            decimal? TotalITBIS = 0.00M;
            decimal? TotalITBIS18 = null;
            decimal? TotalITBIS16 = null;
            decimal? TotalITBIS0 = null;
            decimal? MontoImpuestoAdicional = null;
            decimal? MontoGravadoTotal = 0.00M;
            decimal? TotalITBISRetenido = null;
            decimal? TotalISRRetencion = null;
            decimal? TotalITBISPercepcion = null;
            decimal? TotalISRPercepcion = null;
            int? tasaItbis18 = null;
            int? tasaItbis16 = null;
            int? tasaItbis0 = null;
            decimal? MontoTotal = 0.0M;

            foreach (var venta in detallesVenta)
            {
                int indicadorFacturacion = venta.Indicador_Facturacion ?? 0;
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (venta.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (venta.Tasa_Itbis == 18m || (venta.Itbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                switch (indicadorFacturacion)
                {
                    case 1:
                        tasaItbis18 = 18;
                        if (TotalITBIS18 == null)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += venta.Itbis ?? 0.0M;
                        MontoGravado18 += venta.Sub_Total ?? 0.0M;
                        break;
                    case 2:
                        tasaItbis16 = 16;
                        if (TotalITBIS16 == null)
                        {
                            TotalITBIS16 = 0.0M;
                            MontoGravado16 = 0.0M;
                        }
                        TotalITBIS16 += venta.Itbis ?? 0.0M;
                        MontoGravado16 += venta.Sub_Total ?? 0.0M;
                        break;
                    case 3:
                        tasaItbis0 = 0;
                        if (TotalITBIS0 == null)
                        {
                            TotalITBIS0 = 0.0M;
                            MontoGravado0 = 0.0M;
                        }
                        TotalITBIS0 += venta.Itbis ?? 0.0M;
                        MontoGravado0 += venta.Sub_Total ?? 0.0M;
                        break;
                    case 4:
                        if (MontoExento == null)
                            MontoExento = 0.0M;
                        MontoExento += venta.Sub_Total ?? 0.0M;
                        break;
                    case 0:
                        break;
                    default:
                        tasaItbis18 = 18;
                        if (TotalITBIS18 == null)
                        {
                            TotalITBIS18 = 0.0M;
                            MontoGravado18 = 0.0M;
                        }
                        TotalITBIS18 += venta.Itbis ?? 0.0M;
                        MontoGravado18 += venta.Sub_Total ?? 0.0M;
                        break;
                }
            }

            MontoGravadoTotal += MontoGravado18.GetValueOrDefault(0.00M) + MontoGravado16.GetValueOrDefault(0.00M) + MontoGravado0.GetValueOrDefault(0.00M);
            MontoTotal = MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M) + MontoGravado0.GetValueOrDefault(0.0M)
                         + (TotalITBIS18.GetValueOrDefault(0.0M) + TotalITBIS16.GetValueOrDefault(0.0M) + TotalITBIS0.GetValueOrDefault(0.0M))
                         + MontoExento.GetValueOrDefault(0.0M);
            TotalITBIS = TotalITBIS18.GetValueOrDefault(0.0M) + TotalITBIS16.GetValueOrDefault(0.0M) + TotalITBIS0.GetValueOrDefault(0.0M);

            if (Tipo_Ncf == 44)
            {
                MontoExento ??= 0.0M;

                return new Totales
                {
                    MontoExento = MontoGravadoTotal + TotalITBIS + MontoExento,
                    MontoTotal = MontoGravadoTotal + TotalITBIS + MontoExento,
                    MontoPeriodo = MontoGravadoTotal + TotalITBIS + MontoExento,
                    ValorPagar = MontoGravadoTotal + TotalITBIS + MontoExento
                };
            }

            // This output differs from the sale version in three fields. MontoGravadoTotal is
            // always sent, as 0 when there is no taxed line. ITBIS3 and MontoGravadoI3 pass
            // through as accumulated, and are null only when the 0% bucket is unused.
            return new Totales
            {
                MontoGravadoTotal = MontoGravado18.GetValueOrDefault(0.0M) + MontoGravado16.GetValueOrDefault(0.0M) + MontoGravado0.GetValueOrDefault(0.0M),
                MontoTotal = MontoTotal,
                TotalITBIS = TotalITBIS,
                TotalITBIS1 = TotalITBIS18 <= 0 ? null : TotalITBIS18,
                TotalITBIS2 = TotalITBIS16 <= 0 ? null : TotalITBIS16,
                TotalITBIS3 = TotalITBIS0,
                ITBIS1 = tasaItbis18 <= 0 ? null : tasaItbis18,
                ITBIS2 = tasaItbis16 <= 0 ? null : tasaItbis16,
                ITBIS3 = tasaItbis0,
                MontoExento = MontoExento <= 0 ? null : MontoExento,
                MontoImpuestoAdicional = MontoImpuestoAdicional <= 0 ? null : MontoImpuestoAdicional,
                TotalITBISRetenido = TotalITBISRetenido <= 0 ? null : TotalITBISRetenido,
                TotalISRRetencion = TotalISRRetencion <= 0 ? null : TotalISRRetencion,
                TotalITBISPercepcion = TotalITBISPercepcion <= 0 ? null : TotalITBISPercepcion,
                TotalISRPercepcion = TotalISRPercepcion <= 0 ? null : TotalISRPercepcion,
                MontoGravadoI1 = MontoGravado18 == 0 ? null : MontoGravado18,
                MontoGravadoI2 = MontoGravado16 == 0 ? null : MontoGravado16,
                MontoGravadoI3 = MontoGravado0,
                ImpuestosAdicionales = null,
                MontoNoFacturable = null,
                MontoPeriodo = null,
                SaldoAnterior = null,
                MontoAvancePago = null,
                ValorPagar = null
            };
        }

        /// <summary>
        /// Turns return lines into items numbered from 1, with no discounts or withholding.
        /// Esinventario true means a good and false a service; null counts as a good. The unit code
        /// comes from Umedida_Id through the shared 1–62 table. Prices are taken out of ITBIS at
        /// the rate fixed by the line's indicator.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Tventas_Devoluciones_Detalles> detallesVenta)
        {
            if (detallesVenta == null || !detallesVenta.Any())
                return new DetallesItems { Items = new List<Item>() };

            var items = new List<Item>();
            int index = 1;

            foreach (var venta in detallesVenta)
            {
                IndicadorBienoServicioType indicadorBienoServicio = IndicadorBienoServicioType.Bien;
                if (venta.Esinventario != null)
                {
                    indicadorBienoServicio = (bool)venta.Esinventario ? IndicadorBienoServicioType.Bien : IndicadorBienoServicioType.Servicio;
                }

                int indicadorFacturacion = venta.Indicador_Facturacion ?? 0;
                if (indicadorFacturacion <= 0 || indicadorFacturacion > 4)
                {
                    if (venta.Tasa_Itbis == 16m) indicadorFacturacion = 2;
                    else if (venta.Tasa_Itbis == 18m || (venta.Itbis ?? 0) > 0) indicadorFacturacion = 1;
                    else indicadorFacturacion = 4;
                }

                IndicadorFacturacionType indicador = IndicadorFacturacionType.ITBIS1;
                // Rate used to take ITBIS out of the stored price: 18 for indicator 1, 16 for 2,
                // and 0 for 3 and 4.
                decimal Impuesto = 0m;
                switch (indicadorFacturacion)
                {
                    case 0: indicador = IndicadorFacturacionType.NoFacturable; Impuesto = 0m; break;
                    case 1: indicador = IndicadorFacturacionType.ITBIS1; Impuesto = 18.00M; break;
                    case 2: indicador = IndicadorFacturacionType.ITBIS2; Impuesto = 16.00M; break;
                    case 3: indicador = IndicadorFacturacionType.ITBIS3; Impuesto = 0m; break;
                    case 4: indicador = IndicadorFacturacionType.Exento; Impuesto = 0m; break;
                    default: indicador = IndicadorFacturacionType.ITBIS1; Impuesto = 18.00M; break;
                }

                UnidadMedidaType? unidadMedida = null;
                if (venta.Umedida_Id != null)
                {
                    switch (venta.Umedida_Id)
                    {
                        case 1: unidadMedida = UnidadMedidaType.BARR; break;
                        case 2: unidadMedida = UnidadMedidaType.BOL; break;
                        case 3: unidadMedida = UnidadMedidaType.BOT; break;
                        case 4: unidadMedida = UnidadMedidaType.BULTO; break;
                        case 5: unidadMedida = UnidadMedidaType.BOTELLA; break;
                        case 6: unidadMedida = UnidadMedidaType.CAJ; break;
                        case 7: unidadMedida = UnidadMedidaType.CAJETILLA; break;
                        case 8: unidadMedida = UnidadMedidaType.CM; break;
                        case 9: unidadMedida = UnidadMedidaType.CIL; break;
                        case 10: unidadMedida = UnidadMedidaType.CONJ; break;
                        case 11: unidadMedida = UnidadMedidaType.CONT; break;
                        case 12: unidadMedida = UnidadMedidaType.DIA; break;
                        case 13: unidadMedida = UnidadMedidaType.DOC; break;
                        case 14: unidadMedida = UnidadMedidaType.FARD; break;
                        case 15: unidadMedida = UnidadMedidaType.GL; break;
                        case 16: unidadMedida = UnidadMedidaType.GRAD; break;

                        case 17: unidadMedida = UnidadMedidaType.GR; break;
                        case 18: unidadMedida = UnidadMedidaType.GRAN; break;
                        case 19: unidadMedida = UnidadMedidaType.HOR; break;
                        case 20: unidadMedida = UnidadMedidaType.HUAC; break;
                        case 21: unidadMedida = UnidadMedidaType.KG; break;
                        case 22: unidadMedida = UnidadMedidaType.KWH; break;
                        case 23: unidadMedida = UnidadMedidaType.LB; break;
                        case 24: unidadMedida = UnidadMedidaType.LITRO; break;
                        case 25: unidadMedida = UnidadMedidaType.LOT; break;
                        case 26: unidadMedida = UnidadMedidaType.M; break;
                        case 27: unidadMedida = UnidadMedidaType.M2; break;
                        case 28: unidadMedida = UnidadMedidaType.M3; break;
                        case 29: unidadMedida = UnidadMedidaType.MMBTU; break;
                        case 30: unidadMedida = UnidadMedidaType.MIN; break;
                        case 31: unidadMedida = UnidadMedidaType.PAQ; break;
                        case 32: unidadMedida = UnidadMedidaType.PAR; break;
                        case 33: unidadMedida = UnidadMedidaType.PIE; break;
                        case 34: unidadMedida = UnidadMedidaType.PZA; break;
                        case 35: unidadMedida = UnidadMedidaType.ROL; break;
                        case 36: unidadMedida = UnidadMedidaType.SOBR; break;
                        case 37: unidadMedida = UnidadMedidaType.SEG; break;
                        case 38: unidadMedida = UnidadMedidaType.TANQUE; break;
                        case 39: unidadMedida = UnidadMedidaType.TONE; break;
                        case 40: unidadMedida = UnidadMedidaType.TUB; break;
                        case 41: unidadMedida = UnidadMedidaType.YD; break;
                        case 42: unidadMedida = UnidadMedidaType.YD2; break;
                        case 43: unidadMedida = UnidadMedidaType.UND; break;
                        case 44: unidadMedida = UnidadMedidaType.EA; break;
                        case 45: unidadMedida = UnidadMedidaType.MILLAR; break;
                        case 46: unidadMedida = UnidadMedidaType.SAC; break;
                        case 47: unidadMedida = UnidadMedidaType.LAT; break;
                        case 48: unidadMedida = UnidadMedidaType.DIS; break;
                        case 49: unidadMedida = UnidadMedidaType.BID; break;
                        case 50: unidadMedida = UnidadMedidaType.RAC; break;
                        case 51: unidadMedida = UnidadMedidaType.Q; break;
                        case 52: unidadMedida = UnidadMedidaType.GRT; break;
                        case 53: unidadMedida = UnidadMedidaType.P2; break;
                        case 54: unidadMedida = UnidadMedidaType.PAX; break;
                        case 55: unidadMedida = UnidadMedidaType.PULG; break;
                        case 56: unidadMedida = UnidadMedidaType.STAY; break;
                        case 57: unidadMedida = UnidadMedidaType.BDJ; break;
                        case 58: unidadMedida = UnidadMedidaType.HA; break;
                        case 59: unidadMedida = UnidadMedidaType.ML; break;
                        case 60: unidadMedida = UnidadMedidaType.MG; break;
                        case 61: unidadMedida = UnidadMedidaType.OZ; break;
                        case 62: unidadMedida = UnidadMedidaType.OZT; break;
                        default: unidadMedida = null; break;
                    }
                }
                if (unidadMedida == null)
                    unidadMedida = UnidadMedidaType.UND;

                decimal? montoItemTotalLinea = null;
                decimal? precioUnitarioLinea = null;
                // Precio is read as ITBIS-inclusive, and the tax is taken out at the fixed rate of
                // the indicator; Tasa_Itbis only matters for the indicator fallback above. For example,
                // 118.00 at indicator 1 gives 100.00. A null Precio leaves the unit price null,
                // which becomes 0 below.
                decimal? precioSinItbis = venta.Precio / (1 + Impuesto / 100);
                precioUnitarioLinea = precioSinItbis;

                decimal? cantidadLinea = venta.Cantidad ?? 0.0M;
                // The amount uses the unrounded pre-tax price, while the unit price is rounded to
                // cents later. Precio 10.00 at 18% gives 8.474576…, so quantity 3 sends 8.47 as
                // the unit price and 25.42 as MontoItem, not 25.41. A null Precio gives 0 for
                // both.
                montoItemTotalLinea = cantidadLinea * precioSinItbis;

                var item = new Item
                {
                    NumeroLinea = index++,
                    IndicadorFacturacion = indicador,
                    Retencion = null,
                    NombreItem = venta.Descripcion,
                    IndicadorBienoServicio = indicadorBienoServicio,
                    DescripcionItem = venta.Descripcion,
                    CantidadItem = cantidadLinea ?? 0.0M,
                    UnidadMedida = unidadMedida,
                    CantidadReferencia = null,
                    UnidadReferencia = null,
                    TablaSubcantidad = null,
                    GradosAlcohol = null,
                    PrecioUnitarioReferencia = null,
                    FechaElaboracion = null,
                    FechaVencimientoItem = null,
                    PrecioUnitarioItem = Math.Round(precioUnitarioLinea ?? 0.0M, 2),
                    DescuentoMonto = null,
                    TablaSubDescuento = null,
                    RecargoMonto = null,
                    TablaSubRecargo = null,
                    TablaImpuestoAdicional = null,
                    OtraMonedaDetalle = null,
                    MontoItem = Math.Round(montoItemTotalLinea ?? 0.0M, 2)
                };
                items.Add(item);
            }

            return new DetallesItems { Items = items };
        }

    }
}
