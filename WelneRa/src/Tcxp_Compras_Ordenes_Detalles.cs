/*
 * Holds one record as public auto-properties with no computation.
 */
using System;

namespace WelneRa
{
	public class Tcxp_Compras_Ordenes_Detalles
	{
		public int  Unico { get; set; }
		public long  Orden_Id { get; set; }
		public int  Empresa_Id { get; set; }
		public int  Oficina_Id { get; set; }
		public int  Producto_Id { get; set; }
		public int  Categoria_Id { get; set; }
		public int  Marca_Id { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Cantidad is an int while Cantidad_Recibida is a decimal. Comparing them promotes
		/// Cantidad to decimal, so 5 against 4.5m works without a cast.
		/// </summary>
		public int  Cantidad { get; set; }
		public decimal  Precio { get; set; }
		/// <summary>
		/// Sub_Total, Tasa_Itbis, Itbis and Total are non-nullable stored values that start at 0m.
		/// Changing Cantidad or Precio does not update them.
		/// </summary>
		public decimal  Sub_Total { get; set; }
		public decimal  Tasa_Itbis { get; set; }
		public decimal  Itbis { get; set; }
		public decimal  Total { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		public bool  Esnulo { get; set; }
		public decimal  Cantidad_Recibida { get; set; }
	}
}
