/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Sp_Genera_Asientos
	{
		public int  Unico { get; set; }
		public int  Tipo_Id { get; set; }
		public int  Modulo_Id { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Nombre_Sp is stored as text only. Nothing here checks or uses it.
		/// </summary>
		public string  Nombre_Sp { get; set; }
		public bool  Esactivo { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		/// <summary>
		/// Noorden is a non-nullable int that starts at 0, so records where it was never set all
		/// tie at 0 when sorted by it.
		/// </summary>
		public int  Noorden { get; set; }
	}
}
