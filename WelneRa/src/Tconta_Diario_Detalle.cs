/*
 * Stores one record as public auto-properties with no checks, so unset non-nullable members stay
 * at their C# defaults.
 */
using System;

namespace WelneRa
{
	public class Tconta_Diario_Detalle
	{
		public int  Unico { get; set; }
		public int  Asiento_Id { get; set; }
		public int  Empresa_Id { get; set; }
		public int  Codigo_Auxiliar { get; set; }
		public string  Descripcion { get; set; }
		public DateTime  Fecha { get; set; }
		/// <summary>
		/// Mes is a plain int here, unlike the int? Mes of Tconta_Diario. Copying from that class
		/// needs a null fallback such as Mes ?? 0.
		/// </summary>
		public int  Mes { get; set; }
		public string  Tipo_Movimiento { get; set; }
		public string  Referencia { get; set; }
		public int  Asiento_No { get; set; }
		public string  Cuenta_Contable { get; set; }
		/// <summary>
		/// Debito and Credito are separate non-nullable decimals that start at 0m. The class
		/// accepts any pair, for example both 50m, without requiring one side to be zero.
		/// </summary>
		public decimal  Debito { get; set; }
		public decimal  Credito { get; set; }
		public bool  Essistema { get; set; }
		public bool  Esnulo { get; set; }
		public bool  Esactualizado { get; set; }
		public DateTime?  Fecha_Actualizado { get; set; }
		public string  Estatus_Id { get; set; }
		public string  Estatus { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		/// <summary>
		/// Itemnumero is int?, so an unnumbered record (null) stays distinct from item 0.
		/// </summary>
		public int?  Itemnumero { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		public string  Codigo_Aplicacion { get; set; }
		public string  Codigo_Transaccion { get; set; }
		public int?  Subtransaccion_Id { get; set; }
		public string  Anulado_Por { get; set; }
		public DateTime?  Fecha_Anulado { get; set; }
		public string  Comentario_Anulacion { get; set; }
	}
}
