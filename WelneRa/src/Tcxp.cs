/*
 * Holds one wide record as public auto-properties, nearly all nullable, with no arithmetic or
 * consistency checks. Every amount, date and status is stored exactly as assigned.
 */
using System;

namespace WelneRa
{
	public class Tcxp
	{
		public int  Unico { get; set; }
		/// <summary>
		/// Cxp_Id is a long while Unico is an int, so they cannot be assigned to each other without
		/// a conversion.
		/// </summary>
		public long  Cxp_Id { get; set; }
		public string  Modulo { get; set; }
		/// <summary>
		/// Codigo_Transaccion is int? here but string in Tconta_Diario. Copying needs a null check
		/// plus ToString(), or int.Parse in the other direction.
		/// </summary>
		public int?  Codigo_Transaccion { get; set; }
		public int?  Codigo_Sub_Transaccion { get; set; }
		public int?  Numero { get; set; }
		public string  Proximo { get; set; }
		public int?  Empresa_Id { get; set; }
		public int?  Oficina_Id { get; set; }
		public DateTime?  Fecha { get; set; }
		public int?  Suplidor_Id { get; set; }
		public string  Cedularnc { get; set; }
		/// <summary>
		/// Nombre, Cedularnc, Direccion and Telefono are stored on the record itself. Nothing here
		/// fills or refreshes them from Suplidor_Id.
		/// </summary>
		public string  Nombre { get; set; }
		public string  Direccion { get; set; }
		public string  Telefono { get; set; }
		public int?  Tipo_Ncf { get; set; }
		public string  Factura_Numero { get; set; }
		public DateTime?  Factura_Fecha { get; set; }
		/// <summary>
		/// Factura_Dias_Credito and Factura_Fecha_Vence are both stored. Neither is derived from
		/// the other, so a Factura_Fecha plus 30 days does not set Factura_Fecha_Vence
		/// automatically.
		/// </summary>
		public int?  Factura_Dias_Credito { get; set; }
		public DateTime?  Factura_Fecha_Vence { get; set; }
		public string  Ncf { get; set; }
		public int?  Tipo_Gastos_Dgii { get; set; }
		public int?  Orden_Id { get; set; }
		public string  Concepto { get; set; }
		/// <summary>
		/// The amounts from Sub_Total through Monto_Apagar are independent decimal? values with no
		/// formula between them. Computing Sub_Total - Descuento with a null Descuento gives null,
		/// so a caller needs ?? 0m, for example 100m - (Descuento ?? 0m) = 100m.
		/// </summary>
		public decimal?  Sub_Total { get; set; }
		public decimal?  Descuento { get; set; }
		public decimal?  Neto { get; set; }
		public decimal?  Itbis { get; set; }
		public int?  Otros_Tipo { get; set; }
		public decimal?  Otros { get; set; }
		public decimal?  Total { get; set; }
		public decimal?  Retencion_Itbis { get; set; }
		public decimal?  Retencion_Neto { get; set; }
		public decimal?  Monto_Apagar { get; set; }
		public int?  Entidad_Reembolsar_Id { get; set; }
		/// <summary>
		/// Total_Debitado, Total_Acreditado and Monto_Pendiente are stored separately. Setting one
		/// never recalculates the others.
		/// </summary>
		public decimal?  Total_Debitado { get; set; }
		public decimal?  Total_Acreditado { get; set; }
		public decimal?  Monto_Pendiente { get; set; }
		public DateTime?  Fecha_Ultimo_Abono { get; set; }
		public string  Forma_Ultimo_Pago { get; set; }
		public string  Referencia_Ultimo_Pago { get; set; }
		public string  Estatus_Id { get; set; }
		public string  Estatus { get; set; }
		public string  Adicionado_Por { get; set; }
		/// <summary>
		/// Fecha_Adicionado is DateTime? here, while the Tconta_ classes hold it as a non-nullable
		/// DateTime. Copying into those needs a fallback value.
		/// </summary>
		public DateTime?  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public int?  Gastos_Fijo_Id { get; set; }
		/// <summary>
		/// Asiento_Id is long? here but int in Tconta_Diario. Moving the value needs a null check
		/// and an explicit cast, and values above int.MaxValue (2147483647) wrap in an unchecked
		/// cast or throw OverflowException in a checked one.
		/// </summary>
		public long?  Asiento_Id { get; set; }
		public long?  Cxp_Origenid { get; set; }
		public string  Moneda { get; set; }
		/// <summary>
		/// Tasa_Cambio is decimal? and is only stored. No amount on the record is converted by it.
		/// </summary>
		public decimal?  Tasa_Cambio { get; set; }
		public DateTime?  Fecha_Requerida { get; set; }
		/// <summary>
		/// Esnulo is bool? here, unlike the plain bool in Tconta_Diario, so Esnulo == true is
		/// needed to tell true apart from null.
		/// </summary>
		public bool?  Esnulo { get; set; }
		public DateTime?  Fecha_Anulado { get; set; }
		public int?  Empleado_Id { get; set; }
		public int?  Departamento_Id { get; set; }
		public decimal?  Cantidad_Pendiente { get; set; }
		public string  Aprobado_Por { get; set; }
		public DateTime?  Fecha_Aprobado { get; set; }
		public DateTime?  Fecha_Rechazado { get; set; }
		public long?  Uregistro_Id { get; set; }
		public decimal?  Enservicios { get; set; }
		public decimal?  Enbienes { get; set; }
		public decimal?  Itbis_Proporcionalidad { get; set; }
		public decimal?  Itbis_Costo { get; set; }
		public decimal?  Itbis_Por_Adelantar { get; set; }
		public decimal?  Itbis_Percivido { get; set; }
		public int?  Tipo_Retencion_Isr { get; set; }
		public decimal?  Isr_Percivido { get; set; }
		public decimal?  Impuesto_Selectivo_Consumo { get; set; }
		public decimal?  Otros_Impuestos { get; set; }
		public decimal?  Propina_Legal { get; set; }
		public int?  Forma_Pago_Dgii { get; set; }
		public DateTime?  Ncf_Valido_Hasta { get; set; }
		public decimal?  Montoncf { get; set; }
		public string  Telefono1 { get; set; }
		public string  Telefono2 { get; set; }
	}
}
