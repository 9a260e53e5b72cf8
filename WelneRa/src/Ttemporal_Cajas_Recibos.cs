/*
 * Holds one flat record with no logic, made of nullable members that start as null, apart from
 * Unico. Monto is stored beside Capital, Interes, Demora and Otros, and beside the En_* members.
 * Nothing here makes them add up, so any split between them is kept only as a caller sets it.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Cajas_Recibos
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Recibo_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Caja_Id { get; set; }
        public int? Tipo_Trans { get; set; }
        public DateTime? Fecha { get; set; }
        public string? Concepto { get; set; }
        public string? Origen { get; set; }
        /// <summary>
        /// Documento_Id, Factura_Id, Factura_Numero and Nota_Credito_No are long, while Recibo_Id
        /// and the other ids are int, so copying one into an int needs an explicit cast that can
        /// overflow.
        /// </summary>
        public long? Documento_Id { get; set; }
        public long? Factura_Id { get; set; }
        public long? Factura_Numero { get; set; }
        public int? Entidad_Id { get; set; }
        public string? Cedularnc { get; set; }
        public string? Anombre { get; set; }
        public int? Tipo_Ncf { get; set; }
        public string? Ncf { get; set; }
        public decimal? Capital_Panterior { get; set; }
        public decimal? Monto { get; set; }
        public decimal? Capital { get; set; }
        public decimal? Interes { get; set; }
        public decimal? Demora { get; set; }
        public decimal? Otros { get; set; }
        public decimal? Capital_Pfinal { get; set; }
        public decimal? En_Efectivo { get; set; }
        public decimal? En_Cheques { get; set; }
        public decimal? En_Tarjetas { get; set; }
        public decimal? En_Otros { get; set; }
        public int? Nota_No { get; set; }
        public decimal? Adevolver { get; set; }
        public bool? Esnulo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Apertura_Caja_No { get; set; }
        public long? Nota_Credito_No { get; set; }
        public decimal? Nota_Credito_Monto { get; set; }
        /// <summary>
        /// Both Desglose members are free text, with no parsing or checks here.
        /// </summary>
        public string? Desglose_Efectivo { get; set; }
        public string? Desglose_Adevolver { get; set; }
    }
}
