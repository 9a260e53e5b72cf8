/*
 * Holds one row that carries a payable's header data next to product-level data: ids, Modulo and
 * Numero, supplier and invoice fields, Ncf fields, amounts from Sub_Total to Monto_Pendiente, last
 * payment, status, audit stamps, Moneda with Tasa_Cambio, and approval and rejection dates.
 * Alongside these it has Producto_Id, Cantidad and Precio with a second set of amounts under
 * D-prefixed names, plus Categoria, Nombre_Ncf and Codigo_Dgii. Nearly every value type is
 * nullable, so absent data reads null. Cxp_Id, Empresa_Id, Dcantidad_Recibida and
 * Indicador_Facturacion are the exceptions and read 0 on a new instance.
 */
using System;

namespace WelneRa
{
    public class Vcxp_Detalles
    {
        /// <summary>
        /// This is a long, while Cxp_Id in Tcxp_Pagos_Detalles is int?, so a value above 2147483647
        /// fits here but not there.
        /// </summary>
        public long Cxp_Id { get; set; }
        public string Modulo { get; set; }
        public int? Numero { get; set; }
        public string Proximo { get; set; }
        public int Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public int? Suplidor_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nombre { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public int? Tipo_Ncf { get; set; }
        public string Factura_Numero { get; set; }
        public DateTime? Factura_Fecha { get; set; }
        public int? Factura_Dias_Credito { get; set; }
        public DateTime? Factura_Fecha_Vence { get; set; }
        public DateTime? Ncf_Valido_Hasta { get; set; }
        public string Ncf { get; set; }
        public int? Tipo_Gastos_Dgii { get; set; }
        public int? Orden_Id { get; set; }
        public string Concepto { get; set; }
        public decimal? Sub_Total { get; set; }
        public decimal? Descuento { get; set; }
        public decimal? Neto { get; set; }
        public decimal? Itbis { get; set; }
        public int? Otros_Tipo { get; set; }
        public decimal? Otros { get; set; }
        public decimal? Total { get; set; }
        public decimal? Retencion_Itbis { get; set; }
        public decimal? Retencion_Neto { get; set; }
        public decimal? Monto_Apagar { get; set; }
        public int? Entidad_Reembolsar_Id { get; set; }
        public decimal? Total_Debitado { get; set; }
        public decimal? Total_Acreditado { get; set; }
        public decimal? Monto_Pendiente { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }
        public string Forma_Ultimo_Pago { get; set; }
        public string Referencia_Ultimo_Pago { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Gastos_Fijo_Id { get; set; }
        public long? Asiento_Id { get; set; }
        public long? Cxp_Origenid { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// Nothing here applies Tasa_Cambio to the amounts, so each amount is stored exactly as
        /// set.
        /// </summary>
        public decimal? Tasa_Cambio { get; set; }
        public DateTime? Fecha_Requerida { get; set; }
        public DateTime? Fecha_Anulado { get; set; }
        public int? Empleado_Id { get; set; }
        public int? Departamento_Id { get; set; }
        public decimal? Cantidad_Pendiente { get; set; }
        public string Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public DateTime? Fecha_Rechazado { get; set; }
        public long? Uregistro_Id { get; set; }
        public int? Categoria_Id { get; set; }
        public int? Producto_Id { get; set; }
        public string Descripcion { get; set; }
        public decimal? Cantidad { get; set; }
        public decimal? Precio { get; set; }
        /// <summary>
        /// The D-prefixed amounts form a separate set from Sub_Total through Monto_Apagar above,
        /// and nothing here sums one set into the other.
        /// </summary>
        public decimal? Dsub_Total { get; set; }
        public decimal? Ddescuento { get; set; }
        public decimal? Dneto { get; set; }
        /// <summary>
        /// Tasa_Itbis is stored apart from Ditbis, and nothing here fills Ditbis from it.
        /// </summary>
        public decimal? Tasa_Itbis { get; set; }
        public decimal? Ditbis { get; set; }
        public decimal? Dtotal { get; set; }
        public decimal? Dretencion_Itbis { get; set; }
        public decimal? Dretencion_Neto { get; set; }
        public decimal? Dmonto_Apagar { get; set; }
        public string Categoria { get; set; }
        /// <summary>
        /// This is a plain decimal, so unlike the D-prefixed fields around it, a new instance reads
        /// 0, not null.
        /// </summary>
        public decimal Dcantidad_Recibida { get; set; }
        public string Nombre_Ncf { get; set; }
        /// <summary>
        /// This is also non-nullable, so a new instance reads 0.
        /// </summary>
        public int Indicador_Facturacion { get; set; }
        public int? Codigo_Dgii { get; set; }
        public bool? Esservicio { get; set; }
    }
}
