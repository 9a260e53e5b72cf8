/*
 * Holds one NCF sequence setup for a company, office and Tipo_Ncf: a Prefijo, Numeroncf,
 * Numero_Maximo, Punto_Reorden, an optional Valido_Hasta, a deletion date and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tempresas_Ncf_X_Oficinas
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int Tipo_Ncf { get; set; }
        public string Prefijo { get; set; }
        /// <summary>
        /// No setter keeps Numeroncf at or below Numero_Maximo.
        /// </summary>
        public int Numeroncf { get; set; }
        public int Numero_Maximo { get; set; }
        public int Punto_Reorden { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public DateTime? Valido_Hasta { get; set; }
    }
}
