/*
 * Builds two complete, fixed electronic fiscal documents (Ecf) of type GubernamentalElectronico
 * for use as test data. Each method creates the payment table, phone table and item lines first,
 * then nests them into one Ecf graph and returns it. The emitter, buyer and dates are the same in
 * both; the item lines and Totales differ. The first document uses one 18% tax bracket plus a USD
 * currency section, and the second spreads its lines across three brackets with no header currency
 * section. The methods share no state, so every call returns a fresh graph. Only FechaHoraFirma
 * comes from the clock; the other dates are converted using the machine's time zone.
 */
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;

namespace IxteTro.ModelsTest
{
    /// <summary>
    /// Has no fields or constructor logic, so the two builders can be called in any order and any
    /// number of times without affecting each other.
    /// </summary>
    public class ECF45Test
    {
        /// <summary>
        /// Returns document E450000000010: ten ITBIS1 lines of 20 units each, totals at 18%, and an
        /// OtraMoneda section at 56.30 per USD. Every amount is a literal, so a change to one
        /// item's quantity or price must be carried by hand into Totales, OtraMoneda and the
        /// payment table.
        /// </summary>
        public Ecf GetECF45_E450000000010()
        {
            // The single cash payment equals MontoTotal (794000 + 142920 = 936920), so the payment
            // table covers the full amount.
            var tablaFormasPago = new TablaFormasPago
            {
                FormaDePagoList = [new FormaDePago{FormaPago = FormaPagoType.Efectivo, MontoPago = 936920.00M}]
            };

            // Both methods build their own phone table with the same two numbers rather than
            // sharing one instance.
            var TablaTelefonosEmisor = new TablaTelefonoEmisor
            {
                TelefonoEmisor = ["809-555-0100", "809-555-0101"]
            };

            var detalles = new DetallesItems
            {
                Items =
                [
                    new Item
					{
						// The foreign-currency figures divide the peso amounts by TipoCambio
						// 56.30. The price is 1500 / 56.30 = 26.64. The line amount comes from
						// MontoItem, 30000 / 56.30 = 532.86, and not from the rounded price (26.64
						// × 20 = 532.80). The other nine lines follow the same rule.
						NumeroLinea = 1,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "RADIO CASETTE",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 1500.0000M,
						MontoItem = 30000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 26.64M,
							MontoItemOtraMoneda = 532.86M
						}
					},
                    new Item
					{
						NumeroLinea = 2,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "VIDEO GRABADORA",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 2500.0000M,
						MontoItem = 50000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 44.40M,
							MontoItemOtraMoneda = 888.10M
						}
					},
                    new Item
					{
						NumeroLinea = 3,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "BOCINAS",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 3700.0000M,
						MontoItem = 74000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 65.72M,
							MontoItemOtraMoneda = 1314.39M
						}
					},
                    new Item
					{
						NumeroLinea = 4,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "ABANICOS",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 4500.0000M,
						MontoItem = 90000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 79.93M,
							MontoItemOtraMoneda = 1598.58M
						}
					},
                    new Item
					{
						NumeroLinea = 5,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "CABLES ELECTRONICOS",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 3750.0000M,
						MontoItem = 75000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 66.61M,
							MontoItemOtraMoneda = 1332.15M
						}
					},
                    new Item
					{
						NumeroLinea = 6,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "NEVERA NEDOCA",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 4000.0000M,
						MontoItem = 80000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 71.05M,
							MontoItemOtraMoneda = 1420.96M
						}
					},
                    new Item
					{
						NumeroLinea = 7,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "ESTUFA",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 3700.0000M,
						MontoItem = 74000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 65.72M,
							MontoItemOtraMoneda = 1314.39M
						}
					},
                    new Item
					{
						NumeroLinea = 8,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "LICUADORA",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 4500.0000M,
						MontoItem = 90000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 79.93M,
							MontoItemOtraMoneda = 1598.58M
						}
					},
                    new Item
					{
						NumeroLinea = 9,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "TOSTADORA",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 4550.0000M,
						MontoItem = 91000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 80.82M,
							MontoItemOtraMoneda = 1616.34M
						}
					},
                    new Item
					{
						NumeroLinea = 10,
						IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
						NombreItem = "MICROONDAS",
						IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
						CantidadItem = 20.00M,
						UnidadMedida = UnidadMedidaType.UND,
						PrecioUnitarioItem = 7000.0000M,
						MontoItem = 140000.00M,
						OtraMonedaDetalle = new OtraMonedaDetalle
						{
							PrecioOtraMoneda = 124.33M,
							MontoItemOtraMoneda = 2486.68M
						}
					}
                ]
            };

            // In Totales, 18% of 794000 is 142920, and 794000 + 142920 = 936920. These sums match
            // item amounts that exclude tax, with ITBIS added on top. OtraMoneda divides by 56.30:
            // 794000 / 56.30 = 14103.02 and 142920 / 56.30 = 2538.54, which add to 16641.56. The
            // DateTime literals are Unspecified, so ToUniversalTime treats them as local time. On
            // a machine east of UTC, midnight 31-12-2025 becomes the previous day and formats as
            // 30-12-2025. FechaHoraFirma is UTC shifted back a fixed four hours, and its value
            // changes on every call.
            var ecf = new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = new IdDoc
                    {
                        TipoeCF = TipoeCFType.GubernamentalElectronico,
                        eNCF = "E450000000010",
                        FechaVencimientoSecuencia = new DateTime(2025, 12, 31).ToUniversalTime().ToString("dd-MM-yyyy"),
                        IndicadorMontoGravado = IndicadorMontoGravadoType.SinITBIS,
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        TipoPago = TipoPagoType.Contado,
                        TablaFormasPago = tablaFormasPago
                    },
                    Emisor = new Emisor
                    {
                        RNCEmisor = "133278162",
                        RazonSocialEmisor = "DOCUMENTOS ELECTRONICOS DE 02",
                        NombreComercial = "DOCUMENTOS ELECTRONICOS DE 02",
                        DireccionEmisor = "AVE. ISABEL AGUIAR NO. 269, ZONA INDUSTRIAL DE HERRERA",
                        Municipio = "010100",
                        Provincia = "010000",
                        TablaTelefonoEmisor = TablaTelefonosEmisor,
                        CorreoEmisor = "DOCUMENTOSELECTRONICOSDE0612345678969789+9000000000000000000000000000001@123.COM",
                        WebSite = "www.facturaelectronica.com",
                        CodigoVendedor = "AA0000000100000000010000000002000000000300000000050000000006",
                        NumeroFacturaInterna = "123456789016",
                        NumeroPedidoInterno = 123456789016,
                        ZonaVenta = "NORTE",
                        FechaEmision = new DateTime(2020, 4, 01).ToUniversalTime().ToString("dd-MM-yyyy")
                    },
                    Comprador = new Comprador
                    {
                        RNCComprador = "131880681",
                        RazonSocialComprador = "DOCUMENTOS ELECTRONICOS DE 03",
                        ContactoComprador = "PEDRO MUESTRA",
                        CorreoComprador = "PEDROMUESTRA@CORREO.EXAMPLE",
                        DireccionComprador = "CALLE JACINTO DE LA CONCHA FELIZ ESQUINA 27 DE FEBRERO,FRENTE A DOMINO",
                        MunicipioComprador = "010100",
                        ProvinciaComprador = "010000",
                        FechaEntrega = new DateTime(2020, 10, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                        FechaOrdenCompra = new DateTime(2018, 11, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                        NumeroOrdenCompra = "4500352238",
                        CodigoInternoComprador = "10633440"
                    },
                    Transporte = new Transporte
                    {
                        Conductor = "Juan Ejemplo",
                        DocumentoTransporte = 363636,
                        Ficha = "J-1234",
                        Placa = "A639689",
                        RutaTransporte = "B-Sur",
                        ZonaTransporte = "Interior-1",
                        NumeroAlbaran = "3634258"
                    },
                    Totales = new Totales
                    {
                        MontoGravadoTotal = 794000.00M,
                        MontoGravadoI1 = 794000.00M,
                        ITBIS1 = 18,
                        TotalITBIS = 142920.00M,
                        TotalITBIS1 = 142920.00M,
                        MontoTotal = 936920.00M,
                        MontoPeriodo = 936920.00M,
                        ValorPagar = 936920.00M
                    },
                    OtraMoneda = new OtraMoneda
                    {
                        TipoMoneda = TipoMonedaType.USD,
                        TipoCambio = 56.3000M,
                        MontoGravadoTotalOtraMoneda = 14103.02M,
                        MontoGravado1OtraMoneda = 14103.02M,
                        TotalITBISOtraMoneda = 2538.54M,
                        TotalITBIS1OtraMoneda = 2538.54M,
                        MontoTotalOtraMoneda = 16641.56M
                    }
                },
                DetallesItems = detalles,
                Subtotales = new(),
                DescuentosORecargos = new(),
                Paginacion = new(),
                FechaHoraFirma = DateTime.UtcNow.AddHours(-4).ToString("dd-MM-yyyy HH:mm:ss")
            };
            // The caller receives a new graph that nothing else references, so it can change
            // fields freely.
            return ecf;
        }

        /// <summary>
        /// Returns document E450000000011. It has five lines split across ITBIS1, ITBIS2 and an
        /// exempt bracket, and no Transporte or header OtraMoneda section. The emitter and buyer
        /// blocks are copies of those in the first method, so changing one does not change the
        /// other.
        /// </summary>
        public Ecf GetECF45_E450000000011()
        {
            // The cash payment of 96657.80 matches MontoTotal below.
            var tablaFormasPago = new TablaFormasPago
            {
                FormaDePagoList = [new FormaDePago{FormaPago = FormaPagoType.Efectivo, MontoPago = 96657.80M}]
            };

            // This is a separate table with the same numbers, created anew on each call.
            var TablaTelefonosEmisor = new TablaTelefonoEmisor
            {
                TelefonoEmisor = ["809-555-0100", "809-555-0101"]
            };

            var detalles = new DetallesItems
            {
                Items =
                [
                    new Item
                    {
                        // Brackets per line: 1 and 4 are ITBIS1 (18%), 2 and 5 are ITBIS2 (16%), and 3
                        // is Exento. Totales groups the amounts by these brackets.
                        NumeroLinea = 1,
                        IndicadorFacturacion= IndicadorFacturacionType.ITBIS1,
                        NombreItem="LAPICES",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 23.00M,
                        UnidadMedida = UnidadMedidaType.UND,
                        PrecioUnitarioItem = 35.0000M,
                        MontoItem = 805.00M,
                        OtraMonedaDetalle= new OtraMonedaDetalle
                        {
                            PrecioOtraMoneda = 3.55M,
                            MontoItemOtraMoneda = 81.65M
                        }
                    },
                    new Item
                    {
                        NumeroLinea = 2,
                        IndicadorFacturacion = IndicadorFacturacionType.ITBIS2,
                        NombreItem="GALLETAS",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 547.00M,
                        UnidadMedida = UnidadMedidaType.PIE,
                        PrecioUnitarioItem = 145.0000M,
                        MontoItem = 79315.00M,
                        OtraMonedaDetalle = new OtraMonedaDetalle
                        {
                            PrecioOtraMoneda = 4.55M,
                            MontoItemOtraMoneda = 2488.85M
                        }
                    },
                    new Item
                    {
                        NumeroLinea = 3,
                        IndicadorFacturacion = IndicadorFacturacionType.Exento,
                        NombreItem="PAN",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 14.00M,
                        UnidadMedida = UnidadMedidaType.LB,
                        PrecioUnitarioItem = 55.0000M,
                        MontoItem = 770.00M,
                        OtraMonedaDetalle = new OtraMonedaDetalle
                        {
                            PrecioOtraMoneda = 2.55M,
                            MontoItemOtraMoneda = 35.70M
                        }
                    },
                    new Item
                    {
                        NumeroLinea = 4,
                        IndicadorFacturacion = IndicadorFacturacionType.ITBIS1,
                        NombreItem="SANDWICH",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 25.00M,
                        UnidadMedida = UnidadMedidaType.PAQ,
                        PrecioUnitarioItem = 65.0000M,
                        MontoItem = 1625.00M,
                        OtraMonedaDetalle = new OtraMonedaDetalle
                        {
                            PrecioOtraMoneda = 1.75M,
                            MontoItemOtraMoneda = 43.75M
                        }
                    },
                    new Item
                    {
                        NumeroLinea = 5,
                        IndicadorFacturacion = IndicadorFacturacionType.ITBIS2,
                        NombreItem="SALSA",
                        IndicadorBienoServicio = IndicadorBienoServicioType.Bien,
                        CantidadItem = 35.00M,
                        UnidadMedida = UnidadMedidaType.GL,
                        PrecioUnitarioItem = 25.0000M,
                        MontoItem = 875.00M
                    }
                ]
            };

            // Brackets in Totales: I1 = 805 + 1625 = 2430, I2 = 79315 + 875 = 80190, and I3 holds
            // the exempt 770 at rate 0. MontoGravadoTotal 83390 is the sum of all three, including
            // the 770. Tax is 18% of 2430 = 437.40 plus 16% of 80190 = 12830.40, giving 13267.80,
            // and 83390 + 13267.80 = 96657.80. Subtotales, DescuentosORecargos and Paginacion are
            // set to empty objects rather than left null.
            var ecf = new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = new IdDoc
                    {
                        TipoeCF = TipoeCFType.GubernamentalElectronico,
                        eNCF = "E450000000011",
                        FechaVencimientoSecuencia = new DateTime(2025, 12, 31).ToUniversalTime().ToString("dd-MM-yyyy"),
                        IndicadorMontoGravado = IndicadorMontoGravadoType.SinITBIS,
                        TipoIngresos = TipoIngresosValidationType.IngresosPorOperacionesNoFinancieros,
                        TipoPago = TipoPagoType.Contado,
                        TablaFormasPago = tablaFormasPago
                    },
                    Emisor = new Emisor
                    {
                        RNCEmisor = "133278162",
                        RazonSocialEmisor = "DOCUMENTOS ELECTRONICOS DE 02",
                        NombreComercial = "DOCUMENTOS ELECTRONICOS DE 02",
                        DireccionEmisor = "AVE. ISABEL AGUIAR NO. 269, ZONA INDUSTRIAL DE HERRERA",
                        Municipio = "010100",
                        Provincia = "010000",
                        TablaTelefonoEmisor = TablaTelefonosEmisor,
                        CorreoEmisor = "DOCUMENTOSELECTRONICOSDE0612345678969789+9000000000000000000000000000001@123.COM",
                        WebSite = "www.facturaelectronica.com",
                        CodigoVendedor = "AA0000000100000000010000000002000000000300000000050000000006",
                        NumeroFacturaInterna = "123456789016",
                        NumeroPedidoInterno = 123456789016,
                        ZonaVenta = "NORTE",
                        FechaEmision = new DateTime(2020, 4, 01).ToUniversalTime().ToString("dd-MM-yyyy")
                    },
                    Comprador = new Comprador
                    {
                        RNCComprador = "131880681",
                        RazonSocialComprador = "DOCUMENTOS ELECTRONICOS DE 03",
                        ContactoComprador = "PEDRO MUESTRA",
                        CorreoComprador = "PEDROMUESTRA@CORREO.EXAMPLE",
                        DireccionComprador = "CALLE JACINTO DE LA CONCHA FELIZ ESQUINA 27 DE FEBRERO,FRENTE A DOMINO",
                        MunicipioComprador = "010100",
                        ProvinciaComprador = "010000",
                        FechaEntrega = new DateTime(2020, 10, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                        FechaOrdenCompra = new DateTime(2018, 11, 10).ToUniversalTime().ToString("dd-MM-yyyy"),
                        NumeroOrdenCompra = "4500352238",
                        CodigoInternoComprador = "10633440"
                    },
                    Totales = new Totales
                    {
                        MontoGravadoTotal = 83390.00M,
                        MontoGravadoI1 = 2430.00M,
                        MontoGravadoI2 = 80190.00M,
                        MontoGravadoI3 = 770.00M,
                        ITBIS1 = 18,
                        ITBIS2 = 16,
                        ITBIS3 = 0,
                        TotalITBIS = 13267.80M,
                        TotalITBIS1 = 437.40M,
                        TotalITBIS2 = 12830.40M,
                        TotalITBIS3 = 0.00M,
                        MontoTotal = 96657.80M,
                        MontoPeriodo = 96657.80M,
                        ValorPagar = 96657.80M
                    }
                },
                DetallesItems = detalles,
                Subtotales = new(),
                DescuentosORecargos = new(),
                Paginacion = new(),
                FechaHoraFirma = DateTime.UtcNow.AddHours(-4).ToString("dd-MM-yyyy HH:mm:ss")
            };
            // Every call builds a new instance; only FechaHoraFirma differs between two calls.
            return ecf;
        }

    }
}
