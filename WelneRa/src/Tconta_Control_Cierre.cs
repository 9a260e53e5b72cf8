/*
 * Holds one record as public auto-properties with no logic, so each value is whatever the caller
 * assigns, and members left unset keep their C# defaults.
 */
using System;

namespace WelneRa
{
	public class Tconta_Control_Cierre
	{
		public int  Unico { get; set; }
		public int  Empresa_Id { get; set; }
		public DateTime  Fecha { get; set; }
		public string  Tipo_Cierre { get; set; }
		public string  Concepto { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public bool  Esnulo { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		/// <summary>
		/// The Total_ amounts are decimal?, so null (never assigned) stays distinct from a real 0m.
		/// Lifted arithmetic such as Total_Activos - Total_Pasivos gives null if either side is
		/// null.
		/// </summary>
		public decimal?  Total_Activos { get; set; }
		public decimal?  Total_Pasivos { get; set; }
		public decimal?  Total_Capital { get; set; }
		public decimal?  Total_Ingresos { get; set; }
		public decimal?  Total_Gastos { get; set; }
		public decimal?  Total_Costos { get; set; }
	}
}
