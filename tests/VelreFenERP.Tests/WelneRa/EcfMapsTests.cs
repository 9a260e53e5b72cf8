/*
 * Builds an electronic fiscal document from sample ERP entities with the Maps functions,
 * serializes it with XmlSerializer and checks the XML element by element. Venta, Lineas and
 * Cliente supply fixed data whose numbers agree: 1000 taxed, 200 exempt and 180 ITBIS make 1380.
 * Construir assembles header, items and signing time. Serializar and V turn the result into an
 * XElement and read values by path. The other tests call single Maps functions, convert to the
 * consumption summary with Rfce.ECFToRFCE, or check that some NCF types are rejected.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using WelneRa;
using WelneRa.DGII;
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using WelneRa.DGII.RFCE;
using WelneRa.DGII.Types;
using Xunit;

namespace VelreFenERP.Tests.WelneRa
{
    /// <summary>E-CF armado con Maps desde las entidades del ERP y serializado como el XML de la DGII.</summary>
    public class EcfMapsTests
    {
        /// <summary>
        /// Tipo_Ncf drives most of the mapping. The 1380 is paid as 1000 cash plus 380 card, which
        /// becomes two FormaDePago entries.
        /// </summary>
        static Tventas Venta(int tipoNcf, string ncf) => new Tventas
        {
            Tipo_Ncf = tipoNcf, Ncf = ncf, Fecha = new DateTime(2026, 3, 15),
            Ncf_Valido_Hasta = new DateTime(2027, 12, 31), Itbis = 180m, Monto = 1380m,
            Monto_Alcontado = 1380m, Enefectivo = 1000m, Entarjeta = 380m
        };

        /// <summary>
        /// One taxed service line, 2 × 500 = 1000 at 18 % giving 180 ITBIS, and one good of 200 at
        /// rate 0.
        /// </summary>
        static List<Tventas_Detalles> Lineas() => new()
        {
            new Tventas_Detalles { Descripcion = "Servicio técnico", Cantidad = 2, Precio_Sin_Itbis = 500m, Sub_Total = 1000m, Itbis = 180m, Tasa_Itbis = 18m, Esservicio = true },
            new Tventas_Detalles { Descripcion = "Libro", Cantidad = 1, Precio_Sin_Itbis = 200m, Sub_Total = 200m, Itbis = 0m, Tasa_Itbis = 0m }
        };

        /// <summary>
        /// Tipo_Documento 3 is mapped as a foreign buyer below. Provincia_Id 999 is not in the DGII
        /// province catalog, so it is left out of the XML.
        /// </summary>
        static Tclasificador_Entidades Cliente(int tipoDocumento = 1) => new Tclasificador_Entidades
        {
            Entidad_Id = 7, Nombres = "Comercial", Apellidos = "Del Este SRL", Cedularnc = "1-01-00001-2",
            Tipo_Documento = tipoDocumento, Municipio_Id = 10100, Provincia_Id = 999
        };

        /// <summary>
        /// Totales and DetallesItems get the NCF type separately from venta, and the tax indicators
        /// they accept depend on it. FechaHoraFirma is fixed text, not computed.
        /// </summary>
        static Ecf Construir(Tventas venta, List<Tventas_Detalles> lineas, Tclasificador_Entidades cliente) => new Ecf
        {
            Encabezado = new Encabezado
            {
                IdDoc = Maps.MapearIdDoc(venta),
                Emisor = Maps.MapearEmisor(new Tempresas { Rnc = "131-00000-9", Nombre = "VelreFen SRL", Siglas = "VF" },
                    new Tempresas_Oficinas { Nombre = "Principal", Direccion = "Calle 1", Municipio_Id = 10100, Telefono1 = "1-809-555-1212" },
                    venta.Fecha),
                Comprador = Maps.MapearComprador(cliente, venta),
                Totales = Maps.MapearTotales(lineas, venta.Tipo_Ncf)
            },
            DetallesItems = Maps.MapearDetallesItems(lineas, venta.Tipo_Ncf),
            FechaHoraFirma = "15-03-2026 10:00:00"
        };

        /// <summary>
        /// Writes to a string and reparses it, so the queries below can use element names without a
        /// namespace.
        /// </summary>
        static XElement Serializar<T>(T doc)
        {
            var sw = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(sw, doc);
            return XElement.Parse(sw.ToString());
        }

        /// <summary>
        /// Walks a slash-separated path one child at a time. A missing step gives null, which is
        /// how the tests show that an optional element was omitted.
        /// </summary>
        static string? V(XElement e, string path) => path.Split('/').Aggregate((XElement?)e, (x, n) => x?.Element(n))?.Value;

        [Fact]
        public void FacturaCreditoFiscal_SeSerializaConEncabezadoItemsYTotales()
        {
            XElement xml = Serializar(Construir(Venta(31, "E310000000001"), Lineas(), Cliente()));

            Assert.Equal("ECF", xml.Name.LocalName);
            // XmlSerializer writes elements in member order, so moving a property would fail these
            // checks.
            Assert.Equal(new[] { "Encabezado", "DetallesItems", "FechaHoraFirma" }, xml.Elements().Select(x => x.Name.LocalName));
            Assert.Equal(new[] { "IdDoc", "Emisor", "Comprador", "Totales", "Version" },
                xml.Element("Encabezado")!.Elements().Select(x => x.Name.LocalName));
            Assert.Equal("31", V(xml, "Encabezado/IdDoc/TipoeCF"));
            Assert.Equal("E310000000001", V(xml, "Encabezado/IdDoc/eNCF"));
            Assert.Equal("31-12-2027", V(xml, "Encabezado/IdDoc/FechaVencimientoSecuencia"));
            Assert.Equal("1", V(xml, "Encabezado/IdDoc/IndicadorMontoGravado"));
            Assert.Null(xml.Element("Encabezado")!.Element("IdDoc")!.Element("IndicadorNotaCredito"));
            Assert.Equal(2, xml.Descendants("FormaDePago").Count());
            // Dashes are stripped from the issuer's RNC, and the leading 1- is dropped from the
            // phone.
            Assert.Equal("131000009", V(xml, "Encabezado/Emisor/RNCEmisor"));
            Assert.Equal("809-555-1212", xml.Descendants("TelefonoEmisor").Single().Value);
            Assert.Equal("15-03-2026", V(xml, "Encabezado/Emisor/FechaEmision"));
            // The dashes go from 1-01-00001-2, Nombres and Apellidos are joined with a space, and
            // municipio 10100 is padded to six digits.
            Assert.Equal("101000012", V(xml, "Encabezado/Comprador/RNCComprador"));
            Assert.Equal("Comercial Del Este SRL", V(xml, "Encabezado/Comprador/RazonSocialComprador"));
            Assert.Equal("010100", V(xml, "Encabezado/Comprador/MunicipioComprador"));
            Assert.Null(V(xml, "Encabezado/Comprador/ProvinciaComprador"));   // 999 no está en el catálogo DGII

            // The 1000 at 18 % is counted as gravado and in the I1 bucket, the 200 at 0 % as
            // exento, and 1000 + 200 + 180 = 1380.
            Assert.Equal(1000m, decimal.Parse(V(xml, "Encabezado/Totales/MontoGravadoTotal")!));
            Assert.Equal(1000m, decimal.Parse(V(xml, "Encabezado/Totales/MontoGravadoI1")!));
            Assert.Equal(200m, decimal.Parse(V(xml, "Encabezado/Totales/MontoExento")!));
            Assert.Equal(180m, decimal.Parse(V(xml, "Encabezado/Totales/TotalITBIS")!));
            Assert.Equal(1380m, decimal.Parse(V(xml, "Encabezado/Totales/MontoTotal")!));

            var items = xml.Descendants("Item").ToList();
            Assert.Equal(new[] { "1", "2" }, items.Select(i => i.Element("NumeroLinea")!.Value));
            // Indicator 1 marks the 18 % line and 4 the exempt one. The service line is reported
            // with 2.
            Assert.Equal(new[] { "1", "4" }, items.Select(i => i.Element("IndicadorFacturacion")!.Value));
            Assert.Equal("2", items[0].Element("IndicadorBienoServicio")!.Value);
            Assert.Equal(1000m, decimal.Parse(items[0].Element("MontoItem")!.Value));
        }

        [Fact]
        public void ResumenConsumo_CopiaEncabezadoSinDetalles()
        {
            Ecf ecf = Construir(Venta(32, "E320000000005"), Lineas(), Cliente());
            // These are set before conversion so the test can see ECFToRFCE carry them into the
            // summary header.
            ecf.Encabezado!.Totales.MontoPeriodo = 1380m;
            ecf.Encabezado.CodigoSeguridadeCF = "ABC123";

            XElement xml = Serializar(Rfce.ECFToRFCE(ecf));

            // Only the header survives: no items and no signing time.
            Assert.Equal("RFCE", xml.Name.LocalName);
            Assert.Single(xml.Elements());
            Assert.Null(xml.Element("DetallesItems"));
            Assert.Equal("32", V(xml, "Encabezado/IdDoc/TipoeCF"));
            Assert.Null(V(xml, "Encabezado/IdDoc/FechaVencimientoSecuencia"));   // el tipo 32 no informa vencimiento
            Assert.Equal(1380m, decimal.Parse(V(xml, "Encabezado/Totales/MontoTotal")!));
            Assert.Equal(1380m, decimal.Parse(V(xml, "Encabezado/Totales/MontoPeriodo")!));
            Assert.Equal("ABC123", V(xml, "Encabezado/CodigoSeguridadeCF"));
        }

        [Fact]
        public void NotaCredito_IndicaPlazoSegunDiasDeCredito()
        {
            var venta = Venta(34, "E340000000002");
            venta.Dias_Credito = 45;
            // 45 credit days map to the over-30 indicator and 10 to the under-30 one. The term is
            // written as the day count followed by días.
            Assert.Equal(IndicadorNotaCreditoType.Mayor30Dias, Maps.MapearIdDoc(venta).IndicadorNotaCredito);
            venta.Dias_Credito = 10;
            IdDoc idDoc = Maps.MapearIdDoc(venta);
            Assert.Equal(IndicadorNotaCreditoType.Menor30Dias, idDoc.IndicadorNotaCredito);
            Assert.Equal("10 días", idDoc.TerminoPago);
        }

        [Fact]
        public void NotaCredito_LineaExentaSinSubTotalNoBorraLasDemas()
        {
            // Both lines are exempt (indicator 4). The second has no Sub_Total and adds nothing
            // instead of voiding the 200 of the first.
            var lineas = new List<Tventas_Devoluciones_Detalles>
            {
                new Tventas_Devoluciones_Detalles { Indicador_Facturacion = 4, Sub_Total = 200m, Itbis = 0m },
                new Tventas_Devoluciones_Detalles { Indicador_Facturacion = 4, Sub_Total = null, Itbis = 0m }
            };
            Totales totales = Maps.MapearTotales(lineas, 34);
            Assert.Equal(200m, totales.MontoExento);
            Assert.Equal(200m, totales.MontoTotal);
        }

        [Fact]
        public void Comprador_ExtranjeroSoloEnTiposQueLoAdmiten()
        {
            var extranjero = Cliente(tipoDocumento: 3);
            Comprador consumo = Maps.MapearComprador(extranjero, Venta(32, "E320000000001"));
            Assert.Null(consumo.RNCComprador);
            Assert.Equal("101000012", consumo.IdentificadorExtranjero);

            Comprador credito = Maps.MapearComprador(extranjero, Venta(31, "E310000000002"));
            Assert.Equal("101000012", credito.RNCComprador);
            Assert.Null(credito.IdentificadorExtranjero);
        }

        [Fact]
        public void TiposNoPermitidos_SeRechazan()
        {
            // An unknown type fails as soon as IdDoc is mapped.
            Assert.Throws<ArgumentOutOfRangeException>(() => Maps.MapearIdDoc(Venta(99, "X")));
            var lineas = Lineas();
            // Assert.Throws matches the exact type, so these calls must throw Exception itself,
            // not a subclass. Lineas holds both an 18 % and an exempt line.
            Assert.Throws<Exception>(() => Maps.MapearDetallesItems(lineas, 44));   // el 44 solo admite exento
            Assert.Throws<Exception>(() => Maps.MapearTotales(lineas, 46));          // el 46 solo admite gravado 3
        }
    }
}
