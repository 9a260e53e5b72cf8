/*
 * Carries one record as public auto-properties with no validation or behavior, so non-nullable
 * members start at their C# defaults until assigned.
 */
using System;

namespace WelneRa
{
	public class Tconta_Diario
	{
		public int  Unico { get; set; }
		public int  Asiento_Id { get; set; }
		public int  Empresa_Id { get; set; }
		public int  Oficina_Id { get; set; }
		public int  Asiento_No { get; set; }
		/// <summary>
		/// Fecha is a non-nullable DateTime, so a record built without setting it holds
		/// DateTime.MinValue, not null.
		/// </summary>
		public DateTime  Fecha { get; set; }
		/// <summary>
		/// Mes is int? here and is stored apart from Fecha. The class never derives it from
		/// Fecha.Month, so the two can disagree or Mes can stay null.
		/// </summary>
		public int?  Mes { get; set; }
		public string  Tipo_Movimiento { get; set; }
		public string  Referencia { get; set; }
		/// <summary>
		/// Monto is a non-nullable decimal that starts at 0m. It is a stored value, not a sum
		/// computed from any other record.
		/// </summary>
		public decimal  Monto { get; set; }
		public string  Concepto { get; set; }
		public bool  Essistema { get; set; }
		public bool  Esnulo { get; set; }
		public bool  Esactualizado { get; set; }
		public DateTime?  Fecha_Actualizado { get; set; }
		public string  Estatus_Id { get; set; }
		public string  Estatus { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public string  Codigo_Aplicacion { get; set; }
		public string  Codigo_Transaccion { get; set; }
		public int?  Subtransaccion_Id { get; set; }
		public string  Anulado_Por { get; set; }
		public DateTime?  Fecha_Anulado { get; set; }
		public string  Comentario_Anulacion { get; set; }
		public int?  Tipoautom { get; set; }
		public bool?  Esplantilla { get; set; }
		public string  Plantilla_Concepto { get; set; }
	}
}
