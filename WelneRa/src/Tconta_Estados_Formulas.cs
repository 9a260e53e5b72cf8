/*
 * Holds one record as public auto-properties with no parsing or evaluation.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados_Formulas
	{
		public int  Unico { get; set; }
		public int  Formula_Id { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Lineano is a non-nullable int that starts at 0, while Tipo_Linea is int? and may be
		/// null.
		/// </summary>
		public int  Lineano { get; set; }
		public int?  Tipo_Linea { get; set; }
		public bool?  Esvisible { get; set; }
		public bool?  Esnegrita { get; set; }
		public int?  Tipo_Subrayado { get; set; }
		public bool  Esactivo { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public int?  Estado_Id { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		/// <summary>
		/// Formula is kept only as text. Nothing in this class parses or evaluates it.
		/// </summary>
		public string  Formula { get; set; }
		/// <summary>
		/// Multiplicapor is decimal?, so a lifted product such as amount * Multiplicapor is null
		/// whenever Multiplicapor is null. A caller needs a fallback such as ?? 1m to keep the
		/// amount.
		/// </summary>
		public decimal?  Multiplicapor { get; set; }
		public bool?  Esabs { get; set; }
		public int?  Anexono { get; set; }
	}
}
