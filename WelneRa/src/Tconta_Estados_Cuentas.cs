/*
 * Holds one record as public auto-properties with no logic.
 */
using System;

namespace WelneRa
{
	public class Tconta_Estados_Cuentas
	{
		public int  Unico { get; set; }
		public int  Formula_Id { get; set; }
		public int  Empresa_Id { get; set; }
		public string  Cuenta_Contable { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Anexono is int?, so null (no value) stays distinct from 0.
		/// </summary>
		public int?  Anexono { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		/// <summary>
		/// Esabs and Essum are three-state bool? flags. A test such as Esabs == true treats null
		/// the same as false, while Esabs.Value throws InvalidOperationException on null.
		/// </summary>
		public bool?  Esabs { get; set; }
		public bool?  Essum { get; set; }
	}
}
