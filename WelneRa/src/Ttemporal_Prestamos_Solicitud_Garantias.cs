/*
 * Holds one flat record of auto-properties with no behavior. Every member except the int Unico is
 * nullable, so an unassigned member reads null and Unico reads 0. Solicitud_Id, Entidad_Id and
 * Prestamo_Id are long? here, wider than the int-based ids in Ttemporal_Prestamos_Solicitud, so
 * values from that class assign implicitly. Going the other way needs an explicit cast, which in
 * the default unchecked context wraps silently: 3,000,000,000 becomes -1,294,967,296.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Prestamos_Solicitud_Garantias
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// Documento_Id is a string? here but a long? in Ttemporal_Ventas, so the two do not compare
       /// without a conversion.
       /// </summary>
       public string? Documento_Id { get; set; }
       public long? Solicitud_Id { get; set; }
       public string? Descripcion { get; set; }
       public decimal? Valor { get; set; }
       public long? Entidad_Id { get; set; }
       /// <summary>
       /// Esnulo and Poliza_Tiene are three-state bool?, so null has to be handled apart from
       /// false.
       /// </summary>
       public bool? Esnulo { get; set; }
       public bool? Poliza_Tiene { get; set; }
       public System.DateTime? Poliza_Fecha_Vence { get; set; }
       public int? Oficina_Id { get; set; }
       public string? Estatus_Id { get; set; }
       public string? Estatus { get; set; }
       /// <summary>
       /// This is an int? here but a string? in Ttemporal_Prestamos_Solicitud.
       /// </summary>
       public int? Moneda_Id { get; set; }
       public decimal? Tasaactual { get; set; }
       public decimal? Monto_Garantia { get; set; }
       public decimal? Monto_Evaluacion { get; set; }
       public System.DateTime? Fecha_Tasacion { get; set; }
       public System.DateTime? Fecha { get; set; }
       public decimal? Poliza_Monto { get; set; }
       /// <summary>
       /// Stored as given, with no conversion of Valor or Monto_Garantia through Tasaactual inside
       /// this class.
       /// </summary>
       public decimal? Totalrd { get; set; }
       public string? Tipo_Garantia_Id { get; set; }
       public System.DateTime? Fecha_Deleted { get; set; }
       public long? Prestamo_Id { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public string? Anombre { get; set; }
       public System.DateTime? Vehiculo_Fecha_Emision { get; set; }
       public string? Vehiculo_Placa_Numero { get; set; }
       public string? Vehiculo_Chasis_Numero { get; set; }
       public string? Vehiculo_Tipo { get; set; }
       public string? Vehiculo_Marca { get; set; }
       public string? Vehiculo_Modelo { get; set; }
       public string? Vehiculo_Color { get; set; }
       public string? Vehiculo_Combustible { get; set; }
       public int? Vehiculo_Fabricacion_Anio { get; set; }
       public string? Vehiculo_Motor_Numero { get; set; }
       public int? Vehiculo_Pasajeros { get; set; }
       public int? Vehiculo_Fuerza_Motriz { get; set; }
       public decimal? Vehiculo_Carga { get; set; }
       public int? Vehiculo_Cilindros { get; set; }
       public int? Vehiculo_Pruetas { get; set; }
       public System.DateTime? Vehiculo_Fecha_Adquision { get; set; }
       public decimal? Vehiculo_Valor_Estimado { get; set; }
       public string? Vehiculo_Transmision { get; set; }
    }
}
