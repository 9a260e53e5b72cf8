/*
 * Holds one authorization tied to an invoice in a company and office: a Codigo_Hash with its
 * Codigo_Salt, who authorized it and when, an expiry time, an Estado string, the request and
 * cancel reasons, Intentos_Fallidos next to Max_Intentos, and audit stamps.
 */
using System;

namespace WelneRa
{
    public class Tfacturas_Autorizaciones
    {
        public long Autorizacion_Id { get; set; }
        public long Identificador_Id { get; set; }
        public int Numero_Factura { get; set; }
        public string Ncf { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string Codigo_Hash { get; set; }
        public string Codigo_Salt { get; set; }
        public string Usuario_Autoriza { get; set; }
        public DateTime Fecha_Autoriza { get; set; }
        public DateTime Fecha_Expira { get; set; }
        public string Estado { get; set; }
        public string Motivo_Solicitud { get; set; }
        public string Usuario_Cancela { get; set; }
        public DateTime? Fecha_Cancela { get; set; }
        public string Motivo_Cancela { get; set; }
        public string? Usuario_Modifica { get; set; }
        public DateTime? Fecha_Modifica { get; set; }
        /// <summary>
        /// Nothing here compares Intentos_Fallidos with Max_Intentos, or Fecha_Expira with the
        /// clock.
        /// </summary>
        public int Intentos_Fallidos { get; set; }
        public int Max_Intentos { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
