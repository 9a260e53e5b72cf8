/*
 * Holds one row of data as auto-properties without logic; only Unico is non-nullable, defaulting
 * to 0. Amounts, rates and dates are each stored as assigned, so a consistent set, such as
 * Fecha_Termino falling after Fecha_Primer_Pago, depends entirely on the code that fills the
 * object.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Prestamos_Amortizacion
    {
        public Int32 Unico { get; set; }
        public String? Identificadortemp { get; set; }
        public Int32? Identificador_Id { get; set; }
        public String? Tipo { get; set; }
        public Int32? Numero { get; set; }
        public Int32? Empresa_Id { get; set; }
        public Int32? Oficina_Id { get; set; }
        public DateTime? Fecha { get; set; }
        public Int32? Entidad_Id { get; set; }
        public String? Cedularnc { get; set; }
        public String? Nombre_Entidad { get; set; }
        public String? Tipo_Garantia { get; set; }
        public String? Garantia_Id { get; set; }
        public String? Descripcion_Garantia { get; set; }
        public Decimal? Monto_Aprobado { get; set; }
        public Int32? Plazo { get; set; }
        public String? Frecuencia_Pago { get; set; }
        public String? Tipo_Saldo { get; set; }
        /// <summary>
        /// Tasa_Interes and Tasa_Demora are Decimal?, so rate math with a null operand yields null;
        /// 1000 * null is null, not 0.
        /// </summary>
        public Decimal? Tasa_Interes { get; set; }
        public Decimal? Tasa_Demora { get; set; }
        public Decimal? Costo_Legalizacion { get; set; }
        /// <summary>
        /// Descontar_Legalizacion only records a value; nothing here adjusts Monto_Prestamo or
        /// Costo_Legalizacion from it.
        /// </summary>
        public Boolean? Descontar_Legalizacion { get; set; }
        public Decimal? Monto_Prestamo { get; set; }
        public Decimal? Monto_Cuota { get; set; }
        public Int32? Evaluador_Id { get; set; }
        public String? Estatus_Id { get; set; }
        public String? Estatus { get; set; }
        public Int32? Prestamo_Id { get; set; }
        public String? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public String? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Primer_Pago { get; set; }
        public DateTime? Fecha_Termino { get; set; }
        /// <summary>
        /// Total_Capital and Total_Interes are not summed from any detail rows by this class; they
        /// hold whatever was assigned.
        /// </summary>
        public Decimal? Total_Capital { get; set; }
        public Decimal? Total_Interes { get; set; }
        public String? Oficial_Nombre { get; set; }
        public Int32? Supervisor_Id { get; set; }
        public String? Supervisor_Nombre { get; set; }
        public Int32? Factura_Numero { get; set; }
        public Int32? Solicitud_Id { get; set; }
        public Decimal? Monto_Inicial { get; set; }
        public Int32? Recibo_Id { get; set; }
        public String? Formula { get; set; }
        public Int32? Oficial_Id { get; set; }
        public Int32? Producto { get; set; }
        public Int32? Opcion_Legal { get; set; }
        /// <summary>
        /// Dia_Apagar is an Int32? with no range check, so 0, 31 or negative values are all
        /// accepted.
        /// </summary>
        public Int32? Dia_Apagar { get; set; }
    }
}
