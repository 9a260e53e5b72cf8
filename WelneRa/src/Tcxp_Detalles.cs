/*
 * Holds one record as public auto-properties, all nullable except Unico, with no computation
 * between members.
 */
using System;

namespace WelneRa
{
	public class Tcxp_Detalles
	{
		public int  Unico { get; set; }
		/// <summary>
		/// Identificador_Id is long?, so it must be checked for null before it is used as a key.
		/// </summary>
		public long?  Identificador_Id { get; set; }
		public int?  Producto_Id { get; set; }
		public int?  Categoria_Id { get; set; }
		public int?  Marca_Id { get; set; }
		public string  Descripcion { get; set; }
		/// <summary>
		/// Cantidad is decimal? here, so it can hold fractional quantities such as 2.5m, unlike the
		/// int Cantidad of Tcxp_Compras_Ordenes_Detalles.
		/// </summary>
		public decimal?  Cantidad { get; set; }
		public decimal?  Precio { get; set; }
		/// <summary>
		/// Sub_Total through Monto_Apagar are independent decimal? values with no formula between
		/// them, so each one must be set by the caller.
		/// </summary>
		public decimal?  Sub_Total { get; set; }
		public decimal?  Descuento { get; set; }
		public decimal?  Neto { get; set; }
		public decimal?  Tasa_Itbis { get; set; }
		public decimal?  Itbis { get; set; }
		public decimal?  Total { get; set; }
		public decimal?  Retencion_Itbis { get; set; }
		public decimal?  Retencion_Neto { get; set; }
		public decimal?  Monto_Apagar { get; set; }
		public bool?  Esnulo { get; set; }
		public DateTime?  Fecha_Deleted { get; set; }
		/// <summary>
		/// Orden_Id is int? here but long in the purchase-order classes. Comparing with those
		/// promotes the int, while copying a long into it needs an explicit cast.
		/// </summary>
		public int?  Orden_Id { get; set; }
		public int?  Item_Numero { get; set; }
		public string  Adicionado_Por { get; set; }
		public DateTime?  Fecha_Adicionado { get; set; }
		public string  Modificado_Por { get; set; }
		public DateTime?  Fecha_Modificado { get; set; }
		/// <summary>
		/// Esexcentoitbis and Precioconitbis are bool? flags that are only stored. Nothing here
		/// adjusts Precio or Itbis according to them.
		/// </summary>
		public bool?  Esexcentoitbis { get; set; }
		public bool?  Precioconitbis { get; set; }
		public bool?  Esinventario { get; set; }
		public string  Umedida_Id { get; set; }
		public long?  Requisicion_Id { get; set; }
		public decimal?  Cantidad_Recibida { get; set; }
		public bool?  Esservicio { get; set; }
		public string  Cuenta_Contable { get; set; }
		public string  Descripcion_Cuenta { get; set; }
		/// <summary>
		/// Codigo_Auxiliar is long? here but int in Tconta_Diario_Detalle. Copying across needs a
		/// null check and an explicit cast.
		/// </summary>
		public long?  Codigo_Auxiliar { get; set; }
		public int?  Indicador_Facturacion { get; set; }
		public int?  Codigo_dgii { get; set; }
	}
}
