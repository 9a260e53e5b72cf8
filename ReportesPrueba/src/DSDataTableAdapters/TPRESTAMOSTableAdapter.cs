#pragma warning disable 1591

namespace ReportesPrueba.DSDataTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TPRESTAMOSTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// DataObjectMethodAttribute with Insert and true marks this as the default insert method
        /// for designers that look for data methods, and DebuggerNonUserCode lets the debugger step
        /// past it. No DataTable or DataRow is involved: arguments go straight into InsertCommand,
        /// no row state changes, and the caller receives the integer that ExecuteNonQuery returns.
        /// Oficina_Id, Prestamo_Id and Empresa_Id are plain ints with no null branch, so they
        /// always carry a value, zero included.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Oficina_Id, int Prestamo_Id, global::System.Nullable<global::System.DateTime> Fecha_Otorgado, int Empresa_Id, global::System.Nullable<int> Solicitud_Id, global::System.Nullable<int> Factura_No, global::System.Nullable<int> Entidad_Id, string CedulaRNC, string ANombre, global::System.Nullable<bool> EsEmpleado, global::System.Nullable<int> Motivo_Id, string Codigo_Motivo_SIB, string Tipo_Documento_SIB, string Tipo_Garantia, string Garantia_Id, string Codigo_Garantia_SIB, global::System.Nullable<decimal> Monto, global::System.Nullable<int> Moneda_Id, string Simbolo_Moneda, string Concepto, global::System.Nullable<int> Plazo, string Forma_Pago_Capital, string Forma_Pago_Interes, global::System.Nullable<decimal> Tasa_Interes_Anual, string Tipo_Saldo, global::System.Nullable<decimal> Monto_Cuota, global::System.Nullable<decimal> Tasa_Demora_Mensual, global::System.Nullable<global::System.DateTime> Fecha_Primera_Cuota, global::System.Nullable<global::System.DateTime> Fecha_Termino, global::System.Nullable<decimal> Capital_Pendiente, global::System.Nullable<decimal> Interes_Pendiente, global::System.Nullable<decimal> Demora_Pendiente, global::System.Nullable<decimal> Otros_Pendiente, global::System.Nullable<decimal> Balance, global::System.Nullable<decimal> Capital_P0_30, global::System.Nullable<decimal> Capital_P31_90, global::System.Nullable<decimal> Capital_P91, global::System.Nullable<decimal> Capital_Castigado, global::System.Nullable<decimal> Interes_P0_30, global::System.Nullable<decimal> Interes_P31_90, global::System.Nullable<decimal> Interes_P91_120, global::System.Nullable<decimal> Interes_P121, global::System.Nullable<decimal> Interes_Castigado, global::System.Nullable<global::System.DateTime> Fecha_Ultimo_Abono, global::System.Nullable<int> Dias_Atrazo, global::System.Nullable<int> Dias_Atrazo_SIB, global::System.Nullable<int> Evaluador_Id, string Evaluador_Nombre, global::System.Nullable<int> Supervisor_Id, string Supervisor_Nombre, global::System.Nullable<int> Oficial_Id, string Oficial_Nombre, global::System.Nullable<int> Zona_Id, string Zona_Nombre, global::System.Nullable<int> Sector_Id, string Sector_Nombre, string Estatus_Id, string Estatus, global::System.Nullable<global::System.DateTime> Fecha_Cancelado, string Clasificacion, global::System.Nullable<global::System.DateTime> Fecha_Ultimo_Devengo, global::System.Nullable<global::System.DateTime> Fecha_Proximo_Devengo, global::System.Nullable<global::System.DateTime> Fecha_Proximo_Pago, string Proximo, string Adicionado_Por, global::System.Nullable<global::System.DateTime> Fecha_Adicionado, string Modificado_Por, global::System.Nullable<global::System.DateTime> Fecha_Modificado, global::System.Nullable<decimal> Capital_Adjudicado, global::System.Nullable<decimal> Interes_Adjudicado, global::System.Nullable<global::System.DateTime> Fecha_Ult_Zonificacion, global::System.Nullable<int> No_Cuota_VP, global::System.Nullable<decimal> Capital_VP, global::System.Nullable<decimal> Interes_VP, global::System.Nullable<decimal> Demora_VP, global::System.Nullable<decimal> Otros_VP, global::System.Nullable<decimal> Total_VP, string Rechazado_Por, global::System.Nullable<global::System.DateTime> Rechazado_Fecha, string Rechazado_Comentario, global::System.Nullable<int> Forma_Cobro2, global::System.Nullable<int> Forma_Cobro, string Codigo_Anterior, global::System.Nullable<int> Empleado_Id, global::System.Nullable<int> Cantidad_Cuota_Pendiente, global::System.Nullable<int> Cantidad_Cuota_Vencida, global::System.Nullable<int> Cantidad_Cuota_Cobrada, string Formula, global::System.Nullable<int> Tipo_SIB) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Oficina_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Prestamo_Id));
            // Indices 0 and 1 were just filled from Oficina_Id and Prestamo_Id with no null test.
            // From here on each nullable value-type argument follows one pattern: a present value
            // is written as its underlying type, an absent one as DBNull.Value, because ADO.NET
            // represents a database NULL with DBNull.Value rather than a C# null. Example:
            // Fecha_Otorgado = null sets parameter 2 to DBNull.Value; a given date sets it to that
            // DateTime.
            if ((Fecha_Otorgado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((System.DateTime)(Fecha_Otorgado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(Empresa_Id));
            // Empresa_Id took index 3 on the line above without a branch. Each argument's index
            // equals its zero-based place in the signature, so Solicitud_Id, the fifth argument,
            // lands in parameter 4; inserting a new argument in the middle would shift every index
            // after it.
            if ((Solicitud_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((int)(Solicitud_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // Only HasValue decides the branch, so a Factura_No of 0 is a real value and is sent
            // as 0; only an absent value becomes DBNull.Value at index 5.
            if ((Factura_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((int)(Factura_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // Entidad_Id goes to index 6; nothing here checks that the id exists anywhere, and
            // negative values pass through unchanged.
            if ((Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            // Strings use the mirror pattern: the null test comes first and the else branch writes
            // the text. Only a null reference becomes DBNull.Value; CedulaRNC = "" is not null, so
            // an empty string goes to index 7 as an empty string, not as NULL.
            if ((CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(CedulaRNC));
            }
            // ANombre is passed to index 8 exactly as received; nothing here trims it, changes its
            // case or checks its length.
            if ((ANombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(ANombre));
            }
            // EsEmpleado carries three states: true and false are written as bool values to index
            // 9, and only an absent value becomes DBNull.Value. A false is therefore stored as
            // false, never as NULL.
            if ((EsEmpleado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((bool)(EsEmpleado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Motivo_Id goes to index 10 and Codigo_Motivo_SIB to index 11; the two are set
            // independently and never compared.
            if ((Motivo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((int)(Motivo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // Codigo_Motivo_SIB is a string, so the null-reference test applies; an empty string
            // still reaches index 11 as text.
            if ((Codigo_Motivo_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Codigo_Motivo_SIB));
            }
            // Tipo_Documento_SIB fills index 12 with the same string rule: null becomes
            // DBNull.Value, any other string, even "", goes as given.
            if ((Tipo_Documento_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(Tipo_Documento_SIB));
            }
            // Tipo_Garantia fills index 13; no value list is checked here, so any string is
            // accepted.
            if ((Tipo_Garantia == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(Tipo_Garantia));
            }
            // Garantia_Id is a string despite its name, so it uses the null-reference test rather
            // than HasValue. Changing its type to a nullable int would require switching this
            // block to the HasValue pattern while keeping index 14.
            if ((Garantia_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((string)(Garantia_Id));
            }
            // Codigo_Garantia_SIB completes the group of text fields at indices 11 to 15.
            if ((Codigo_Garantia_SIB == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Codigo_Garantia_SIB));
            }
            // Monto goes to index 16 as a decimal with no rounding or scaling here; 1500.255m is
            // handed to the parameter as 1500.255m.
            if ((Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // Moneda_Id at index 17 and Simbolo_Moneda at index 18 are set independently; nothing
            // here checks that the symbol agrees with the id.
            if ((Moneda_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((int)(Moneda_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // Simbolo_Moneda follows the string rule, so a null reference gives DBNull.Value and
            // any other text is sent unchanged to index 18.
            if ((Simbolo_Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((string)(Simbolo_Moneda));
            }
            // Concepto fills index 19 without any length or content check.
            if ((Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((string)(Concepto));
            }
            // Plazo goes to index 20 as an int; zero and negative values are not rejected, only an
            // absent value becomes DBNull.Value.
            if ((Plazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((int)(Plazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Forma_Pago_Capital at index 21 and Forma_Pago_Interes at index 22 are separate
            // strings; nothing ties one to the other.
            if ((Forma_Pago_Capital == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((string)(Forma_Pago_Capital));
            }
            // Forma_Pago_Interes fills index 22; null becomes DBNull.Value, any other string goes
            // as given.
            if ((Forma_Pago_Interes == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((string)(Forma_Pago_Interes));
            }
            // Tasa_Interes_Anual is written as received to index 23; no conversion between rate
            // periods happens here, so the caller's number is stored as is.
            if ((Tasa_Interes_Anual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((decimal)(Tasa_Interes_Anual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // Tipo_Saldo fills index 24 with the string rule.
            if ((Tipo_Saldo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((string)(Tipo_Saldo));
            }
            // Monto_Cuota is not derived from Monto, Plazo or Tasa_Interes_Anual; the caller's
            // decimal goes to index 25 unchanged, or DBNull.Value if absent.
            if ((Monto_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((decimal)(Monto_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Tasa_Demora_Mensual goes to index 26 as a decimal, unconverted.
            if ((Tasa_Demora_Mensual.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((decimal)(Tasa_Demora_Mensual.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // Dates are passed with their time of day and Kind untouched. Fecha_Primera_Cuota at
            // index 27 is not compared with Fecha_Otorgado or Fecha_Termino, so an
            // earlier-than-granted first date would still be sent.
            if ((Fecha_Primera_Cuota.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((System.DateTime)(Fecha_Primera_Cuota.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Fecha_Termino fills index 28; it is not computed from Plazo or Fecha_Primera_Cuota.
            if ((Fecha_Termino.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((System.DateTime)(Fecha_Termino.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Capital_Pendiente through Balance fill indices 29 to 33 as five independent
            // decimals. Balance is not summed from the others: passing 100, 20, 0, 0 and a Balance
            // of 150 sends all five numbers exactly as given.
            if ((Capital_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((decimal)(Capital_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            // Interes_Pendiente fills index 30; an absent value becomes DBNull.Value, which
            // differs from a stored 0.
            if ((Interes_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((decimal)(Interes_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Demora_Pendiente fills index 31 with the same decimal rule.
            if ((Demora_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((decimal)(Demora_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            // Otros_Pendiente fills index 32 with the same decimal rule.
            if ((Otros_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((decimal)(Otros_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Balance at index 33 is the caller's figure, not a total worked out here.
            if ((Balance.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((decimal)(Balance.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Capital_P0_30, Capital_P31_90, Capital_P91 and Capital_Castigado fill indices 34 to
            // 37. They are written one by one, and nothing checks that they add up to
            // Capital_Pendiente or to any other value.
            if ((Capital_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((decimal)(Capital_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            // Capital_P31_90 fills index 35; a null and a zero are stored differently,
            // DBNull.Value versus 0.
            if ((Capital_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((decimal)(Capital_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // Capital_P91 fills index 36 with the same decimal rule.
            if ((Capital_P91.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((decimal)(Capital_P91.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // Capital_Castigado fills index 37, closing the capital group.
            if ((Capital_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((decimal)(Capital_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // Interes_P0_30 through Interes_Castigado fill indices 38 to 42. This group has five
            // members, one more than the capital group, because the signature lists
            // Interes_P91_120 and Interes_P121 separately; the indices follow that list.
            if ((Interes_P0_30.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((decimal)(Interes_P0_30.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            // Interes_P31_90 fills index 39.
            if ((Interes_P31_90.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((decimal)(Interes_P31_90.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            // Interes_P91_120 fills index 40; it has no counterpart in the capital group, so the
            // two groups do not line up index for index.
            if ((Interes_P91_120.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((decimal)(Interes_P91_120.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            // Interes_P121 fills index 41.
            if ((Interes_P121.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((decimal)(Interes_P121.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            // Interes_Castigado fills index 42, closing the interest group; none of the five is
            // checked against Interes_Pendiente.
            if ((Interes_Castigado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((decimal)(Interes_Castigado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            // Fecha_Ultimo_Abono goes to index 43 unchanged, or DBNull.Value when absent.
            if ((Fecha_Ultimo_Abono.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((System.DateTime)(Fecha_Ultimo_Abono.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            // Dias_Atrazo at index 44 and Dias_Atrazo_SIB at index 45 are taken from the caller;
            // neither is computed from any date argument, and they may differ freely.
            if ((Dias_Atrazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((int)(Dias_Atrazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            // Dias_Atrazo_SIB fills index 45 with the nullable int rule.
            if ((Dias_Atrazo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((int)(Dias_Atrazo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Evaluador_Id and Evaluador_Nombre, like the Supervisor, Oficial, Zona and Sector
            // pairs after them, fill indices 46 to 55 as id then name. Each half is tested on its
            // own, so an absent id with a non-null name sends DBNull.Value at 46 and the name at
            // 47.
            if ((Evaluador_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((int)(Evaluador_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Evaluador_Nombre is not looked up from Evaluador_Id; whatever text the caller passes
            // is stored.
            if ((Evaluador_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((string)(Evaluador_Nombre));
            }
            // Supervisor_Id fills index 48, with its name at 49.
            if ((Supervisor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((int)(Supervisor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            if ((Supervisor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((string)(Supervisor_Nombre));
            }
            // Oficial_Id fills index 50, with its name at 51.
            if ((Oficial_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((int)(Oficial_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            if ((Oficial_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = ((string)(Oficial_Nombre));
            }
            // Zona_Id fills index 52, with its name at 53.
            if ((Zona_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = ((int)(Zona_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            if ((Zona_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = ((string)(Zona_Nombre));
            }
            // Sector_Id fills index 54, with its name at 55, the last id-and-name pair.
            if ((Sector_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = ((int)(Sector_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            if ((Sector_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = ((string)(Sector_Nombre));
            }
            // Estatus_Id is a string, not an int, so it takes the null-reference test; index 56
            // gets the text and Estatus at 57 is set independently of it.
            if ((Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = ((string)(Estatus));
            }
            // Fecha_Cancelado fills index 58; nothing here ties it to Estatus, so a date can be
            // sent with any status text, or none.
            if ((Fecha_Cancelado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = ((System.DateTime)(Fecha_Cancelado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            // Clasificacion fills index 59 with the string rule.
            if ((Clasificacion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = ((string)(Clasificacion));
            }
            // Fecha_Ultimo_Devengo, Fecha_Proximo_Devengo and Fecha_Proximo_Pago fill indices 60
            // to 62; their relative order is not checked.
            if ((Fecha_Ultimo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = ((System.DateTime)(Fecha_Ultimo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Proximo_Devengo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = ((System.DateTime)(Fecha_Proximo_Devengo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Proximo_Pago.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = ((System.DateTime)(Fecha_Proximo_Pago.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            // Proximo is a string at index 63, sent unchanged or as DBNull.Value when null.
            if ((Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = ((string)(Proximo));
            }
            // Adicionado_Por and Fecha_Adicionado at 64 and 65, and Modificado_Por and
            // Fecha_Modificado at 66 and 67, come entirely from the caller; the method supplies no
            // current user or time, so a null date is stored as DBNull.Value.
            if ((Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = ((string)(Adicionado_Por));
            }
            // Fecha_Adicionado fills index 65 exactly as passed.
            if ((Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            if ((Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = ((string)(Modificado_Por));
            }
            // Fecha_Modificado fills index 67; it is not compared with Fecha_Adicionado.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            // Capital_Adjudicado and Interes_Adjudicado fill indices 68 and 69 as independent
            // decimals.
            if ((Capital_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = ((decimal)(Capital_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            if ((Interes_Adjudicado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = ((decimal)(Interes_Adjudicado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            // Fecha_Ult_Zonificacion fills index 70.
            if ((Fecha_Ult_Zonificacion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = ((System.DateTime)(Fecha_Ult_Zonificacion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            // No_Cuota_VP at index 71 is an int, followed by the five decimals Capital_VP through
            // Total_VP at 72 to 76.
            if ((No_Cuota_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = ((int)(No_Cuota_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // Capital_VP fills index 72.
            if ((Capital_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = ((decimal)(Capital_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            if ((Interes_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = ((decimal)(Interes_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            // Demora_VP fills index 74 and Otros_VP index 75.
            if ((Demora_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = ((decimal)(Demora_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            if ((Otros_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = ((decimal)(Otros_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            // Total_VP is not computed from the four amounts before it: passing 10, 2, 0, 0 and a
            // Total_VP of 15 sends 15 to index 76 as given.
            if ((Total_VP.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = ((decimal)(Total_VP.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            // Rechazado_Por, Rechazado_Fecha and Rechazado_Comentario fill indices 77 to 79; each
            // is tested separately, so any mix of present and absent values is accepted.
            if ((Rechazado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = ((string)(Rechazado_Por));
            }
            // Rechazado_Fecha fills index 78 with the nullable date rule.
            if ((Rechazado_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = ((System.DateTime)(Rechazado_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            // Rechazado_Comentario fills index 79; empty text is stored as empty text.
            if ((Rechazado_Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = ((string)(Rechazado_Comentario));
            }
            // Forma_Cobro2 takes index 80 and Forma_Cobro index 81 because that is their order in
            // the signature; the index follows argument position, not the names.
            if ((Forma_Cobro2.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = ((int)(Forma_Cobro2.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            if ((Forma_Cobro.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[81])).Value = ((int)(Forma_Cobro.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[81])).Value = global::System.DBNull.Value;
            }
            // Codigo_Anterior fills index 82 with the string rule.
            if ((Codigo_Anterior == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[82])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[82])).Value = ((string)(Codigo_Anterior));
            }
            // Empleado_Id at index 83 is independent of EsEmpleado at index 9; an id can be sent
            // while EsEmpleado is false or absent.
            if ((Empleado_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[83])).Value = ((int)(Empleado_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[83])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Pendiente, Cantidad_Cuota_Vencida and Cantidad_Cuota_Cobrada fill
            // indices 84 to 86; nothing checks that they add up to Plazo.
            if ((Cantidad_Cuota_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[84])).Value = ((int)(Cantidad_Cuota_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[84])).Value = global::System.DBNull.Value;
            }
            if ((Cantidad_Cuota_Vencida.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[85])).Value = ((int)(Cantidad_Cuota_Vencida.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[85])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Cobrada fills index 86 with the nullable int rule.
            if ((Cantidad_Cuota_Cobrada.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[86])).Value = ((int)(Cantidad_Cuota_Cobrada.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[86])).Value = global::System.DBNull.Value;
            }
            // Formula is stored as plain text at index 87; it is not parsed or evaluated here.
            if ((Formula == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[87])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[87])).Value = ((string)(Formula));
            }
            // Tipo_SIB is the last argument and fills index 88, so the command needs at least 89
            // parameters; any argument added later would need index 89 and a matching parameter in
            // InsertCommand.
            if ((Tipo_SIB.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[88])).Value = ((int)(Tipo_SIB.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[88])).Value = global::System.DBNull.Value;
            }
            // The state is read before any Open call, because the finally block uses it to decide
            // whether to close; read after Open, it would always show Open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask. A state such
            // as Open combined with Executing still counts as open, and Open() is not called on it
            // a second time.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open sits outside the try, so if it throws, the finally block never runs and no
                // Close is attempted.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // From here on the try/finally restores the connection's earlier state whether the
            // command succeeds or throws.
            try {
                // ExecuteNonQuery runs the insert with all 89 parameter values set above and
                // returns the affected-row count the provider reports; any database error
                // propagates to the caller after the finally block runs.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                // Returning from inside the try still runs the finally block before the caller
                // receives the count.
                return returnValue;
            }
            finally {
                // Only a connection that was Closed on entry is closed again. Example: Closed on
                // entry, opened at 536, closed at 544; already Open on entry, left open, so a
                // connection the caller opened stays usable after the call.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Close runs on both paths, after a successful insert and after an exception
                    // from ExecuteNonQuery.
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
