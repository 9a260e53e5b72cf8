/*
 * Inserts one row by copying 61 caller-supplied values, in fixed positional order, into the
 * parameters of the adapter's insert command and then running that command once. Three strings are
 * required and are rejected with ArgumentNullException when null. Optional strings and nullable
 * values are turned into DBNull.Value when absent. The method then borrows the command's
 * connection: it opens it only if it is not open, executes the statement, and closes it again only
 * if it was closed on entry, so a caller that opened the connection keeps it open. The result is
 * the affected-row count reported by ExecuteNonQuery.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace ReportesPrueba.DSDataTableAdapters {
    
    
    public partial class TCAJAS_RECIBOSTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// The attributes only affect tooling. DebuggerNonUserCode makes the debugger step over
        /// this method, and DataObjectMethod with true marks it as the default Insert method
        /// offered to data-source binding. The method is virtual, so a subclass can replace the
        /// whole insert. Each argument goes into InsertCommand.Parameters by index, not by name, so
        /// the argument order must match the order of the command's parameters. Swapping two
        /// arguments of the same type, or two parameters, still compiles and silently stores each
        /// value in the other's slot.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(
                    int Recibo_Id, 
                    int Empresa_Id, 
                    int Oficina_Id, 
                    int Caja_Id, 
                    int Tipo_Trans, 
                    global::System.DateTime Fecha, 
                    string Concepto, 
                    string Origen, 
                    global::System.Nullable<long> Documento_Id, 
                    global::System.Nullable<int> Entidad_Id, 
                    string CedulaRNC, 
                    string Nombre, 
                    global::System.Nullable<int> Tipo_NCF, 
                    string NCF, 
                    global::System.Nullable<decimal> Capital_PAnterior, 
                    decimal Monto, 
                    decimal Capital, 
                    decimal Interes, 
                    decimal Demora, 
                    decimal Otros, 
                    global::System.Nullable<decimal> Capital_PFinal, 
                    decimal En_Efectivo, 
                    decimal En_Transferencia, 
                    decimal En_Cheques, 
                    decimal En_Tarjetas, 
                    decimal En_Otros, 
                    global::System.Nullable<int> Nota_No, 
                    global::System.Nullable<decimal> ADevolver, 
                    global::System.Nullable<int> Asiento_Id, 
                    string Adicionado_Por, 
                    System.DateTime Fecha_Adicionado, 
                    string Modificado_Por, 
                    global::System.Nullable<System.DateTime> Fecha_Modificado, 
                    global::System.Nullable<int> Apertura_Caja_No, 
                    string Tipo, 
                    global::System.Nullable<bool> EsNulo, 
                    string Anulado_Por, 
                    global::System.Nullable<System.DateTime> Fecha_Anulado, 
                    global::System.Nullable<int> Motivo_IdAnula, 
                    string Comentario_Anula, 
                    global::System.Nullable<int> Forma_Cobro, 
                    string Nota_Credito_No, 
                    global::System.Nullable<decimal> Nota_Credito_Monto, 
                    global::System.Nullable<int> Factura_No, 
                    global::System.Nullable<long> Asiento_Anula_Id, 
                    string Smart_UID, 
                    global::System.Nullable<decimal> Latitude, 
                    global::System.Nullable<decimal> Longitude, 
                    global::System.Nullable<System.DateTime> NCF_Valido_Hasta, 
                    global::System.Nullable<int> Tipo_Ingreso_DGII, 
                    global::System.Nullable<System.DateTime> Fecha_Retencion, 
                    global::System.Nullable<decimal> Itbis_Retenido, 
                    global::System.Nullable<decimal> Itbis_Percibido, 
                    global::System.Nullable<decimal> Retencion_Renta, 
                    global::System.Nullable<decimal> ISR_Percibido, 
                    global::System.Nullable<decimal> Impuesto_Selectivo_Consumo, 
                    global::System.Nullable<decimal> Otros_Impuestos, 
                    global::System.Nullable<decimal> Propina_Legal, 
                    global::System.Nullable<decimal> EnBonos, 
                    global::System.Nullable<decimal> EnPermuta, 
                    global::System.Nullable<decimal> EnOtros) {
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Recibo_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Oficina_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(Caja_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((int)(Tipo_Trans));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((System.DateTime)(Fecha));
            // Concepto is required, so a null stops the insert before any database call.
            // Parameters 0 to 5 have already been overwritten at that point and keep their new
            // values on the command. Only a call that gets through all the checks rewrites every
            // one of the 61 slots before executing.
            if ((Concepto == null)) {
                // The exception carries the argument name, so a caller can tell which of the three
                // required strings (Concepto, Origen, Adicionado_Por) was null. An empty string is
                // not null: it passes this check and is sent as an empty value.
                throw new global::System.ArgumentNullException("Concepto");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(Concepto));
            }
            // Origen follows the same required-string rule as Concepto, and it is checked only
            // after parameters 0 to 6 have been written.
            if ((Origen == null)) {
                throw new global::System.ArgumentNullException("Origen");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(Origen));
            }
            // Every nullable argument follows one pattern: with a value, the unwrapped value is
            // stored, and without one, DBNull.Value is stored so the provider sends SQL NULL. For
            // example, Documento_Id = 1500 stores the long 1500 at index 8, while Documento_Id =
            // null stores DBNull.Value there. ADO.NET does not treat a plain null Value the same
            // as DBNull.Value, which is why the explicit branch is needed.
            if ((Documento_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((long)(Documento_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // Entidad_Id is optional: a missing value becomes NULL at index 9 rather than zero.
            if ((Entidad_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Unlike the three required strings, a null CedulaRNC does not throw; it is stored as
            // DBNull.Value at index 10.
            if ((CedulaRNC == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(CedulaRNC));
            }
            // Nombre is an optional string, so null becomes NULL at index 11 and an empty string
            // stays an empty string.
            if ((Nombre == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Nombre));
            }
            // Tipo_NCF is an optional int stored at index 12; absent means NULL, not 0.
            if ((Tipo_NCF.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((int)(Tipo_NCF.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // NCF is an optional string at index 13, handled the same way as CedulaRNC and Nombre.
            if ((NCF == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(NCF));
            }
            // Capital_PAnterior is optional, but the five amounts written right after it (Monto,
            // Capital, Interes, Demora, Otros at indexes 15 to 19) are plain decimals. Those five
            // are always sent as given, so a zero is stored as 0 and never as NULL.
            if ((Capital_PAnterior.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((decimal)(Capital_PAnterior.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((decimal)(Monto));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((decimal)(Capital));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((decimal)(Interes));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((decimal)(Demora));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((decimal)(Otros));
            // Capital_PFinal is optional, like Capital_PAnterior. The five payment amounts that
            // follow (En_Efectivo through En_Otros, indexes 21 to 25) are plain decimals and are
            // always sent with a value.
            if ((Capital_PFinal.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((decimal)(Capital_PFinal.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((decimal)(En_Efectivo));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((decimal)(En_Transferencia));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((decimal)(En_Cheques));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((decimal)(En_Tarjetas));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((decimal)(En_Otros));
            // Nota_No is an optional int at index 26; null becomes DBNull.Value.
            if ((Nota_No.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((int)(Nota_No.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // ADevolver is an optional decimal at index 27. A value of 0 is sent as 0, and only
            // null becomes NULL.
            if ((ADevolver.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((decimal)(ADevolver.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Asiento_Id is an optional int at index 28.
            if ((Asiento_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((int)(Asiento_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Adicionado_Por is the third required string, checked only after indexes 0 to 28 have
            // been written. The Fecha_Adicionado value written after it is a plain DateTime, so
            // whatever the caller passes, including default(DateTime), is sent as is.
            if ((Adicionado_Por == null)) {
                // As with Concepto and Origen, this throw happens before the connection is
                // touched, so no statement runs.
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((string)(Adicionado_Por));
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((System.DateTime)(Fecha_Adicionado));
            // Modificado_Por is optional. On an insert the caller can leave the modification
            // fields null, and they are stored as DBNull.Value.
            if ((Modificado_Por == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((string)(Modificado_Por));
            }
            // Fecha_Modificado is an optional DateTime at index 32.
            if ((Fecha_Modificado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Apertura_Caja_No is an optional int at index 33.
            if ((Apertura_Caja_No.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((int)(Apertura_Caja_No.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Tipo is an optional string at index 34.
            if ((Tipo == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((string)(Tipo));
            }
            // EsNulo is a nullable bool, so three distinct values can be sent: true, false, or
            // NULL when it has no value. A missing value is not turned into false.
            if ((EsNulo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((bool)(EsNulo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // Anulado_Por is an optional string at index 36; null becomes DBNull.Value.
            if ((Anulado_Por == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((string)(Anulado_Por));
            }
            // Fecha_Anulado is an optional DateTime at index 37.
            if ((Fecha_Anulado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((System.DateTime)(Fecha_Anulado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // Motivo_IdAnula is an optional int at index 38.
            if ((Motivo_IdAnula.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((int)(Motivo_IdAnula.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            // Comentario_Anula is an optional string at index 39.
            if ((Comentario_Anula == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((string)(Comentario_Anula));
            }
            // Forma_Cobro is an optional int at index 40.
            if ((Forma_Cobro.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((int)(Forma_Cobro.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            // Nota_Credito_No is typed as a string, not a number, so it follows the null-string
            // rule: null becomes NULL and any other text is stored unchanged at index 41.
            if ((Nota_Credito_No == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((string)(Nota_Credito_No));
            }
            // Nota_Credito_Monto is an optional decimal at index 42.
            if ((Nota_Credito_Monto.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((decimal)(Nota_Credito_Monto.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            // Factura_No is an optional int at index 43.
            if ((Factura_No.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((int)(Factura_No.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            // Asiento_Anula_Id is a nullable long, while Asiento_Id at index 28 is a nullable int.
            // Each is unwrapped to its own type before it is stored.
            if ((Asiento_Anula_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((long)(Asiento_Anula_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            // Smart_UID is an optional string at index 45.
            if ((Smart_UID == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((string)(Smart_UID));
            }
            // Latitude and Longitude are nullable decimals stored at indexes 46 and 47. Each is
            // checked on its own, so one can be NULL while the other has a value.
            if ((Latitude.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((decimal)(Latitude.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Longitude is handled independently of Latitude, as described above.
            if ((Longitude.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((decimal)(Longitude.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            // NCF_Valido_Hasta is an optional DateTime at index 48.
            if ((NCF_Valido_Hasta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((System.DateTime)(NCF_Valido_Hasta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Tipo_Ingreso_DGII is an optional int at index 49.
            if ((Tipo_Ingreso_DGII.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((int)(Tipo_Ingreso_DGII.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            // Fecha_Retencion is an optional DateTime at index 50.
            if ((Fecha_Retencion.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((System.DateTime)(Fecha_Retencion.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            // The next seven tax-related amounts (indexes 51 to 57) are all nullable decimals with
            // the same rule. For each one, null becomes DBNull.Value and 0 is sent as 0.
            if ((Itbis_Retenido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = ((decimal)(Itbis_Retenido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            // Itbis_Percibido is stored at index 52.
            if ((Itbis_Percibido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = ((decimal)(Itbis_Percibido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Retencion_Renta is stored at index 53.
            if ((Retencion_Renta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = ((decimal)(Retencion_Renta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            // ISR_Percibido is stored at index 54.
            if ((ISR_Percibido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = ((decimal)(ISR_Percibido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            // Impuesto_Selectivo_Consumo is stored at index 55.
            if ((Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = ((decimal)(Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            // Otros_Impuestos is stored at index 56.
            if ((Otros_Impuestos.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = ((decimal)(Otros_Impuestos.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            // Propina_Legal is stored at index 57.
            if ((Propina_Legal.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = ((decimal)(Propina_Legal.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            // EnBonos is an optional decimal at index 58. It is unlike the En_ amounts at indexes
            // 21 to 25, which are required.
            if ((EnBonos.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = ((decimal)(EnBonos.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            // EnPermuta is an optional decimal at index 59.
            if ((EnPermuta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = ((decimal)(EnPermuta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            // EnOtros at index 60 is a different argument from En_Otros at index 25. Because a
            // decimal converts implicitly to a nullable decimal, passing a value to the wrong one
            // still compiles and stores it in the wrong slot.
            if ((EnOtros.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = ((decimal)(EnOtros.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            // The state is captured before any Open call, so the finally block can tell whether
            // this method or the caller made the connection open.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks out the Open bit. For example,
            // Closed (0) & Open gives 0, which is not Open, so the connection is opened. A state
            // that includes Open, possibly combined with another flag, counts as already open and
            // is left alone.
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // If Open throws, the exception propagates before the try block is entered, so the
                // finally block does not run and no Close is attempted.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // returnValue is declared outside the try so it can be returned after the finally
            // block has run.
            int returnValue;
            // The try/finally ensures that a connection opened here is closed again even when the
            // statement fails, for example with a SqlException.
            try {
                // ExecuteNonQuery runs whatever statement InsertCommand holds and returns the
                // number of rows it reports as affected. It reports -1 for statements other than
                // INSERT, UPDATE or DELETE.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when it was Closed on entry. A caller that opened
                // the connection itself finds it still open afterwards and can run several inserts
                // on it without reopening each time.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    // This Close undoes only the Open performed by this call, returning the
                    // connection to the state it had on entry.
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The count comes straight from ExecuteNonQuery and is not checked here, so a caller
            // that expects exactly one inserted row must compare the result itself.
            return returnValue;
        }
    }
}
