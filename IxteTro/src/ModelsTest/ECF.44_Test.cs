/*
 * Builds two fixed sample receipts of the special-regime type, each as a complete new object
 * graph. Each method first creates its payment table, issuer phone table and item list as locals.
 * It then fills a header with identification, issuer, buyer and totals blocks, attaches the header
 * and items, sets empty optional sections and stamps a signing time. The two methods share no
 * fields, so they can be called in any order and any number of times. Apart from the signing time,
 * repeated calls on the same host produce the same values.
 */
using WelneRa.DGII;
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;

namespace IxteTro.ModelsTest
{
    /// <summary>
    /// Supplies two fixed sample special-regime receipts. Every amount is hand-entered, so a change
    /// to one line item means the payments and totals in the same method must be updated to match.
    /// </summary>
    public class ECF44Test
    {
        /// <summary>
        /// Builds receipt E440000000008, which has three exempt goods lines paid in cash. The
        /// figures must reconcile: 20 × 900 = 18,000, 180 × 1,800 = 324,000 and 50 × 1,800 =
        /// 90,000, for a total of 432,000.
        /// </summary>
        public Ecf GetECF44_E440000000008()
        {
            // The payment table is built first because the identification block below takes it by
            // reference. It holds one entry, which fits the Contado payment type set there. Adding
            // a second entry means splitting the 432,000 so that the entries still sum to the
            // total.
            var TablaFomasPago = new TablaFormasPago
            {
                FormaDePagoList=new List<FormaDePago>
                {
                    new FormaDePago
                    {
                        // The single cash payment carries the whole total of 432,000, the same
                        // value as MontoTotal and ValorPagar below.
                        FormaPago= FormaPagoType.Efectivo,
                        MontoPago= 432000.00M,
                    },
                }
            };

            // Each method builds its own phone table, so the two receipts never share one list
            // instance.
            var TelefonoEmisor = new TablaTelefonoEmisor
            {
                TelefonoEmisor= new List<string>
                {
                    "809-555-0100","809-555-0101",
                }
            };

            var DetallesItems = new DetallesItems()
            {
                Items = new List<Item>()
                {
                    new Item()
                    {
                        // NumeroLinea runs 1, 2, 3 in list order. Each MontoItem equals
                        // CantidadItem × PrecioUnitarioItem with no discount, for example 20 ×
                        // 900.0000 = 18,000.00.
                        NumeroLinea = 1,
                        IndicadorFacturacion =IndicadorFacturacionType.Exento,
                        NombreItem = "PTE. CJ 24/12OZ",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 20.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem =900.0000M,
                        MontoItem = 18000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 2,
                        IndicadorFacturacion =IndicadorFacturacionType.Exento,
                        NombreItem = "PTE. CJ 48/12OZ",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 180.00M,
                        UnidadMedida = UnidadMedidaType.FARD,
                        PrecioUnitarioItem =1800.0000M,
                        MontoItem = 324000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 3,
                        IndicadorFacturacion =IndicadorFacturacionType.Exento,
                        NombreItem = "PTE. CJ 48/12OZ",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 50.00M,
                        UnidadMedida = UnidadMedidaType.FARD,
                        PrecioUnitarioItem =1800.0000M,
                        MontoItem = 90000.00M,
                    },
                }
            };


            // The receipt starts empty and is filled only by property assignments further down.
            // Sections this method never assigns keep whatever defaults the type gives them.
            var Ecf = new Ecf();
            // The header collects four blocks: identification, issuer, buyer and totals. Each is
            // assigned once, and the header is attached to the receipt only after all four are
            // set.
            var Encabezado = new Encabezado();

            // The receipt number, the sequence expiry and the payment table together identify this
            // sample. TablaFomasPago is the local table built above.
            Encabezado.IdDoc = new IdDoc
            {
                TipoeCF = TipoeCFType.RegimenesEspecialesElectronico,
                eNCF = "E440000000008",
                FechaVencimientoSecuencia = new DateTime(2025, 12, 31).ToUniversalTime().ToString("dd-MM-yyyy"),
                TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                TipoPago = TipoPagoType.Contado,
                TablaFormasPago = TablaFomasPago,
            };


            // The issuer block is the same in both methods. Edit both together so the two samples
            // stay consistent.
            Encabezado.Emisor = new Emisor
            {
                RNCEmisor = "133278162",
                RazonSocialEmisor = "DOCUMENTOS ELECTRONICOS DE 02",
                NombreComercial = "DOCUMENTOS ELECTRONICOS DE 02",
                DireccionEmisor = "AVE. PRINCIPAL NO. 100, SECTOR EJEMPLO",
                Municipio = "010100",
                Provincia = "010000",
                TablaTelefonoEmisor = TelefonoEmisor,
                CorreoEmisor = "DOCUMENTOSELECTRONICOSDE0612345678969789+9000000000000000000000000000001@123.COM",
                WebSite = "www.emisor.example",
                CodigoVendedor = "AA0000000100000000010000000002000000000300000000050000000006",
                NumeroFacturaInterna = "123456789016",
                NumeroPedidoInterno = 123456789016,
                ZonaVenta = "NORTE",
                FechaEmision = new DateTime(2020, 04, 01).ToUniversalTime().ToString("dd-MM-yyyy"),
            };

            // The buyer block carries only fixed strings and formatted dates. It holds no amounts,
            // so editing it never affects the reconciliation between items, payments and totals.
            Encabezado.Comprador = new Comprador
            {
                RNCComprador = "131880681",
                RazonSocialComprador = "DOCUMENTOS ELECTRONICOS DE 03",
                ContactoComprador = "PEDRO GOMEZ",
                CorreoComprador = "PEDROGOMEZ@CORREO.EXAMPLE",
                DireccionComprador = "CALLE PRIMERA NO. 10 ESQUINA CALLE SEGUNDA,FRENTE AL PARQUE",
                MunicipioComprador = "010100",
                ProvinciaComprador = "010000",
                FechaEntrega = new DateTime(2020, 10, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                FechaOrdenCompra = new DateTime(2018, 11, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                NumeroOrdenCompra = "4500352238",
                CodigoInternoComprador = "10633440",
            };


            // Every line is marked Exento, so the whole amount goes into MontoExento, with no
            // taxed base and no tax. MontoExento, MontoTotal, MontoPeriodo and ValorPagar must all
            // equal the item sum of 432,000.
            Encabezado.Totales = new Totales
            {
                MontoExento=432000.00M,
                MontoTotal =432000.00M,
                MontoPeriodo = 432000.00M,
                ValorPagar = 432000.00M,
            };

            // The header and item list are attached by reference. Any later change to the local
            // header or items would still show in the returned receipt, although this method makes
            // none.
            Ecf.Encabezado = Encabezado;
            // The item list attached here is the only place the 432,000 comes from. The totals and
            // the payment table repeat that figure by hand rather than computing it from these
            // items.
            Ecf.DetallesItems = DetallesItems;
            // Subtotales, discounts and surcharges, and pagination are set to empty instances
            // rather than left null. This receipt uses none of them.
            Ecf.Subtotales = new Subtotales();
            Ecf.DescuentosORecargos = new DescuentosORecargos();
            Ecf.Paginacion = new Paginacion();
            // The signing time is UTC shifted by a fixed -4 hours, so it does not depend on the
            // host's time zone and has no daylight-saving adjustment. It is read at call time, so
            // two calls return different values.
            Ecf.FechaHoraFirma = DateTime.UtcNow.AddHours(-4).ToString("dd-MM-yyyy HH:mm:ss");

            // Every call allocates a new receipt, header, item list, payment table and phone
            // table. Nothing is cached, so a caller may mutate the result without affecting later
            // calls.
            return Ecf;
        }


        /// <summary>
        /// Builds receipt E440000000013, which has sixteen exempt goods lines split between a cash
        /// payment and a card payment. The item sum and the payment sum must both equal 917,095.
        /// </summary>
        public Ecf GetECF44_E440000000013()
        {
            // The payment table lists cash first and card second. Because TipoPago is still
            // Contado, both entries count as immediate payment. Neither payment is tied to
            // particular item lines; only their sum of 917,095 has to match the grand total.
            var TablaFormasPago = new TablaFormasPago
            {
                FormaDePagoList = new List<FormaDePago>
                {
                    new FormaDePago
                    {
                        // 450,000 in cash plus 467,095 by card = 917,095, which matches the totals
                        // below. If either payment changes, the other must change by the opposite
                        // amount.
                        FormaPago = FormaPagoType.Efectivo,
                        MontoPago = 450000.00M,
                    },
                    new FormaDePago
                    {
                        FormaPago = FormaPagoType.TarjetaDebitoCredito,
                        MontoPago = 467095.00M,
                    },
                }
            };

            // The phone strings match the first method's entry for entry. Change them in both
            // places so the two samples describe the same issuer.
            var TelefonoEmisor = new TablaTelefonoEmisor
            {
                TelefonoEmisor = new List<string>
                {
                    "809-555-0100","809-555-0101",
                }
            };

            var DetallesItems = new DetallesItems()
            {
                Items = new List<Item>()
                {
                    new Item()
                    {
                        // Lines are numbered 1 to 16 in order, and each MontoItem = CantidadItem ×
                        // PrecioUnitarioItem, for example 325 × 1,500 = 487,500 on line 9 and 315
                        // × 115 = 36,225 on line 10. Running sum of the lines: 2,250 + 10,000 +
                        // 32,000 + 35,000 + 12,500 + 35,000 + 23,750 + 45,000 = 195,500; adding
                        // 487,500 + 36,225 + 150,500 + 11,600 + 5,950 + 9,000 + 4,320 + 16,500
                        // gives 917,095.
                        NumeroLinea = 1,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "GALLETAS GUARINA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 25.00M,
                        UnidadMedida = UnidadMedidaType.CAJ,
                        PrecioUnitarioItem = 90.0000M,
                        MontoItem = 2250.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 2,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "CAFÉ SANTO DOMINGO",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 50.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem = 200.0000M,
                        MontoItem = 10000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 3,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "LECHE LA LECHERA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 80.00M,
                        UnidadMedida = UnidadMedidaType.PAQ,
                        PrecioUnitarioItem = 400.0000M,
                        MontoItem = 32000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 4,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "PAPEL TOALLA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 100.00M,
                        UnidadMedida = UnidadMedidaType.M2,
                        PrecioUnitarioItem = 350.0000M,
                        MontoItem = 35000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 5,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "YOGURT GRIEGO",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 125.00M,
                        UnidadMedida = UnidadMedidaType.KG,
                        PrecioUnitarioItem = 100.0000M,
                        MontoItem = 12500.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 6,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "POLLO CONGELADO",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 200.00M,
                        UnidadMedida = UnidadMedidaType.LB,
                        PrecioUnitarioItem = 175.0000M,
                        MontoItem = 35000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 7,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "SHAMPOO MI BELLEZA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 250.00M,
                        UnidadMedida = UnidadMedidaType.KG,
                        PrecioUnitarioItem = 95.0000M,
                        MontoItem = 23750.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 8,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "MANTEQUILLA LA MANICERA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 300.00M,
                        UnidadMedida = UnidadMedidaType.PAQ,
                        PrecioUnitarioItem = 150.0000M,
                        MontoItem = 45000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 9,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "ARROZ CAMPOS",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 325.00M,
                        UnidadMedida = UnidadMedidaType.LB,
                        PrecioUnitarioItem = 1500.0000M,
                        MontoItem = 487500.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 10,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "FRESAS DEL CAMPO",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 315.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem = 115.0000M,
                        MontoItem = 36225.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 11,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "ACEITE DE SOYA IMPERIAL",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 215.00M,
                        UnidadMedida =UnidadMedidaType.KG,
                        PrecioUnitarioItem = 700.0000M,
                        MontoItem = 150500.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 12,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "HABICHUELAS BLANCAS",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 145.00M,
                        UnidadMedida = UnidadMedidaType.LB,
                        PrecioUnitarioItem = 80.0000M,
                        MontoItem = 11600.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 13,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "JABÓN LÍQUIDO MAS COLOR",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 85.00M,
                        UnidadMedida = UnidadMedidaType.KG,
                        PrecioUnitarioItem = 70.0000M,
                        MontoItem = 5950.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 14,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "AZÚCAR EL BATEY",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 90.00M,
                        UnidadMedida = UnidadMedidaType.LB,
                        PrecioUnitarioItem = 100.0000M,
                        MontoItem = 9000.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 15,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "SALAMI ESPECIAL INDUVECA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 32.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem = 135.0000M,
                        MontoItem = 4320.00M,
                    },
                    new Item()
                    {
                        NumeroLinea = 16,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem = "MANZANAS GALA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 55.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem = 300.0000M,
                        MontoItem = 16500.00M,
                    },
                }
            };


            // The receipt starts empty, as in the first method. Its sections are assigned below in
            // the same order.
            var Ecf = new Ecf();
            // The header is filled with the same four blocks as in the first method. The only
            // differences in content are the receipt number, the payment table and the totals.
            var Encabezado = new Encabezado();

            // This block matches the first receipt except for the receipt number and the payment
            // table, which here holds two payments.
            Encabezado.IdDoc = new IdDoc
            {
                TipoeCF = TipoeCFType.RegimenesEspecialesElectronico,
                eNCF = "E440000000013",
                FechaVencimientoSecuencia = new DateTime(2025, 12, 31).ToUniversalTime().ToString("dd-MM-yyyy"),
                TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                TipoPago = TipoPagoType.Contado,
                TablaFormasPago = TablaFormasPago,
            };


            // This issuer block is identical field by field to the first method's. The exception
            // is TablaTelefonoEmisor, which points to this method's own phone table rather than a
            // shared one.
            Encabezado.Emisor = new Emisor
            {
                RNCEmisor = "133278162",
                RazonSocialEmisor = "DOCUMENTOS ELECTRONICOS DE 02",
                NombreComercial = "DOCUMENTOS ELECTRONICOS DE 02",
                DireccionEmisor = "AVE. PRINCIPAL NO. 100, SECTOR EJEMPLO",
                Municipio = "010100",
                Provincia = "010000",
                TablaTelefonoEmisor = TelefonoEmisor,
                CorreoEmisor = "DOCUMENTOSELECTRONICOSDE0612345678969789+9000000000000000000000000000001@123.COM",
                WebSite = "www.emisor.example",
                CodigoVendedor = "AA0000000100000000010000000002000000000300000000050000000006",
                NumeroFacturaInterna = "123456789016",
                NumeroPedidoInterno = 123456789016,
                ZonaVenta = "NORTE",
                FechaEmision = new DateTime(2020, 04, 01).ToUniversalTime().ToString("dd-MM-yyyy"),
            };

            // This buyer block is identical to the first method's and carries no amounts. Changing
            // it has no effect on the item, payment and total reconciliation.
            Encabezado.Comprador = new Comprador
            {
                RNCComprador = "131880681",
                RazonSocialComprador = "DOCUMENTOS ELECTRONICOS DE 03",
                ContactoComprador = "PEDRO GOMEZ",
                CorreoComprador = "PEDROGOMEZ@CORREO.EXAMPLE",
                DireccionComprador = "CALLE PRIMERA NO. 10 ESQUINA CALLE SEGUNDA,FRENTE AL PARQUE",
                MunicipioComprador = "010100",
                ProvinciaComprador = "010000",
                FechaEntrega = new DateTime(2020, 10, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                FechaOrdenCompra = new DateTime(2018, 11, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                NumeroOrdenCompra = "4500352238",
                CodigoInternoComprador = "10633440",
            };


            // With every line exempt, all four totals equal the item sum of 917,095 and the
            // payment sum of 450,000 + 467,095.
            Encabezado.Totales = new Totales
            {
                MontoExento = 917095.00M,
                MontoTotal = 917095.00M,
                MontoPeriodo = 917095.00M,
                ValorPagar = 917095.00M,
            };

            // The fully built header is attached by reference. Its totals repeat the item sum by
            // hand and are not computed from the item list.
            Ecf.Encabezado = Encabezado;
            // The sixteen-line item list is attached here. Its sum of 917,095 must stay equal to
            // the header totals set above.
            Ecf.DetallesItems = DetallesItems;
            // Subtotales is an empty instance, as in the first receipt. None of its members are
            // set, and all grouping of amounts lives in the header totals.
            Ecf.Subtotales = new Subtotales();
            // No discounts or surcharges are listed. This agrees with every MontoItem being
            // exactly quantity × price.
            Ecf.DescuentosORecargos = new DescuentosORecargos();
            // The single-page receipt leaves pagination empty, even with sixteen item lines.
            Ecf.Paginacion = new Paginacion();
            // Fixed UTC-4 signing time, as in the first receipt. It is evaluated when the method
            // runs.
            Ecf.FechaHoraFirma = DateTime.UtcNow.AddHours(-4).ToString("dd-MM-yyyy HH:mm:ss");

            // Like the first method, each call returns a new, independent graph.
            return Ecf;
        }
    }
}
