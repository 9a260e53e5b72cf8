/*
 * Holds one expense document: ids, Tipo and Proximo strings, company, office and Fecha, supplier
 * data, invoice number, date, credit days and due date, Ncf with its types, an optional Orden_Id,
 * a Concepto, the amounts from Sub_Total through Monto_Apagar, debited and credited totals,
 * Monto_Pendiente, last-payment data, status code and text, Esnulo, audit stamps and Origenid. No
 * property is computed from another, so every amount holds whatever was last assigned.
 */
using System;

namespace WelneRa
{
    public class Tgastos
    {
        public int Unico { get; set; }
        public long Identificador_Id { get; set; }
        public string Tipo { get; set; }
        public string Proximo { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public DateTime Fecha { get; set; }
        public int? Suplidor_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nombre { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public int? Tipo_Ncf { get; set; }
        public string Factura_Numero { get; set; }
        public DateTime? Factura_Fecha { get; set; }
        public int? Factura_Dias_Credito { get; set; }
        /// <summary>
        /// Stored separately, and nothing here derives it from Factura_Fecha plus
        /// Factura_Dias_Credito.
        /// </summary>
        public DateTime? Factura_Fecha_Vence { get; set; }
        public string Ncf { get; set; }
        public int? Tipo_Gastos_Dgii { get; set; }
        public int? Orden_Id { get; set; }
        public string Concepto { get; set; }
        public decimal Sub_Total { get; set; }
        public decimal Descuento { get; set; }
        public decimal Neto { get; set; }
        public decimal Itbis { get; set; }
        public int? Otros_Tipo { get; set; }
        public decimal Otros { get; set; }
        public decimal Total { get; set; }
        public decimal Retencion_Itbis { get; set; }
        public decimal Retencion_Neto { get; set; }
        public decimal Monto_Apagar { get; set; }
        /// <summary>
        /// Unlike Suplidor_Id, this is a plain int, so a new instance holds 0, not null.
        /// </summary>
        public int Entidad_Reembolsar_Id { get; set; }
        public decimal Total_Debitado { get; set; }
        public decimal Total_Acreditado { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }
        public string Referencia_Ultimo_Pago { get; set; }
        public decimal Monto_Pendiente { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool Esnulo { get; set; }
        public long Origenid { get; set; }
    }
}
