/*
 * Holds one flat record of auto-properties and has no logic, validation or computed members, so
 * any consistency between values rests with the code that fills it. Only Unico and Solicitud_Id
 * are non-nullable ints, so a fresh instance reports 0 for both, while every other member starts
 * as null. Nothing here ties the record to Ttemporal_Prestamos_Solicitud_Garantias rows, even
 * though both classes carry Solicitud_Id and Identificadortemp; any such matching happens in the
 * code that uses them.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Prestamos_Solicitud
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// Non-nullable, so an unassigned value reads 0 rather than null, and a test for a missing
       /// id has to compare with 0. The Garantias class types its Solicitud_Id as long?, so reading
       /// from there into this int needs a null check and an explicit cast.
       /// </summary>
       public int Solicitud_Id { get; set; }
       public int? Empresa_Id { get; set; }
       public int? Oficina_Id { get; set; }
       public System.DateTime? Fecha { get; set; }
       public string? Tipo_Garantia { get; set; }
       public int? Garante_Id { get; set; }
       public decimal? Monto_Solicitado { get; set; }
       public int? Plazo { get; set; }
       public string? Forma_Pago { get; set; }
       public int? Motivo_Id { get; set; }
       public System.DateTime? Fecha_Caduca { get; set; }
       public string? Estatus_Id { get; set; }
       public string? Estatus { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       /// <summary>
       /// bool? has three states, and null is not false, so a test such as == true or
       /// GetValueOrDefault() decides how an unset flag counts. The same applies to
       /// Esamortizacioncreada and Esdescontarlegal.
       /// </summary>
       public bool? Esevaluado { get; set; }
       public System.DateTime? Fecha_Aprobado { get; set; }
       public decimal? Monto_Aprobado { get; set; }
       public decimal? Tasa_Aprobada { get; set; }
       public string? Aprobado_Por { get; set; }
       public System.DateTime? Rechazada_Fecha { get; set; }
       public string? Rechazada_Por { get; set; }
       public string? Rechazada_Comentario { get; set; }
       public bool? Esamortizacioncreada { get; set; }
       public System.DateTime? Fecha_Desembolso { get; set; }
       /// <summary>
       /// This is int? here, long? in Ttemporal_Prestamos_Solicitud_Garantias and string? in
       /// Ttemporal_Ventas, so comparing or copying it across those records needs a conversion.
       /// </summary>
       public int? Prestamo_Id { get; set; }
       public int? Entidad_Id { get; set; }
       public string? Cedularnc { get; set; }
       public int? Empresa_Sector { get; set; }
       public string? Motivo { get; set; }
       public int? Zona_Id { get; set; }
       public int? Supervisor_Id { get; set; }
       public string? Supervisor_Nombre { get; set; }
       public int? Oficial_Credito_Id { get; set; }
       public string? Oficial_Nombre { get; set; }
       public string? Garantia_Id { get; set; }
       public int? Dia_Apagar { get; set; }
       public int? Producto { get; set; }
       /// <summary>
       /// This is a string? here, while Ttemporal_Prestamos_Solicitud_Garantias and
       /// Ttemporal_Ventas type Moneda_Id as int?, so matching across them needs a parse or a
       /// format step.
       /// </summary>
       public string? Moneda_Id { get; set; }
       public string? Nombre { get; set; }
       public string? Descripcion_Garantia { get; set; }
       public string? Tipo_Saldo { get; set; }
       public decimal? Tasa_Interes { get; set; }
       public decimal? Tasa_Interes_Minima { get; set; }
       public decimal? Tasa_Demora { get; set; }
       public decimal? Costo_Legalizacion { get; set; }
       public bool? Esdescontarlegal { get; set; }
       public int? Dias_Gracias_Demora { get; set; }
       /// <summary>
       /// Stored independently of Monto_Solicitado, Monto_Aprobado, Cuota1 and Cuotamin, and
       /// nothing in the class derives one decimal from another.
       /// </summary>
       public decimal? Monto_Prestamo { get; set; }
       public decimal? Cuota1 { get; set; }
       public decimal? Cuotamin { get; set; }
       public string? Comentario { get; set; }
    }
}
