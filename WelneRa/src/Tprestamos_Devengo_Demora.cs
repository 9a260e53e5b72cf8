/*
 * Holds one row of Tprestamos_Devengo_Demora. Inputs such as pending capital, cuota amount, rates
 * and a date span sit beside the resulting Interes and Demora, together with the Esaplicado and
 * Fecha_Aplicado fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

// Table: Tprestamos_Devengo_Demora
namespace WelneRa
{
    public class Tprestamos_Devengo_Demora
    {

        // Campos de la tabla en base de dato en el servidor, las anotaciones ayudan a la tabla ORM.
        public int Unico { get; set; }
        public System.DateTime Fecha { get; set; }
        public int Prestamo_Id { get; set; }
        public string Tipo_Garantia { get; set; }
        public int? Entidad_Id { get; set; }
        public string Anombre { get; set; }
        public int Cuota_No { get; set; }
        public int Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public decimal? Capital_Pendiente { get; set; }
        public decimal? Monto_Cuota { get; set; }
        public decimal? Tasa_Mensual { get; set; }
        public decimal? Interes { get; set; }
        public decimal? Demora { get; set; }
        /// <summary>
        /// Fecha_Desde and Fecha_Hasta are nullable and unchecked, so nothing here guarantees that
        /// Desde comes before Hasta.
        /// </summary>
        public DateTime? Fecha_Desde { get; set; }
        public DateTime? Fecha_Hasta { get; set; }
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; }
        public System.DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Esaplicado is bool?, so it has three states: true, false, and null when unset.
        /// </summary>
        public bool? Esaplicado { get; set; }
        public DateTime? Fecha_Aplicado { get; set; }
        public int? Dias_Atrazosib { get; set; }
        public decimal? Tasa_Interes_Anual { get; set; }
        /// <summary>
        /// Interes_Por_Dia, Cantidad_Dias and Interes are independent columns with no consistency
        /// kept here. A product of the two nullable values, such as 2.50m times 10, gives 25.00
        /// only when both are set and null otherwise.
        /// </summary>
        public decimal? Interes_Por_Dia { get; set; }
        public int? Cantidad_Dias { get; set; }
        public int? Nivel_Interes { get; set; }
        public int? Identificador_Id { get; set; }
        public int? Factura_No { get; set; }
    }
}
