/*
 * Pairs one payment method with the amount paid through it.
 */
namespace WelneRa.DGII.Comun
{
    using System.Xml.Serialization;
    using WelneRa.DGII.Types;
    public class FormaDePago
    {
        [XmlElement("FormaPago")]
        public FormaPagoType FormaPago { get; set; }
        /// <summary>
        /// A non-nullable decimal is always written, so an unset amount appears as 0.
        /// </summary>
        [XmlElement("MontoPago")]
        public decimal MontoPago { get; set; }
    }
}
