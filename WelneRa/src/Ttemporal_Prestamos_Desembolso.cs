/*
 * Holds one row of data in plain properties without behavior; only Unico is non-nullable.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Desembolso
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Desembolso_Id { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Oficina_Id { get; set; }
        public Int32? Solicitud_Id { get; set; }
        public Int32? Entidad_Id { get; set; }
        public String? Anombre { get; set; }
        public String? Forma_Pago { get; set; }
        public Decimal? Monto { get; set; }
        public String? Beneficiario { get; set; }
        public String? Concepto { get; set; }
        /// <summary>
        /// Esnulo is a Boolean?; null is neither true nor false, so a test must be written
        /// explicitly as Esnulo == true or Esnulo == false.
        /// </summary>
        public Boolean? Esnulo { get; set; }
        public String? Referenciano { get; set; }
        /// <summary>
        /// Trans_Banco_Id and Trans_Numero are separate Int32? values; either may be set without
        /// the other.
        /// </summary>
        public Int32? Trans_Banco_Id { get; set; }
        public Int32? Trans_Numero { get; set; }
        public Int32? Prestamo_Id { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
}
