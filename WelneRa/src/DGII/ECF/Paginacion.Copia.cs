/*
 * Pagination block where each Pagina element maps to one list entry, with no wrapper per page.
 */
namespace WelneRa.DGII.ECF;

public class Paginacion {

    [XmlElement("Pagina")] 
    public List<Pagina>? PaginaList { get; set; }

}
