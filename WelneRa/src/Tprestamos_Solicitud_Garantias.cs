/*
 * Holds one row of Tprestamos_Solicitud_Garantias as plain properties. A document id, description
 * and value are tied to a request, an entity and a loan, alongside policy and valuation dates and
 * amounts, descriptive texts and a block of Vehiculo_ fields. The class holds no logic, so the
 * vehicle fields stay null for rows that do not fill them. Any link between Valor, Monto_Garantia,
 * Monto_Evaluacion and Totalrd is left to the code that sets them.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Solicitud_Garantias
namespace WelneRa
{
    public class Tprestamos_Solicitud_Garantias
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public string Documento_Id { get; set; }
        public long? Solicitud_Id { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Valor is the only non-nullable amount here, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        public decimal Valor { get; set; }
        public long? Entidad_Id { get; set; }
        /// <summary>
        /// Esnulo is bool? in this class, so a test such as Esnulo == false skips rows where it is
        /// null, while Esnulo != true keeps them.
        /// </summary>
        public bool? Esnulo { get; set; }
        public string Foto { get; set; }
        public bool? Poliza_Tiene { get; set; }
        public DateTime? Poliza_Fecha_Vence { get; set; }
        public decimal? Transac_Valor_Ultimo { get; set; }
        public DateTime? Transac_Fecha_Ultima { get; set; }
        public DateTime? Fecha_Constitucion { get; set; }
        public DateTime? Fecha_Formalizacion { get; set; }
        public DateTime? Fecha_Evaluacion { get; set; }
        public int? Oficina_Id { get; set; }
        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        /// <summary>
        /// Moneda_Id is int?, and Tasaactual and Totalrd are separate nullable amounts; no
        /// conversion between them is done here.
        /// </summary>
        public int? Moneda_Id { get; set; }
        public decimal? Tasaactual { get; set; }
        public decimal? Monto_Garantia { get; set; }
        public decimal? Monto_Evaluacion { get; set; }
        public DateTime? Fecha_Tasacion { get; set; }
        public DateTime? Fecha { get; set; }
        public decimal? Poliza_Monto { get; set; }
        public decimal? Totalrd { get; set; }
        public string Descripcion_Poder { get; set; }
        public string Descripcion_Contrato { get; set; }
        public string Descripcion_Solicitud { get; set; }
        public string Descripcion_Evaluacion { get; set; }
        public string Tipo_Garantia_Id { get; set; }
        /// <summary>
        /// Fecha_Deleted and Esnulo are independent fields; setting one does not set the other.
        /// </summary>
        public DateTime? Fecha_Deleted { get; set; }
        public long? Prestamo_Id { get; set; }
        public string Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string Anombre { get; set; }
        public DateTime? Vehiculo_Fecha_Emision { get; set; }
        public string Vehiculo_Placa_Numero { get; set; }
        public string Vehiculo_Chasis_Numero { get; set; }
        public string Vehiculo_Tipo { get; set; }
        public string Vehiculo_Marca { get; set; }
        public string Vehiculo_Modelo { get; set; }
        public string Vehiculo_Color { get; set; }
        public string Vehiculo_Combustible { get; set; }
        public int? Vehiculo_Fabricacion_Anio { get; set; }
        public string Vehiculo_Motor_Numero { get; set; }
        public int? Vehiculo_Pasajeros { get; set; }
        public int? Vehiculo_Fuerza_Motriz { get; set; }
        public decimal? Vehiculo_Carga { get; set; }
        public int? Vehiculo_Cilindros { get; set; }
        public int? Vehiculo_Pruetas { get; set; }
        public DateTime? Vehiculo_Fecha_Adquision { get; set; }
        public decimal? Vehiculo_Valor_Estimado { get; set; }
        public string Vehiculo_Transmision { get; set; }
    }
}
