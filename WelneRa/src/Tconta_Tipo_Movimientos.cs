/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Tipo_Movimientos
	{
		public int  Unico { get; set; }
		/// <summary>
		/// Tipo_Id is a string, not an int. Comparing it with == is ordinal and case-sensitive, so
		/// two values that differ only in letter case do not match.
		/// </summary>
		public string  Tipo_Id { get; set; }
		public string  Descripcion { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
	}
}
