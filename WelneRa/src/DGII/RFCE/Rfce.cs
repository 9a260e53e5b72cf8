/*
 * Builds an RFCE summary document from a full ECF by copying selected header fields into new
 * header objects. ECFToRFCE takes only parts of the document id, issuer, buyer and totals, plus
 * the security code and version. Line items, subtotals, discounts, pagination, reference
 * information and the signature time are left out of the result.
 */
using WelneRa.DGII.Comun;
using WelneRa.DGII.ECF;
using System.Xml.Serialization;

namespace WelneRa.DGII.RFCE
{
    [XmlRoot(ElementName = "RFCE")]
    public class Rfce
    {
        /// <summary>
        /// Not initialized, so an Rfce created with new instead of ECFToRFCE has a null Encabezado.
        /// </summary>
        [XmlElement(ElementName = "Encabezado")]
        public Encabezado Encabezado { get; set; }

        /// <summary>
        /// Requires ecf.Encabezado and its IdDoc, Emisor, Comprador and Totales to be non-null. If
        /// any of them is missing, a NullReferenceException is thrown while the object is built.
        /// </summary>
        public static Rfce ECFToRFCE(Ecf ecf)
        {
            // Emisor keeps only the RNC, business name and issue date, and Comprador keeps only
            // the RNC, foreign identifier and name. No other fields of the source objects are
            // copied.
            return new Rfce()
            {
                Encabezado = new Encabezado()
                {
                    IdDoc = new IdDoc()
                    {
                        TipoeCF = ecf.Encabezado.IdDoc.TipoeCF,
                        eNCF = ecf.Encabezado.IdDoc.eNCF,
                        TipoIngresos = ecf.Encabezado.IdDoc.TipoIngresos,
                        TipoPago = ecf.Encabezado.IdDoc.TipoPago,
                    },
                    Emisor = new Emisor()
                    {
                        RNCEmisor = ecf.Encabezado.Emisor.RNCEmisor,
                        RazonSocialEmisor = ecf.Encabezado.Emisor.RazonSocialEmisor,
                        FechaEmision = ecf.Encabezado.Emisor.FechaEmision,
                    },
                    Comprador = new Comprador()
                    {
                        RNCComprador = ecf.Encabezado.Comprador.RNCComprador,
                        IdentificadorExtranjero = ecf.Encabezado.Comprador.IdentificadorExtranjero,
                        RazonSocialComprador = ecf.Encabezado.Comprador.RazonSocialComprador
                    },
                    Totales = new Totales()
                    {
                        MontoGravadoTotal = ecf.Encabezado.Totales.MontoGravadoTotal,
                        MontoGravadoI1 = ecf.Encabezado.Totales.MontoGravadoI1,
                        MontoGravadoI2 = ecf.Encabezado.Totales.MontoGravadoI2,
                        MontoGravadoI3 = ecf.Encabezado.Totales.MontoGravadoI3,
                        MontoExento = ecf.Encabezado.Totales.MontoExento,
                        TotalITBIS = ecf.Encabezado.Totales.TotalITBIS,
                        TotalITBIS1 = ecf.Encabezado.Totales.TotalITBIS1,
                        TotalITBIS2 = ecf.Encabezado.Totales.TotalITBIS2,
                        TotalITBIS3 = ecf.Encabezado.Totales.TotalITBIS3,
                        MontoImpuestoAdicional = ecf.Encabezado.Totales.MontoImpuestoAdicional,
                        ImpuestosAdicionales = ecf.Encabezado.Totales.ImpuestosAdicionales,
                        MontoTotal = ecf.Encabezado.Totales.MontoTotal,
                        MontoNoFacturable = ecf.Encabezado.Totales.MontoNoFacturable,
                        MontoPeriodo = ecf.Encabezado.Totales.MontoPeriodo
                    },
                    CodigoSeguridadeCF = ecf.Encabezado.CodigoSeguridadeCF,
                    Version = ecf.Encabezado.Version
                }
            };
        }
    }
}
