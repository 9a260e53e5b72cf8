/*
 * Holds one flat line record with no logic, and every member except Unico is nullable and starts
 * as null. Monto_Pendiente is stored beside the four *_Pendiente parts, and nothing here keeps it
 * equal to their sum or keeps Monto_Apagar within it.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Cajas_Recibos_Por_Grupo
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Recibo_Id { get; set; }
        public int? Prestamo_Id { get; set; }
        public int? Factura_No { get; set; }
        public int? Cuota_No { get; set; }
        public decimal? Monto_Pendiente { get; set; }
        public decimal? Monto_Apagar { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string? Concepto { get; set; }
        public decimal? Capital_Pendiente { get; set; }
        public decimal? Interes_Pendiente { get; set; }
        public decimal? Demora_Pendiente { get; set; }
        public decimal? Otros_Pendiente { get; set; }
    }
}
