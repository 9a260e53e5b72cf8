/*
 * Merges a DGII certification test case, imported from a spreadsheet, into an Ecf object built
 * from ERP data, and returns that same object after changing it. EnriquecerDesdeCasoCertificacion
 * works through the header sections in order: IdDoc, payment table, sequence dates, Emisor,
 * Comprador, InformacionesAdicionales, Transporte, Totales and OtraMoneda. It then handles items,
 * invoice-level discounts, the optional sections and the reference block, handing totals to
 * EnriquecerTotales and lines to EnriquecerItems. Some sections are only filled where the ERP
 * value is blank, while totals, items, discounts and foreign currency are overwritten by the case.
 * TryParseFechaDgii and ResolverFechaVencimientoSecuenciaCertificacion handle the dates, and the
 * emission date written to Emisor is read back at the end to choose the credit-note indicator.
 */
using System.Globalization;
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;
using WelneRa.DGII;
using DgiiTipoImpuestosAdVe = WelneRa.DGII.Types.CodificacionTipoImpuestosType;

namespace IxteTro.DGII.Certificacion;

/// <summary>
/// Enriquecedor de Ecf construido a partir de un manifiesto de certificación DGII.
///
/// El enriquecedor sólo aporta lo específico del fixture vs. los datos del ERP:
///   - Encabezado.IdDoc (TipoECF, eNCF, indicadores, tipo de ingreso, etc.)
///   - Encabezado.Emisor (RNC, razón social)
///   - Encabezado.Comprador (RNC, nombre)
///   - Encabezado.InformacionesAdicionales
///   - Encabezado.Transporte
///   - Encabezado.Totales (incluyendo ImpuestosAdicionales)
///   - Encabezado.OtraMoneda
///   - DetallesItems (completo, reemplaza el generado del xlsx)
///   - DescuentosORecargos (globales, a nivel de factura)
///   - InformacionReferencia (solo e-CF 33/34)
///
/// Los datos que provienen del ERP (emisor, comprador, encabezado de secuencias) se preservan
/// del objeto base y sólo se completan los valores obligatorios ausentes.
/// </summary>
public sealed class CertificacionEcfEnricher
{
    /// <summary>True si el caso Excel declara ISC específico (col 153) y por eso se usa fecha emisión Excel (col 42).</summary>
    public static bool TieneIscEspecifico(DgiiCasoImportado? caso) =>
        caso?.Totales?.ImpuestosAdicionales?.Any(x =>
            x.MontoImpuestoSelectivoConsumoEspecifico.HasValue &&
            x.MontoImpuestoSelectivoConsumoEspecifico.Value > 0) == true;

    /// <summary>
    /// Este módulo conserva los datos del ERP y aplica el fixture como override lógico.
    /// </summary>
    /// <param name="encfReferenciaReal">
    /// eNCF real de la factura de consumo referenciada (para 33/34). El Excel DGII siempre trae placeholder
    /// falso (cols 46/47) y NO debe usarse. Si es null, se deja lo que ya existe en <paramref name="baseErpEcf"/>.
    /// </param>
    /// <param name="fechaReferenciaReal">Fecha dd-MM-yyyy de la referencia real (para 33/34).</param>
    public Ecf EnriquecerDesdeCasoCertificacion(
        Ecf baseErpEcf,
        DgiiCasoImportado casoExcel,
        string? encfReferenciaReal = null,
        string? fechaReferenciaReal = null)
    {
        // Both inputs, the header and its IdDoc are required because every later step writes into
        // them; nothing has been changed yet when one of these checks throws.
        if (baseErpEcf is null) throw new ArgumentNullException(nameof(baseErpEcf));
        if (casoExcel is null) throw new ArgumentNullException(nameof(casoExcel));
        if (baseErpEcf.Encabezado is null)
            throw new InvalidOperationException("El objeto Ecf base del ERP no contiene sección Encabezado.");
        if (baseErpEcf.Encabezado.IdDoc is null)
            throw new InvalidOperationException("El objeto Ecf base del ERP no contiene IdDoc.");

        var cert = baseErpEcf.Encabezado;
        var idDoc = cert.IdDoc!;   // asegurado por el guard superior (no-null)
        // Emisor values are captured before any change is made; a missing Emisor yields empty
        // strings, which are written back only if an Emisor exists.
        string emisorRnc = cert.Emisor?.RNCEmisor ?? string.Empty;
        string emisorRazon = cert.Emisor?.RazonSocialEmisor ?? string.Empty;
        // When the ERP has no emission date, today's date formatted dd-MM-yyyy with the invariant
        // culture is used instead; this string feeds both the sequence expiry and the
        // FechaLimitePago fallback.
        string fechaEmisionErp = cert.Emisor?.FechaEmision ?? DateTime.Today.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);

        // The ERP eNCF and sequence expiry are read before IdDoc is touched, so the expiry
        // resolver still receives the ERP value.
        string encfErp = idDoc.eNCF ?? string.Empty;
        string? fecVenceErp = idDoc.FechaVencimientoSecuencia;

        // ----------------------------------------------------------------
        // IdDoc (preserva campos provenientes de las secuencias del ERP;
        // sólo aplica valores del caso que son obligatorios para la DGII).
        // ----------------------------------------------------------------
        if (casoExcel.IndicadorMontoGravado.HasValue &&
            Enum.IsDefined(typeof(IndicadorMontoGravadoType), casoExcel.IndicadorMontoGravado.Value))
        {
            idDoc.IndicadorMontoGravado = (IndicadorMontoGravadoType)casoExcel.IndicadorMontoGravado.Value;
        }
        else
        {
            // A missing or undefined indicator in the case clears any ERP value instead of keeping
            // it, unlike TipoIngresos below.
            idDoc.IndicadorMontoGravado = null;
        }

        // For type 34, a defined case value replaces the ERP indicator and anything else keeps it;
        // the reference block at the end may still recompute it from dates. Every other type loses
        // the indicator.
        if (casoExcel.TipoECF == 34)
        {
            if (casoExcel.IndicadorNotaCredito.HasValue &&
                Enum.IsDefined(typeof(IndicadorNotaCreditoType), casoExcel.IndicadorNotaCredito.Value))
            {
                idDoc.IndicadorNotaCredito = (IndicadorNotaCreditoType)casoExcel.IndicadorNotaCredito.Value;
            }
        }
        else
        {
            idDoc.IndicadorNotaCredito = null;
        }

        // IndicadorEnvioDiferido = 0 (Normal) — lo dispara el fixture con value == 1 (ECF-FC-11).
        if (casoExcel.IndicadorEnvioDiferido == 1)
            idDoc.IndicadorEnvioDiferido = IndicadorEnvioDiferidoType.EnvioDiferidoAutorizado;

        // IndicadorServicioTodoIncluido = 0 (No Incluido) — lo dispara el fixture con value == 1 (ECF-FC-12).
        if (casoExcel.IndicadorServicioTodoIncluido == 1)
            idDoc.IndicadorServicioTodoIncluido = IndicadorServicioTodoIncluidoType.ServicioTodoIncluido;

        // TipoIngresos is parsed as an invariant integer and applied only when it names a defined
        // enum member; for example, a blank or non-numeric value on a type 31 keeps the ERP value.
        if (int.TryParse(casoExcel.TipoIngresos, NumberStyles.Integer, CultureInfo.InvariantCulture, out var tipoIngresosInt) &&
            Enum.IsDefined(typeof(TipoIngresosValidationType), tipoIngresosInt))
        {
            idDoc.TipoIngresos = (TipoIngresosValidationType)tipoIngresosInt;
        }
        else if (casoExcel.TipoECF == 34 && string.IsNullOrWhiteSpace(casoExcel.TipoIngresos))
        {
            // E34: TipoIngresos es opcional; el validador DGII falla si se envía el valor
            // derivado de seed de consumo pero el manifest Nota Crédito no trae col 170.
            idDoc.TipoIngresos = null;
        }
        // Si no hay valor o es inválido, conservar tipo de ingreso del XML ERP.

        if (casoExcel.TipoPago.HasValue && Enum.IsDefined(typeof(TipoPagoType), casoExcel.TipoPago.Value))
        {
            idDoc.TipoPago = (TipoPagoType)casoExcel.TipoPago.Value;
        }

        // A non-blank case term wins; with no case term, Contado clears it and any other payment
        // type keeps the ERP term. For type 34 the term is cleared again in the payment table
        // step.
        if (!string.IsNullOrWhiteSpace(casoExcel.TerminoPago))
        {
            idDoc.TerminoPago = casoExcel.TerminoPago;
        }
        else if (idDoc.TipoPago == TipoPagoType.Contado)
        {
            // Si el pago es al contado, TerminoPago no se informa.
            idDoc.TerminoPago = null;
        }

        // FechaLimitePago: sólo para pagos a crédito y nunca anterior a la fecha actual (con margen).
        if (!string.IsNullOrWhiteSpace(casoExcel.FechaLimitePago) && idDoc.TipoPago == TipoPagoType.Credito)
        {
            // The limit is kept only if it parses and is no older than seven days before today;
            // otherwise the ERP emission string is used as given.
            idDoc.FechaLimitePago = NormalizarFechaOActual(casoExcel.FechaLimitePago, fechaEmisionErp);
        }
        else
        {
            // A non-credit payment or a blank case value removes any limit the ERP may have set.
            idDoc.FechaLimitePago = null;
        }

        if (!string.IsNullOrWhiteSpace(casoExcel.TipoCuentaPago))
        {
            // Codes are compared trimmed and upper-cased, so " ct " maps to CuentaCorriente; any
            // other non-blank text becomes Otra.
            idDoc.TipoCuentaPago = casoExcel.TipoCuentaPago.Trim().ToUpperInvariant() switch
            {
                "CT" => TipoCuentaPagoType.CuentaCorriente,
                "AH" => TipoCuentaPagoType.Ahorro,
                _ => TipoCuentaPagoType.Otra
            };
        }

        // Account, bank and period dates are overwritten only when the case has text; blank case
        // cells keep the ERP values, and the strings are copied without trimming or date
        // validation.
        if (!string.IsNullOrWhiteSpace(casoExcel.NumeroCuentaPago))
            idDoc.NumeroCuentaPago = casoExcel.NumeroCuentaPago;
        if (!string.IsNullOrWhiteSpace(casoExcel.BancoPago))
            idDoc.BancoPago = casoExcel.BancoPago;

        if (!string.IsNullOrWhiteSpace(casoExcel.FechaDesde))
            idDoc.FechaDesde = casoExcel.FechaDesde;
        if (!string.IsNullOrWhiteSpace(casoExcel.FechaHasta))
            idDoc.FechaHasta = casoExcel.FechaHasta;

        // ----------------------------------------------------------------
        // TablaFormasPago
        // ----------------------------------------------------------------
        if (casoExcel.TipoECF == 34)
        {
            // DGII E34: no informar plazo ni forma de pago, aunque existiera semilla o datos residuales del ERP.
            idDoc.TerminoPago = null;
            // This step runs after the TerminoPago handling above, so for type 34 it also undoes a
            // term taken from the case.
            idDoc.TablaFormasPago = null;
        }
        else if (casoExcel.FormasPago.Count > 0)
        {
            var formas = new List<FormaDePago>();
            // Case entries with an undefined FormaPago code are skipped silently, and amounts are
            // rounded to two decimals, e.g. 150.456 becomes 150.46.
            foreach (var fp in casoExcel.FormasPago)
            {
                if (Enum.IsDefined(typeof(FormaPagoType), fp.FormaPago))
                {
                    formas.Add(new FormaDePago
                    {
                        FormaPago = (FormaPagoType)fp.FormaPago,
                        MontoPago = Math.Round(fp.MontoPago, 2)
                    });
                }
            }
            // If every case entry was skipped, the ERP table stays as it was instead of being
            // emptied.
            if (formas.Count > 0)
                idDoc.TablaFormasPago = new TablaFormasPago { FormaDePagoList = formas };
        }
        // Si el ERP ya trajo TablaFormasPago, se conserva el objeto del ERP.

        // ----------------------------------------------------------------
        // Secuencia / fechas del eNCF
        // ----------------------------------------------------------------
        // Con ISC específico se usa la fecha de emisión del Excel; en otro caso, la del ERP.
        string fechaEmisionParaSecuencia = TieneIscEspecifico(casoExcel) && !string.IsNullOrWhiteSpace(casoExcel.FechaEmisionExcel)
            ? casoExcel.FechaEmisionExcel!.Trim()
            : fechaEmisionErp;

        // Rewriting the eNCF only turns a null ERP value into an empty string. The expiry is
        // resolved against the same emission date that is written to Emisor next.
        idDoc.eNCF = encfErp;
        idDoc.FechaVencimientoSecuencia = ResolverFechaVencimientoSecuenciaCertificacion(
            casoExcel.TipoECF,
            fecVenceErp,
            casoExcel.FechaVencimientoSecuenciaExcel,
            fechaEmisionParaSecuencia);

        // ----------------------------------------------------------------
        // Emisor (fixture solo completa valores faltantes)
        // ----------------------------------------------------------------
        if (cert.Emisor is not null)
        {
            // RNC and name are written back from the captured values, which turns nulls into empty
            // strings. FechaEmision is replaced by the date used for the sequence, and the type 34
            // check at the end reads it back.
            cert.Emisor.RNCEmisor = emisorRnc;
            cert.Emisor.RazonSocialEmisor = emisorRazon;
            cert.Emisor.FechaEmision = fechaEmisionParaSecuencia;
            if (string.IsNullOrWhiteSpace(cert.Emisor.DireccionEmisor))
            {
                // Only a blank ERP address is filled; the case address, or a fixed country literal
                // when that is null, is used without trimming.
                cert.Emisor.DireccionEmisor = casoExcel.Emisor.DireccionEmisor ?? "REPUBLICA DOMINICANA";
            }

            // Each pair prefers the normalized ERP code and falls back to the normalized case code
            // only when the ERP result is null; if both are null the field ends up null. The phone
            // table and the email follow the same ERP-first order.
            cert.Emisor.Municipio = Maps.NormalizarCodigoProvinciaMunicipioDgii(cert.Emisor.Municipio) ?? Maps.NormalizarCodigoProvinciaMunicipioDgii(casoExcel.Emisor.Municipio);
            cert.Emisor.Provincia = Maps.NormalizarCodigoProvinciaMunicipioDgii(cert.Emisor.Provincia) ?? Maps.NormalizarCodigoProvinciaMunicipioDgii(casoExcel.Emisor.Provincia);
            cert.Emisor.TablaTelefonoEmisor = Maps.ConstruirTablaTelefonoEmisorDgii(cert.Emisor.TablaTelefonoEmisor?.TelefonoEmisor) ?? Maps.ConstruirTablaTelefonoEmisorDgii(casoExcel.Emisor.TelefonosEmisor);
            cert.Emisor.CorreoEmisor = !string.IsNullOrWhiteSpace(cert.Emisor.CorreoEmisor) ? cert.Emisor.CorreoEmisor.Trim() : !string.IsNullOrWhiteSpace(casoExcel.Emisor.CorreoEmisor) ? casoExcel.Emisor.CorreoEmisor.Trim() : null;
        }

        // ----------------------------------------------------------------
        // Comprador (fixture solo completa valores faltantes; preferencia ERP)
        // ----------------------------------------------------------------
        if (casoExcel.TipoECF == 43)
        {
            // Ecf43 es autocontenido en DGII: emisor+ítems+totales+IdDoc, sin comprador.
            cert.Comprador = null;
        }
        else if (cert.Comprador is not null)
        {
            // Nothing in the case creates a Comprador: this block runs only when the ERP supplied
            // one.
            if (casoExcel.TipoECF == 47)
            {
                // Ecf47 es a personas no residentes: siempre identificador extranjero y nunca RNC.
                cert.Comprador.RNCComprador = null;
                // The RNC is always cleared for 47, but a blank case identifier keeps whatever
                // foreign identifier the ERP already had.
                if (!string.IsNullOrWhiteSpace(casoExcel.Comprador.IdentificadorExtranjero))
                {
                    cert.Comprador.IdentificadorExtranjero = casoExcel.Comprador.IdentificadorExtranjero.Trim();
                }

                // El fixture puede traer estos campos, pero en el e47 sólo se informa la referencia extranjera.
                cert.Comprador.ContactoComprador = null;
                cert.Comprador.CorreoComprador = null;
                cert.Comprador.DireccionComprador = null;
                cert.Comprador.MunicipioComprador = null;
                cert.Comprador.ProvinciaComprador = null;
                cert.Comprador.FechaEntrega = null;
                cert.Comprador.ContactoEntrega = null;
                cert.Comprador.DireccionEntrega = null;
                cert.Comprador.TelefonoAdicional = null;
                cert.Comprador.FechaOrdenCompra = null;
                cert.Comprador.NumeroOrdenCompra = null;
                cert.Comprador.CodigoInternoComprador = null;
                cert.Comprador.ResponsablePago = null;
                cert.Comprador.InformacionAdicionalComprador = null;
            }
            else
            {
                // El manifest sólo gobierna los datos del comprador DGII. Para 31/33/34 usa RNC
                // o identificador extranjero; para 32 el siguiente caso puede permitir ningún
                // identificador cuando el consumo sea menor a 250,000 pesos.
                bool admiteExtranjero = Maps.AdmiteIdentificadorExtranjero(casoExcel.TipoECF);
                // Three cases are checked in order. A case with only a foreign identifier replaces
                // the ERP RNC with that identifier. A case RNC removes the foreign identifier and
                // fills the ERP RNC only if it is blank. Otherwise, a type 32 small-consumption
                // case drops the ERP RNC when it equals one of the three listed literals.
                if (admiteExtranjero)
                {
                    if (string.IsNullOrWhiteSpace(casoExcel.Comprador.RncComprador) &&
                        !string.IsNullOrWhiteSpace(casoExcel.Comprador.IdentificadorExtranjero))
                    {
                        cert.Comprador.RNCComprador = null;
                        cert.Comprador.IdentificadorExtranjero = casoExcel.Comprador.IdentificadorExtranjero.Trim();
                    }
                    else if (!string.IsNullOrWhiteSpace(casoExcel.Comprador.RncComprador))
                    {
                        cert.Comprador.IdentificadorExtranjero = null;
                        if (string.IsNullOrWhiteSpace(cert.Comprador.RNCComprador))
                        {
                            // NormalizeFiscalDoc is applied only to case RNCs; an existing ERP RNC
                            // is kept as it is, even when it differs from the case.
                            cert.Comprador.RNCComprador = DgiiExcelStreamingImporter.NormalizeFiscalDoc(casoExcel.Comprador.RncComprador);
                        }
                    }
                    else if (casoExcel.TipoECF == 32 &&
                             casoExcel.EsMenor250k &&
                             cert.Comprador.RNCComprador is "000000000" or "00000000000" or "222222222")
                    {
                        // Consumo menor con RNC genérico: el e32 viaja sin identificación del comprador.
                        cert.Comprador.RNCComprador = null;
                    }
                }
                else
                {
                    // Types that do not admit a foreign identifier lose it unconditionally, and
                    // the ERP RNC wins over the case one.
                    cert.Comprador.IdentificadorExtranjero = null;
                    if (string.IsNullOrWhiteSpace(cert.Comprador.RNCComprador) && !string.IsNullOrWhiteSpace(casoExcel.Comprador.RncComprador))
                    {
                        cert.Comprador.RNCComprador = DgiiExcelStreamingImporter.NormalizeFiscalDoc(casoExcel.Comprador.RncComprador);
                    }
                }
                // Email and contact are gap fills copied raw; the email is trimmed at the end of
                // this block, the contact is not.
                if (string.IsNullOrWhiteSpace(cert.Comprador.CorreoComprador) && !string.IsNullOrWhiteSpace(casoExcel.Comprador.CorreoComprador))
                {
                    cert.Comprador.CorreoComprador = casoExcel.Comprador.CorreoComprador;
                }

                if (string.IsNullOrWhiteSpace(cert.Comprador.ContactoComprador) && !string.IsNullOrWhiteSpace(casoExcel.Comprador.ContactoComprador))
                {
                    cert.Comprador.ContactoComprador = casoExcel.Comprador.ContactoComprador;
                }

                cert.Comprador.MunicipioComprador = Maps.NormalizarCodigoProvinciaMunicipioDgii(cert.Comprador.MunicipioComprador) ?? Maps.NormalizarCodigoProvinciaMunicipioDgii(casoExcel.Comprador.MunicipioComprador);
                cert.Comprador.ProvinciaComprador = Maps.NormalizarCodigoProvinciaMunicipioDgii(cert.Comprador.ProvinciaComprador) ?? Maps.NormalizarCodigoProvinciaMunicipioDgii(casoExcel.Comprador.ProvinciaComprador);
                // The phone uses the same ERP-first normalization as municipality and province.
                cert.Comprador.TelefonoAdicional = Maps.NormalizarTelefonoDgii(cert.Comprador.TelefonoAdicional) ?? Maps.NormalizarTelefonoDgii(casoExcel.Comprador.TelefonoAdicional);
                // This runs after the gap fill, so a case email is trimmed too, and a
                // whitespace-only email becomes null.
                cert.Comprador.CorreoComprador = string.IsNullOrWhiteSpace(cert.Comprador.CorreoComprador) ? null : cert.Comprador.CorreoComprador.Trim();
            }
        }

        // ----------------------------------------------------------------
        // InformacionesAdicionales (completa lo faltante; conserva ERP).
        // ----------------------------------------------------------------
        if (casoExcel.InformacionesAdicionales is not null)
        {
            var src = casoExcel.InformacionesAdicionales;
            // The section is created only when the case has one and the ERP does not; each field
            // below fills only nulls, so ERP values win field by field.
            var ia = cert.InformacionesAdicionales ?? new InformacionesAdicionales();

            ia.FechaEmbarque ??= src.FechaEmbarque;
            ia.NumeroEmbarque ??= src.NumeroEmbarque;
            ia.NumeroContenedor ??= src.NumeroContenedor;
            // NumeroReferencia is text in the case and an int in the ERP model; non-numeric text
            // is ignored.
            if (!ia.NumeroReferencia.HasValue && int.TryParse(src.NumeroReferencia, out var numRef))
                ia.NumeroReferencia = numRef;
            ia.NombrePuertoEmbarque ??= src.NombrePuertoEmbarque;
            ia.CondicionesEntrega ??= src.CondicionesEntrega;
            ia.TotalFob ??= src.TotalFob;
            ia.Seguro ??= src.Seguro;
            ia.Flete ??= src.Flete;
            ia.OtrosGastos ??= src.OtrosGastos;
            ia.TotalCif ??= src.TotalCif;
            ia.RegimenAduanero ??= src.RegimenAduanero;
            ia.NombrePuertoSalida ??= src.NombrePuertoSalida;
            ia.NombrePuertoDesembarque ??= src.NombrePuertoDesembarque;
            ia.PesoBruto ??= src.PesoBruto;
            ia.PesoNeto ??= src.PesoNeto;
            // Unit codes are applied only when the ERP has none and the case code is a defined
            // UnidadMedidaType member; an undefined code leaves the field null.
            if (!ia.UnidadPesoBruto.HasValue && src.UnidadPesoBruto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), src.UnidadPesoBruto.Value))
                ia.UnidadPesoBruto = (UnidadMedidaType)src.UnidadPesoBruto.Value;
            if (!ia.UnidadPesoNeto.HasValue && src.UnidadPesoNeto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), src.UnidadPesoNeto.Value))
                ia.UnidadPesoNeto = (UnidadMedidaType)src.UnidadPesoNeto.Value;
            ia.CantidadBulto ??= src.CantidadBulto;
            if (!ia.UnidadBulto.HasValue && src.UnidadBulto.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), src.UnidadBulto.Value))
                ia.UnidadBulto = (UnidadMedidaType)src.UnidadBulto.Value;
            ia.VolumenBulto ??= src.VolumenBulto;
            if (!ia.UnidadVolumen.HasValue && src.UnidadVolumen.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), src.UnidadVolumen.Value))
                ia.UnidadVolumen = (UnidadMedidaType)src.UnidadVolumen.Value;

            // Assigning back is what attaches a newly created section to the header.
            cert.InformacionesAdicionales = ia;
        }

        // ----------------------------------------------------------------
        // Transporte (fixture completa lo faltante; conserva ERP)
        // ----------------------------------------------------------------
        if (casoExcel.Transporte is not null)
        {
            var src = casoExcel.Transporte;
            var tr = cert.Transporte ?? new Transporte();

            // Unlike the other transport fields, a defined case ViaTransporte overrides the ERP
            // value instead of only filling a gap.
            if (src.ViaTransporte.HasValue && Enum.IsDefined(typeof(ViaTransporteType), src.ViaTransporte.Value))
                tr.ViaTransporte = (ViaTransporteType)src.ViaTransporte.Value;
            tr.PaisOrigen ??= src.PaisOrigen;
            tr.DireccionDestino ??= src.DireccionDestino;
            tr.PaisDestino ??= src.PaisDestino;
            tr.RncIdentificacionCompaniaTransportista ??= src.RncIdentificacionCompaniaTransportista;
            tr.NombreCompaniaTransportista ??= src.NombreCompaniaTransportista;
            tr.NumeroViaje ??= src.NumeroViaje;
            tr.Conductor ??= src.Conductor;
            // DocumentoTransporte follows the same text-to-int gap fill as NumeroReferencia.
            if (!tr.DocumentoTransporte.HasValue && int.TryParse(src.DocumentoTransporte, out var docTrans))
                tr.DocumentoTransporte = docTrans;
            tr.Ficha ??= src.Ficha;
            tr.Placa ??= src.Placa;
            tr.RutaTransporte ??= src.RutaTransporte;
            tr.ZonaTransporte ??= src.ZonaTransporte;
            tr.NumeroAlbaran ??= src.NumeroAlbaran;

            cert.Transporte = tr;
        }

        // ----------------------------------------------------------------
        // Totales (fixture completa / override y enriquece ImpuestosAdicionales)
        // ----------------------------------------------------------------
        cert.Totales = EnriquecerTotales(cert.Totales ?? new Totales(), casoExcel.Totales);

        // ----------------------------------------------------------------
        // OtraMoneda
        // ----------------------------------------------------------------
        if (casoExcel.OtraMoneda is not null && !string.IsNullOrWhiteSpace(casoExcel.OtraMoneda.TipoMoneda))
        {
            // When the case has a non-blank currency code, the whole section is rebuilt from the
            // case and any ERP OtraMoneda is dropped; when there is no code, the ERP section is
            // left untouched.
            var om = casoExcel.OtraMoneda;
            // TipoMoneda is parsed by enum name after trimming and upper-casing, so "usd" matches
            // a member named USD if one exists; no match leaves it null, but the amounts are still
            // copied. A missing tax rate becomes 0, and tax types go through ParseTipoImpuesto.
            cert.OtraMoneda = new OtraMoneda
            {
                TipoMoneda = Enum.TryParse<TipoMonedaType>(om.TipoMoneda!.Trim().ToUpperInvariant(), out var tmt)
                    ? tmt : null,
                TipoCambio = om.TipoCambio,
                MontoGravadoTotalOtraMoneda = om.MontoGravadoTotalOtraMoneda,
                MontoGravado1OtraMoneda = om.MontoGravado1OtraMoneda,
                MontoGravado2OtraMoneda = om.MontoGravado2OtraMoneda,
                MontoGravado3OtraMoneda = om.MontoGravado3OtraMoneda,
                MontoExentoOtraMoneda = om.MontoExentoOtraMoneda,
                TotalITBISOtraMoneda = om.TotalITBISOtraMoneda,
                TotalITBIS1OtraMoneda = om.TotalITBIS1OtraMoneda,
                TotalITBIS2OtraMoneda = om.TotalITBIS2OtraMoneda,
                TotalITBIS3OtraMoneda = om.TotalITBIS3OtraMoneda,
                MontoImpuestoAdicionalOtraMoneda = om.MontoImpuestoAdicionalOtraMoneda,
                MontoTotalOtraMoneda = om.MontoTotalOtraMoneda,
                ImpuestosAdicionalesOtraMoneda = om.ImpuestosAdicionalesOtraMoneda.Count > 0
                    ? new ImpuestosAdicionalesOtraMoneda
                    {
                        ImpuestoAdicionalOtraMonedaList = om.ImpuestosAdicionalesOtraMoneda.Select(x => new ImpuestoAdicionalOtraMoneda
                        {
                            TipoImpuestoOtraMoneda = ParseTipoImpuesto(x.TipoImpuesto),
                            TasaImpuestoAdicionalOtraMoneda = x.TasaImpuestoAdicional ?? 0,
                            MontoImpuestoSelectivoConsumoEspecificoOtraMoneda = x.MontoImpuestoSelectivoConsumoEspecifico,
                            MontoImpuestoSelectivoConsumoAdvaloremOtraMoneda = x.MontoImpuestoSelectivoConsumoAdvalorem,
                            OtrosImpuestosAdicionalesOtraMoneda = x.OtrosImpuestosAdicionales
                        }).ToList()
                    }
                    : null
            };
        }

        // ----------------------------------------------------------------
        // DetallesItems (completo desde caso certificación)
        // ----------------------------------------------------------------
        EnriquecerItems(baseErpEcf, casoExcel);

        // ----------------------------------------------------------------
        // DescuentosORecargos a nivel de factura (fixture siempre prevalece)
        // ----------------------------------------------------------------
        if (casoExcel.DescuentosORecargos.Count > 0)
        {
            // A case with any discounts replaces the ERP list completely. A NumeroLinea of zero or
            // less becomes 1; TipoAjuste "R" in any letter case gives Recargo, and anything else,
            // including null, gives Descuento; only an exact "%" gives Porcentaje.
            baseErpEcf.DescuentosORecargos = new DescuentosORecargos
            {
                DescuentoORecargo = casoExcel.DescuentosORecargos.Select(d => new DescuentoORecargo
                {
                    NumeroLinea = d.NumeroLinea > 0 ? d.NumeroLinea : 1,
                    TipoAjuste = string.Equals(d.TipoAjuste, "R", StringComparison.OrdinalIgnoreCase)
                        ? TipoAjusteType.Recargo : TipoAjusteType.Descuento,
                    IndicadorNorma1007 = d.IndicadorNorma1007,
                    DescripcionDescuentooRecargo = d.DescripcionDescuentooRecargo,
                    TipoValor = string.Equals(d.TipoValor, "%", StringComparison.Ordinal)
                        ? TipoDescuentoRecargoType.Porcentaje : TipoDescuentoRecargoType.MontoFijo,
                    ValorDescuentooRecargo = d.ValorDescuentooRecargo,
                    MontoDescuentooRecargo = d.MontoDescuentooRecargo,
                    MontoDescuentooRecargoOtraMoneda = d.MontoDescuentooRecargoOtraMoneda,
                    IndicadorFacturacionDescuentooRecargo = d.IndicadorFacturacionDescuentooRecargo
                }).ToList()
            };
        }
        else if (baseErpEcf.DescuentosORecargos?.DescuentoORecargo is null || baseErpEcf.DescuentosORecargos.DescuentoORecargo.Count == 0)
        {
            // With no case discounts, an ERP list is kept only if it has entries, so an empty
            // section is dropped like the optional sections below.
            baseErpEcf.DescuentosORecargos = null;
        }

        // Subtotales y Paginacion vacíos no se informan (son opcionales)
        if (baseErpEcf.Subtotales?.SubtotalList is null || baseErpEcf.Subtotales.SubtotalList.Count == 0)
            baseErpEcf.Subtotales = null;
        if (baseErpEcf.Paginacion?.PaginaList is null || baseErpEcf.Paginacion.PaginaList.Count == 0)
            baseErpEcf.Paginacion = null;

        // ----------------------------------------------------------------
        // InformacionReferencia (solo e-CF 33/34)
        // ----------------------------------------------------------------
        if (casoExcel.TipoECF is 33 or 34)
        {
            // For types 33 and 34 the section is created even when nothing below fills it, and it
            // is then assigned back to the Ecf.
            var inf = baseErpEcf.InformacionReferencia ?? new InformacionReferencia();

            // El Excel DGII siempre comparte un eNCF/fecha PLACEHOLDER falso con el mismo valor que el eNCF de la
            // factura propia del caso (cols 46/47 = mismo número que col 1) — eso NO es referencia real.
            // Sólo se inyecta la referencia real preservada; si no existe, no se altera lo que el ERP ya generó.
            if (!string.IsNullOrWhiteSpace(encfReferenciaReal))
                inf.NCFModificado = encfReferenciaReal;
            if (!string.IsNullOrWhiteSpace(fechaReferenciaReal))
                inf.FechaNCFModificado = fechaReferenciaReal;

            // Si el Excel tiene datos de InfoReferencia, los usamos como baseline
            if (casoExcel.InformacionReferencia is not null)
            {
                // Case values override the ERP only when they are present; the code must also be a
                // defined CodigoModificacionType member. The RNC of another taxpayer is copied
                // without normalization.
                if (casoExcel.InformacionReferencia.CodigoModificacion.HasValue &&
                    Enum.IsDefined(typeof(CodigoModificacionType), casoExcel.InformacionReferencia.CodigoModificacion.Value))
                {
                    inf.CodigoModificacion = (CodigoModificacionType)casoExcel.InformacionReferencia.CodigoModificacion.Value;
                }
                if (!string.IsNullOrWhiteSpace(casoExcel.InformacionReferencia.RazonModificacion))
                    inf.RazonModificacion = casoExcel.InformacionReferencia.RazonModificacion;
                if (!string.IsNullOrWhiteSpace(casoExcel.InformacionReferencia.RncOtroContribuyente))
                    inf.RNCOtroContribuyente = casoExcel.InformacionReferencia.RncOtroContribuyente;
            }

            baseErpEcf.InformacionReferencia = inf;

            // This runs after FechaEmision and FechaNCFModificado are final, so the indicator
            // follows the dates actually sent. Example: 31 days between the referenced date and
            // emission gives Mayor30Dias, and exactly 30 gives Menor30Dias. If either date fails
            // to parse, the value chosen earlier from the case stays.
            if (casoExcel.TipoECF == 34 &&
                TryParseFechaDgii(cert.Emisor?.FechaEmision, out var fechaEmisionEncabezado) &&
                TryParseFechaDgii(inf.FechaNCFModificado, out var fechaModificada))
            {
                idDoc.IndicadorNotaCredito = (fechaEmisionEncabezado.Date - fechaModificada.Date).TotalDays > 30
                    ? IndicadorNotaCreditoType.Mayor30Dias
                    : IndicadorNotaCreditoType.Menor30Dias;
            }
        }

        // The instance passed in is returned after being changed in place, so callers holding
        // baseErpEcf see the same changes.
        return baseErpEcf;
    }

    /// <summary>
    /// Totals are replaced as a block, not merged. If the case has any of MontoTotal,
    /// MontoGravadoTotal, MontoExento or MontoNoFacturable, every listed ERP total is overwritten,
    /// including with nulls for amounts the case lacks. With none of the four, the ERP totals stay
    /// as they were.
    /// </summary>
    private static Totales EnriquecerTotales(Totales dest, DgiiTotalesImportados src)
    {
        if (src.MontoTotal is not null
            || src.MontoGravadoTotal is not null
            || src.MontoExento is not null
            || src.MontoNoFacturable is not null)
        {
            dest.MontoGravadoTotal = src.MontoGravadoTotal;
            dest.MontoGravadoI1 = src.MontoGravadoI1;
            dest.MontoGravadoI2 = src.MontoGravadoI2;
            dest.MontoGravadoI3 = src.MontoGravadoI3;
            dest.MontoExento = src.MontoExento;
            dest.ITBIS1 = src.ITBIS1;
            dest.ITBIS2 = src.ITBIS2;
            dest.ITBIS3 = src.ITBIS3;
            dest.TotalITBIS = src.TotalITBIS;
            dest.TotalITBIS1 = src.TotalITBIS1;
            dest.TotalITBIS2 = src.TotalITBIS2;
            dest.TotalITBIS3 = src.TotalITBIS3;
            dest.MontoImpuestoAdicional = src.MontoImpuestoAdicional;
            // MontoTotal alone keeps the ERP value when the case leaves it null; for example, a
            // case with only MontoExento keeps the ERP MontoTotal.
            dest.MontoTotal = src.MontoTotal ?? dest.MontoTotal;
            dest.MontoNoFacturable = src.MontoNoFacturable;
            dest.MontoPeriodo = src.MontoPeriodo;
            dest.SaldoAnterior = src.SaldoAnterior;
            dest.MontoAvancePago = src.MontoAvancePago;
            dest.ValorPagar = src.ValorPagar;
            dest.TotalITBISRetenido = src.TotalITBISRetenido;
            dest.TotalISRRetencion = src.TotalISRRetencion;
            dest.TotalITBISPercepcion = src.TotalITBISPercepcion;
            dest.TotalISRPercepcion = src.TotalISRPercepcion;
        }

        // The additional tax list is decided separately from the block above: a non-empty case
        // list replaces the ERP list, and an empty one removes it.
        if (src.ImpuestosAdicionales.Count > 0)
        {
            dest.ImpuestosAdicionales = new ImpuestosAdicionales
            {
                ImpuestoAdicionalList = src.ImpuestosAdicionales.Select(x => new ImpuestoAdicional
                {
                    TipoImpuesto = ParseTipoImpuesto(x.TipoImpuesto),
                    TasaImpuestoAdicional = x.TasaImpuestoAdicional ?? 0,
                    MontoImpuestoSelectivoConsumoEspecifico = x.MontoImpuestoSelectivoConsumoEspecifico,
                    MontoImpuestoSelectivoConsumoAdvalorem = x.MontoImpuestoSelectivoConsumoAdvalorem,
                    OtrosImpuestosAdicionales = x.OtrosImpuestosAdicionales
                }).ToList()
            };
        }
        else
        {
            dest.ImpuestosAdicionales = null;
        }

        return dest;
    }

    /// <summary>
    /// Rebuilds the line list from the case items, reusing ERP items by position so that fields the
    /// case does not set survive on them.
    /// </summary>
    private static void EnriquecerItems(Ecf ecf, DgiiCasoImportado casoExcel)
    {
        // A case without items leaves the ERP lines exactly as they were, numbering included.
        if (casoExcel.Items.Count == 0) return;

        var totalCaso = casoExcel.Items.Count;

        // Makes sure a container exists for the output list assigned at the end.
        ecf.DetallesItems ??= new DetallesItems { Items = [] };
        var itemsErp = ecf.DetallesItems.Items ?? [];
        var itemsSalida = new List<Item>(totalCaso);

        // ====================================================================
        // Conteo del caso vs ítems ERP: nunca descartamos el caso.
        // Comparamos por posición (i < existingCount). Los ítems del caso que
        // sobran se AÑADEN al final con NumeroLinea renumerado (el caso manda).
        // ====================================================================

        for (var i = 0; i < casoExcel.Items.Count; i++)
        {
            // ERP items beyond the case count are dropped, because only case positions are written
            // out. Example: with 5 ERP items and 3 case items, the output is the first 3 ERP items
            // rewritten; with 2 ERP items and 4 case items, positions 3 and 4 are new items.
            var itemErp = i < itemsErp.Count
                ? itemsErp[i]
                : new Item();
            var itemCaso = casoExcel.Items[i];

            // NumeroLinea is always renumbered from 1 in case order, whatever the ERP numbering
            // was.
            itemErp.NumeroLinea = i + 1;
            // An undefined case indicator keeps the ERP value, or the default for a new item.
            if (Enum.IsDefined(typeof(IndicadorFacturacionType), itemCaso.IndicadorFacturacion))
                itemErp.IndicadorFacturacion = (IndicadorFacturacionType)itemCaso.IndicadorFacturacion;
            // Only 2 maps to Servicio; any other value, including 0, gives Bien.
            itemErp.IndicadorBienoServicio = itemCaso.IndicadorBienoServicio == 2
                ? IndicadorBienoServicioType.Servicio
                : IndicadorBienoServicioType.Bien;

            // Name and description are overwritten only when the case has text, so ERP names
            // survive on reused items.
            if (!string.IsNullOrWhiteSpace(itemCaso.NombreItem))
                itemErp.NombreItem = itemCaso.NombreItem!;

            // TablaCodigosItem (tipo de código por defecto INT1)
            if (itemCaso.CodigosItem.Count > 0)
            {
                // A case code list replaces the ERP table; with no case codes, the ERP table is
                // kept.
                itemErp.TablaCodigosItem = new TablaCodigosItem
                {
                    CodigosItem = itemCaso.CodigosItem.Select(c => new CodigosItem
                    {
                        TipoCodigo = string.IsNullOrWhiteSpace(c.TipoCodigo) ? "INT1" : c.TipoCodigo,
                        CodigoItem = c.CodigoItem
                    }).ToList()
                };
            }

            // The retention block is rebuilt when any of its three case values is present and
            // cleared otherwise; an indicator other than 2, including null, becomes Retencion.
            if (itemCaso.IndicadorAgenteRetencionoPercepcion.HasValue || itemCaso.MontoITBISRetenido.HasValue || itemCaso.MontoISRRetenido.HasValue)
            {
                itemErp.Retencion = new Retencion
                {
                    // 1=Agente de Retención | 2=Agente de Percepción
                    IndicadorAgenteRetencionoPercepcion =
                        itemCaso.IndicadorAgenteRetencionoPercepcion == 2
                            ? IndicadorAgenteRetencionoPercepcionType.Percepcion
                            : IndicadorAgenteRetencionoPercepcionType.Retencion,
                    // En el e47 no se informa ITBIS retenido.
                    MontoITBISRetenido = casoExcel.TipoECF == 47 ? null : itemCaso.MontoITBISRetenido,
                    MontoISRRetenido = itemCaso.MontoISRRetenido
                };
            }
            else
            {
                itemErp.Retencion = null;
            }

            if (!string.IsNullOrWhiteSpace(itemCaso.DescripcionItem))
                itemErp.DescripcionItem = itemCaso.DescripcionItem;

            // A defined case unit wins; otherwise an existing ERP unit stays, and only a missing
            // one defaults to UND.
            if (itemCaso.UnidadMedidaCodigo.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), itemCaso.UnidadMedidaCodigo.Value))
                itemErp.UnidadMedida = (UnidadMedidaType)itemCaso.UnidadMedidaCodigo.Value;
            else
                itemErp.UnidadMedida ??= UnidadMedidaType.UND;

            // From here on, reference quantity, alcohol, reference price, dates, quantity, price
            // and amount are copied unconditionally, so a null in the case erases the ERP value.
            itemErp.CantidadReferencia = itemCaso.CantidadReferencia;

            // A missing or undefined reference unit code becomes null instead of keeping the ERP
            // unit.
            itemErp.UnidadReferencia = (itemCaso.UnidadReferenciaCodigo.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), itemCaso.UnidadReferenciaCodigo.Value))
                ? (UnidadMedidaType)itemCaso.UnidadReferenciaCodigo!.Value
                : null;

            if (itemCaso.Subcantidades.Count > 0)
            {
                // Subquantity entries whose code is missing or undefined are kept, with a null
                // code.
                itemErp.TablaSubcantidad = new TablaSubcantidad
                {
                    SubcantidadItem = itemCaso.Subcantidades.Select(s => new SubcantidadItem
                    {
                        Subcantidad = s.Subcantidad,
                        CodigoSubcantidad = (s.CodigoSubcantidad.HasValue && Enum.IsDefined(typeof(UnidadMedidaType), s.CodigoSubcantidad.Value))
                            ? (UnidadMedidaType)s.CodigoSubcantidad!.Value
                            : null
                    }).ToList()
                };
            }
            else
            {
                itemErp.TablaSubcantidad = null;
            }

            itemErp.GradosAlcohol = itemCaso.GradosAlcohol;
            itemErp.PrecioUnitarioReferencia = itemCaso.PrecioUnitarioReferencia;

            itemErp.FechaElaboracion = itemCaso.FechaElaboracion;
            itemErp.FechaVencimientoItem = itemCaso.FechaVencimientoItem;

            itemErp.CantidadItem = itemCaso.CantidadItem;
            itemErp.PrecioUnitarioItem = itemCaso.PrecioUnitarioItem;
            itemErp.MontoItem = itemCaso.MontoItem;

            // Descuento / subdescuentos
            if (itemCaso.DescuentoMonto.HasValue && itemCaso.DescuentoMonto.Value > 0)
            {
                // Only a positive discount is sent; zero or a negative value clears both the
                // amount and the sub-discount table, and sub-discounts are ignored unless the
                // total is positive. An exact "%" gives Porcentaje, and anything else gives
                // MontoFijo.
                itemErp.DescuentoMonto = itemCaso.DescuentoMonto.Value;

                if (itemCaso.SubDescuentos.Count > 0)
                {
                    itemErp.TablaSubDescuento = new TablaSubDescuento
                    {
                        SubDescuentoList = itemCaso.SubDescuentos.Select(sd => new SubDescuento
                        {
                            TipoSubDescuento = string.Equals(sd.TipoSubAjuste, "%", StringComparison.Ordinal)
                                ? TipoDescuentoRecargoType.Porcentaje
                                : TipoDescuentoRecargoType.MontoFijo,
                            SubDescuentoPorcentaje = sd.Porcentaje,
                            MontoSubDescuento = sd.Monto
                        }).ToList()
                    };
                }
                else
                {
                    itemErp.TablaSubDescuento = null;
                }
            }
            else
            {
                itemErp.DescuentoMonto = null;
                itemErp.TablaSubDescuento = null;
            }

            // Recargo / subrecargos
            if (itemCaso.RecargoMonto.HasValue && itemCaso.RecargoMonto.Value > 0)
            {
                // The surcharge follows the discount rules: a positive amount is required,
                // otherwise the amount and the sub-surcharges are cleared.
                itemErp.RecargoMonto = itemCaso.RecargoMonto.Value;

                if (itemCaso.SubRecargos.Count > 0)
                {
                    itemErp.TablaSubRecargo = new TablaSubRecargo
                    {
                        SubRecargoList = itemCaso.SubRecargos.Select(sr => new SubRecargo
                        {
                            TipoSubRecargo = string.Equals(sr.TipoSubAjuste, "%", StringComparison.Ordinal)
                                ? TipoDescuentoRecargoType.Porcentaje
                                : TipoDescuentoRecargoType.MontoFijo,
                            SubRecargoPorcentaje = sr.Porcentaje,
                            MontoSubRecargo = sr.Monto
                        }).ToList()
                    };
                }
                else
                {
                    itemErp.TablaSubRecargo = null;
                }
            }
            else
            {
                itemErp.RecargoMonto = null;
                itemErp.TablaSubRecargo = null;
            }

            // Impuestos adicionales
            if (itemCaso.ImpuestosAdicionalesCodigos.Count > 0)
            {
                // A nivel de ítem sólo se envía TipoImpuesto.
                itemErp.TablaImpuestoAdicional = new TablaImpuestoAdicional
                {
                    ImpuestoAdicionalList = itemCaso.ImpuestosAdicionalesCodigos
                        .Select(cod => new ImpuestoAdicional { TipoImpuesto = ParseTipoImpuesto(cod) })
                        .ToList()
                };
            }
            else
            {
                // Items with no tax codes lose any ERP tax table.
                itemErp.TablaImpuestoAdicional = null;
            }

            // Otra moneda ítem
            if (itemCaso.PrecioOtraMoneda.HasValue || itemCaso.MontoItemOtraMoneda.HasValue)
            {
                // The detail is created only when the foreign price or foreign amount exists; a
                // foreign discount or surcharge alone is not enough and is dropped along with it.
                itemErp.OtraMonedaDetalle = new OtraMonedaDetalle
                {
                    PrecioOtraMoneda = itemCaso.PrecioOtraMoneda,
                    DescuentoOtraMoneda = itemCaso.DescuentoOtraMoneda,
                    RecargoOtraMoneda = itemCaso.RecargoOtraMoneda,
                    MontoItemOtraMoneda = itemCaso.MontoItemOtraMoneda
                };
            }
            else
            {
                itemErp.OtraMonedaDetalle = null;
            }

            itemsSalida.Add(itemErp);
        }

        // Replacing the list at the end is what discards the unmatched ERP items.
        ecf.DetallesItems.Items = itemsSalida;
    }

    /// <summary>
    /// Used by the totals, the foreign-currency totals and the item tax tables. The input is
    /// trimmed and read as an invariant integer, so padded text with leading zeros resolves to the
    /// same enum value as the bare number.
    /// </summary>
    private static WelneRa.DGII.Types.CodificacionTipoImpuestosType ParseTipoImpuesto(string? raw)
    {
        // Blank, non-numeric or undefined tax codes all become the first ISC code (006), so every
        // entry gets a type.
        if (int.TryParse((raw ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) && Enum.IsDefined(typeof(CodificacionTipoImpuestosType), n))
            return (CodificacionTipoImpuestosType)n;

        return CodificacionTipoImpuestosType.Cerveza;
    }

    /// <summary>
    /// Tries each accepted format exactly after trimming, and blank input fails without parsing;
    /// text with a time part or other separators is rejected, and on failure parsed is set to
    /// default.
    /// </summary>
    private static bool TryParseFechaDgii(string? rawFecha, out DateTime parsed)
    {
        if (!string.IsNullOrWhiteSpace(rawFecha) &&
            DateTime.TryParseExact(
                rawFecha.Trim(),
                FormatosFechaDgii,
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out parsed))
        {
            return true;
        }

        parsed = default;
        return false;
    }

    /// <summary>
    /// The hyphen pair covers both zero-padded and single-digit day and month; year-first order and
    /// a slash form are also accepted.
    /// </summary>
    private static readonly string[] FormatosFechaDgii = ["dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd", "dd/MM/yyyy"];

    /// <summary>
    /// Fecha de vencimiento de la secuencia eNCF para certificación (dd-MM-yyyy):
    /// la del ERP si es 31-12, no anterior a la emisión y no posterior al año permitido;
    /// si no, la del Excel si es 31-12 y no anterior a la emisión; si no, 31-12 del año siguiente.
    /// E32/E34: sin fecha de vencimiento.
    /// </summary>
    public static string? ResolverFechaVencimientoSecuenciaCertificacion(
        int tipoEcf,
        string? fechaVenceErp,
        string? fechaVenceExcel,
        string fechaEmision)
    {
        // Types 32 and 34 carry no expiry, whatever ERP or Excel date exists.
        if (tipoEcf is 32 or 34)
            return null;

        // An unparseable emission date falls back to today, which also drives the minimum years
        // below.
        DateTime emision = TryParseFechaDgii(fechaEmision, out var emisionFecha)
            ? emisionFecha.Date
            : DateTime.Today;

        var excelFecha = TryParseFechaDgii(fechaVenceExcel, out var excelFechaParsed)
            ? excelFechaParsed.Date
            : (DateTime?)null;

        // anioPermitido caps how far ahead an ERP date may be. Example: with emission and today
        // both in year Y, anioMinimo is Y+2; an Excel date in Y+4 raises the cap to Y+4, so an ERP
        // 31-12 of Y+3 is accepted, while one of Y+5 is not.
        int anioMinimo = Math.Max(emision.Year, DateTime.Today.Year) + 2;
        // A missing Excel date counts as year 0, so it never raises the cap.
        int anioCatalogoExcel = excelFecha?.Year ?? 0;
        int anioPermitido = Math.Max(anioMinimo, anioCatalogoExcel);

        if (TryParseFechaDgii(fechaVenceErp, out var erpFecha) &&
            erpFecha.Date >= emision &&
            erpFecha.Month == 12 &&
            erpFecha.Day == 31 &&
            erpFecha.Year <= anioPermitido)
        {
            return erpFecha.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        // The Excel date has no upper year cap; it only has to be a 31-12 and not before emission.
        if (excelFecha is { } fechaCert &&
            fechaCert >= emision &&
            fechaCert.Month == 12 &&
            fechaCert.Day == 31)
        {
            return fechaCert.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        // Fallback: 31-12 of the year after the later of emission and today, which is Y+1 in the
        // example above.
        return new DateTime(Math.Max(emision.Year, DateTime.Today.Year) + 1, 12, 31)
            .ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
    }

    /// <summary>FechaLimitePago: se conserva si no es anterior a hace 7 días; si no, se usa la fecha de respaldo.</summary>
    private static string NormalizarFechaOActual(string? rawFecha, string fallbackFecha)
    {
        // The seven-day margin is measured from today, not from the emission date: a limit exactly
        // seven days back is kept, while one eight days back is replaced.
        if (TryParseFechaDgii(rawFecha, out var parsed))
        {
            var minimo = DateTime.Today.AddDays(-7);
            if (parsed.Date >= minimo)
                return parsed.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        // The fallback string is returned as received, without parsing or re-formatting.
        return fallbackFecha;
    }
}
