/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Enlaces
	{
		public int  Unico { get; set; }
		public int  Enlace_Id { get; set; }
		public string  Codigo { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Esactivo is a plain bool, so a new instance has it false until it is set explicitly.
		/// </summary>
		public bool  Esactivo { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public string  Comentario { get; set; }
	}
}
