/*
 * Holds a type id with a description and six decimal values, grouped in pairs for three cases,
 * plus audit stamps; it has no behavior.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Tipos_Dgii
    {
        public int Unico { get; set; }
        public int Tipo_Id { get; set; }
        public string Descripcion { get; set; } = null!;

        /// <summary>
        /// The six decimals form Itbis and Neto pairs for Fisica, Juridica and Fisica_Registrada.
        /// Each is stored independently, with no range check or cross-check between them.
        /// </summary>
        public decimal Ret_Itbis_Fisica { get; set; }
        public decimal Ret_Neto_Fisica { get; set; }

        public decimal Ret_Itbis_Juridica { get; set; }
        public decimal Ret_Neto_Juridica { get; set; }

        public decimal Ret_Itbis_Fisica_Registrada { get; set; }
        public decimal Ret_Neto_Fisica_Registrada { get; set; }

        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
