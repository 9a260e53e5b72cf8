/*
 * Holds one record as public auto-properties with no computation.
 */
using System;

namespace WelneRa
{
	public class Tcxp_Comras_Ordenes
	{
		public int  Unico { get; set; }
		/// <summary>
		/// Orden_Id is a long, matching Tcxp_Compras_Ordenes_Detalles.Orden_Id so the two compare
		/// directly. Tcxp.Orden_Id is int?, which needs a null check and a cast.
		/// </summary>
		public long  Orden_Id { get; set; }
		public int  Oficina_Id { get; set; }
		public int  Empresa_Id { get; set; }
		public int?  Suplidor_Id { get; set; }
		public string  Nombre { get; set; }
		public string  Cedularnc { get; set; }
		public string  Direccion { get; set; }
		public string  Telefono { get; set; }
		/// <summary>
		/// Subtotal, Itbis and Total are decimal? values stored as assigned. None is summed from
		/// other records.
		/// </summary>
		public decimal?  Subtotal { get; set; }
		public decimal?  Itbis { get; set; }
		public decimal?  Total { get; set; }
		public string  Estatus_Id { get; set; }
		public string  Estatus { get; set; }
		public string  Aprobado_Por { get; set; }
		public DateTime?  Fecha_Aprobado { get; set; }
		public DateTime?  Rechazado_Por { get; set; }
		public DateTime?  Fecha_Rechazado { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime?  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		/// <summary>
		/// Esnulo is bool? here, so a check must handle null explicitly, for example Esnulo ==
		/// true.
		/// </summary>
		public bool?  Esnulo { get; set; }
		/// <summary>
		/// Fecha_Caduca is only stored. Nothing in this class compares it with the current time.
		/// </summary>
		public DateTime?  Fecha_Caduca { get; set; }
	}
}
