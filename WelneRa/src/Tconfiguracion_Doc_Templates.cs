/*
 * Holds a document template: a code, a description, the template text, an optional product id,
 * flags for reprinting and for which signers take part, and a few optional settings.
 */
using System;

namespace WelneRa
{
    public class Tconfiguracion_Doc_Templates
    {
        public int Unico { get; set; }
        public string Codigo { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        /// <summary>
        /// Doctemplate is kept as one string; nothing in this type parses or checks it.
        /// </summary>
        public string Doctemplate { get; set; } = null!;
        public int? Producto_Id { get; set; }
        public bool Esactivo { get; set; }

        public bool Esreimprimir { get; set; }

        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// These six flags are independent booleans; nothing here enforces any combination of them.
        /// </summary>
        public bool Conabogado { get; set; }
        public bool Connotario { get; set; }
        public bool Conalguacil { get; set; }
        public bool Contestigo { get; set; }
        public bool Congerente { get; set; }
        public bool Eslegal { get; set; }

        /// <summary>
        /// Tipo_Garantia_Id is a string, not an int like the other ids, so matching it against
        /// numeric ids needs a conversion.
        /// </summary>
        public string? Tipo_Garantia_Id { get; set; }
        public int? Cantidad_Deudores { get; set; }

        public int? Evento { get; set; }
    }
}
