/*
 * Builds the sections of an electronic fiscal document (e-CF) from the program's records for
 * sales, purchases, fixed expenses and sales returns. The sections are the identification block
 * (IdDoc), issuer, buyer, totals, line items and additional information. Every method is static
 * and keeps no state, so a caller gets each section from a separate call and assembles the
 * document itself. The only change made to an input is that the sale and purchase IdDoc mappers
 * clear Ncf_Valido_Hasta for Tipo_Ncf 32. The numeric Tipo_Ncf picks the document type and decides
 * which fields an IdDoc or Totales carries. The line-level Indicador_Facturacion codes 0–4
 * classify each detail line, and both the totals mappers and the item mappers read them.
 */
using WelneRa.DGII.Arecf;
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;
using System;
using System.Collections.Generic;
using System.Linq;


namespace WelneRa.DGII
{
    /// <summary>
    /// The class has no fields, so calls can come in any order and one call never sees data left by
    /// another.
    /// </summary>
    public static class Maps
    {
        /// <summary>
        /// Builds the IdDoc for a sale. It first derives the credit-note indicator, income type,
        /// payment type, payment term and payment-forms list from the sale, then picks the e-CF
        /// type from Tipo_Ncf. Types 44 and 46 return a reduced IdDoc early, and any code not
        /// listed throws ArgumentOutOfRangeException. The remaining types share the full IdDoc
        /// built at the end.
        /// </summary>
        public static IdDoc MapearIdDoc(Tventas venta)
        {
            // A null sale fails at once with ArgumentNullException, before any field is read.
            if (venta == null)
            {
                throw new ArgumentNullException(nameof(venta), "El objeto Tventas no puede ser nulo.");
            }
        
            // Mapeo de campos específicos de la factura
            IndicadorNotaCreditoType? indicadorNotaCredito = null;
            // Credit days set the credit-note indicator. Zero or negative days match neither
            // branch and leave it null, and the full IdDoc then carries no indicator.
            if (venta.Dias_Credito > 31)
            {
                indicadorNotaCredito = IndicadorNotaCreditoType.Mayor30Dias;
            }
            else if (venta.Dias_Credito > 0)
            {
                indicadorNotaCredito = IndicadorNotaCreditoType.Menor30Dias;
            }

            TipoIngresosValidationType? tipoIngresoDgii = null;
            // Tipo_Ingreso_Dgii is nullable. With no value, or with a value outside 0–6,
            // tipoIngresoDgii stays null and the IdDoc omits TipoIngresos.
            if (venta.Tipo_Ingreso_Dgii.HasValue)
            {
                switch (venta.Tipo_Ingreso_Dgii.Value)
                {
                    // Codes 0 and 1 both map to non-financial operating income, so a record stored
                    // with 0 is treated the same as one stored with 1.
                    case 0:
                    case 1:
                        tipoIngresoDgii = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros;
                        break;
                    case 2:
                        tipoIngresoDgii = TipoIngresosValidationType.IngresosFinancieros;
                        break;
                    case 3:
                        tipoIngresoDgii = TipoIngresosValidationType.IngresosExtraordinarios;
                        break;
                    case 4:
                        tipoIngresoDgii = TipoIngresosValidationType.IngresosPorArrendamientos;
                        break;
                    case 5:
                        tipoIngresoDgii = TipoIngresosValidationType.IngresosPorVentaDeActivoDepreciable;
                        break;
                    case 6:
                        tipoIngresoDgii = TipoIngresosValidationType.OtrosIngresos;
                        break;
                    // Unknown income codes are not rejected. They leave the income type null,
                    // unlike an unknown Tipo_Ncf, which throws.
                    default:
                        break;
                }
            }

            // Payment type comes from the cash and credit amounts. When neither is above zero it
            // stays null.
            TipoPagoType? tipoPago = null;
            // A mixed sale counts as credit. For example, 500 cash plus 300 on credit gives
            // Credito, 500 cash with 0 credit gives Contado, and 0 cash with 300 credit gives
            // Credito.
            if (venta.Monto_Alcontado > 0 && venta.Monto_Acredito > 0)
            {
                tipoPago = TipoPagoType.Credito;
            }
            else if (venta.Monto_Alcontado > 0)
            {
                tipoPago = TipoPagoType.Contado;
            }
            else if(venta.Monto_Acredito>0)
            {
                tipoPago = TipoPagoType.Credito;
            }

            string termino = null;
            // Any positive credit days win: 15 days gives the text "15 días". Otherwise only a
            // pure cash sale, with cash above zero and credit exactly zero, gets "Contado". Every
            // other case leaves the term null.
            if (venta.Dias_Credito > 0)
            {
                termino = $"{venta.Dias_Credito} días";
            }
            else if (venta.Monto_Alcontado > 0 && venta.Monto_Acredito==0)
            {
                termino = $"Contado";
            }

            // The payment-forms table holds at most one entry, which records the whole Monto as
            // cash. A null Monto leaves the list empty, yet the IdDoc still gets a TablaFormasPago
            // wrapping that empty list. A Monto of 0 still produces an entry of 0.
            List<FormaDePago> formasDePago = new List<FormaDePago>();

            if (venta.Monto != null)
            {
                formasDePago.Add(new FormaDePago
                {
                    FormaPago = FormaPagoType.Efectivo, // Valor fijo inicial
                    MontoPago = venta.Monto ?? 0.0M
                });
            }

            // El resto de los mapeos
            TipoeCFType tipoeCF;
            // Tipo_Ncf selects the e-CF type. Codes outside the listed ones, such as 35 or 42,
            // reach the default and throw, so callers must pass a supported code or handle the
            // exception.
            switch (venta.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    tipoeCF = TipoeCFType.FacturaConsumoElectronica;
                    // For type 32 the expiry date is cleared on the caller's own Tventas before
                    // the IdDoc is built. FechaVencimientoSecuencia therefore comes out null, and
                    // the cleared value remains on the passed-in object after the call.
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
                    // Type 44 returns early with sequence, income type, payment type, deadline and
                    // payment forms. It sets no IndicadorMontoGravado, IndicadorNotaCredito or
                    // TerminoPago, even though those were computed above.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = venta.Ncf,
                        FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null, // Valor fijo
                        TipoIngresos = tipoIngresoDgii,
                        TipoPago = tipoPago,
                        FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                    };
                case 45:
                    tipoeCF = TipoeCFType.GubernamentalElectronico;
                    break;
                case 46:
                    tipoeCF = TipoeCFType.ComprobanteExportacionesElectronico;
                    // Type 46 returns the same reduced IdDoc as type 44; only TipoeCF differs.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = venta.Ncf,
                        FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null, // Valor fijo
                        TipoIngresos = tipoIngresoDgii,
                        TipoPago = tipoPago,
                        FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                    };
                case 47:
                    tipoeCF = TipoeCFType.ComprobantePagosExteriorElectronico;
                    break;
                default:
                    // nameof(venta.Tipo_Ncf) yields just "Tipo_Ncf", so the exception reports that
                    // as the parameter name.
                    throw new ArgumentOutOfRangeException(nameof(venta.Tipo_Ncf), "Tipo_Ncf no reconocido para TipoeCF.");
            }

            // Full IdDoc for types 31–34, 41, 43, 45 and 47. Dates are written as two-digit day,
            // two-digit month and four-digit year joined by hyphens, and a null Ncf_Valido_Hasta
            // or Fecha_Vencimiento becomes a null string through ?.. An Itbis above zero flags
            // ConITBISIncluido; zero or less flags SinITBISIncluido.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = venta.Ncf,
                FechaVencimientoSecuencia = venta.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                IndicadorEnvioDiferido = null, // Valor fijo
                IndicadorMontoGravado = venta.Itbis > 0 ? IndicadorMontoGravadoType.ConITBISIncluido : IndicadorMontoGravadoType.SinITBISIncluido,
                IndicadorNotaCredito = indicadorNotaCredito,
                IndicadorServicioTodoIncluido = null, // Valor fijo
                TipoIngresos = tipoIngresoDgii,
                TipoPago = tipoPago,
                FechaLimitePago = venta.Fecha_Vencimiento?.ToString("dd-MM-yyyy"),
                TerminoPago = termino,
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null, // Valor fijo
                NumeroCuentaPago = null, // Valor fijo
                BancoPago = null, // Valor fijo
                FechaDesde = null, // Valor fijo
                FechaHasta = null, // Valor fijo
                TotalPaginas = null  
            };
        }

        /// <summary>
        /// Purchase version of the IdDoc mapper. It reads Factura_Dias_Credito, Monto_Apagar and
        /// Total_Acreditado where the sale version reads the sale's fields. It never takes
        /// TipoIngresos from data. Wherever it sets FechaLimitePago, the value is today's date from
        /// DateTime.Now, not a stored due date. Types 43, 44 and 47 return reduced IdDocs early,
        /// and unknown codes throw.
        /// </summary>
        public static IdDoc MapearIdDoc(Tcxp compra)
        {
            if (compra == null)
            {
                throw new ArgumentNullException(nameof(compra), "El objeto Tventas no puede ser nulo.");
            }

            // Mapeo de campos específicos de la factura

            IndicadorNotaCreditoType? indicadorNotaCredito = null;
            // Same credit-day rule as for sales. Zero or negative days leave the indicator null.
            if (compra.Factura_Dias_Credito > 31)
            {
                indicadorNotaCredito = IndicadorNotaCreditoType.Mayor30Dias;
            }
            else if (compra.Factura_Dias_Credito>0)
            {
                indicadorNotaCredito = IndicadorNotaCreditoType.Menor30Dias;
            }

            TipoPagoType? tipoPago = null;
            // Monto_Apagar plays the cash role and Total_Acreditado the credit role. When both are
            // positive the purchase counts as Credito, and when neither is positive the payment
            // type stays null.
            if (compra.Monto_Apagar>0 &&compra.Total_Acreditado > 0)
            {
                tipoPago = TipoPagoType.Credito;
            }
            else if (compra.Monto_Apagar > 0)
            {
                tipoPago = TipoPagoType.Contado;
            }
            else if (compra.Total_Acreditado > 0)
            {
                tipoPago = TipoPagoType.Credito;
            }

            string termino=null;
            // Credit days take priority over the cash check. For example, 30 days gives "30 días",
            // and a purchase with an amount to pay and exactly zero credited gets "Contado".
            if (compra.Factura_Dias_Credito > 0)
            {
                termino = $"{compra.Factura_Dias_Credito} días";
            }
            else if (compra.Monto_Apagar > 0 && compra.Total_Acreditado == 0)
            {
                termino = $"Contado";
            }


            List<FormaDePago> formasDePago = new List<FormaDePago>();

            // One cash entry carries Monto_Apagar whenever it is not null, including 0. A null
            // amount leaves the table empty.
            if (compra.Monto_Apagar != null)
            {
                formasDePago.Add(new FormaDePago
                {
                    FormaPago = FormaPagoType.Efectivo, // Valor fijo inicial
                    MontoPago = compra.Monto_Apagar??0.0M
                });
            }

            // El resto de los mapeos
            TipoeCFType tipoeCF;
            switch (compra.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    tipoeCF = TipoeCFType.FacturaConsumoElectronica;
                    // As in the sale mapper, type 32 clears the expiry date on the caller's Tcxp,
                    // so the change persists after the call and the IdDoc gets no expiry.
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
                    // Type 43 returns only type, eNCF, sequence expiry and credit-note indicator.
                    // Payment type, term, deadline and payment forms are left out.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = (compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy")),
                        IndicadorNotaCredito = indicadorNotaCredito,
                        TotalPaginas = null, // Valor fijo
                    };
                case 44:
                    tipoeCF = TipoeCFType.RegimenesEspecialesElectronico;
                    // Type 44 fixes the income type to non-financial operating income whatever the
                    // purchase holds, and stamps the current local date as the payment deadline.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        IndicadorEnvioDiferido = null, // Valor fijo
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        TipoPago = tipoPago,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TerminoPago = termino,
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                    };
                case 45:
                    tipoeCF = TipoeCFType.GubernamentalElectronico;
                    break;
                case 46:
                    tipoeCF = TipoeCFType.ComprobanteExportacionesElectronico;
                    break;
                case 47:
                    tipoeCF = TipoeCFType.ComprobantePagosExteriorElectronico;
                    // Type 47 keeps payment type, term, deadline and payment forms. It sets no
                    // income type, ITBIS-included indicator or credit-note indicator.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        eNCF = compra.Ncf,
                        FechaVencimientoSecuencia = compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy"),
                        TipoPago = tipoPago,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TerminoPago = termino,
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                        TipoCuentaPago = null, // Valor fijo
                        NumeroCuentaPago = null, // Valor fijo
                        BancoPago = null, // Valor fijo
                        FechaDesde = null, // Valor fijo
                        FechaHasta = null, // Valor fijo
                        TotalPaginas = null
                    };
                default:
                    // Codes not handled above throw, so a purchase with an unsupported Tipo_Ncf
                    // never yields an IdDoc.
                    throw new ArgumentOutOfRangeException(nameof(compra.Tipo_Ncf), "Tipo_Ncf no reconocido para TipoeCF.");
            }


            // Full IdDoc for the remaining purchase types. Itbis is coalesced to 0 before the
            // comparison, so a null ITBIS counts as without ITBIS included. TipoIngresos stays
            // null for these types.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = compra.Ncf,
                FechaVencimientoSecuencia = (compra.Ncf_Valido_Hasta?.ToString("dd-MM-yyyy")),
                IndicadorEnvioDiferido = null, // Valor fijo
                IndicadorMontoGravado = (compra.Itbis ?? 0) > 0 ? IndicadorMontoGravadoType.ConITBISIncluido : IndicadorMontoGravadoType.SinITBISIncluido,
                IndicadorNotaCredito = indicadorNotaCredito,
                IndicadorServicioTodoIncluido = null, // Valor fijo
                TipoIngresos = null, // Valor fijo
                TipoPago = tipoPago,
                FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                TerminoPago = termino,
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null, // Valor fijo
                NumeroCuentaPago = null, // Valor fijo
                BancoPago = null, // Valor fijo
                FechaDesde = null, // Valor fijo
                FechaHasta = null, // Valor fijo
                TotalPaginas = null
            };
        }

        /// <summary>
        /// IdDoc for a fixed-expense record. Only Tipo_Ncf is read from it, so the result has the
        /// e-CF type and no eNCF or sequence expiry. Except for type 43 it also gets the current
        /// date as payment deadline and an empty payment-forms table. Unknown codes throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static IdDoc MapearIdDoc(Tcxp_Gastos_Fijos compra)
        {
            if (compra == null)
            {
                throw new ArgumentNullException(nameof(compra), "El objeto Tventas no puede ser nulo.");
            }
            
            // Nothing is added to this list, so every TablaFormasPago built here wraps an empty
            // list.
            List<FormaDePago> formasDePago = new List<FormaDePago>();


            // El resto de los mapeos
            TipoeCFType tipoeCF;
            switch (compra.Tipo_Ncf)
            {
                case 31:
                    tipoeCF = TipoeCFType.FacturaCreditoFiscalElectronica;
                    break;
                case 32:
                    // Unlike the sale and purchase mappers, type 32 here changes nothing on the
                    // input.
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
                    // Type 43 returns an IdDoc holding only the document type.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        TotalPaginas = null, // Valor fijo
                    };
                case 44:
                    tipoeCF = TipoeCFType.RegimenesEspecialesElectronico;
                    // Type 44 fixes the income type to non-financial operating income and stamps
                    // today's date as the deadline, with the empty payment table.
                    return new IdDoc
                    {
                        TipoeCF = tipoeCF,
                        IndicadorEnvioDiferido = null, // Valor fijo
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                        TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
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


            // All other supported codes share this IdDoc. The only values that vary are the type
            // and today's date.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                IndicadorEnvioDiferido = null, // Valor fijo
                IndicadorServicioTodoIncluido = null, // Valor fijo
                TipoIngresos = null, // Valor fijo
                FechaLimitePago = DateTime.Now.ToString("dd-MM-yyyy"),
                TablaFormasPago = new TablaFormasPago { FormaDePagoList = formasDePago },
                TipoCuentaPago = null, // Valor fijo
                NumeroCuentaPago = null, // Valor fijo
                BancoPago = null, // Valor fijo
                FechaDesde = null, // Valor fijo
                FechaHasta = null, // Valor fijo
                TotalPaginas = null
            };
        }


        /// <summary>
        /// Builds the issuer block from the company and the issuing office. Both are required, and
        /// a null for either raises ArgumentNullException naming that argument. The company
        /// supplies RNC, legal name, trade name, website and invoice message. The office supplies
        /// branch name, address, location codes, phones and email.
        /// </summary>
        public static Emisor MapearEmisor(Tempresas empresa, Tempresas_Oficinas oficina)
        {
            // 1. Validación de argumentos
            if (empresa == null)
            {
                throw new ArgumentNullException(nameof(empresa), "La información de la empresa no puede ser nula.");
            }
            if (oficina == null)
            {
                throw new ArgumentNullException(nameof(oficina), "La información de la oficina no puede ser nula.");
            }

            // Hyphens are stripped from the RNC. Municipality and province ids are left-padded
            // with zeros to six characters, so 1234 becomes "001234"; PadLeft never shortens
            // longer values. The phone table always holds two entries, Telefono1 then Telefono2,
            // even when one is null or empty. FechaEmision is the local clock's date at the moment
            // of the call, not a stored document date.
            return new Emisor
            {
                RNCEmisor = empresa.Rnc.Replace("-", ""),
                RazonSocialEmisor = empresa.Nombre,
                NombreComercial = empresa.Siglas,
                Sucursal = oficina.Nombre,
                DireccionEmisor = oficina.Direccion,
                Municipio = oficina.Municipio_Id.ToString().PadLeft(6, '0'),
                Provincia = oficina.Provincia_Id.ToString().PadLeft(6, '0'),
                TablaTelefonoEmisor = new TablaTelefonoEmisor
                {
                    TelefonoEmisor = new List<string> { oficina.Telefono1, oficina.Telefono2 }
                },

                CorreoEmisor = oficina.Email,
                WebSite = empresa.Direccion_Web,

                ActividadEconomica = null,
                CodigoVendedor = null,
                NumeroFacturaInterna = null,
                NumeroPedidoInterno = null,
                ZonaVenta = null,
                RutaVenta = null,
                InformacionAdicionalEmisor = empresa.Mensaje_Factura,
                FechaEmision = DateTime.Now.ToString("dd-MM-yyyy")
            };
        }

        /// <summary>
        /// Buyer block for a sale, filled from the client entity plus delivery data on the sale. A
        /// null for either argument throws ArgumentNullException.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad,  Tventas ventas)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            }


            if (ventas == null)
            {
                throw new ArgumentNullException(nameof(ventas), "La información de la venta no puede ser nula.");
            }


            // Hyphens are removed from Cedularnc. The name is Nombres and Apellidos joined by a
            // space and trimmed: a null Apellidos interpolates as empty and Trim drops the
            // leftover space. That same string is reused as the delivery contact. Location ids are
            // zero-padded to six characters as in the issuer block. Fecha is formatted directly
            // with no null check. ResponsablePago is an empty string, not null.
            return new Comprador
            {
                RNCComprador = entidad.Cedularnc.Replace("-", ""),
                IdentificadorExtranjero = null, 
                RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim(), 
                ContactoComprador = entidad.Oficial_Credito, 
                CorreoComprador = entidad.Email, 
                DireccionComprador = entidad.Direccion, 
                MunicipioComprador = entidad.Municipio_Id.ToString().PadLeft(6, '0'), 
                ProvinciaComprador = entidad.Provincia_Id.ToString().PadLeft(6, '0'), 
                FechaEntrega = ventas.Fecha.ToString("dd-MM-yyyy"), 
                ContactoEntrega = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                DireccionEntrega = ventas.Direccion, 
                TelefonoAdicional = entidad.Telefono2, 
                FechaOrdenCompra = null, 
                NumeroOrdenCompra = ventas.Numero_De_Orden, 
                CodigoInternoComprador = entidad.Entidad_Id.ToString(), 
                ResponsablePago = "",
                InformacionAdicionalComprador = null 
            };
        }

        /// <summary>
        /// Buyer block for a purchase. Only the identifier and the name are filled in; the client's
        /// contact, address and location fields are not mapped.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad, Tcxp compra)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            }
        
            if (compra == null)
            {
                throw new ArgumentNullException(nameof(compra), "La información de la venta no puede ser nula.");
            }

            // For type 47 the hyphen-free id goes to IdentificadorExtranjero and RNCComprador
            // stays unset. Every other type puts it in RNCComprador.
            if (compra.Tipo_Ncf == 47)
            {
                return new Comprador
                {
                    IdentificadorExtranjero = entidad.Cedularnc.Replace("-", ""),
                    RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim()
                };
            }
            else
            {
                return new Comprador
                {
                    RNCComprador = entidad.Cedularnc.Replace("-", ""),
                    RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim()
                };
            }
        }


        /// <summary>
        /// Computes sale totals from the detail lines. Lines are summed per ITBIS rate (codes 1–3)
        /// and as exempt (code 4), and code 0 lines are skipped. Type 44 then collapses everything
        /// into exempt totals, type 46 is checked for rate-3-only content, and the general result
        /// turns zero amounts into null so empty categories are left out.
        /// </summary>
        public static Totales MapearTotales(List<Tventas_Detalles> detallesVenta, int? Tipo_Ncf)
        {
            // --- 1. VALIDACIÓN Y CASO DE "SOLO ID" ---
            if (detallesVenta == null || !detallesVenta.Any())
            {
                // A null or empty list short-circuits to a zero MontoTotal with the other listed
                // amounts null. This happens before Tipo_Ncf is looked at, so the type 44 and 46
                // rules never apply to an empty sale.
                Totales respuesta1 = new Totales
                {
                    MontoTotal = 0.0M,
                    TotalITBIS = null,
                    MontoGravadoTotal = null,
                    MontoExento = null,
                    // Se inicializan todos los de retención/impuestos como null
                    MontoImpuestoAdicional = null,
                    TotalITBISRetenido = null,
                    TotalISRRetencion = null,
                    TotalITBISPercepcion = null,
                    TotalISRPercepcion = null
                };
                return respuesta1;
            }

            // --- 2. INICIALIZACIÓN DE VARIABLES ---
            decimal? totalGravado1 = null;
            // Per-rate and exempt accumulators start null and become zero only when a line of that
            // kind appears. A rate with no lines therefore stays null and drops out of the result,
            // while a rate whose lines sum to 0 ends up as 0.
            decimal? totalGravado2 = null;
            decimal? totalGravado3 = null;
            decimal? totalExento = null;
            decimal? totalITBIS = 0.00M;
            decimal? totalITBIS1 = null;
            decimal? totalITBIS2 = null;
            decimal? totalITBIS3 = null;

            // Variables para retenciones/impuestos que no se llenan en este método pero deben existir
            decimal? totalImpuestoAdicional = null;
            // The retention and perception totals declared here are never assigned after this
            // point, so they reach the result as null.
            decimal? totalGravado = 0.00M;
            decimal? totalITBISRetenido = null;
            decimal? totalISRRetenido = null;
            decimal? totalITBISPercepcion = null;
            decimal? totalISRPercepcion = null;

            // Variables para los indicadores
            int? itbis1Indicador = null;
            // The rate indicators hold the percentage reported for each rate: 18 for code 1, 16
            // for code 2, 0 for code 3. They stay null for rates with no lines.
            int? itbis2Indicador = null;
            int? itbis3Indicador = null;

            // --- 3. CICLO DE CÁLCULO DE TOTALES POR DETALLE ---
            foreach (var detalle in detallesVenta)
            {
                // Se usa directamente la propiedad numérica para cada case.
                switch (detalle.Indicador_Facturacion)
                {
                    // Code 0 lines add to no total, MontoTotal included.
                    case 0: // NoFacturable
                        continue;

                    case 1: // ITBIS1 (18%)
                        itbis1Indicador = 18;
                        // The first rate-1 line turns both nullable sums into zero. Without this
                        // the += below would keep them null, because adding a value to a null
                        // decimal? yields null.
                        if (!totalITBIS1.HasValue)
                        {
                            totalITBIS1 = 0.0M;
                            totalGravado1 = 0.0M;
                        }
                        // A null Itbis or Sub_Total on a detail counts as zero.
                        totalITBIS1 += detalle.Itbis ?? 0.0M;
                        totalGravado1 += detalle.Sub_Total ?? 0.0M;
                        break;

                    case 2: // ITBIS2 (16%)
                        itbis2Indicador = 16;
                        if (!totalITBIS2.HasValue)
                        {
                            totalITBIS2 = 0.0M;
                            totalGravado2 = 0.0M;
                        }
                        totalITBIS2 += detalle.Itbis ?? 0.0M;
                        totalGravado2 += detalle.Sub_Total ?? 0.0M;
                        break;

                    case 3: // ITBIS3 (0%)
                        itbis3Indicador = 0;
                        if (!totalITBIS3.HasValue)
                        {
                            totalITBIS3 = 0.0M;
                            totalGravado3 = 0.0M;
                        }
                        totalITBIS3 += detalle.Itbis ?? 0.0M; // Usamos el ITBIS del detalle para sumar
                        totalGravado3 += detalle.Sub_Total ?? 0.0M;
                        break;

                    // Exempt lines add only their Sub_Total; any Itbis they carry is not summed.
                    case 4: // Exento
                        if (!totalExento.HasValue) totalExento = 0.0M;
                        totalExento += detalle.Sub_Total ?? 0.0M;
                        break;
                }
            }

            // --- 4. CÁLCULOS FINALES DE TOTALES ---
            totalGravado += totalGravado1 ?? 0.00M + totalGravado2 ?? 0.00M + totalGravado3 ?? 0.00M;
            // MontoTotal adds every taxed base, every rate's ITBIS and the exempt amount, with
            // unused categories counted as 0. For example, a rate-1 line with Sub_Total 100 and
            // Itbis 18 plus an exempt line of 50 gives 100 + 18 + 50 = 168.
            decimal? montoTotal = (totalGravado1 ?? 0.0M) + (totalGravado2 ?? 0.0M) + (totalGravado3 ?? 0.0M) + ((totalITBIS1 ?? 0.0M) + (totalITBIS2 ?? 0.0M) + (totalITBIS3 ?? 0.0M)) + (totalExento ?? 0.0M);
            // Unused rates count as zero here, so TotalITBIS is 0 rather than null when the sale
            // has no taxed lines.
            totalITBIS = (totalITBIS1 ?? 0.0M) + (totalITBIS2 ?? 0.0M) + (totalITBIS3 ?? 0.0M);

            // --- 5. MANEJO DE CASOS ESPECIALES (NCF 44) ---
            if (Tipo_Ncf == 44)
            {
                // The exempt total is forced to 0 first because it is added into the sums below,
                // and a null term would make them null. The result sets MontoExento, MontoTotal,
                // MontoPeriodo and ValorPagar to one shared sum and leaves per-rate amounts, ITBIS
                // totals and indicators unset.
                if (!totalExento.HasValue) totalExento = 0.0M;

                Totales respuesta1 = new Totales
                {
                    MontoExento = totalGravado + totalITBIS + totalExento,
                    MontoTotal = totalGravado + totalITBIS + totalExento,
                    MontoPeriodo = totalGravado + totalITBIS + totalExento,
                    ValorPagar = totalGravado + totalITBIS + totalExento
                };

                return respuesta1;
            }

            // --- 6. MANEJO DE CASOS ESPECIALES (NCF 46) ---
            if (Tipo_Ncf == 46)
            {
                // Type 46 throws if the rate-1 or rate-2 base is positive, or if the rate-3 base
                // is zero or negative.
                if (totalGravado1 > 0 || totalGravado2 > 0 || totalGravado3 <= 0)
                {
                    // This is a plain Exception rather than an argument exception, so callers that
                    // catch by type must allow for it.
                    throw new Exception("Para el NCF tipo 46 (Comprobante Electrónico para Exportaciones), solo se permite registrar el Monto Gravado 3. Verifique que los montos gravados 1 y 2 sean cero.");
                }
            }

            // --- 7. CONSTRUCCIÓN DEL OBJETO TOTALES PARA RESTO DE CASOS ---
            // Mapeamos directamente cada propiedad a su nombre correspondiente en la clase 'Totales'.
            Totales respuesta = new Totales
            {

                // --- Mapeo de Totales Generales ---
                MontoGravadoTotal = (totalGravado1 ?? 0.0M) + (totalGravado2 ?? 0.0M) + (totalGravado3 ?? 0.0M) == 0 ? null : (totalGravado1 ?? 0.0M) + (totalGravado2 ?? 0.0M) + (totalGravado3 ?? 0.0M),
                MontoGravadoI1 = totalGravado1 == 0 ? null : totalGravado1,
                MontoGravadoI2 = totalGravado2 == 0 ? null : totalGravado2,
                MontoGravadoI3 = totalGravado3 == 0 ? null : totalGravado3,
                TotalITBIS = totalITBIS,
                TotalITBIS1 = totalITBIS1 <= 0 ? null : totalITBIS1,
                TotalITBIS2 = totalITBIS2 <= 0 ? null : totalITBIS2,
                TotalITBIS3 = totalITBIS3 ?? null,

                // --- Indicadores ---
                ITBIS1 = itbis1Indicador <= 0 ? null : itbis1Indicador,
                ITBIS2 = itbis2Indicador <= 0 ? null : itbis2Indicador,
                ITBIS3 = totalExento <= 0 ? null : itbis3Indicador,

                // --- Montos Exentos ---
                MontoTotal = montoTotal, // (G1+G2+G3+TotalITBIS+E)
                MontoExento = totalExento <= 0 ? null : totalExento,

                // --- Retenciones y Percepciones (Se mantienen en null) ---
                MontoImpuestoAdicional = totalImpuestoAdicional <= 0 ? null : totalImpuestoAdicional,
                TotalITBISRetenido = totalITBISRetenido <= 0 ? null : totalITBISRetenido,
                TotalISRRetencion = totalISRRetenido <= 0 ? null : totalISRRetenido,
                TotalITBISPercepcion = totalITBISPercepcion <= 0 ? null : totalITBISPercepcion,
                TotalISRPercepcion = totalISRPercepcion <= 0 ? null : totalISRPercepcion,

                // --- Resto de Campos (No necesarios en este método) ---
                ImpuestosAdicionales = null, // Este reporte no necesita los impuestos adicionales
                MontoNoFacturable = null,
                MontoPeriodo = null,
                SaldoAnterior = null,
                MontoAvancePago = null,
                ValorPagar = null
            };

            // In the object returned here, a rate base of exactly 0 becomes a null MontoGravadoI,
            // and rate-1 or rate-2 ITBIS sums of zero or less become null. Comparing a null
            // decimal? with a number is false, so a null input passes through as null. TotalITBIS
            // and MontoTotal are always numbers, even when 0.
            return respuesta;
        }


        /// <summary>
        /// Computes purchase totals from the detail lines. Bases and the exempt total use
        /// non-nullable accumulators, so the general result reports MontoGravadoTotal, TotalITBIS
        /// and MontoExento as 0 rather than null. Code 0 and code 4 lines both count as exempt.
        /// Types 43 and 47 return reduced totals. The list must not be null because foreach would
        /// throw on it; an empty list yields all-zero totals.
        /// </summary>
        public static Totales MapearTotales(List<Vcxp_Detalles> detallesCompras, int? Tipo_Ncf)
        {
            decimal totalGravado1 = 0.0M;
            decimal totalGravado2 = 0.0M;
            decimal totalGravado3 = 0.0M;
            decimal totalExento = 0.0M;
            decimal totalITBIS = 0.0M;
            decimal totalRetencionISR = 0.0M;
            // Per-rate ITBIS sums and rate indicators stay nullable, so a rate with no lines
            // reports null ITBIS and a null indicator while its base shows 0.
            decimal? totalITBIS1 = null;
            decimal? totalITBIS2 = null;
            decimal? totalITBIS3 = null;
            decimal? totalRetencion = null;
            decimal? totalISRRetenido = null;
            decimal? totalITBISPercepcion = null;
            decimal? totalISRPercepcion = null;
            int? itbis1 = null;
            int? itbis2 = null;
            int? itbis3 = null;
            // The additional-tax and perception totals are never filled in, so they reach the
            // general result as null.
            decimal? totalImpuestoAdicional = null;
            decimal totalGravado = 0.0M;

            foreach (var detalle in detallesCompras)
            {
                switch (detalle.Indicador_Facturacion)
                {
                    // Unlike the sale totals, which skip code 0, these lines are added to the
                    // exempt amount here.
                    case 0: // NoFacturable
                        totalExento += detalle.Dsub_Total ?? 0.0M;
                        break;
                    case 1: // Gravado 18
                        itbis1 = 18;
                        // The first line of a rate turns its nullable ITBIS sum into 0 so later +=
                        // adds up instead of staying null.
                        if (totalITBIS1 == null)
                        {
                            totalITBIS1 = 0.0M;
                            totalGravado1 = 0.0M;
                        }
                        // Null Ditbis or Dsub_Total counts as zero.
                        totalITBIS1 += detalle.Ditbis ?? 0.0M;
                        totalGravado1 += detalle.Dsub_Total ?? 0.0M;
                        break;
                    case 2: // Gravado 16
                        itbis2 = 16;
                        if (totalITBIS2 == null)
                        {
                            totalITBIS2 = 0.0M;
                            totalGravado2 = 0.0M;
                        }
                        totalITBIS2 += detalle.Ditbis ?? 0.0M;
                        totalGravado2 += detalle.Dsub_Total ?? 0.0M;
                        break;
                    case 3: // Gravado 0
                        itbis3 = 0;
                        if (totalITBIS3 == null)
                        {
                            totalITBIS3 = 0.0M;
                            totalGravado3 = 0.0M;
                        }
                        totalITBIS3 += detalle.Ditbis ?? 0.0M;
                        totalGravado3 += detalle.Dsub_Total ?? 0.0M;
                        break;
                    // A code 4 line adds its base to the exempt total. Its Dretencion_Itbis goes
                    // into totalRetencionISR, which only the type 47 result reports, as
                    // TotalISRRetencion.
                    case 4: // Retención de ITBIS
                        totalExento += detalle.Dsub_Total ?? 0.0M;
                        totalRetencionISR += detalle.Dretencion_Itbis ?? 0.0M;
                        break;
                }
            }

            // Unused rates contribute 0 to both the base total and the ITBIS total.
            totalGravado += totalGravado1 + totalGravado2 + totalGravado3;
            totalITBIS += (totalITBIS1 ?? 0.0M) + (totalITBIS2 ?? 0.0M) + (totalITBIS3 ?? 0.0M);
            // These two retention totals are never filled from the lines. Coalescing them to 0
            // makes the general result report 0 instead of null.
            totalRetencion = totalRetencion ?? 0.0M;
            totalISRRetenido = totalISRRetenido ?? 0.0M;

            // For example, a code 1 line with base 1000 and ITBIS 180 plus a code 0 line of 200
            // gives 1000 + 180 + 200 = 1380.
            decimal montoTotal = totalGravado + totalITBIS + totalExento;

            // Type 43 reports the whole amount as exempt, total, period amount and amount to pay,
            // with no per-rate detail.
            if (Tipo_Ncf == 43)
            {
                return new Totales
                {
                    MontoExento = montoTotal,
                    MontoTotal = montoTotal,
                    MontoPeriodo = montoTotal,
                    ValorPagar = montoTotal
                };
            }

            // Type 47 reports the exempt amount, the grand total and the retention summed from
            // code 4 lines, and explicitly nulls the period, balance, advance and amount-to-pay
            // fields.
            if (Tipo_Ncf == 47)
            {
                return new Totales
                {
                    MontoExento = totalExento,
                    MontoTotal = montoTotal,
                    MontoPeriodo = null,
                    SaldoAnterior = null,
                    MontoAvancePago = null,
                    ValorPagar = null,
                    TotalISRRetencion = totalRetencionISR
                };
            }

            // In the general case, unlike the sale totals, zero ITBIS and zero totals stay 0. Only
            // the per-rate bases become null when they are exactly 0.
            Totales respuesta = new Totales()
            {
                MontoGravadoTotal = totalGravado,
                MontoTotal = montoTotal,
                TotalITBIS = totalITBIS,
                TotalITBIS1 = totalITBIS1,
                TotalITBIS2 = totalITBIS2,
                TotalITBIS3 = totalITBIS3,
                ITBIS1 = itbis1,
                ITBIS2 = itbis2,
                ITBIS3 = itbis3,
                MontoExento = totalExento,
                MontoImpuestoAdicional = totalImpuestoAdicional,
                TotalITBISRetenido = totalRetencion,
                TotalISRRetencion = totalISRRetenido,
                TotalITBISPercepcion = totalITBISPercepcion,
                TotalISRPercepcion = totalISRPercepcion,
                MontoGravadoI1 = totalGravado1 == 0.0M ? null : totalGravado1,
                MontoGravadoI2 = totalGravado2 == 0.0M ? null : totalGravado2,
                MontoGravadoI3 = totalGravado3 == 0.0M ? null : totalGravado3,
                ImpuestosAdicionales = null,
                MontoNoFacturable = null,
                MontoPeriodo = null,
                SaldoAnterior = null,
                MontoAvancePago = null,
                ValorPagar = null
            };

            return respuesta;

        }


        /// <summary>
        /// Turns each sale detail into an e-CF item, numbering lines from 1 in list order. For type
        /// 44 every line must be exempt or non-billable, and the first taxed line throws, so no
        /// items come back at all.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Tventas_Detalles> detallesVenta, int? Tipo_Ncf)
        {
            if (detallesVenta == null || !detallesVenta.Any())
            {
                // A null or empty input returns a DetallesItems whose Items list is empty but not
                // null.
                return new DetallesItems { Items = new List<Item>() };
            }

            var items = new List<Item>();
            // Every detail gets a number, non-billable ones included, so line numbers follow the
            // order the caller passed.
            int numeroLinea = 1;
            foreach (var detalle in detallesVenta)
            {

                IndicadorBienoServicioType indicadorType = IndicadorBienoServicioType.Bien;
                // Esservicio true marks a service; false or null marks a good.
                if (detalle.Esservicio != null) { indicadorType = detalle.Esservicio.Value == true ? IndicadorBienoServicioType.Servicio : IndicadorBienoServicioType.Bien; }

                var indicadorFacturacionType = IndicadorFacturacionType.ITBIS1; // Se inicializa con un valor por defecto
                // Codes 0–4 map to the matching indicator, and any other code is reported as
                // ITBIS1. The sale totals mapper has no case for such codes, so those lines appear
                // as ITBIS1 items but add nothing to the totals.
                switch (detalle.Indicador_Facturacion)
                {
                    case 0:
                        indicadorFacturacionType = IndicadorFacturacionType.NoFacturable;
                        break;
                    case 1:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        break;
                    case 2:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS2;
                        break;
                    case 3:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS3;
                        break;
                    case 4:
                        indicadorFacturacionType = IndicadorFacturacionType.Exento;
                        break;
                    default:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        break;
                }


                UnidadMedidaType? unidadMedidaType = null;
                // Codigo_dgii values 1 to 62 map in order onto the unit-of-measure values. A null
                // code, or any value outside that range, leaves UnidadMedida null.
                if (detalle.Codigo_dgii != null)
                {
                    switch (detalle.Codigo_dgii.Value)
                    {
                        case 1:
                            unidadMedidaType = UnidadMedidaType.BARR;
                            break;
                        case 2:
                            unidadMedidaType = UnidadMedidaType.BOL;
                            break;
                        case 3:
                            unidadMedidaType = UnidadMedidaType.BOT;
                            break;
                        case 4:
                            unidadMedidaType = UnidadMedidaType.BULTO;
                            break;
                        case 5:
                            unidadMedidaType = UnidadMedidaType.BOTELLA;
                            break;
                        case 6:
                            unidadMedidaType = UnidadMedidaType.CAJ;
                            break;
                        case 7:
                            unidadMedidaType = UnidadMedidaType.CAJETILLA;
                            break;
                        case 8:
                            unidadMedidaType = UnidadMedidaType.CM;
                            break;
                        case 9:
                            unidadMedidaType = UnidadMedidaType.CIL;
                            break;
                        case 10:
                            unidadMedidaType = UnidadMedidaType.CONJ;
                            break;
                        case 11:
                            unidadMedidaType = UnidadMedidaType.CONT;
                            break;
                        case 12:
                            unidadMedidaType = UnidadMedidaType.DIA;
                            break;
                        case 13:
                            unidadMedidaType = UnidadMedidaType.DOC;
                            break;
                        case 14:
                            unidadMedidaType = UnidadMedidaType.FARD;
                            break;
                        case 15:
                            unidadMedidaType = UnidadMedidaType.GL;
                            break;
                        case 16:
                            unidadMedidaType = UnidadMedidaType.GRAD;
                            break;
                        case 17:
                            unidadMedidaType = UnidadMedidaType.GR;
                            break;
                        case 18:
                            unidadMedidaType = UnidadMedidaType.GRAN;
                            break;
                        case 19:
                            unidadMedidaType = UnidadMedidaType.HOR;
                            break;
                        case 20:
                            unidadMedidaType = UnidadMedidaType.HUAC;
                            break;
                        case 21:
                            unidadMedidaType = UnidadMedidaType.KG;
                            break;
                        case 22:
                            unidadMedidaType = UnidadMedidaType.KWH;
                            break;
                        case 23:
                            unidadMedidaType = UnidadMedidaType.LB;
                            break;
                        case 24:
                            unidadMedidaType = UnidadMedidaType.LITRO;
                            break;
                        case 25:
                            unidadMedidaType = UnidadMedidaType.LOT;
                            break;
                        case 26:
                            unidadMedidaType = UnidadMedidaType.M;
                            break;
                        case 27:
                            unidadMedidaType = UnidadMedidaType.M2;
                            break;
                        case 28:
                            unidadMedidaType = UnidadMedidaType.M3;
                            break;
                        case 29:
                            unidadMedidaType = UnidadMedidaType.MMBTU;
                            break;
                        case 30:
                            unidadMedidaType = UnidadMedidaType.MIN;
                            break;
                        case 31:
                            unidadMedidaType = UnidadMedidaType.PAQ;
                            break;
                        case 32:
                            unidadMedidaType = UnidadMedidaType.PAR;
                            break;
                        case 33:
                            unidadMedidaType = UnidadMedidaType.PIE;
                            break;
                        case 34:
                            unidadMedidaType = UnidadMedidaType.PZA;
                            break;
                        case 35:
                            unidadMedidaType = UnidadMedidaType.ROL;
                            break;
                        case 36:
                            unidadMedidaType = UnidadMedidaType.SOBR;
                            break;
                        case 37:
                            unidadMedidaType = UnidadMedidaType.SEG;
                            break;
                        case 38:
                            unidadMedidaType = UnidadMedidaType.TANQUE;
                            break;
                        case 39:
                            unidadMedidaType = UnidadMedidaType.TONE;
                            break;
                        case 40:
                            unidadMedidaType = UnidadMedidaType.TUB;
                            break;
                        case 41:
                            unidadMedidaType = UnidadMedidaType.YD;
                            break;
                        case 42:
                            unidadMedidaType = UnidadMedidaType.YD2;
                            break;
                        case 43:
                            unidadMedidaType = UnidadMedidaType.UND;
                            break;
                        case 44:
                            unidadMedidaType = UnidadMedidaType.EA;
                            break;
                        case 45:
                            unidadMedidaType = UnidadMedidaType.MILLAR;
                            break;
                        case 46:
                            unidadMedidaType = UnidadMedidaType.SAC;
                            break;
                        case 47:
                            unidadMedidaType = UnidadMedidaType.LAT;
                            break;
                        case 48:
                            unidadMedidaType = UnidadMedidaType.DIS;
                            break;
                        case 49:
                            unidadMedidaType = UnidadMedidaType.BID;
                            break;
                        case 50:
                            unidadMedidaType = UnidadMedidaType.RAC;
                            break;
                        case 51:
                            unidadMedidaType = UnidadMedidaType.Q;
                            break;
                        case 52:
                            unidadMedidaType = UnidadMedidaType.GRT;
                            break;
                        case 53:
                            unidadMedidaType = UnidadMedidaType.P2;
                            break;
                        case 54:
                            unidadMedidaType = UnidadMedidaType.PAX;
                            break;
                        case 55:
                            unidadMedidaType = UnidadMedidaType.PULG;
                            break;
                        case 56:
                            unidadMedidaType = UnidadMedidaType.STAY;
                            break;
                        case 57:
                            unidadMedidaType = UnidadMedidaType.BDJ;
                            break;
                        case 58:
                            unidadMedidaType = UnidadMedidaType.HA;
                            break;
                        case 59:
                            unidadMedidaType = UnidadMedidaType.ML;
                            break;
                        case 60:
                            unidadMedidaType = UnidadMedidaType.MG;
                            break;
                        case 61:
                            unidadMedidaType = UnidadMedidaType.OZ;
                            break;
                        case 62:
                            unidadMedidaType = UnidadMedidaType.OZT;
                            break;
                    }
                }

                // The type 44 check runs per line after classification. Lines with unknown codes
                // have become ITBIS1 by then, so they fail it too.
                if (Tipo_Ncf == 44 && indicadorFacturacionType != IndicadorFacturacionType.Exento && indicadorFacturacionType != IndicadorFacturacionType.NoFacturable)
                {
                    // The message names the offending product's description on a second line, so
                    // the user can tell which detail broke the rule.
                    throw new Exception($"Los comprobantes tipo 44 solo permiten indicador de facturación exento y no facturable.\nProducto o Servicio '{detalle.Descripcion}'");
                }


                // A null quantity is sent as 0.
                decimal cantidad = (detalle.Cantidad ?? 0);


                // MontoItem is the pre-tax unit price times the quantity, rounded to two places
                // with Math.Round's default round-half-to-even rule: 3 × 10.555 = 31.665 becomes
                // 31.66. If either factor is null the product is null and the amount becomes 0. A
                // discount of exactly 0 becomes null, and the discount is not subtracted from
                // MontoItem.
                items.Add(new Item
                {
                    NumeroLinea = numeroLinea++,
                    IndicadorFacturacion = indicadorFacturacionType, Retencion = null,
                    NombreItem = detalle.Descripcion,
                    IndicadorBienoServicio = indicadorType,
                    DescripcionItem = detalle.Descripcion,
                    CantidadItem = cantidad,
                    UnidadMedida = unidadMedidaType,
                    CantidadReferencia = null, // Este campo no se mapea en este ejemplo
                    UnidadReferencia = null, // Este campo no se mapea en este ejemplo
                    TablaSubcantidad = null, // Este campo no se mapea en este ejemplo
                    GradosAlcohol = null, // Este campo no se mapea en este ejemplo
                    PrecioUnitarioReferencia = null, // Este campo no se mapea en este ejemplo
                    FechaElaboracion = null, // Este campo no se mapea en este ejemplo
                    FechaVencimientoItem = null, // Este campo no se mapea en este ejemplo
                    PrecioUnitarioItem = detalle.Precio_Sin_Itbis ?? 0.0M,
                    DescuentoMonto = detalle.Descuento == 0.0M ? null : detalle.Descuento,
                    TablaSubDescuento = null, // Este campo no se mapea en este ejemplo
                    RecargoMonto = null, // Este campo no se mapea en este ejemplo
                    TablaSubRecargo = null, // Este campo no se mapea en este ejemplo
                    TablaImpuestoAdicional = null, // Este campo no se mapea en este ejemplo
                    OtraMonedaDetalle = null, // Este campo no se mapea en este ejemplo
                    MontoItem = Math.Round((detalle.Precio_Sin_Itbis * detalle.Cantidad) ?? 0.0M, 2)
                });
            }

            // Items keep the order of the input list.
            var respuesta = new DetallesItems
            {
                Items = items
            };

            return respuesta;
        }


        /// <summary>
        /// Turns purchase detail lines into e-CF items. Classification, unit mapping and numbering
        /// follow the sale mapper. The document type is read from each detail's own Tipo_Ncf, which
        /// decides the retention data and can override the billing indicator.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Vcxp_Detalles> detallesCompra)
        {
            if (detallesCompra == null || !detallesCompra.Any())
            {
                // A null or empty input returns an empty, non-null Items list.
                return new DetallesItems { Items = new List<Item>() };
            }

            var items = new List<Item>();
            int numeroLinea = 1;
            foreach (var detalle in detallesCompra)
            {

                IndicadorBienoServicioType indicadorType = IndicadorBienoServicioType.Bien;
                // Only an explicit true marks a service; null or false gives a good.
                if (detalle.Esservicio != null && detalle.Esservicio == true) { indicadorType = IndicadorBienoServicioType.Servicio; }

                var indicadorFacturacionType = IndicadorFacturacionType.ITBIS1; // Se inicializa con un valor por defecto
                // Codes 0–4 map to the matching indicator, and any other code falls back to
                // ITBIS1.
                switch (detalle.Indicador_Facturacion)
                {
                    case 0:
                        indicadorFacturacionType = IndicadorFacturacionType.NoFacturable;
                        break;
                    case 1:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        break;
                    case 2:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS2;
                        break;
                    case 3:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS3;
                        break;
                    case 4:
                        indicadorFacturacionType = IndicadorFacturacionType.Exento;
                        break;
                    default:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        break;
                }

                // Type 43 lines are always reported as exempt, overriding the code chosen above.
                if (detalle.Tipo_Ncf == 43)
                {
                    indicadorFacturacionType = IndicadorFacturacionType.Exento;
                }


                UnidadMedidaType? unidadMedidaType = null;
                // Codigo_Dgii 1 to 62 map in order to the unit values; a null or out-of-range code
                // leaves the unit null.
                if (detalle.Codigo_Dgii != null)
                {
                    switch (detalle.Codigo_Dgii.Value)
                    {
                        case 1:
                            unidadMedidaType = UnidadMedidaType.BARR;
                            break;
                        case 2:
                            unidadMedidaType = UnidadMedidaType.BOL;
                            break;
                        case 3:
                            unidadMedidaType = UnidadMedidaType.BOT;
                            break;
                        case 4:
                            unidadMedidaType = UnidadMedidaType.BULTO;
                            break;
                        case 5:
                            unidadMedidaType = UnidadMedidaType.BOTELLA;
                            break;
                        case 6:
                            unidadMedidaType = UnidadMedidaType.CAJ;
                            break;
                        case 7:
                            unidadMedidaType = UnidadMedidaType.CAJETILLA;
                            break;
                        case 8:
                            unidadMedidaType = UnidadMedidaType.CM;
                            break;
                        case 9:
                            unidadMedidaType = UnidadMedidaType.CIL;
                            break;
                        case 10:
                            unidadMedidaType = UnidadMedidaType.CONJ;
                            break;
                        case 11:
                            unidadMedidaType = UnidadMedidaType.CONT;
                            break;
                        case 12:
                            unidadMedidaType = UnidadMedidaType.DIA;
                            break;
                        case 13:
                            unidadMedidaType = UnidadMedidaType.DOC;
                            break;
                        case 14:
                            unidadMedidaType = UnidadMedidaType.FARD;
                            break;
                        case 15:
                            unidadMedidaType = UnidadMedidaType.GL;
                            break;
                        case 16:
                            unidadMedidaType = UnidadMedidaType.GRAD;
                            break;
                        case 17:
                            unidadMedidaType = UnidadMedidaType.GR;
                            break;
                        case 18:
                            unidadMedidaType = UnidadMedidaType.GRAN;
                            break;
                        case 19:
                            unidadMedidaType = UnidadMedidaType.HOR;
                            break;
                        case 20:
                            unidadMedidaType = UnidadMedidaType.HUAC;
                            break;
                        case 21:
                            unidadMedidaType = UnidadMedidaType.KG;
                            break;
                        case 22:
                            unidadMedidaType = UnidadMedidaType.KWH;
                            break;
                        case 23:
                            unidadMedidaType = UnidadMedidaType.LB;
                            break;
                        case 24:
                            unidadMedidaType = UnidadMedidaType.LITRO;
                            break;
                        case 25:
                            unidadMedidaType = UnidadMedidaType.LOT;
                            break;
                        case 26:
                            unidadMedidaType = UnidadMedidaType.M;
                            break;
                        case 27:
                            unidadMedidaType = UnidadMedidaType.M2;
                            break;
                        case 28:
                            unidadMedidaType = UnidadMedidaType.M3;
                            break;
                        case 29:
                            unidadMedidaType = UnidadMedidaType.MMBTU;
                            break;
                        case 30:
                            unidadMedidaType = UnidadMedidaType.MIN;
                            break;
                        case 31:
                            unidadMedidaType = UnidadMedidaType.PAQ;
                            break;
                        case 32:
                            unidadMedidaType = UnidadMedidaType.PAR;
                            break;
                        case 33:
                            unidadMedidaType = UnidadMedidaType.PIE;
                            break;
                        case 34:
                            unidadMedidaType = UnidadMedidaType.PZA;
                            break;
                        case 35:
                            unidadMedidaType = UnidadMedidaType.ROL;
                            break;
                        case 36:
                            unidadMedidaType = UnidadMedidaType.SOBR;
                            break;
                        case 37:
                            unidadMedidaType = UnidadMedidaType.SEG;
                            break;
                        case 38:
                            unidadMedidaType = UnidadMedidaType.TANQUE;
                            break;
                        case 39:
                            unidadMedidaType = UnidadMedidaType.TONE;
                            break;
                        case 40:
                            unidadMedidaType = UnidadMedidaType.TUB;
                            break;
                        case 41:
                            unidadMedidaType = UnidadMedidaType.YD;
                            break;
                        case 42:
                            unidadMedidaType = UnidadMedidaType.YD2;
                            break;
                        case 43:
                            unidadMedidaType = UnidadMedidaType.UND;
                            break;
                        case 44:
                            unidadMedidaType = UnidadMedidaType.EA;
                            break;
                        case 45:
                            unidadMedidaType = UnidadMedidaType.MILLAR;
                            break;
                        case 46:
                            unidadMedidaType = UnidadMedidaType.SAC;
                            break;
                        case 47:
                            unidadMedidaType = UnidadMedidaType.LAT;
                            break;
                        case 48:
                            unidadMedidaType = UnidadMedidaType.DIS;
                            break;
                        case 49:
                            unidadMedidaType = UnidadMedidaType.BID;
                            break;
                        case 50:
                            unidadMedidaType = UnidadMedidaType.RAC;
                            break;
                        case 51:
                            unidadMedidaType = UnidadMedidaType.Q;
                            break;
                        case 52:
                            unidadMedidaType = UnidadMedidaType.GRT;
                            break;
                        case 53:
                            unidadMedidaType = UnidadMedidaType.P2;
                            break;
                        case 54:
                            unidadMedidaType = UnidadMedidaType.PAX;
                            break;
                        case 55:
                            unidadMedidaType = UnidadMedidaType.PULG;
                            break;
                        case 56:
                            unidadMedidaType = UnidadMedidaType.STAY;
                            break;
                        case 57:
                            unidadMedidaType = UnidadMedidaType.BDJ;
                            break;
                        case 58:
                            unidadMedidaType = UnidadMedidaType.HA;
                            break;
                        case 59:
                            unidadMedidaType = UnidadMedidaType.ML;
                            break;
                        case 60:
                            unidadMedidaType = UnidadMedidaType.MG;
                            break;
                        case 61:
                            unidadMedidaType = UnidadMedidaType.OZ;
                            break;
                        case 62:
                            unidadMedidaType = UnidadMedidaType.OZT;
                            break;
                    }
                }

                // Null price or quantity counts as 0, and no discount is applied. For example, 2.5
                // × 40.10 = 100.25 before rounding to two places.
                decimal precioUnitario = detalle.Precio ?? 0.0M;
                decimal montoItem = (detalle.Cantidad ?? 0.0M) * precioUnitario;

                // Type 47 items always carry a Retencion block marked as retention, with
                // MontoISRRetenido taken from Dretencion_Itbis. They carry no discount and none of
                // the optional reference fields.
                if (detalle.Tipo_Ncf == 47)
                {
                    items.Add(new Item
                    {
                        NumeroLinea = numeroLinea++,
                        TablaCodigosItem = null, //Opcional
                        IndicadorFacturacion = indicadorFacturacionType,
                        Retencion = new Retencion
                        {
                            IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                            MontoISRRetenido = detalle.Dretencion_Itbis
                        },//Opcional
                        NombreItem = detalle.Descripcion,
                        IndicadorBienoServicio = indicadorType,
                        DescripcionItem = detalle.Descripcion,
                        CantidadItem = detalle.Cantidad ?? 0,
                        UnidadMedida = unidadMedidaType,
                        PrecioUnitarioItem = detalle.Precio ?? 0,
                        OtraMonedaDetalle = null, //Opcional
                        MontoItem = Math.Round(montoItem, 2)
                    });
                }
                else
                {
                    // Other types carry a Retencion block unless the line is type 43. Both its ISR
                    // and its ITBIS amounts are read from Retencion_Itbis. A discount of exactly 0
                    // becomes null.
                    items.Add(new Item
                    {
                        NumeroLinea = numeroLinea++,
                        IndicadorFacturacion = indicadorFacturacionType, Retencion = detalle.Tipo_Ncf != 43 ? new Retencion
                        {
                            IndicadorAgenteRetencionoPercepcion = IndicadorAgenteRetencionoPercepcionType.Retencion,
                            MontoISRRetenido = detalle.Retencion_Itbis,
                            MontoITBISRetenido = detalle.Retencion_Itbis
                        } : null,
                        NombreItem = detalle.Descripcion,
                        IndicadorBienoServicio = indicadorType,
                        DescripcionItem = detalle.Descripcion,
                        CantidadItem = detalle.Cantidad ?? 0,
                        UnidadMedida = unidadMedidaType,
                        CantidadReferencia = null, //Opcional
                        UnidadReferencia = null, //Opcional
                        TablaSubcantidad = null, //Opcional
                        GradosAlcohol = null,//Opcional
                        PrecioUnitarioReferencia = null, //Opcional
                        FechaElaboracion = null, //Opcional
                        FechaVencimientoItem = null, //Opcional
                        PrecioUnitarioItem = detalle.Precio ?? 0.0M,
                        DescuentoMonto = detalle.Descuento == 0.0M ? null : detalle.Descuento,
                        TablaSubDescuento = null, //Opcional
                        RecargoMonto = null, //Opcional
                        TablaSubRecargo = null, //Opcional
                        TablaImpuestoAdicional = null, //Opcional
                        OtraMonedaDetalle = null, //Opcional
                        MontoItem = Math.Round(montoItem, 2)
                    });
                }
            }

            // Items keep the input order, with line numbers running from 1.
            var resultado = new DetallesItems
            {
                Items = items
            };

            return resultado;
        }


        /// <summary>
        /// Additional information for a sale holds only a numeric order reference taken from
        /// Numero_De_Orden.
        /// </summary>
        public static InformacionesAdicionales MapearInformacionesAdicionales(Tventas venta)
        {
            if (venta == null)
            {
                throw new ArgumentNullException(nameof(venta), "La información de la venta no puede ser nula.");
            }
        
            
            // int.TryParse accepts plain integers: "12345" gives NumeroReferencia 12345. Text with
            // letters, or a number beyond the int range, fails the parse.
            if (!string.IsNullOrEmpty(venta.Numero_De_Orden) && int.TryParse(venta.Numero_De_Orden, out int numeroReferencia))
            {
                return new InformacionesAdicionales
                {
                    NumeroReferencia = numeroReferencia
                };
            }

            // Anything that is not a parseable integer, null or empty included, returns null
            // rather than an empty InformacionesAdicionales.
            return null;
        }

        /// <summary>
        /// Purchases produce no additional information. After the null check the method returns
        /// null.
        /// </summary>
        public static InformacionesAdicionales MapearInformacionesAdicionales(Tcxp compra)
        {
            if (compra == null)
            {
                throw new ArgumentNullException(nameof(compra), "La información de la venta no puede ser nula.");
            }
            return null;
        }

        /// <summary>
        /// Sales returns always become credit notes, NotaCreditoElectronica, with fixed indicators:
        /// under 30 days, cash payment, and non-financial operating income. No sequence expiry or
        /// payment table is set. The payment deadline is the return's Fecha_Modificado, or null
        /// when that date is null.
        /// </summary>
        public static IdDoc MapearIdDoc(Tventas_Devoluciones venta)
        {
            if (venta == null)
            {
                throw new ArgumentNullException(nameof(venta), "El objeto Tventas no puede ser nulo.");
            }
            IndicadorNotaCreditoType? indicadorNotaCredito = IndicadorNotaCreditoType.Menor30Dias;
            TipoIngresosValidationType tipoIngresoDgii = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros; 
            TipoPagoType tipoPago = TipoPagoType.Contado;
            TipoeCFType tipoeCF = TipoeCFType.NotaCreditoElectronica;
            // Total_Itbis above zero flags ConITBISIncluido; zero or less flags SinITBISIncluido.
            return new IdDoc
            {
                TipoeCF = tipoeCF,
                eNCF = venta.Ncf,
                IndicadorEnvioDiferido = null, // Valor fijo
                IndicadorMontoGravado = venta.Total_Itbis > 0 ? IndicadorMontoGravadoType.ConITBISIncluido : IndicadorMontoGravadoType.SinITBISIncluido,
                IndicadorNotaCredito = indicadorNotaCredito,
                IndicadorServicioTodoIncluido = null, // Valor fijo
                TipoIngresos = tipoIngresoDgii,
                TipoPago = tipoPago,
                FechaLimitePago = venta.Fecha_Modificado?.ToString("dd-MM-yyyy"),
                FechaDesde = null, // Valor fijo
                FechaHasta = null, // Valor fijo
                TotalPaginas = null
            };
        }

        /// <summary>
        /// Buyer block for a sales return, built like the sale buyer with the same name trimming
        /// and six-digit zero padding. The return's nullable Fecha supplies both delivery and order
        /// dates through ?., and becomes null when missing. The original invoice number Factura_No
        /// becomes NumeroOrdenCompra as text, null when it has no value.
        /// </summary>
        public static Comprador MapearComprador(Tclasificador_Entidades entidad, Tventas_Devoluciones ventas)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException(nameof(entidad), "La información de la entidad no puede ser nula.");
            }

            if (ventas == null)
            {
                throw new ArgumentNullException(nameof(ventas), "La información de la venta no puede ser nula.");
            }

            return new Comprador
            {
                RNCComprador = entidad.Cedularnc.Replace("-", ""),
                IdentificadorExtranjero = null,
                RazonSocialComprador = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                ContactoComprador = entidad.Oficial_Credito,
                CorreoComprador = entidad.Email,
                DireccionComprador = entidad.Direccion,
                MunicipioComprador = entidad.Municipio_Id.ToString().PadLeft(6, '0'),
                ProvinciaComprador = entidad.Provincia_Id.ToString().PadLeft(6, '0'),
                FechaEntrega = ventas.Fecha?.ToString("dd-MM-yyyy"),
                ContactoEntrega = $"{entidad.Nombres} {entidad.Apellidos}".Trim(),
                DireccionEntrega = ventas.Direccion,
                TelefonoAdicional = entidad.Telefono2,
                FechaOrdenCompra = ventas.Fecha?.ToString("dd-MM-yyyy"), 
                NumeroOrdenCompra = ventas.Factura_No == null? null: ventas.Factura_No.Value.ToString(), 
                CodigoInternoComprador = entidad.Entidad_Id.ToString(),
                ResponsablePago = "",
                InformacionAdicionalComprador = null
            };
        }

        /// <summary>
        /// Totals for a sales return, following the sale totals step for step: the same empty-list
        /// shortcut, lazily created per-rate sums, skipped code 0 lines and type 44 collapse. There
        /// is no type 46 check. MontoGravadoTotal, MontoGravadoI3 and ITBIS3 pass through without
        /// turning zero into null.
        /// </summary>
        public static Totales MapearTotales(List<Tventas_Devoluciones_Detalles> detallesVenta, int? Tipo_Ncf)
        {
            // A null or empty list returns a zero MontoTotal with the other listed amounts null,
            // whatever Tipo_Ncf is.
            if (detallesVenta == null || !detallesVenta.Any())
            {
                Totales respuesta1 = new Totales
                {
                    MontoTotal = 0.0M,
                    TotalITBIS = null,
                    MontoGravadoTotal = null,
                    MontoExento = null,
                    MontoImpuestoAdicional = null,
                    TotalITBISRetenido = null,
                    TotalISRRetencion = null,
                    TotalITBISPercepcion = null,
                    TotalISRPercepcion = null
                };

                return respuesta1;
            }


            // Accumulators start null so that rates with no lines stay null in the result.
            decimal? totalGravado1 = null;
            decimal? totalGravado2 = null;
            decimal? totalGravado3 = null;
            decimal? totalExento = null;
            decimal? totalITBIS = 0.00M;
            decimal? totalITBIS1 = null;
            decimal? totalITBIS2 = null;
            decimal? totalITBIS3 = null;
            decimal? totalImpuestoAdicional = null;
            decimal? totalGravado = 0.00M;
            decimal? totalITBISRetenido = null;
            decimal? totalISRRetenido = null;
            decimal? totalITBISPercepcion = null;
            decimal? totalISRPercepcion = null;
            int? itbis1Indicador = null;
            int? itbis2Indicador = null;
            int? itbis3Indicador = null;

            foreach (var detalle in detallesVenta)
            {
                switch (detalle.Indicador_Facturacion)
                {
                    // Code 0 lines are skipped and add to no total.
                    case 0: continue;
                    case 1:
                        itbis1Indicador = 18;
                        // Turning the nullable sums into 0 on the first line keeps += from staying
                        // null.
                        if (totalITBIS1 == null)
                        {
                            totalITBIS1 = 0.0M;
                            totalGravado1 = 0.0M;
                        }
                        totalITBIS1 += detalle.Itbis ?? 0.0M;
                        totalGravado1 += detalle.Sub_Total ?? 0.0M;
                        break;
                    case 2:
                        itbis2Indicador = 16;
                        if (totalITBIS2 == null)
                        {
                            totalITBIS2 = 0.0M;
                            totalGravado2 = 0.0M;
                        }
                        totalITBIS2 += detalle.Itbis ?? 0.0M;
                        totalGravado2 += detalle.Sub_Total ?? 0.0M;
                        break;
                    case 3:
                        itbis3Indicador = 0;
                        if (totalITBIS3 == null)
                        {
                            totalITBIS3 = 0.0M;
                            totalGravado3 = 0.0M;
                        }
                        totalITBIS3 += detalle.Itbis ?? 0.0M;
                        totalGravado3 += detalle.Sub_Total ?? 0.0M;
                        break;
                    // Exempt lines add only their Sub_Total.
                    case 4:
                        if (totalExento == null) totalExento = 0.0M;
                        totalExento += detalle.Sub_Total ?? 0.0M;
                        break;
                }
            }

            totalGravado += totalGravado1 ?? 0.00M + totalGravado2 ?? 0.00M + totalGravado3 ?? 0.00M;
            // For example, a rate-2 line with Sub_Total 200 and Itbis 32 plus an exempt line of 10
            // gives 200 + 32 + 10 = 242.
            decimal? montoTotal = (totalGravado1 ?? 0.0M) + (totalGravado2 ?? 0.0M) + (totalGravado3 ?? 0.0M) + ((totalITBIS1 ?? 0.0M) + (totalITBIS2 ?? 0.0M) + (totalITBIS3 ?? 0.0M)) + (totalExento ?? 0.0M);
            // Unused rates count as 0, so TotalITBIS is 0 rather than null when nothing is taxed.
            totalITBIS = (totalITBIS1 ?? 0.0M) + (totalITBIS2 ?? 0.0M) + (totalITBIS3 ?? 0.0M);

            // Type 44 forces the exempt total to 0 so a null cannot nullify the shared sum.
            // MontoExento, MontoTotal, MontoPeriodo and ValorPagar then all get that one value.
            if (Tipo_Ncf == 44)
            {
                if (totalExento == null) totalExento = 0.0M;

                Totales respuesta1 = new Totales
                {
                    MontoExento = totalGravado + totalITBIS + totalExento,
                    MontoTotal = totalGravado + totalITBIS + totalExento,
                    MontoPeriodo = totalGravado + totalITBIS + totalExento,
                    ValorPagar = totalGravado + totalITBIS + totalExento
                };

                return respuesta1;
            }

            // MontoGravadoTotal is always a number, 0 when there are no taxed lines. The rate-3
            // base and indicator stay null only if no code 3 line appeared. Rate-1 and rate-2
            // bases of exactly 0 become null.
            Totales respuesta = new Totales
            {

                MontoGravadoTotal = (totalGravado1 ?? 0.0M) + (totalGravado2 ?? 0.0M) + (totalGravado3 ?? 0.0M), 
                MontoGravadoI1 = totalGravado1 == 0 ? null : totalGravado1,
                MontoGravadoI2 = totalGravado2 == 0 ? null : totalGravado2,
                MontoGravadoI3 = totalGravado3,
                TotalITBIS = totalITBIS,
                TotalITBIS1 = totalITBIS1 <= 0 ? null : totalITBIS1,
                TotalITBIS2 = totalITBIS2 <= 0 ? null : totalITBIS2,
                TotalITBIS3 = totalITBIS3 ?? null,
                ITBIS1 = itbis1Indicador <= 0 ? null : itbis1Indicador,
                ITBIS2 = itbis2Indicador <= 0 ? null : itbis2Indicador,
                ITBIS3 = itbis3Indicador,
                MontoTotal = montoTotal, // (G1+G2+G3+TotalITBIS+E)
                MontoExento = totalExento <= 0 ? null : totalExento,
                MontoImpuestoAdicional = totalImpuestoAdicional <= 0 ? null : totalImpuestoAdicional,
                TotalITBISRetenido = totalITBISRetenido <= 0 ? null : totalITBISRetenido,
                TotalISRRetencion = totalISRRetenido <= 0 ? null : totalISRRetenido,
                TotalITBISPercepcion = totalITBISPercepcion <= 0 ? null : totalITBISPercepcion,
                TotalISRPercepcion = totalISRPercepcion <= 0 ? null : totalISRPercepcion,
                ImpuestosAdicionales = null, // Este reporte no necesita los impuestos adicionales
                MontoNoFacturable = null,
                MontoPeriodo = null,
                SaldoAnterior = null,
                MontoAvancePago = null,
                ValorPagar = null
            };
            // Retention and perception totals are never assigned, so they come back null.
            return respuesta;
        }

        /// <summary>
        /// Return lines store ITBIS-inclusive prices. Each item's pre-tax price is recovered by
        /// dividing out the rate that belongs to the line's code. Unit codes come from Umedida_Id,
        /// and numbering starts at 1.
        /// </summary>
        public static DetallesItems MapearDetallesItems(List<Tventas_Devoluciones_Detalles> detallesVenta)
        {
            if (detallesVenta == null || !detallesVenta.Any())
            {
                // A null or empty input returns an empty, non-null Items list.
                return new DetallesItems { Items = new List<Item>() };
            }

            var items = new List<Item>();
            int numeroLinea = 1;
            foreach (var detalle in detallesVenta)
            {
                IndicadorBienoServicioType indicadorType = IndicadorBienoServicioType.Bien;
                // An inventory item counts as a good and a non-inventory item as a service. A null
                // flag keeps the default of good.
                if (detalle.Esinventario != null) { indicadorType = detalle.Esinventario.Value == true ? IndicadorBienoServicioType.Bien : IndicadorBienoServicioType.Servicio; }

                var indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                // itbis holds the percentage used to strip tax from Precio: 18 for ITBIS1 and for
                // unknown codes, 16 for ITBIS2, and 0 for ITBIS3 and exempt lines, which leaves
                // their price unchanged.
                decimal itbis = 0M;
                switch (detalle.Indicador_Facturacion)
                {
                    case 0:
                        indicadorFacturacionType = IndicadorFacturacionType.NoFacturable;
                        itbis = 18.00M;
                        break;
                    case 1:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        itbis = 18.00M;
                        break;
                    case 2:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS2;
                        itbis = 16.00M;
                        break;
                    case 3:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS3;
                        itbis = 0M;
                        break;
                    case 4:
                        indicadorFacturacionType = IndicadorFacturacionType.Exento;
                        itbis = 0M;
                        break;
                    default:
                        indicadorFacturacionType = IndicadorFacturacionType.ITBIS1;
                        itbis = 18.00M;
                        break;
                }

                UnidadMedidaType? unidadMedidaType = null;
                // Umedida_Id values 1 to 62 map in order to the unit values; a null or
                // out-of-range id leaves the unit null.
                if (detalle.Umedida_Id != null)
                {
                    switch (detalle.Umedida_Id.Value)
                    {
                        case 1:
                            unidadMedidaType = UnidadMedidaType.BARR;
                            break;
                        case 2:
                            unidadMedidaType = UnidadMedidaType.BOL;
                            break;
                        case 3:
                            unidadMedidaType = UnidadMedidaType.BOT;
                            break;
                        case 4:
                            unidadMedidaType = UnidadMedidaType.BULTO;
                            break;
                        case 5:
                            unidadMedidaType = UnidadMedidaType.BOTELLA;
                            break;
                        case 6:
                            unidadMedidaType = UnidadMedidaType.CAJ;
                            break;
                        case 7:
                            unidadMedidaType = UnidadMedidaType.CAJETILLA;
                            break;
                        case 8:
                            unidadMedidaType = UnidadMedidaType.CM;
                            break;
                        case 9:
                            unidadMedidaType = UnidadMedidaType.CIL;
                            break;
                        case 10:
                            unidadMedidaType = UnidadMedidaType.CONJ;
                            break;
                        case 11:
                            unidadMedidaType = UnidadMedidaType.CONT;
                            break;
                        case 12:
                            unidadMedidaType = UnidadMedidaType.DIA;
                            break;
                        case 13:
                            unidadMedidaType = UnidadMedidaType.DOC;
                            break;
                        case 14:
                            unidadMedidaType = UnidadMedidaType.FARD;
                            break;
                        case 15:
                            unidadMedidaType = UnidadMedidaType.GL;
                            break;
                        case 16:
                            unidadMedidaType = UnidadMedidaType.GRAD;
                            break;
                        case 17:
                            unidadMedidaType = UnidadMedidaType.GR;
                            break;
                        case 18:
                            unidadMedidaType = UnidadMedidaType.GRAN;
                            break;
                        case 19:
                            unidadMedidaType = UnidadMedidaType.HOR;
                            break;
                        case 20:
                            unidadMedidaType = UnidadMedidaType.HUAC;
                            break;
                        case 21:
                            unidadMedidaType = UnidadMedidaType.KG;
                            break;
                        case 22:
                            unidadMedidaType = UnidadMedidaType.KWH;
                            break;
                        case 23:
                            unidadMedidaType = UnidadMedidaType.LB;
                            break;
                        case 24:
                            unidadMedidaType = UnidadMedidaType.LITRO;
                            break;
                        case 25:
                            unidadMedidaType = UnidadMedidaType.LOT;
                            break;
                        case 26:
                            unidadMedidaType = UnidadMedidaType.M;
                            break;
                        case 27:
                            unidadMedidaType = UnidadMedidaType.M2;
                            break;
                        case 28:
                            unidadMedidaType = UnidadMedidaType.M3;
                            break;
                        case 29:
                            unidadMedidaType = UnidadMedidaType.MMBTU;
                            break;
                        case 30:
                            unidadMedidaType = UnidadMedidaType.MIN;
                            break;
                        case 31:
                            unidadMedidaType = UnidadMedidaType.PAQ;
                            break;
                        case 32:
                            unidadMedidaType = UnidadMedidaType.PAR;
                            break;
                        case 33:
                            unidadMedidaType = UnidadMedidaType.PIE;
                            break;
                        case 34:
                            unidadMedidaType = UnidadMedidaType.PZA;
                            break;
                        case 35:
                            unidadMedidaType = UnidadMedidaType.ROL;
                            break;
                        case 36:
                            unidadMedidaType = UnidadMedidaType.SOBR;
                            break;
                        case 37:
                            unidadMedidaType = UnidadMedidaType.SEG;
                            break;
                        case 38:
                            unidadMedidaType = UnidadMedidaType.TANQUE;
                            break;
                        case 39:
                            unidadMedidaType = UnidadMedidaType.TONE;
                            break;
                        case 40:
                            unidadMedidaType = UnidadMedidaType.TUB;
                            break;
                        case 41:
                            unidadMedidaType = UnidadMedidaType.YD;
                            break;
                        case 42:
                            unidadMedidaType = UnidadMedidaType.YD2;
                            break;
                        case 43:
                            unidadMedidaType = UnidadMedidaType.UND;
                            break;
                        case 44:
                            unidadMedidaType = UnidadMedidaType.EA;
                            break;
                        case 45:
                            unidadMedidaType = UnidadMedidaType.MILLAR;
                            break;
                        case 46:
                            unidadMedidaType = UnidadMedidaType.SAC;
                            break;
                        case 47:
                            unidadMedidaType = UnidadMedidaType.LAT;
                            break;
                        case 48:
                            unidadMedidaType = UnidadMedidaType.DIS;
                            break;
                        case 49:
                            unidadMedidaType = UnidadMedidaType.BID;
                            break;
                        case 50:
                            unidadMedidaType = UnidadMedidaType.RAC;
                            break;
                        case 51:
                            unidadMedidaType = UnidadMedidaType.Q;
                            break;
                        case 52:
                            unidadMedidaType = UnidadMedidaType.GRT;
                            break;
                        case 53:
                            unidadMedidaType = UnidadMedidaType.P2;
                            break;
                        case 54:
                            unidadMedidaType = UnidadMedidaType.PAX;
                            break;
                        case 55:
                            unidadMedidaType = UnidadMedidaType.PULG;
                            break;
                        case 56:
                            unidadMedidaType = UnidadMedidaType.STAY;
                            break;
                        case 57:
                            unidadMedidaType = UnidadMedidaType.BDJ;
                            break;
                        case 58:
                            unidadMedidaType = UnidadMedidaType.HA;
                            break;
                        case 59:
                            unidadMedidaType = UnidadMedidaType.ML;
                            break;
                        case 60:
                            unidadMedidaType = UnidadMedidaType.MG;
                            break;
                        case 61:
                            unidadMedidaType = UnidadMedidaType.OZ;
                            break;
                        case 62:
                            unidadMedidaType = UnidadMedidaType.OZT;
                            break;
                    }
                }

                // For example, Precio 118 at 18% gives 118 / 1.18 = 100. A null Precio makes the
                // result null, which is later sent as 0.
                decimal? precioUnitarioItbis = detalle.Precio / (decimal.One + (itbis / 100));
                decimal cantidad = (detalle.Cantidad ?? 0.0M);
                // The line amount uses the unrounded net price. For example, Precio 100 at 18%
                // gives 84.7457…, shown as 84.75, and 3 units give 254.237…, rounded to 254.24,
                // one cent under 3 × 84.75.
                var montoItemSinItbis = cantidad * precioUnitarioItbis;

                // Returns carry no discount, so DescuentoMonto is always null and MontoItem is the
                // net price times the quantity, rounded to two places.
                items.Add(new Item
                {
                    NumeroLinea = numeroLinea++,
                    IndicadorFacturacion = indicadorFacturacionType, Retencion = null,
                    NombreItem = detalle.Descripcion,
                    IndicadorBienoServicio = indicadorType,
                    DescripcionItem = detalle.Descripcion,
                    CantidadItem = cantidad,
                    UnidadMedida = unidadMedidaType,
                    CantidadReferencia = null, // Este campo no está en los SPs ni en la clase original
                    UnidadReferencia = null, // Este campo no está en los SPs ni en la clase original
                    TablaSubcantidad = null, // Este campo no está en los SPs ni en la clase original
                    GradosAlcohol = null, // Este campo no está en los SPs ni en la clase original
                    PrecioUnitarioReferencia = null, // Este campo no está en los SPs ni en la clase original
                    FechaElaboracion = null, // Este campo no está en los SPs ni en la clase original
                    FechaVencimientoItem = null, // Este campo no está en los SPs ni en la clase original
                    PrecioUnitarioItem = Math.Round(precioUnitarioItbis ?? 0.0M, 2),
                    DescuentoMonto = null,
                    TablaSubDescuento = null, // Este campo no está en los SPs ni en la clase original
                    RecargoMonto = null, // Este campo no está en los SPs ni en la clase original
                    TablaSubRecargo = null, // Este campo no está en los SPs ni en la clase original
                    TablaImpuestoAdicional = null, // Este campo no está en los SPs ni en la clase original
                    OtraMonedaDetalle = null, // Este campo no está en los SPs ni en la clase original
                    MontoItem = Math.Round(montoItemSinItbis ?? 0.0M, 2)
                });
            }

            // Items keep the order of the returned lines.
            var respuesta = new DetallesItems
            {
                Items = items
            };

            return respuesta;
        }

    }
}
