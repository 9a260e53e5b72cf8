/*
 * Holds one record as public auto-properties with no computation between members.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados_Generados_Detalles
	{
		public int  Unico { get; set; }
		public int  Registro_Id { get; set; }
		public string  Descripcion { get; set; }
		public int?  Lineano { get; set; }
		public int?  Tipo_Linea { get; set; }
		/// <summary>
		/// Esvisible and Esnegrita are plain bools and Tipo_Subrayado is an int here, while
		/// Tconta_Estados_Formulas holds them as bool? and int?. Copying across needs fallbacks
		/// such as Esvisible ?? false.
		/// </summary>
		public bool  Esvisible { get; set; }
		public bool  Esnegrita { get; set; }
		public int  Tipo_Subrayado { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public int?  Estado_Id { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		public string  Formula { get; set; }
		/// <summary>
		/// Valor is decimal?, so null (no amount) stays distinct from 0m.
		/// </summary>
		public decimal?  Valor { get; set; }
		public int?  Anexo_Id { get; set; }
		public string  Linea { get; set; }
		public string  Anexo { get; set; }
		public string  Cuenta_Contable { get; set; }
		public DateTime?  Fecha { get; set; }
		public int?  Empresa_Id { get; set; }
		public int?  Oficina_Id { get; set; }
		public bool?  Esacumulado { get; set; }
		public decimal?  Valor_Mes_Ant { get; set; }
		/// <summary>
		/// Variacion is stored, not computed. Changing Valor or Valor_Mes_Ant leaves it unchanged.
		/// </summary>
		public decimal?  Variacion { get; set; }
		public decimal?  Valor_Anio_Ant { get; set; }
	}
}
