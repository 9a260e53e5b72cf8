/*
 * Holds one record as public auto-properties with no logic or checks between members.
 */
using System;

namespace WelneRa
{
	public class Tconta_Enlaces_Cuentas
	{
		public int  Unico { get; set; }
		public int  Enlace_Id { get; set; }
		public string  Codigo { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Esdebito and Escredito are independent bool? values, each true, false or null. Nothing
		/// here stops both from being true, or both from being null.
		/// </summary>
		public bool?  Esdebito { get; set; }
		public bool?  Escredito { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public string  Cuenta_Contable { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		/// <summary>
		/// Empresa_Id and Oficina_Id are int? here, unlike the int Empresa_Id of Tconta_Diario.
		/// Copying into that class needs a null check or a fallback value.
		/// </summary>
		public int?  Empresa_Id { get; set; }
		public int?  Oficina_Id { get; set; }
		public bool  Essistema { get; set; }
	}
}
