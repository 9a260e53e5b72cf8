/*
 * Holds one movement for a client: Codigo_Anterior, Tipo, Factura and Recibo_No, a Fecha, a
 * decimal Valor, Origen and Concepto text, an optional Entidad_Id and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tmigra_Clientes_Detalles
    {
        public int Unico { get; set; }
        /// <summary>
        /// This is decimal? here but string in Tmigra_Clientes, so matching the two needs a
        /// conversion, and the decimal's scale carries over: 105m gives "105", while 105.0m gives
        /// "105.0".
        /// </summary>
        public decimal? Codigo_Anterior { get; set; }
        public String Tipo { get; set; }
        public string Factura { get; set; }
        public string Recibo_No { get; set; }
        public DateTime? Fecha { get; set; }
        public decimal? Valor { get; set; }
        public string Origen { get; set; }
        public string Concepto { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Entidad_Id { get; set; }
    }
}
