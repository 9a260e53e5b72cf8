/*
 * Payment methods serialized as "1" to "8", each equal to its integer value. The default 0 has no
 * mapping and cannot be written.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("FormaPagoType")]
    public enum FormaPagoType
    {
        [XmlEnum("1")]
        Efectivo = 1,
        [XmlEnum("2")]
        ChequeTransferenciaDeposito = 2,
        [XmlEnum("3")]
        TarjetaDebitoCredito = 3,
        [XmlEnum("4")]
        VentaCredito = 4,
        [XmlEnum("5")]
        BonosOCertificadosRegalo = 5,
        [XmlEnum("6")]
        Permuta = 6,
        [XmlEnum("7")]
        NotaCredito = 7,
        [XmlEnum("8")]
        OtrasFormasPago = 8
    }
}
