/*
 * Holds one line's price, discount, surcharge and amount in another currency. All four are
 * nullable, so a line may carry any subset of them.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    public class OtraMonedaDetalle
    {
        [XmlElement("PrecioOtraMoneda")]
        public decimal? PrecioOtraMoneda { get; set; }
        [XmlElement("DescuentoOtraMoneda")]
        public decimal? DescuentoOtraMoneda { get; set; }
        [XmlElement("RecargoOtraMoneda")]
        public decimal? RecargoOtraMoneda { get; set; }
        [XmlElement("MontoItemOtraMoneda")]
        public decimal? MontoItemOtraMoneda { get; set; }
    }
}
