/*
 * Holds the list of subtotals, each written as a repeated Subtotal element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Schema;
using WelneRa;
using WelneRa.DGII.Types;


namespace WelneRa.DGII.ECF
{
    public class Subtotales
    {
        /// <summary>
        /// A null or empty list writes no Subtotal elements.
        /// </summary>
        [XmlElement("Subtotal")]
        public List<Subtotal> SubtotalList { get; set; }
    }
}
