/*
 * Holds one billing indicator row of an Empresa: a Nombre, a decimal Tasa_Itbis, an
 * Indicador_Facturacion value, an active flag and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tsistema_Indicador_Facturacion
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Indicador_Facturacion_Id { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Stored as given, so the scale of the rate is whatever callers store.
        /// </summary>
        public decimal Tasa_Itbis { get; set; }
        public int Indicador_Facturacion { get; set; }
        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
