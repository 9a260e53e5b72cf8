/*
 * Holds one record as public auto-properties with no behavior.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados_Generados
	{
		public int  Unico { get; set; }
		public int  Registro_Id { get; set; }
		public int  Estado_Id { get; set; }
		/// <summary>
		/// Fecha is DateTime?, while Anio and Mes are separate non-nullable ints that start at 0.
		/// Nothing keeps Anio and Mes in step with Fecha.
		/// </summary>
		public DateTime?  Fecha { get; set; }
		public int  Anio { get; set; }
		public int  Mes { get; set; }
		public string  Titulo { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public bool  Esnulo { get; set; }
		public bool?  Esanexo { get; set; }
		public bool?  Esacumulado { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		public int?  Anexo_Registroid { get; set; }
		public int?  Empresa_Id { get; set; }
		public int?  Oficina_Id { get; set; }
		/// <summary>
		/// Mes_Ant and Mes_Ant_Anio are an int? pair stored independently. Neither is derived from
		/// Mes or Anio, so both must be assigned by the caller.
		/// </summary>
		public int?  Mes_Ant { get; set; }
		public int?  Mes_Ant_Anio { get; set; }
	}
}
