/*
 * Holds one row of data as auto-properties with no methods, validation or derived values; Unico
 * defaults to 0 and all other members to null. Monto_Bruto, the D_ and E_ prefixed values,
 * Total_Descuento and Monto_Apagar are each stored separately, so any relation among them must be
 * kept by the code that fills the object.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Nominas_Detalle
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Nomina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Oficina_Id { get; set; }
        /// <summary>
        /// Mes and Quincena are plain Int32? with no range check, so values such as 0 or 13 are
        /// accepted.
        /// </summary>
        public Int32? Mes { get; set; }
        public Int32? Quincena { get; set; }
        public Int32? Empleado_Id { get; set; }
        public String? Cedularnc { get; set; }
        public String? Nombre { get; set; }
        public Int32? Departamento_Id { get; set; }
        public Int32? Cargo_Id { get; set; }
        /// <summary>
        /// Esadministrativo is Int64?, not Boolean?, so code must compare it to a number; it cannot
        /// be used directly as a condition.
        /// </summary>
        public Int64? Esadministrativo { get; set; }
        public Int32? Supervisor_Id { get; set; }
        public Decimal? Salario { get; set; }
        public Decimal? Salario_Quincena { get; set; }
        public Decimal? Monto_Bruto { get; set; }
        public Decimal? D_Afp { get; set; }
        public Decimal? D_Ars { get; set; }
        public Decimal? D_Arl { get; set; }
        public Decimal? D_Isr { get; set; }
        public Decimal? D_Seguro_Dep { get; set; }
        public Decimal? D_Prestamo { get; set; }
        public Decimal? D_Otros { get; set; }
        public Decimal? Monto_Apagar { get; set; }
        public Decimal? Provision_Regalia { get; set; }
        public Decimal? E_Afp { get; set; }
        public Decimal? E_Ars { get; set; }
        public Decimal? E_Arl { get; set; }
        public Decimal? E_Infotep { get; set; }
        public String? Comentario { get; set; }
        public String? Forma_Pago { get; set; }
        public String? Cuenta_Banco_Destino { get; set; }
        public String? Aprobado_Por { get; set; }
        public DateTime? Fecha_Aprobado { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Provicion_Regalia is a separate property from Provision_Regalia; assigning one leaves
        /// the other unchanged.
        /// </summary>
        public Decimal? Provicion_Regalia { get; set; }
        public Decimal? Total_Descuento { get; set; }
        public Decimal? Acumulado { get; set; }
        public Decimal? Pendiente { get; set; }
        public Int32? Quincenasrest { get; set; }
    }
}
