/*
 * Holds the invoice line items, each written as a repeated Item element with no extra wrapper
 * inside DetallesItems.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelneRa.DGII.ECF
{
    public class DetallesItems
    {
        [XmlElement("Item")]
        public List<Item>? Items { get; set; }
    }
}
