/*
 * Holds one audit entry for a change to an invoice: its ids, Ncf and client, who changed it, when
 * and why, SubTotal, Itbis, Descuento and Total both before and after, an optional authorizer and
 * time, an Estado_Autorizacion string and creation stamps.
 */
using System;

namespace WelneRa
{
    public class Tfacturas_Modificaciones_Audit
    {
        public long Modificacion_Audit_Id { get; set; }
        public long? Autorizacion_Id { get; set; }
        public long Identificador_Id { get; set; }
        public int Numero_Factura { get; set; }
        public string Ncf { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int? Cliente_Id { get; set; }
        public string Cliente_Nombre { get; set; }
        public string Usuario_Modifica { get; set; }
        public DateTime Fecha_Modifica { get; set; }
        public string Motivo_Modificacion { get; set; }
        /// <summary>
        /// Before and after values are stored side by side, so the change is read as Nuevo minus
        /// Anterior; for example, Total_Anterior 1000 and Total_Nuevo 1180 give 180.
        /// </summary>
        public decimal SubTotal_Anterior { get; set; }
        public decimal Itbis_Anterior { get; set; }
        public decimal Descuento_Anterior { get; set; }
        public decimal Total_Anterior { get; set; }
        public decimal SubTotal_Nuevo { get; set; }
        public decimal Itbis_Nuevo { get; set; }
        public decimal Descuento_Nuevo { get; set; }
        public decimal Total_Nuevo { get; set; }
        public string? Usuario_Autoriza { get; set; }
        public DateTime? Fecha_Autoriza { get; set; }
        public string Estado_Autorizacion { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
    }
}
