/*
 * Holds an item's code entries, each serialized as a repeated element named CodigosItem.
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
    public class TablaCodigosItem
    {
        /// <summary>
        /// The property and the element share the name CodigosItem.
        /// </summary>
        [XmlElement("CodigosItem")]
        public List<CodigosItem> CodigosItem { get; set; }
    }
}
