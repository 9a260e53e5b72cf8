/*
 * Holds one attempt against an authorization: an optional Autorizacion_Id, the invoice
 * Identificador_Id, company and office, the user and time, Resultado and Mensaje strings, and
 * Ip_Estacion.
 */
using System;

namespace WelneRa
{
    public class Tfacturas_Autorizaciones_Intentos
    {
        public long Intento_Id { get; set; }
        public long? Autorizacion_Id { get; set; }
        public long Identificador_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string Usuario_Intento { get; set; }
        public DateTime Fecha_Intento { get; set; }
        public string Resultado { get; set; }
        public string Mensaje { get; set; }
        public string Ip_Estacion { get; set; }
    }
}
