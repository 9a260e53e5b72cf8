/*
 * Holds one product line of an invoice change audit, linked by Modificacion_Audit_Id, with the
 * product, a Tipo_Cambio string, and quantity, price, Itbis and amount both before and after.
 */
namespace WelneRa
{
    public class Tfacturas_Modificaciones_Detalles_Audit
    {
        public long Detalle_Audit_Id { get; set; }
        public long Modificacion_Audit_Id { get; set; }
        public long Identificador_Id { get; set; }
        public int Producto_Id { get; set; }
        public string Producto_Descripcion { get; set; }
        public string Tipo_Cambio { get; set; }
        /// <summary>
        /// These are non-nullable decimals, so a new instance reads 0 for every Anterior and Nuevo
        /// field until they are set.
        /// </summary>
        public decimal Cantidad_Anterior { get; set; }
        public decimal Precio_Anterior { get; set; }
        public decimal Itbis_Anterior { get; set; }
        public decimal Monto_Anterior { get; set; }
        public decimal Cantidad_Nueva { get; set; }
        public decimal Precio_Nuevo { get; set; }
        public decimal Itbis_Nuevo { get; set; }
        public decimal Monto_Nuevo { get; set; }
        public int Empresa_Id { get; set; }
    }
}
