#pragma warning disable 1591

namespace ReportesPrueba.DSDataTableAdapters {

	public partial class TPRESTAMOSTableAdapter : global::System.ComponentModel.Component {
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
		public virtual int Delete(int Original_Unico, int Original_Oficina_Id, int Original_Prestamo_Id, global::System.Nullable<global::System.DateTime> Original_Fecha_Otorgado, int Original_Empresa_Id, global::System.Nullable<int> Original_Solicitud_Id, global::System.Nullable<int> Original_Factura_No, global::System.Nullable<int> Original_Entidad_Id, string Original_CedulaRNC, string Original_ANombre, global::System.Nullable<bool> Original_EsEmpleado, global::System.Nullable<int> Original_Motivo_Id, string Original_Codigo_Motivo_SIB, string Original_Tipo_Documento_SIB, string Original_Tipo_Garantia, string Original_Garantia_Id, string Original_Codigo_Garantia_SIB, global::System.Nullable<decimal> Original_Monto, global::System.Nullable<int> Original_Moneda_Id, string Original_Simbolo_Moneda, string Original_Concepto, global::System.Nullable<int> Original_Plazo, string Original_Forma_Pago_Capital, string Original_Forma_Pago_Interes, global::System.Nullable<decimal> Original_Tasa_Interes_Anual, string Original_Tipo_Saldo, global::System.Nullable<decimal> Original_Monto_Cuota, global::System.Nullable<decimal> Original_Tasa_Demora_Mensual, global::System.Nullable<global::System.DateTime> Original_Fecha_Primera_Cuota, global::System.Nullable<global::System.DateTime> Original_Fecha_Termino, global::System.Nullable<decimal> Original_Capital_Pendiente, global::System.Nullable<decimal> Original_Interes_Pendiente, global::System.Nullable<decimal> Original_Demora_Pendiente, global::System.Nullable<decimal> Original_Otros_Pendiente, global::System.Nullable<decimal> Original_Balance, global::System.Nullable<decimal> Original_Capital_P0_30, global::System.Nullable<decimal> Original_Capital_P31_90, global::System.Nullable<decimal> Original_Capital_P91, global::System.Nullable<decimal> Original_Capital_Castigado, global::System.Nullable<decimal> Original_Interes_P0_30, global::System.Nullable<decimal> Original_Interes_P31_90, global::System.Nullable<decimal> Original_Interes_P91_120, global::System.Nullable<decimal> Original_Interes_P121, global::System.Nullable<decimal> Original_Interes_Castigado, global::System.Nullable<global::System.DateTime> Original_Fecha_Ultimo_Abono, global::System.Nullable<int> Original_Dias_Atrazo, global::System.Nullable<int> Original_Dias_Atrazo_SIB, global::System.Nullable<int> Original_Evaluador_Id, string Original_Evaluador_Nombre, global::System.Nullable<int> Original_Supervisor_Id, string Original_Supervisor_Nombre, global::System.Nullable<int> Original_Oficial_Id, string Original_Oficial_Nombre, global::System.Nullable<int> Original_Zona_Id, string Original_Zona_Nombre, global::System.Nullable<int> Original_Sector_Id, string Original_Sector_Nombre, string Original_Estatus_Id, string Original_Estatus, global::System.Nullable<global::System.DateTime> Original_Fecha_Cancelado, string Original_Clasificacion, global::System.Nullable<global::System.DateTime> Original_Fecha_Ultimo_Devengo, global::System.Nullable<global::System.DateTime> Original_Fecha_Proximo_Devengo, global::System.Nullable<global::System.DateTime> Original_Fecha_Proximo_Pago, string Original_Proximo, string Original_Adicionado_Por, global::System.Nullable<global::System.DateTime> Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<global::System.DateTime> Original_Fecha_Modificado, global::System.Nullable<decimal> Original_Capital_Adjudicado, global::System.Nullable<decimal> Original_Interes_Adjudicado, global::System.Nullable<global::System.DateTime> Original_Fecha_Ult_Zonificacion, global::System.Nullable<int> Original_No_Cuota_VP, global::System.Nullable<decimal> Original_Capital_VP, global::System.Nullable<decimal> Original_Interes_VP, global::System.Nullable<decimal> Original_Demora_VP, global::System.Nullable<decimal> Original_Otros_VP, global::System.Nullable<decimal> Original_Total_VP, string Original_Rechazado_Por, global::System.Nullable<global::System.DateTime> Original_Rechazado_Fecha, string Original_Rechazado_Comentario, global::System.Nullable<int> Original_Forma_Cobro2, global::System.Nullable<int> Original_Forma_Cobro, string Original_Codigo_Anterior, global::System.Nullable<int> Original_Empleado_Id, global::System.Nullable<int> Original_Cantidad_Cuota_Pendiente, global::System.Nullable<int> Original_Cantidad_Cuota_Vencida, global::System.Nullable<int> Original_Cantidad_Cuota_Cobrada, string Original_Formula, global::System.Nullable<int> Original_Tipo_SIB) {
			((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Unico));
			((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((int)(Original_Oficina_Id));
			((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_Prestamo_Id));
			if ((Original_Fecha_Otorgado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((System.DateTime)(Original_Fecha_Otorgado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = global::System.DBNull.Value;
			}
			((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((int)(Original_Empresa_Id));
			if ((Original_Solicitud_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((int)(Original_Solicitud_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
			}
			if ((Original_Factura_No.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((int)(Original_Factura_No.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
			}
			if ((Original_Entidad_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((int)(Original_Entidad_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
			}
			if ((Original_CedulaRNC == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((string)(Original_CedulaRNC));
			}
			if ((Original_ANombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((string)(Original_ANombre));
			}
			if ((Original_EsEmpleado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((bool)(Original_EsEmpleado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
			}
			if ((Original_Motivo_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((int)(Original_Motivo_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
			}
			if ((Original_Codigo_Motivo_SIB == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((string)(Original_Codigo_Motivo_SIB));
			}
			if ((Original_Tipo_Documento_SIB == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((string)(Original_Tipo_Documento_SIB));
			}
			if ((Original_Tipo_Garantia == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((string)(Original_Tipo_Garantia));
			}
			if ((Original_Garantia_Id == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((string)(Original_Garantia_Id));
			}
			if ((Original_Codigo_Garantia_SIB == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = ((string)(Original_Codigo_Garantia_SIB));
			}
			if ((Original_Monto.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[30])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = ((decimal)(Original_Monto.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[30])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = global::System.DBNull.Value;
			}
			if ((Original_Moneda_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = ((int)(Original_Moneda_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = global::System.DBNull.Value;
			}
			if ((Original_Simbolo_Moneda == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = ((string)(Original_Simbolo_Moneda));
			}
			if ((Original_Concepto == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[37])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[37])).Value = ((string)(Original_Concepto));
			}
			if ((Original_Plazo.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[38])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[39])).Value = ((int)(Original_Plazo.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[38])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[39])).Value = global::System.DBNull.Value;
			}
			if ((Original_Forma_Pago_Capital == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[40])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[41])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[40])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[41])).Value = ((string)(Original_Forma_Pago_Capital));
			}
			if ((Original_Forma_Pago_Interes == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[42])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[43])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[42])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[43])).Value = ((string)(Original_Forma_Pago_Interes));
			}
			if ((Original_Tasa_Interes_Anual.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[44])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[45])).Value = ((decimal)(Original_Tasa_Interes_Anual.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[44])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[45])).Value = global::System.DBNull.Value;
			}
			if ((Original_Tipo_Saldo == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[46])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[47])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[46])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[47])).Value = ((string)(Original_Tipo_Saldo));
			}
			if ((Original_Monto_Cuota.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[48])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[49])).Value = ((decimal)(Original_Monto_Cuota.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[48])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[49])).Value = global::System.DBNull.Value;
			}
			if ((Original_Tasa_Demora_Mensual.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[50])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[51])).Value = ((decimal)(Original_Tasa_Demora_Mensual.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[50])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[51])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Primera_Cuota.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[52])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[53])).Value = ((System.DateTime)(Original_Fecha_Primera_Cuota.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[52])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[53])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Termino.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[54])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[55])).Value = ((System.DateTime)(Original_Fecha_Termino.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[54])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[55])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_Pendiente.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[56])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[57])).Value = ((decimal)(Original_Capital_Pendiente.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[56])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[57])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_Pendiente.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[58])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[59])).Value = ((decimal)(Original_Interes_Pendiente.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[58])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[59])).Value = global::System.DBNull.Value;
			}
			if ((Original_Demora_Pendiente.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[60])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[61])).Value = ((decimal)(Original_Demora_Pendiente.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[60])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[61])).Value = global::System.DBNull.Value;
			}
			if ((Original_Otros_Pendiente.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[62])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[63])).Value = ((decimal)(Original_Otros_Pendiente.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[62])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[63])).Value = global::System.DBNull.Value;
			}
			if ((Original_Balance.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[64])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[65])).Value = ((decimal)(Original_Balance.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[64])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[65])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_P0_30.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[66])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[67])).Value = ((decimal)(Original_Capital_P0_30.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[66])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[67])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_P31_90.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[68])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[69])).Value = ((decimal)(Original_Capital_P31_90.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[68])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[69])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_P91.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[70])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[71])).Value = ((decimal)(Original_Capital_P91.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[70])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[71])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_Castigado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[72])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[73])).Value = ((decimal)(Original_Capital_Castigado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[72])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[73])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_P0_30.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[74])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[75])).Value = ((decimal)(Original_Interes_P0_30.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[74])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[75])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_P31_90.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[76])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[77])).Value = ((decimal)(Original_Interes_P31_90.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[76])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[77])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_P91_120.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[78])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[79])).Value = ((decimal)(Original_Interes_P91_120.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[78])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[79])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_P121.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[80])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[81])).Value = ((decimal)(Original_Interes_P121.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[80])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[81])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_Castigado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[82])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[83])).Value = ((decimal)(Original_Interes_Castigado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[82])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[83])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Ultimo_Abono.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[84])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[85])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Abono.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[84])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[85])).Value = global::System.DBNull.Value;
			}
			if ((Original_Dias_Atrazo.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[86])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[87])).Value = ((int)(Original_Dias_Atrazo.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[86])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[87])).Value = global::System.DBNull.Value;
			}
			if ((Original_Dias_Atrazo_SIB.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[88])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[89])).Value = ((int)(Original_Dias_Atrazo_SIB.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[88])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[89])).Value = global::System.DBNull.Value;
			}
			if ((Original_Evaluador_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[90])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[91])).Value = ((int)(Original_Evaluador_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[90])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[91])).Value = global::System.DBNull.Value;
			}
			if ((Original_Evaluador_Nombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[92])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[93])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[92])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[93])).Value = ((string)(Original_Evaluador_Nombre));
			}
			if ((Original_Supervisor_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[94])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[95])).Value = ((int)(Original_Supervisor_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[94])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[95])).Value = global::System.DBNull.Value;
			}
			if ((Original_Supervisor_Nombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[96])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[97])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[96])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[97])).Value = ((string)(Original_Supervisor_Nombre));
			}
			if ((Original_Oficial_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[98])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[99])).Value = ((int)(Original_Oficial_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[98])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[99])).Value = global::System.DBNull.Value;
			}
			if ((Original_Oficial_Nombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[100])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[101])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[100])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[101])).Value = ((string)(Original_Oficial_Nombre));
			}
			if ((Original_Zona_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[102])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[103])).Value = ((int)(Original_Zona_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[102])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[103])).Value = global::System.DBNull.Value;
			}
			if ((Original_Zona_Nombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[104])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[105])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[104])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[105])).Value = ((string)(Original_Zona_Nombre));
			}
			if ((Original_Sector_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[106])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[107])).Value = ((int)(Original_Sector_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[106])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[107])).Value = global::System.DBNull.Value;
			}
			if ((Original_Sector_Nombre == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[108])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[109])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[108])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[109])).Value = ((string)(Original_Sector_Nombre));
			}
			if ((Original_Estatus_Id == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[110])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[111])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[110])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[111])).Value = ((string)(Original_Estatus_Id));
			}
			if ((Original_Estatus == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[112])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[113])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[112])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[113])).Value = ((string)(Original_Estatus));
			}
			if ((Original_Fecha_Cancelado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[114])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[115])).Value = ((System.DateTime)(Original_Fecha_Cancelado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[114])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[115])).Value = global::System.DBNull.Value;
			}
			if ((Original_Clasificacion == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[116])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[117])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[116])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[117])).Value = ((string)(Original_Clasificacion));
			}
			if ((Original_Fecha_Ultimo_Devengo.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[118])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[119])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Devengo.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[118])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[119])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Proximo_Devengo.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[120])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[121])).Value = ((System.DateTime)(Original_Fecha_Proximo_Devengo.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[120])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[121])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Proximo_Pago.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[122])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[123])).Value = ((System.DateTime)(Original_Fecha_Proximo_Pago.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[122])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[123])).Value = global::System.DBNull.Value;
			}
			if ((Original_Proximo == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[124])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[125])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[124])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[125])).Value = ((string)(Original_Proximo));
			}
			if ((Original_Adicionado_Por == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[126])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[127])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[126])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[127])).Value = ((string)(Original_Adicionado_Por));
			}
			if ((Original_Fecha_Adicionado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[128])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[129])).Value = ((System.DateTime)(Original_Fecha_Adicionado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[128])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[129])).Value = global::System.DBNull.Value;
			}
			if ((Original_Modificado_Por == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[130])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[131])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[130])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[131])).Value = ((string)(Original_Modificado_Por));
			}
			if ((Original_Fecha_Modificado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[132])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[133])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[132])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[133])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_Adjudicado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[134])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[135])).Value = ((decimal)(Original_Capital_Adjudicado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[134])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[135])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_Adjudicado.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[136])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[137])).Value = ((decimal)(Original_Interes_Adjudicado.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[136])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[137])).Value = global::System.DBNull.Value;
			}
			if ((Original_Fecha_Ult_Zonificacion.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[138])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[139])).Value = ((System.DateTime)(Original_Fecha_Ult_Zonificacion.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[138])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[139])).Value = global::System.DBNull.Value;
			}
			if ((Original_No_Cuota_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[140])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[141])).Value = ((int)(Original_No_Cuota_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[140])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[141])).Value = global::System.DBNull.Value;
			}
			if ((Original_Capital_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[142])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[143])).Value = ((decimal)(Original_Capital_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[142])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[143])).Value = global::System.DBNull.Value;
			}
			if ((Original_Interes_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[144])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[145])).Value = ((decimal)(Original_Interes_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[144])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[145])).Value = global::System.DBNull.Value;
			}
			if ((Original_Demora_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[146])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[147])).Value = ((decimal)(Original_Demora_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[146])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[147])).Value = global::System.DBNull.Value;
			}
			if ((Original_Otros_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[148])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[149])).Value = ((decimal)(Original_Otros_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[148])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[149])).Value = global::System.DBNull.Value;
			}
			if ((Original_Total_VP.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[150])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[151])).Value = ((decimal)(Original_Total_VP.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[150])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[151])).Value = global::System.DBNull.Value;
			}
			if ((Original_Rechazado_Por == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[152])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[153])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[152])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[153])).Value = ((string)(Original_Rechazado_Por));
			}
			if ((Original_Rechazado_Fecha.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[154])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[155])).Value = ((System.DateTime)(Original_Rechazado_Fecha.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[154])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[155])).Value = global::System.DBNull.Value;
			}
			if ((Original_Rechazado_Comentario == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[156])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[157])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[156])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[157])).Value = ((string)(Original_Rechazado_Comentario));
			}
			if ((Original_Forma_Cobro2.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[158])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[159])).Value = ((int)(Original_Forma_Cobro2.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[158])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[159])).Value = global::System.DBNull.Value;
			}
			if ((Original_Forma_Cobro.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[160])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[161])).Value = ((int)(Original_Forma_Cobro.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[160])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[161])).Value = global::System.DBNull.Value;
			}
			if ((Original_Codigo_Anterior == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[162])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[163])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[162])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[163])).Value = ((string)(Original_Codigo_Anterior));
			}
			if ((Original_Empleado_Id.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[164])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[165])).Value = ((int)(Original_Empleado_Id.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[164])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[165])).Value = global::System.DBNull.Value;
			}
			if ((Original_Cantidad_Cuota_Pendiente.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[166])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[167])).Value = ((int)(Original_Cantidad_Cuota_Pendiente.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[166])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[167])).Value = global::System.DBNull.Value;
			}
			if ((Original_Cantidad_Cuota_Vencida.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[168])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[169])).Value = ((int)(Original_Cantidad_Cuota_Vencida.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[168])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[169])).Value = global::System.DBNull.Value;
			}
			if ((Original_Cantidad_Cuota_Cobrada.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[170])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[171])).Value = ((int)(Original_Cantidad_Cuota_Cobrada.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[170])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[171])).Value = global::System.DBNull.Value;
			}
			if ((Original_Formula == null)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[172])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[173])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[172])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[173])).Value = ((string)(Original_Formula));
			}
			if ((Original_Tipo_SIB.HasValue == true)) {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[174])).Value = ((object)(0));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[175])).Value = ((int)(Original_Tipo_SIB.Value));
			}
			else {
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[174])).Value = ((object)(1));
				((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[175])).Value = global::System.DBNull.Value;
			}
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
				this.Adapter.DeleteCommand.Connection.Open();
			}
			try {
				int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally {
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.DeleteCommand.Connection.Close();
				}
			}
		}
	}
}

#pragma warning restore 1591
