/*
 * Writes one row through the adapter's insert command by loading fifty-one arguments, by position,
 * into that command's shared parameter list and running it. The two leading ids are always sent as
 * given. Every other argument, whether a nullable number, date or flag or a string, becomes
 * DBNull.Value when absent, so the database gets NULL rather than a default such as 0 or an empty
 * text. The method borrows the command's connection: it opens it only when it is not already open,
 * and afterwards, on success or on an exception, closes it only if it started closed. The result
 * is the count that ExecuteNonQuery reports.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    public partial class TPRESTAMOS_SOLICITUDTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Inserts one row using the adapter's preset InsertCommand, which must already hold at
        /// least fifty-one parameters, in the same order as the arguments. Values are matched to
        /// parameters by index, not by name. Reordering either list therefore shifts data into the
        /// wrong slots, or causes a type error when the statement runs. All fifty-one slots are set
        /// on every call, so nothing from an earlier Insert stays on the shared command. The
        /// DataObjectMethod attribute with true marks this as the default insert method for
        /// design-time data binding, and DebuggerNonUserCode lets the debugger step over it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Insert(int Solicitud_Id, int Empresa_Id, global::System.Nullable<int> Oficina_Id, global::System.Nullable<global::System.DateTime> Fecha, string Tipo_Garantia, global::System.Nullable<int> Garante_Id, global::System.Nullable<decimal> Monto_Solicitado, global::System.Nullable<int> Plazo, string Forma_Pago, global::System.Nullable<int> Motivo_Id, global::System.Nullable<global::System.DateTime> Fecha_Caduca, string Estatus_Id, string Estatus, string Adicionado_Por, global::System.Nullable<global::System.DateTime> Fecha_Adicionado, string Modificado_Por, global::System.Nullable<global::System.DateTime> Fecha_Modificado, global::System.Nullable<bool> EsEvaluado, global::System.Nullable<global::System.DateTime> Fecha_Aprobado, global::System.Nullable<decimal> Monto_Aprobado, global::System.Nullable<decimal> Tasa_Aprobada, string Aprobado_Por, global::System.Nullable<global::System.DateTime> Rechazada_Fecha, string Rechazada_Por, string Rechazada_Comentario, global::System.Nullable<bool> EsAmortizacionCreada, global::System.Nullable<global::System.DateTime> Fecha_Desembolso, global::System.Nullable<int> Prestamo_Id, global::System.Nullable<int> Entidad_Id, string CedulaRNC, global::System.Nullable<int> Empresa_Sector, string Motivo, global::System.Nullable<int> Zona_Id, global::System.Nullable<int> Supervisor_Id, string Supervisor_Nombre, global::System.Nullable<int> Oficial_Credito_Id, string Oficial_Nombre, string Garantia_Id, global::System.Nullable<int> Dia_APagar, global::System.Nullable<int> Producto, string Moneda_Id, string Nombre, string Descripcion_Garantia, string Tipo_Saldo, global::System.Nullable<decimal> Tasa_Interes, global::System.Nullable<decimal> Tasa_Interes_Minima, global::System.Nullable<decimal> Tasa_Demora, global::System.Nullable<decimal> Costo_Legalizacion, global::System.Nullable<bool> EsDescontarLegal, global::System.Nullable<int> Dias_Gracias_Demora, string Comentario) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Solicitud_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            // This is the first optional slot. An Oficina_Id of 5 puts 5 into parameter 2, while
            // null puts DBNull.Value there, which the provider sends as a database NULL. The same
            // pattern repeats for every nullable value type below.
            if ((Oficina_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Oficina_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            // A missing date goes in as NULL, not as DateTime.MinValue, so slot 3 is either a real
            // date or NULL.
            if ((Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((System.DateTime)(Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            // For strings only a null reference maps to NULL. An empty string "" is passed through
            // unchanged and stored as empty text, and nothing is trimmed or length-checked here,
            // so any size limit is enforced by the database.
            if ((Tipo_Garantia == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(Tipo_Garantia));
            }
            // Slot 5. The HasValue test, not the number itself, picks the branch, so a Garante_Id
            // of 0 is sent as 0.
            if ((Garante_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((int)(Garante_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // Slot 6. A Monto_Solicitado of 0m is sent as 0, which stays distinct from null, which
            // is sent as NULL. A value of 1500.75m keeps its full decimal precision up to the
            // parameter, and any rounding happens in the provider or the database.
            if ((Monto_Solicitado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((decimal)(Monto_Solicitado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            // Slot 7 takes Plazo as a whole number, or NULL when it is not supplied.
            if ((Plazo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((int)(Plazo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // Slot 8. The string rule applies: null becomes NULL, and any other text, including
            // "", is sent as is.
            if ((Forma_Pago == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(Forma_Pago));
            }
            // Slot 9 takes Motivo_Id. It is separate from the Motivo text in slot 31, and each is
            // nulled independently.
            if ((Motivo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((int)(Motivo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Slot 10 takes Fecha_Caduca. Nothing here checks it against Fecha in slot 3, so any
            // ordering between the two dates is not enforced.
            if ((Fecha_Caduca.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((System.DateTime)(Fecha_Caduca.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // Slots 11 and 12 take Estatus_Id and Estatus as two independent strings. Either can
            // be NULL while the other is set.
            if ((Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(Estatus));
            }
            // Slot 13. This string and the date in slot 14 are set separately; nothing here fills
            // in the current user or time.
            if ((Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(Adicionado_Por));
            }
            if ((Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Slots 15 and 16 follow the same pattern for Modificado_Por and Fecha_Modificado.
            if ((Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // Flags are three-state. true or false is sent as that bool, and only a missing value
            // becomes NULL, so false and NULL stay distinct in slot 17.
            if ((EsEvaluado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((bool)(EsEvaluado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // Slots 18 to 21 hold the approval values. Each one is nulled on its own, so a partial
            // set such as a date without an amount is passed through unchanged.
            if ((Fecha_Aprobado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((System.DateTime)(Fecha_Aprobado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            if ((Monto_Aprobado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((decimal)(Monto_Aprobado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            // A rate such as 12.5m is sent exactly as given. No conversion between a percentage
            // and a fraction happens here.
            if ((Tasa_Aprobada.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((decimal)(Tasa_Aprobada.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            if ((Aprobado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((string)(Aprobado_Por));
            }
            // Slots 22 to 24 hold the rejection values. As with approval, they are independent of
            // each other and of the approval slots.
            if ((Rechazada_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((System.DateTime)(Rechazada_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            if ((Rechazada_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((string)(Rechazada_Por));
            }
            if ((Rechazada_Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((string)(Rechazada_Comentario));
            }
            // Slot 25 is a three-state flag like slot 17.
            if ((EsAmortizacionCreada.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((bool)(EsAmortizacionCreada.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Slot 26 takes a date, or NULL when it is absent.
            if ((Fecha_Desembolso.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((System.DateTime)(Fecha_Desembolso.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // Slot 27 takes Prestamo_Id, which is NULL unless given. Nothing here looks it up or
            // creates it.
            if ((Prestamo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((int)(Prestamo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Slot 28 takes Entidad_Id as an optional integer.
            if ((Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Slot 29. CedulaRNC is sent as raw text, with no format or length check at this
            // point.
            if ((CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((string)(CedulaRNC));
            }
            // Slot 30 takes Empresa_Sector as an optional integer, separate from the required
            // Empresa_Id in slot 1.
            if ((Empresa_Sector.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((int)(Empresa_Sector.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Slot 31 takes free text; only null becomes NULL.
            if ((Motivo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((string)(Motivo));
            }
            // Slots 32 to 36 pair ids with name strings, such as Supervisor_Id with
            // Supervisor_Nombre. The pairs are not checked against each other, so a name can be
            // stored with a NULL id or the reverse.
            if ((Zona_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((int)(Zona_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            if ((Supervisor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((int)(Supervisor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            if ((Supervisor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((string)(Supervisor_Nombre));
            }
            if ((Oficial_Credito_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((int)(Oficial_Credito_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            if ((Oficial_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((string)(Oficial_Nombre));
            }
            // Garantia_Id is a string parameter, not an integer, so slot 37 follows the
            // null-to-NULL string rule.
            if ((Garantia_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((string)(Garantia_Id));
            }
            // Slot 38. Dia_APagar is passed without any range check, so a value such as 31 or 0
            // reaches the database unchanged.
            if ((Dia_APagar.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((int)(Dia_APagar.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            // Slot 39 takes Producto as an optional integer.
            if ((Producto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((int)(Producto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            // Slot 40. Moneda_Id is a string and follows the string rule.
            if ((Moneda_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((string)(Moneda_Id));
            }
            // Slots 41 to 43 are strings; each becomes NULL only when null.
            if ((Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((string)(Nombre));
            }
            if ((Descripcion_Garantia == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((string)(Descripcion_Garantia));
            }
            if ((Tipo_Saldo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((string)(Tipo_Saldo));
            }
            // Slots 44 and 45 are separate rates. Nothing here requires Tasa_Interes to be at
            // least Tasa_Interes_Minima.
            if ((Tasa_Interes.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((decimal)(Tasa_Interes.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            if ((Tasa_Interes_Minima.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((decimal)(Tasa_Interes_Minima.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Slot 46 takes an optional decimal.
            if ((Tasa_Demora.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((decimal)(Tasa_Demora.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Slot 47 takes an optional decimal. It is paired in meaning with the flag in slot 48,
            // but the two are set independently.
            if ((Costo_Legalizacion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((decimal)(Costo_Legalizacion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            // Slot 48 is a three-state flag like slot 17.
            if ((EsDescontarLegal.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((bool)(EsDescontarLegal.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Slot 49 takes an optional integer with no range check.
            if ((Dias_Gracias_Demora.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((int)(Dias_Gracias_Demora.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            // Slot 50 is the last one, so the command needs at least fifty-one parameters. With
            // fewer, this indexer throws before the statement is run.
            if ((Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((string)(Comentario));
            }
            // The state is captured before any Open, so the finally block can tell whether this
            // call opened the connection or found it already open.
            global::System.Data.ConnectionState previousConnectionState = ((global::System.Data.ConnectionState)(this.Adapter.InsertCommand.Connection.State));
            // ConnectionState is a flags enum, so only the Open bit is tested. A connection whose
            // state includes Open alongside other bits counts as open and is not reopened.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open happens outside the try. If it throws, the exception propagates, no
                // statement runs, and there is nothing for the finally block to close.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // The value is set only inside the try, so the return below is reached only after a
            // successful execution.
            int returnValue;
            try {
                // All fifty-one parameters are already set at this point. An exception raised by
                // the database here skips the return and goes to the finally block.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when it started Closed. If a caller opened it
                // beforehand, for example to run several inserts on one connection, it is left
                // open for that caller to manage.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // This returns ExecuteNonQuery's count unchanged, with no check that it equals 1.
            return returnValue;
        }
    }
}
