/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados_Anexos
	{
		public int  Unico { get; set; }
		public int  Anexo_Id { get; set; }
		public string  Concepto { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		/// <summary>
		/// Esactivo is non-nullable and starts false, so it must be set explicitly for a new
		/// instance to have it true.
		/// </summary>
		public bool  Esactivo { get; set; }
	}
}
