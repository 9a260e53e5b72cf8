/*
 * Holds the list of pages, each written as a repeated Pagina element.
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
    public class Paginacion
    {
        /// <summary>
        /// A null list writes no pages; an empty list also writes none.
        /// </summary>
        [XmlElement("Pagina")]
        public List<Pagina> PaginaList { get; set; }
    }
}
