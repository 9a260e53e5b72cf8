/*
 * Sends one edited loan row to the database by filling the adapter's update command and running it
 * once. The caller passes every column twice: first the new values, then the values the row had
 * when it was read. The new values fill parameter slots 0 to 88. The read values fill slots 89 to
 * 264, and most of them come as a pair of a null flag and a value. Slots are filled by index, so
 * the argument order must match the parameter order of UpdateCommand. The connection is opened for
 * the call only if it was not already open, and it is closed afterwards only in that case.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TPRESTAMOSTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Binds all 265 parameters of UpdateCommand by position and runs the command once,
        /// returning the rows-affected count that ExecuteNonQuery reports. Every binding overwrites
        /// the slot's Value, so values left over from an earlier call never carry into this one.
        /// Each nullable or string argument that has no value becomes DBNull.Value; plain int
        /// arguments are always written as given. The DataObjectMethod attribute marks this
        /// overload as the default Update method for design-time data binding. The command text and
        /// its parameters are built elsewhere in the class, so this overload needs that setup to
        /// have run before it is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(
                    int Oficina_Id, 
                    int Prestamo_Id, 
                    global::System.Nullable<global::System.DateTime> Fecha_Otorgado, 
                    int Empresa_Id, 
                    global::System.Nullable<int> Solicitud_Id, 
                    global::System.Nullable<int> Factura_No, 
                    global::System.Nullable<int> Entidad_Id, 
                    string CedulaRNC, 
                    string ANombre, 
                    global::System.Nullable<bool> EsEmpleado, 
                    global::System.Nullable<int> Motivo_Id, 
                    string Codigo_Motivo_SIB, 
                    string Tipo_Documento_SIB, 
                    string Tipo_Garantia, 
                    string Garantia_Id, 
                    string Codigo_Garantia_SIB, 
                    global::System.Nullable<decimal> Monto, 
                    global::System.Nullable<int> Moneda_Id, 
                    string Simbolo_Moneda, 
                    string Concepto, 
                    global::System.Nullable<int> Plazo, 
                    string Forma_Pago_Capital, 
                    string Forma_Pago_Interes, 
                    global::System.Nullable<decimal> Tasa_Interes_Anual, 
                    string Tipo_Saldo, 
                    global::System.Nullable<decimal> Monto_Cuota, 
                    global::System.Nullable<decimal> Tasa_Demora_Mensual, 
                    global::System.Nullable<global::System.DateTime> Fecha_Primera_Cuota, 
                    global::System.Nullable<global::System.DateTime> Fecha_Termino, 
                    global::System.Nullable<decimal> Capital_Pendiente, 
                    global::System.Nullable<decimal> Interes_Pendiente, 
                    global::System.Nullable<decimal> Demora_Pendiente, 
                    global::System.Nullable<decimal> Otros_Pendiente, 
                    global::System.Nullable<decimal> Balance, 
                    global::System.Nullable<decimal> Capital_P0_30, 
                    global::System.Nullable<decimal> Capital_P31_90, 
                    global::System.Nullable<decimal> Capital_P91, 
                    global::System.Nullable<decimal> Capital_Castigado, 
                    global::System.Nullable<decimal> Interes_P0_30, 
                    global::System.Nullable<decimal> Interes_P31_90, 
                    global::System.Nullable<decimal> Interes_P91_120, 
                    global::System.Nullable<decimal> Interes_P121, 
                    global::System.Nullable<decimal> Interes_Castigado, 
                    global::System.Nullable<global::System.DateTime> Fecha_Ultimo_Abono, 
                    global::System.Nullable<int> Dias_Atrazo, 
                    global::System.Nullable<int> Dias_Atrazo_SIB, 
                    global::System.Nullable<int> Evaluador_Id, 
                    string Evaluador_Nombre, 
                    global::System.Nullable<int> Supervisor_Id, 
                    string Supervisor_Nombre, 
                    global::System.Nullable<int> Oficial_Id, 
                    string Oficial_Nombre, 
                    global::System.Nullable<int> Zona_Id, 
                    string Zona_Nombre, 
                    global::System.Nullable<int> Sector_Id, 
                    string Sector_Nombre, 
                    string Estatus_Id, 
                    string Estatus, 
                    global::System.Nullable<global::System.DateTime> Fecha_Cancelado, 
                    string Clasificacion, 
                    global::System.Nullable<global::System.DateTime> Fecha_Ultimo_Devengo, 
                    global::System.Nullable<global::System.DateTime> Fecha_Proximo_Devengo, 
                    global::System.Nullable<global::System.DateTime> Fecha_Proximo_Pago, 
                    string Proximo, 
                    string Adicionado_Por, 
                    global::System.Nullable<global::System.DateTime> Fecha_Adicionado, 
                    string Modificado_Por, 
                    global::System.Nullable<global::System.DateTime> Fecha_Modificado, 
                    global::System.Nullable<decimal> Capital_Adjudicado, 
                    global::System.Nullable<decimal> Interes_Adjudicado, 
                    global::System.Nullable<global::System.DateTime> Fecha_Ult_Zonificacion, 
                    global::System.Nullable<int> No_Cuota_VP, 
                    global::System.Nullable<decimal> Capital_VP, 
                    global::System.Nullable<decimal> Interes_VP, 
                    global::System.Nullable<decimal> Demora_VP, 
                    global::System.Nullable<decimal> Otros_VP, 
                    global::System.Nullable<decimal> Total_VP, 
                    string Rechazado_Por, 
                    global::System.Nullable<global::System.DateTime> Rechazado_Fecha, 
                    string Rechazado_Comentario, 
                    global::System.Nullable<int> Forma_Cobro2, 
                    global::System.Nullable<int> Forma_Cobro, 
                    string Codigo_Anterior, 
                    global::System.Nullable<int> Empleado_Id, 
                    global::System.Nullable<int> Cantidad_Cuota_Pendiente, 
                    global::System.Nullable<int> Cantidad_Cuota_Vencida, 
                    global::System.Nullable<int> Cantidad_Cuota_Cobrada, 
                    string Formula, 
                    global::System.Nullable<int> Tipo_SIB, 
                    int Original_Unico, 
                    int Original_Oficina_Id, 
                    int Original_Prestamo_Id, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Otorgado, 
                    int Original_Empresa_Id, 
                    global::System.Nullable<int> Original_Solicitud_Id, 
                    global::System.Nullable<int> Original_Factura_No, 
                    global::System.Nullable<int> Original_Entidad_Id, 
                    string Original_CedulaRNC, 
                    string Original_ANombre, 
                    global::System.Nullable<bool> Original_EsEmpleado, 
                    global::System.Nullable<int> Original_Motivo_Id, 
                    string Original_Codigo_Motivo_SIB, 
                    string Original_Tipo_Documento_SIB, 
                    string Original_Tipo_Garantia, 
                    string Original_Garantia_Id, 
                    string Original_Codigo_Garantia_SIB, 
                    global::System.Nullable<decimal> Original_Monto, 
                    global::System.Nullable<int> Original_Moneda_Id, 
                    string Original_Simbolo_Moneda, 
                    string Original_Concepto, 
                    global::System.Nullable<int> Original_Plazo, 
                    string Original_Forma_Pago_Capital, 
                    string Original_Forma_Pago_Interes, 
                    global::System.Nullable<decimal> Original_Tasa_Interes_Anual, 
                    string Original_Tipo_Saldo, 
                    global::System.Nullable<decimal> Original_Monto_Cuota, 
                    global::System.Nullable<decimal> Original_Tasa_Demora_Mensual, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Primera_Cuota, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Termino, 
                    global::System.Nullable<decimal> Original_Capital_Pendiente, 
                    global::System.Nullable<decimal> Original_Interes_Pendiente, 
                    global::System.Nullable<decimal> Original_Demora_Pendiente, 
                    global::System.Nullable<decimal> Original_Otros_Pendiente, 
                    global::System.Nullable<decimal> Original_Balance, 
                    global::System.Nullable<decimal> Original_Capital_P0_30, 
                    global::System.Nullable<decimal> Original_Capital_P31_90, 
                    global::System.Nullable<decimal> Original_Capital_P91, 
                    global::System.Nullable<decimal> Original_Capital_Castigado, 
                    global::System.Nullable<decimal> Original_Interes_P0_30, 
                    global::System.Nullable<decimal> Original_Interes_P31_90, 
                    global::System.Nullable<decimal> Original_Interes_P91_120, 
                    global::System.Nullable<decimal> Original_Interes_P121, 
                    global::System.Nullable<decimal> Original_Interes_Castigado, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Ultimo_Abono, 
                    global::System.Nullable<int> Original_Dias_Atrazo, 
                    global::System.Nullable<int> Original_Dias_Atrazo_SIB, 
                    global::System.Nullable<int> Original_Evaluador_Id, 
                    string Original_Evaluador_Nombre, 
                    global::System.Nullable<int> Original_Supervisor_Id, 
                    string Original_Supervisor_Nombre, 
                    global::System.Nullable<int> Original_Oficial_Id, 
                    string Original_Oficial_Nombre, 
                    global::System.Nullable<int> Original_Zona_Id, 
                    string Original_Zona_Nombre, 
                    global::System.Nullable<int> Original_Sector_Id, 
                    string Original_Sector_Nombre, 
                    string Original_Estatus_Id, 
                    string Original_Estatus, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Cancelado, 
                    string Original_Clasificacion, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Ultimo_Devengo, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Proximo_Devengo, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Proximo_Pago, 
                    string Original_Proximo, 
                    string Original_Adicionado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Adicionado, 
                    string Original_Modificado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Modificado, 
                    global::System.Nullable<decimal> Original_Capital_Adjudicado, 
                    global::System.Nullable<decimal> Original_Interes_Adjudicado, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Ult_Zonificacion, 
                    global::System.Nullable<int> Original_No_Cuota_VP, 
                    global::System.Nullable<decimal> Original_Capital_VP, 
                    global::System.Nullable<decimal> Original_Interes_VP, 
                    global::System.Nullable<decimal> Original_Demora_VP, 
                    global::System.Nullable<decimal> Original_Otros_VP, 
                    global::System.Nullable<decimal> Original_Total_VP, 
                    string Original_Rechazado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Rechazado_Fecha, 
                    string Original_Rechazado_Comentario, 
                    global::System.Nullable<int> Original_Forma_Cobro2, 
                    global::System.Nullable<int> Original_Forma_Cobro, 
                    string Original_Codigo_Anterior, 
                    global::System.Nullable<int> Original_Empleado_Id, 
                    global::System.Nullable<int> Original_Cantidad_Cuota_Pendiente, 
                    global::System.Nullable<int> Original_Cantidad_Cuota_Vencida, 
                    global::System.Nullable<int> Original_Cantidad_Cuota_Cobrada, 
                    string Original_Formula, 
                    global::System.Nullable<int> Original_Tipo_SIB) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Oficina_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(Prestamo_Id));
            // Fecha_Otorgado fills slot 2; a null DateTime? becomes DBNull.Value, because a bare
            // null Value would not send a database NULL. Slots 0, 1 and 3 above take plain ints
            // and need no check.
            if ((Fecha_Otorgado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((System.DateTime)(Fecha_Otorgado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(Empresa_Id));
            // Solicitud_Id fills slot 4. Like every nullable in this method, it is tested with
            // HasValue, and a missing value turns into DBNull.Value instead of zero.
            if ((Solicitud_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((int)(Solicitud_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // Factura_No fills slot 5; a null int? is sent as DBNull.Value, so the column gets
            // NULL rather than 0.
            if ((Factura_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((int)(Factura_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // Entidad_Id fills slot 6, with the same HasValue test; a missing value is sent as
            // DBNull.Value.
            if ((Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            // CedulaRNC fills slot 7. String checks test for null first, so the DBNull branch
            // comes before the value branch. An empty string is not null and is sent as an empty
            // value.
            if ((CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(CedulaRNC));
            }
            // ANombre fills slot 8; only a null reference becomes DBNull.Value, and "" or
            // whitespace is written as given.
            if ((ANombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(ANombre));
            }
            // EsEmpleado fills slot 9 as a bool; a null bool? becomes DBNull.Value, so the three
            // states true, false and missing stay distinct.
            if ((EsEmpleado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((bool)(EsEmpleado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Motivo_Id fills slot 10; a missing int? is sent as DBNull.Value.
            if ((Motivo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((int)(Motivo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // Codigo_Motivo_SIB fills slot 11; a null string becomes DBNull.Value, and an empty
            // one is sent as an empty value.
            if ((Codigo_Motivo_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Codigo_Motivo_SIB));
            }
            // Tipo_Documento_SIB fills slot 12; the null test decides between DBNull.Value and the
            // string itself.
            if ((Tipo_Documento_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Tipo_Documento_SIB));
            }
            // Tipo_Garantia fills slot 13; a null string is sent as DBNull.Value.
            if ((Tipo_Garantia == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Tipo_Garantia));
            }
            // Garantia_Id fills slot 14 and is a string despite its name, so it follows the string
            // rule: null becomes DBNull.Value and any other text is sent as is.
            if ((Garantia_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Garantia_Id));
            }
            // Codigo_Garantia_SIB fills slot 15; null becomes DBNull.Value.
            if ((Codigo_Garantia_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Codigo_Garantia_SIB));
            }
            // Monto fills slot 16 as a decimal; a missing value becomes DBNull.Value, so no 0m is
            // written in its place.
            if ((Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // Moneda_Id fills slot 17; a missing int? is sent as DBNull.Value.
            if ((Moneda_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(Moneda_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // Simbolo_Moneda fills slot 18; a null string becomes DBNull.Value.
            if ((Simbolo_Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((string)(Simbolo_Moneda));
            }
            // Concepto fills slot 19; a null string becomes DBNull.Value and an empty string is
            // kept as empty.
            if ((Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((string)(Concepto));
            }
            // Plazo fills slot 20 as an int; a missing value is sent as DBNull.Value.
            if ((Plazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((int)(Plazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Forma_Pago_Capital fills slot 21; a null string becomes DBNull.Value.
            if ((Forma_Pago_Capital == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((string)(Forma_Pago_Capital));
            }
            // Forma_Pago_Interes fills slot 22; a null string becomes DBNull.Value.
            if ((Forma_Pago_Interes == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((string)(Forma_Pago_Interes));
            }
            // Tasa_Interes_Anual fills slot 23 as a decimal; a missing rate becomes DBNull.Value
            // rather than a zero rate.
            if ((Tasa_Interes_Anual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((decimal)(Tasa_Interes_Anual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // Tipo_Saldo fills slot 24; a null string becomes DBNull.Value.
            if ((Tipo_Saldo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((string)(Tipo_Saldo));
            }
            // Monto_Cuota fills slot 25 as a decimal; a missing value is sent as DBNull.Value.
            if ((Monto_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((decimal)(Monto_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Tasa_Demora_Mensual fills slot 26 as a decimal; a missing value becomes
            // DBNull.Value.
            if ((Tasa_Demora_Mensual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((decimal)(Tasa_Demora_Mensual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // Fecha_Primera_Cuota fills slot 27 as a DateTime; a missing date becomes
            // DBNull.Value, so no default DateTime is written.
            if ((Fecha_Primera_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((System.DateTime)(Fecha_Primera_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Fecha_Termino fills slot 28; a missing date is sent as DBNull.Value.
            if ((Fecha_Termino.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((System.DateTime)(Fecha_Termino.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Capital_Pendiente fills slot 29 as a decimal; a missing value becomes DBNull.Value.
            if ((Capital_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((decimal)(Capital_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            // Interes_Pendiente fills slot 30; a missing decimal becomes DBNull.Value.
            if ((Interes_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((decimal)(Interes_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Demora_Pendiente fills slot 31; a missing decimal becomes DBNull.Value.
            if ((Demora_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((decimal)(Demora_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            // Otros_Pendiente fills slot 32; a missing decimal becomes DBNull.Value.
            if ((Otros_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((decimal)(Otros_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Balance fills slot 33. The method does not check it against the other amounts; each
            // value is sent exactly as passed, or as DBNull.Value when missing.
            if ((Balance.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((decimal)(Balance.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Capital_P0_30 fills slot 34; a missing decimal becomes DBNull.Value.
            if ((Capital_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((decimal)(Capital_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            // Capital_P31_90 fills slot 35; a missing decimal becomes DBNull.Value.
            if ((Capital_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((decimal)(Capital_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // Capital_P91 fills slot 36; a missing decimal becomes DBNull.Value.
            if ((Capital_P91.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((decimal)(Capital_P91.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // Capital_Castigado fills slot 37; a missing decimal becomes DBNull.Value.
            if ((Capital_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((decimal)(Capital_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // Interes_P0_30 fills slot 38; a missing decimal becomes DBNull.Value.
            if ((Interes_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((decimal)(Interes_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            // Interes_P31_90 fills slot 39; a missing decimal becomes DBNull.Value.
            if ((Interes_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((decimal)(Interes_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            // Interes_P91_120 fills slot 40; a missing decimal becomes DBNull.Value.
            if ((Interes_P91_120.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((decimal)(Interes_P91_120.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            // Interes_P121 fills slot 41; a missing decimal becomes DBNull.Value.
            if ((Interes_P121.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((decimal)(Interes_P121.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            // Interes_Castigado fills slot 42; a missing decimal becomes DBNull.Value.
            if ((Interes_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((decimal)(Interes_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            // Fecha_Ultimo_Abono fills slot 43; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Ultimo_Abono.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((System.DateTime)(Fecha_Ultimo_Abono.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            // Dias_Atrazo fills slot 44 as an int; a missing count becomes DBNull.Value, so NULL
            // and zero stay different.
            if ((Dias_Atrazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((int)(Dias_Atrazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            // Dias_Atrazo_SIB fills slot 45; it is bound on its own, apart from Dias_Atrazo, and a
            // missing value becomes DBNull.Value.
            if ((Dias_Atrazo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((int)(Dias_Atrazo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Evaluador_Id fills slot 46; a missing int? becomes DBNull.Value.
            if ((Evaluador_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((int)(Evaluador_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Evaluador_Nombre fills slot 47. Nothing ties it to Evaluador_Id, so an id and a name
            // can be sent that do not agree.
            if ((Evaluador_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((string)(Evaluador_Nombre));
            }
            // Supervisor_Id fills slot 48; a missing int? becomes DBNull.Value.
            if ((Supervisor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = ((int)(Supervisor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Supervisor_Nombre fills slot 49; a null string becomes DBNull.Value.
            if ((Supervisor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = ((string)(Supervisor_Nombre));
            }
            // Oficial_Id fills slot 50; a missing int? becomes DBNull.Value.
            if ((Oficial_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = ((int)(Oficial_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            // Oficial_Nombre fills slot 51; a null string becomes DBNull.Value.
            if ((Oficial_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = ((string)(Oficial_Nombre));
            }
            // Zona_Id fills slot 52; a missing int? becomes DBNull.Value.
            if ((Zona_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = ((int)(Zona_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Zona_Nombre fills slot 53; a null string becomes DBNull.Value.
            if ((Zona_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = ((string)(Zona_Nombre));
            }
            // Sector_Id fills slot 54; a missing int? becomes DBNull.Value.
            if ((Sector_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = ((int)(Sector_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            // Sector_Nombre fills slot 55; a null string becomes DBNull.Value.
            if ((Sector_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = ((string)(Sector_Nombre));
            }
            // Estatus_Id fills slot 56 and is a string, so it uses the null test rather than
            // HasValue.
            if ((Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = ((string)(Estatus_Id));
            }
            // Estatus fills slot 57; a null string becomes DBNull.Value and is bound on its own,
            // apart from Estatus_Id.
            if ((Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = ((string)(Estatus));
            }
            // Fecha_Cancelado fills slot 58; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Cancelado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = ((System.DateTime)(Fecha_Cancelado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            // Clasificacion fills slot 59; a null string becomes DBNull.Value.
            if ((Clasificacion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = ((string)(Clasificacion));
            }
            // Fecha_Ultimo_Devengo fills slot 60; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Ultimo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = ((System.DateTime)(Fecha_Ultimo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            // Fecha_Proximo_Devengo fills slot 61; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Proximo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((System.DateTime)(Fecha_Proximo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            // Fecha_Proximo_Pago fills slot 62; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Proximo_Pago.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = ((System.DateTime)(Fecha_Proximo_Pago.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            // Proximo fills slot 63 and is a string, not a date; null becomes DBNull.Value.
            if ((Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((string)(Proximo));
            }
            // Adicionado_Por fills slot 64. The method writes whatever the caller passes and does
            // not fill it in itself; null becomes DBNull.Value.
            if ((Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = ((string)(Adicionado_Por));
            }
            // Fecha_Adicionado fills slot 65 from the argument alone, with no clock read here; a
            // missing date becomes DBNull.Value.
            if ((Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            // Modificado_Por fills slot 66; the caller must supply it, and null becomes
            // DBNull.Value.
            if ((Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = ((string)(Modificado_Por));
            }
            // Fecha_Modificado fills slot 67 from the argument, not from the current time; a
            // missing date becomes DBNull.Value.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            // Capital_Adjudicado fills slot 68; a missing decimal becomes DBNull.Value.
            if ((Capital_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = ((decimal)(Capital_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            // Interes_Adjudicado fills slot 69; a missing decimal becomes DBNull.Value.
            if ((Interes_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = ((decimal)(Interes_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            // Fecha_Ult_Zonificacion fills slot 70; a missing DateTime becomes DBNull.Value.
            if ((Fecha_Ult_Zonificacion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = ((System.DateTime)(Fecha_Ult_Zonificacion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            // No_Cuota_VP fills slot 71 as an int; a missing value becomes DBNull.Value.
            if ((No_Cuota_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = ((int)(No_Cuota_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // Capital_VP fills slot 72; a missing decimal becomes DBNull.Value.
            if ((Capital_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = ((decimal)(Capital_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            // Interes_VP fills slot 73; a missing decimal becomes DBNull.Value.
            if ((Interes_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = ((decimal)(Interes_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            // Demora_VP fills slot 74; a missing decimal becomes DBNull.Value.
            if ((Demora_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = ((decimal)(Demora_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            // Otros_VP fills slot 75; a missing decimal becomes DBNull.Value.
            if ((Otros_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = ((decimal)(Otros_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            // Total_VP fills slot 76 exactly as passed. It is not computed from slots 72 to 75, so
            // the caller keeps these values consistent.
            if ((Total_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = ((decimal)(Total_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            // Rechazado_Por fills slot 77; a null string becomes DBNull.Value.
            if ((Rechazado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = ((string)(Rechazado_Por));
            }
            // Rechazado_Fecha fills slot 78; a missing DateTime becomes DBNull.Value.
            if ((Rechazado_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = ((System.DateTime)(Rechazado_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            // Rechazado_Comentario fills slot 79; a null string becomes DBNull.Value, and an empty
            // comment is kept as empty.
            if ((Rechazado_Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = ((string)(Rechazado_Comentario));
            }
            // Forma_Cobro2 fills slot 80, before Forma_Cobro in slot 81. Swapping these two
            // arguments would swap the columns with no error raised.
            if ((Forma_Cobro2.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = ((int)(Forma_Cobro2.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            // Forma_Cobro fills slot 81; a missing int? becomes DBNull.Value.
            if ((Forma_Cobro.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = ((int)(Forma_Cobro.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = global::System.DBNull.Value;
            }
            // Codigo_Anterior fills slot 82; a null string becomes DBNull.Value.
            if ((Codigo_Anterior == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = ((string)(Codigo_Anterior));
            }
            // Empleado_Id fills slot 83 and is not checked against EsEmpleado in slot 9; a missing
            // value becomes DBNull.Value.
            if ((Empleado_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = ((int)(Empleado_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Pendiente fills slot 84; a missing int? becomes DBNull.Value.
            if ((Cantidad_Cuota_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = ((int)(Cantidad_Cuota_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Vencida fills slot 85; a missing int? becomes DBNull.Value.
            if ((Cantidad_Cuota_Vencida.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = ((int)(Cantidad_Cuota_Vencida.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Cobrada fills slot 86; a missing int? becomes DBNull.Value.
            if ((Cantidad_Cuota_Cobrada.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = ((int)(Cantidad_Cuota_Cobrada.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = global::System.DBNull.Value;
            }
            // Formula fills slot 87 as plain text; the string is only passed on as a parameter,
            // and null becomes DBNull.Value.
            if ((Formula == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = ((string)(Formula));
            }
            // Tipo_SIB fills slot 88, the last of the new values. Original_Unico,
            // Original_Oficina_Id and Original_Prestamo_Id then fill slots 89 to 91 as plain ints
            // with no null flag.
            if ((Tipo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = ((int)(Tipo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = ((int)(Original_Unico));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = ((int)(Original_Oficina_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = ((int)(Original_Prestamo_Id));
            // From here each nullable original takes two slots: a flag and then the value.
            // Original_Fecha_Otorgado sets slot 92 to 0 with the date in slot 93 when present, or
            // to 1 with DBNull.Value when missing. Slot 94, Original_Empresa_Id, is a plain int
            // and breaks the pairing, so the next pair begins at 95.
            if ((Original_Fecha_Otorgado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((System.DateTime)(Original_Fecha_Otorgado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = ((int)(Original_Empresa_Id));
            // Original_Solicitud_Id uses flag slot 95 and value slot 96. For example, 42 gives 0
            // and 42, while null gives 1 and DBNull.Value.
            if ((Original_Solicitud_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = ((int)(Original_Solicitud_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = global::System.DBNull.Value;
            }
            // Original_Factura_No uses flag slot 97 and value slot 98: 0 and the number when
            // present, 1 and DBNull.Value when missing.
            if ((Original_Factura_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = ((int)(Original_Factura_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = global::System.DBNull.Value;
            }
            // Original_Entidad_Id uses slots 99 and 100. The flag is 1 only when the original had
            // no value.
            if ((Original_Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = ((int)(Original_Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = global::System.DBNull.Value;
            }
            // Original_CedulaRNC uses slots 101 and 102. Because strings are tested for null
            // first, the branch that sets the flag to 1 comes first here, the reverse of the
            // nullable blocks. An empty original string gets flag 0 and the value "".
            if ((Original_CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = ((string)(Original_CedulaRNC));
            }
            // Original_ANombre uses slots 103 and 104: a null original gives flag 1 and
            // DBNull.Value, any other string gives flag 0 and the text.
            if ((Original_ANombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = ((string)(Original_ANombre));
            }
            // Original_EsEmpleado uses slots 105 and 106. A stored false is sent as flag 0 with
            // false, which keeps it apart from a missing value, sent as flag 1.
            if ((Original_EsEmpleado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = ((bool)(Original_EsEmpleado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = global::System.DBNull.Value;
            }
            // Original_Motivo_Id uses slots 107 and 108: flag 0 with the id, or flag 1 with
            // DBNull.Value.
            if ((Original_Motivo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = ((int)(Original_Motivo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = global::System.DBNull.Value;
            }
            // Original_Codigo_Motivo_SIB uses slots 109 and 110, with the string rule of null
            // first.
            if ((Original_Codigo_Motivo_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = ((string)(Original_Codigo_Motivo_SIB));
            }
            // Original_Tipo_Documento_SIB uses slots 111 and 112; a null original sets flag 1.
            if ((Original_Tipo_Documento_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = ((string)(Original_Tipo_Documento_SIB));
            }
            // Original_Tipo_Garantia uses slots 113 and 114; a null original gives 1 and
            // DBNull.Value.
            if ((Original_Tipo_Garantia == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = ((string)(Original_Tipo_Garantia));
            }
            // Original_Garantia_Id is a string and uses slots 115 and 116, so it takes the
            // null-first branch order.
            if ((Original_Garantia_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = ((string)(Original_Garantia_Id));
            }
            // Original_Codigo_Garantia_SIB uses slots 117 and 118; a non-null original sets flag 0
            // and sends the text.
            if ((Original_Codigo_Garantia_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = ((string)(Original_Codigo_Garantia_SIB));
            }
            // Original_Monto uses slots 119 and 120. A stored 0m is sent as flag 0 with 0, which
            // differs from a missing amount, sent as flag 1.
            if ((Original_Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = ((decimal)(Original_Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = global::System.DBNull.Value;
            }
            // Original_Moneda_Id uses slots 121 and 122: flag 0 with the id, or 1 with
            // DBNull.Value.
            if ((Original_Moneda_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = ((int)(Original_Moneda_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = global::System.DBNull.Value;
            }
            // Original_Simbolo_Moneda uses slots 123 and 124, with the string null test.
            if ((Original_Simbolo_Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = ((string)(Original_Simbolo_Moneda));
            }
            // Original_Concepto uses slots 125 and 126; a null original gives flag 1.
            if ((Original_Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = ((string)(Original_Concepto));
            }
            // Original_Plazo uses slots 127 and 128: flag 0 with the int, or 1 with DBNull.Value.
            if ((Original_Plazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = ((int)(Original_Plazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = global::System.DBNull.Value;
            }
            // Original_Forma_Pago_Capital uses slots 129 and 130; a null original gives flag 1.
            if ((Original_Forma_Pago_Capital == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = ((string)(Original_Forma_Pago_Capital));
            }
            // Original_Forma_Pago_Interes uses slots 131 and 132; a null original gives flag 1.
            if ((Original_Forma_Pago_Interes == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = ((string)(Original_Forma_Pago_Interes));
            }
            // Original_Tasa_Interes_Anual uses slots 133 and 134. The decimal is passed as given,
            // with no rounding in this method.
            if ((Original_Tasa_Interes_Anual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = ((decimal)(Original_Tasa_Interes_Anual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = global::System.DBNull.Value;
            }
            // Original_Tipo_Saldo uses slots 135 and 136; a null original gives flag 1.
            if ((Original_Tipo_Saldo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = ((string)(Original_Tipo_Saldo));
            }
            // Original_Monto_Cuota uses slots 137 and 138: flag 0 with the amount, or 1 with
            // DBNull.Value.
            if ((Original_Monto_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = ((decimal)(Original_Monto_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = global::System.DBNull.Value;
            }
            // Original_Tasa_Demora_Mensual uses slots 139 and 140, with the same nullable pairing.
            if ((Original_Tasa_Demora_Mensual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = ((decimal)(Original_Tasa_Demora_Mensual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Primera_Cuota uses slots 141 and 142. The DateTime is sent as passed,
            // so a row read with a different precision could differ from the stored value.
            if ((Original_Fecha_Primera_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = ((System.DateTime)(Original_Fecha_Primera_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Termino uses slots 143 and 144: flag 0 with the date, or 1 with
            // DBNull.Value.
            if ((Original_Fecha_Termino.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = ((System.DateTime)(Original_Fecha_Termino.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_Pendiente uses slots 145 and 146, with the nullable pairing.
            if ((Original_Capital_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = ((decimal)(Original_Capital_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_Pendiente uses slots 147 and 148, with the nullable pairing.
            if ((Original_Interes_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = ((decimal)(Original_Interes_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = global::System.DBNull.Value;
            }
            // Original_Demora_Pendiente uses slots 149 and 150, with the nullable pairing.
            if ((Original_Demora_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = ((decimal)(Original_Demora_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = global::System.DBNull.Value;
            }
            // Original_Otros_Pendiente uses slots 151 and 152, with the nullable pairing.
            if ((Original_Otros_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = ((decimal)(Original_Otros_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = global::System.DBNull.Value;
            }
            // Original_Balance uses slots 153 and 154: flag 0 with the decimal, or 1 with
            // DBNull.Value.
            if ((Original_Balance.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = ((decimal)(Original_Balance.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_P0_30 uses slots 155 and 156, with the nullable pairing.
            if ((Original_Capital_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = ((decimal)(Original_Capital_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_P31_90 uses slots 157 and 158, with the nullable pairing.
            if ((Original_Capital_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = ((decimal)(Original_Capital_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_P91 uses slots 159 and 160, with the nullable pairing.
            if ((Original_Capital_P91.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = ((decimal)(Original_Capital_P91.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_Castigado uses slots 161 and 162, with the nullable pairing.
            if ((Original_Capital_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = ((decimal)(Original_Capital_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_P0_30 uses slots 163 and 164, with the nullable pairing.
            if ((Original_Interes_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = ((decimal)(Original_Interes_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_P31_90 uses slots 165 and 166, with the nullable pairing.
            if ((Original_Interes_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = ((decimal)(Original_Interes_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_P91_120 uses slots 167 and 168, with the nullable pairing.
            if ((Original_Interes_P91_120.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = ((decimal)(Original_Interes_P91_120.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_P121 uses slots 169 and 170, with the nullable pairing.
            if ((Original_Interes_P121.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = ((decimal)(Original_Interes_P121.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_Castigado uses slots 171 and 172, with the nullable pairing.
            if ((Original_Interes_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = ((decimal)(Original_Interes_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Ultimo_Abono uses slots 173 and 174: flag 0 with the date, or 1 with
            // DBNull.Value.
            if ((Original_Fecha_Ultimo_Abono.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Abono.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = global::System.DBNull.Value;
            }
            // Original_Dias_Atrazo uses slots 175 and 176. An original of 0 days gets flag 0,
            // unlike a missing value.
            if ((Original_Dias_Atrazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((int)(Original_Dias_Atrazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = global::System.DBNull.Value;
            }
            // Original_Dias_Atrazo_SIB uses slots 177 and 178, with the nullable pairing.
            if ((Original_Dias_Atrazo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = ((int)(Original_Dias_Atrazo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = global::System.DBNull.Value;
            }
            // Original_Evaluador_Id uses slots 179 and 180, with the nullable pairing.
            if ((Original_Evaluador_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((int)(Original_Evaluador_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = global::System.DBNull.Value;
            }
            // Original_Evaluador_Nombre uses slots 181 and 182, with the null-first string order.
            if ((Original_Evaluador_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = ((string)(Original_Evaluador_Nombre));
            }
            // Original_Supervisor_Id uses slots 183 and 184, with the nullable pairing.
            if ((Original_Supervisor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((int)(Original_Supervisor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = global::System.DBNull.Value;
            }
            // Original_Supervisor_Nombre uses slots 185 and 186; a null original gives flag 1.
            if ((Original_Supervisor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((string)(Original_Supervisor_Nombre));
            }
            // Original_Oficial_Id uses slots 187 and 188, with the nullable pairing.
            if ((Original_Oficial_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((int)(Original_Oficial_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = global::System.DBNull.Value;
            }
            // Original_Oficial_Nombre uses slots 189 and 190; a null original gives flag 1.
            if ((Original_Oficial_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((string)(Original_Oficial_Nombre));
            }
            // Original_Zona_Id uses slots 191 and 192, with the nullable pairing.
            if ((Original_Zona_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((int)(Original_Zona_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = global::System.DBNull.Value;
            }
            // Original_Zona_Nombre uses slots 193 and 194; a null original gives flag 1.
            if ((Original_Zona_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((string)(Original_Zona_Nombre));
            }
            // Original_Sector_Id uses slots 195 and 196, with the nullable pairing.
            if ((Original_Sector_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((int)(Original_Sector_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = global::System.DBNull.Value;
            }
            // Original_Sector_Nombre uses slots 197 and 198; a null original gives flag 1.
            if ((Original_Sector_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((string)(Original_Sector_Nombre));
            }
            // Original_Estatus_Id is a string and uses slots 199 and 200 with the null-first
            // order.
            if ((Original_Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((string)(Original_Estatus_Id));
            }
            // Original_Estatus uses slots 201 and 202; a null original gives flag 1.
            if ((Original_Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((string)(Original_Estatus));
            }
            // Original_Fecha_Cancelado uses slots 203 and 204. A loan never cancelled would
            // normally come in as null, giving flag 1 and DBNull.Value.
            if ((Original_Fecha_Cancelado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((System.DateTime)(Original_Fecha_Cancelado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = global::System.DBNull.Value;
            }
            // Original_Clasificacion uses slots 205 and 206; a null original gives flag 1.
            if ((Original_Clasificacion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((string)(Original_Clasificacion));
            }
            // Original_Fecha_Ultimo_Devengo uses slots 207 and 208, with the nullable pairing.
            if ((Original_Fecha_Ultimo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Proximo_Devengo uses slots 209 and 210, with the nullable pairing.
            if ((Original_Fecha_Proximo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((System.DateTime)(Original_Fecha_Proximo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Proximo_Pago uses slots 211 and 212, with the nullable pairing.
            if ((Original_Fecha_Proximo_Pago.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((System.DateTime)(Original_Fecha_Proximo_Pago.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = global::System.DBNull.Value;
            }
            // Original_Proximo is a string and uses slots 213 and 214 with the null-first order.
            if ((Original_Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((string)(Original_Proximo));
            }
            // Original_Adicionado_Por uses slots 215 and 216; a null original gives flag 1.
            if ((Original_Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((string)(Original_Adicionado_Por));
            }
            // Original_Fecha_Adicionado uses slots 217 and 218, with the nullable pairing.
            if ((Original_Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((System.DateTime)(Original_Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = global::System.DBNull.Value;
            }
            // Original_Modificado_Por uses slots 219 and 220; a null original gives flag 1.
            if ((Original_Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((string)(Original_Modificado_Por));
            }
            // Original_Fecha_Modificado uses slots 221 and 222. It is the value as read, not the
            // new Fecha_Modificado in slot 67.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_Adjudicado uses slots 223 and 224, with the nullable pairing.
            if ((Original_Capital_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((decimal)(Original_Capital_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_Adjudicado uses slots 225 and 226, with the nullable pairing.
            if ((Original_Interes_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((decimal)(Original_Interes_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Ult_Zonificacion uses slots 227 and 228, with the nullable pairing.
            if ((Original_Fecha_Ult_Zonificacion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = ((System.DateTime)(Original_Fecha_Ult_Zonificacion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = global::System.DBNull.Value;
            }
            // Original_No_Cuota_VP uses slots 229 and 230: flag 0 with the int, or 1 with
            // DBNull.Value.
            if ((Original_No_Cuota_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = ((int)(Original_No_Cuota_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = global::System.DBNull.Value;
            }
            // Original_Capital_VP uses slots 231 and 232, with the nullable pairing.
            if ((Original_Capital_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = ((decimal)(Original_Capital_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = global::System.DBNull.Value;
            }
            // Original_Interes_VP uses slots 233 and 234, with the nullable pairing.
            if ((Original_Interes_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = ((decimal)(Original_Interes_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = global::System.DBNull.Value;
            }
            // Original_Demora_VP uses slots 235 and 236, with the nullable pairing.
            if ((Original_Demora_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = ((decimal)(Original_Demora_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = global::System.DBNull.Value;
            }
            // Original_Otros_VP uses slots 237 and 238, with the nullable pairing.
            if ((Original_Otros_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = ((decimal)(Original_Otros_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = global::System.DBNull.Value;
            }
            // Original_Total_VP uses slots 239 and 240, with the nullable pairing.
            if ((Original_Total_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = ((decimal)(Original_Total_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = global::System.DBNull.Value;
            }
            // Original_Rechazado_Por uses slots 241 and 242; a null original gives flag 1.
            if ((Original_Rechazado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[241])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[242])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[241])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[242])).Value = ((string)(Original_Rechazado_Por));
            }
            // Original_Rechazado_Fecha uses slots 243 and 244, with the nullable pairing.
            if ((Original_Rechazado_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[243])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[244])).Value = ((System.DateTime)(Original_Rechazado_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[243])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[244])).Value = global::System.DBNull.Value;
            }
            // Original_Rechazado_Comentario uses slots 245 and 246; an empty original gets flag 0
            // and the value "", while a null one gets flag 1.
            if ((Original_Rechazado_Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[245])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[246])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[245])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[246])).Value = ((string)(Original_Rechazado_Comentario));
            }
            // Original_Forma_Cobro2 uses slots 247 and 248, before Original_Forma_Cobro, in the
            // same order as slots 80 and 81.
            if ((Original_Forma_Cobro2.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[247])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[248])).Value = ((int)(Original_Forma_Cobro2.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[247])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[248])).Value = global::System.DBNull.Value;
            }
            // Original_Forma_Cobro uses slots 249 and 250, with the nullable pairing.
            if ((Original_Forma_Cobro.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[249])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[250])).Value = ((int)(Original_Forma_Cobro.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[249])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[250])).Value = global::System.DBNull.Value;
            }
            // Original_Codigo_Anterior uses slots 251 and 252; a null original gives flag 1.
            if ((Original_Codigo_Anterior == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[251])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[252])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[251])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[252])).Value = ((string)(Original_Codigo_Anterior));
            }
            // Original_Empleado_Id uses slots 253 and 254, with the nullable pairing.
            if ((Original_Empleado_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[253])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[254])).Value = ((int)(Original_Empleado_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[253])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[254])).Value = global::System.DBNull.Value;
            }
            // Original_Cantidad_Cuota_Pendiente uses slots 255 and 256, with the nullable pairing.
            if ((Original_Cantidad_Cuota_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[255])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[256])).Value = ((int)(Original_Cantidad_Cuota_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[255])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[256])).Value = global::System.DBNull.Value;
            }
            // Original_Cantidad_Cuota_Vencida uses slots 257 and 258, with the nullable pairing.
            if ((Original_Cantidad_Cuota_Vencida.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[257])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[258])).Value = ((int)(Original_Cantidad_Cuota_Vencida.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[257])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[258])).Value = global::System.DBNull.Value;
            }
            // Original_Cantidad_Cuota_Cobrada uses slots 259 and 260, with the nullable pairing.
            if ((Original_Cantidad_Cuota_Cobrada.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[259])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[260])).Value = ((int)(Original_Cantidad_Cuota_Cobrada.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[259])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[260])).Value = global::System.DBNull.Value;
            }
            // Original_Formula uses slots 261 and 262; a null original gives flag 1.
            if ((Original_Formula == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[261])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[262])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[261])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[262])).Value = ((string)(Original_Formula));
            }
            // Original_Tipo_SIB uses slots 263 and 264, the last pair. The total of 265 slots must
            // match the Parameters collection, or indexing past its end throws before anything
            // runs.
            if ((Original_Tipo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[263])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[264])).Value = ((int)(Original_Tipo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[263])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[264])).Value = global::System.DBNull.Value;
            }
            // The state is recorded before any open, so the finally block knows whether this call
            // owns the opening and must close the connection again.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // The test uses a bitwise AND with Open because ConnectionState is a flags enum. A
            // connection that is open and also busy still counts as open, and is not opened again.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // The connection is opened here only when it was not open, so a connection the
                // caller already opened, for instance for a transaction, is reused as it stands.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            // The try/finally makes sure the connection is closed even when ExecuteNonQuery
            // throws, as with a constraint violation, a timeout or a type mismatch in a parameter.
            try {
                // A single call runs the whole command. The result is the rows-affected count: 0
                // means no row matched the key and original values, and this method raises no
                // error in that case.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                // The count goes back to the caller unchanged, so checking for 0 or for more than
                // 1 is left to the caller.
                return returnValue;
            }
            finally {
                // Only a connection that was Closed before the call is closed again, which leaves
                // a connection the caller opened still open for further work.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Closing here returns the connection to the state the caller had before the
                    // call, whether the command succeeded or threw.
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}
