/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados
	{
		public int  Unico { get; set; }
		public int  Estado_Id { get; set; }
		public string  Descripcion { get; set; }
		public bool  Esactivo { get; set; }
		/// <summary>
		/// Esconanexo and Esactivo are plain bools that start false. Empresa_Id below is int?, so
		/// it can be left null.
		/// </summary>
		public bool  Esconanexo { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public int?  Empresa_Id { get; set; }
	}
}
