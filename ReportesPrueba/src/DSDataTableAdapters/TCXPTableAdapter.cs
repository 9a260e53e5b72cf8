/*
 * Inserts one row by filling the adapter's insert command with the 81 arguments of Insert and
 * running that command once. Each argument goes into the command parameter at its own zero-based
 * position, so the order of the signature must match the order of the command's parameter
 * collection. A nullable value with no value, or a null string, is sent as DBNull.Value, except
 * Modulo, which throws when null. The method shares the adapter's connection with its other users.
 * It opens the connection only when it is not already open, and closes it afterwards only if it
 * was closed beforehand. The result is the affected-row count that ExecuteNonQuery reports.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class TCXPTableAdapter : global::System.ComponentModel.Component {
        
        /// <remarks />
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long CXP_Id, string Modulo, global::System.Nullable<int> Codigo_Transaccion, global::System.Nullable<int> Codigo_Sub_Transaccion, global::System.Nullable<int> Numero, string Proximo, int Empresa_Id, global::System.Nullable<int> Oficina_Id, global::System.Nullable<System.DateTime> Fecha, global::System.Nullable<int> Suplidor_Id, string CedulaRNC, string Nombre, string Direccion, string Telefono, global::System.Nullable<int> Tipo_NCF, string Factura_Numero, global::System.Nullable<System.DateTime> Factura_Fecha, global::System.Nullable<int> Factura_Dias_Credito, global::System.Nullable<System.DateTime> Factura_Fecha_Vence, string NCF, global::System.Nullable<int> Tipo_Gastos_DGII, global::System.Nullable<int> Orden_Id, string Concepto, global::System.Nullable<decimal> Sub_Total, global::System.Nullable<decimal> Descuento, global::System.Nullable<decimal> Neto, global::System.Nullable<decimal> Itbis, global::System.Nullable<int> Otros_Tipo, global::System.Nullable<decimal> Otros, global::System.Nullable<decimal> Total, global::System.Nullable<decimal> Retencion_Itbis, global::System.Nullable<decimal> Retencion_Neto, global::System.Nullable<decimal> Monto_APagar, global::System.Nullable<int> Entidad_ReEmbolsar_Id, global::System.Nullable<decimal> Total_Debitado, global::System.Nullable<decimal> Total_ACreditado, global::System.Nullable<decimal> Monto_Pendiente, global::System.Nullable<System.DateTime> Fecha_Ultimo_Abono, string Forma_Ultimo_Pago, string Referencia_Ultimo_Pago, string Estatus_Id, string Estatus, string Adicionado_Por, global::System.Nullable<System.DateTime> Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, global::System.Nullable<int> Gastos_Fijo_Id, global::System.Nullable<long> Asiento_Id, global::System.Nullable<long> CXP_OrigenId, string Moneda, global::System.Nullable<decimal> Tasa_Cambio, global::System.Nullable<System.DateTime> Fecha_Requerida, global::System.Nullable<bool> EsNulo, global::System.Nullable<System.DateTime> Fecha_Anulado, global::System.Nullable<int> Empleado_Id, global::System.Nullable<int> Departamento_Id, global::System.Nullable<decimal> Cantidad_Pendiente, string Aprobado_Por, global::System.Nullable<System.DateTime> Fecha_Aprobado, global::System.Nullable<System.DateTime> Fecha_Rechazado, global::System.Nullable<long> URegistro_Id, global::System.Nullable<decimal> EnServicios, global::System.Nullable<decimal> EnBienes, global::System.Nullable<decimal> Itbis_Proporcionalidad, global::System.Nullable<decimal> Itbis_Costo, global::System.Nullable<decimal> Itbis_Por_Adelantar, global::System.Nullable<decimal> Itbis_Percivido, global::System.Nullable<int> Tipo_Retencion_ISR, global::System.Nullable<decimal> ISR_Percivido, global::System.Nullable<decimal> Impuesto_Selectivo_Consumo, global::System.Nullable<decimal> Otros_Impuestos, global::System.Nullable<decimal> Propina_Legal, global::System.Nullable<int> Forma_Pago_DGII, global::System.Nullable<System.DateTime> NCF_Valido_Hasta, global::System.Nullable<decimal> MontoNCF, string Telefono1, string Telefono2, global::System.Nullable<decimal> PrecioRegularXciento, global::System.Nullable<decimal> PrecioMinimoXciento, global::System.Nullable<decimal> PrecioNivelAXciento, global::System.Nullable<decimal> PrecioNivelBXciento) {
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(CXP_Id));
            // Modulo is checked only after CXP_Id has been written to slot 0. A throw here
            // therefore leaves that one parameter changed on the shared insert command, with
            // nothing sent to the database. The next call writes every slot again, so the leftover
            // value never reaches a row.
            if ((Modulo == null)) {
                // Of all the string arguments, only Modulo is refused when null; every other
                // string is mapped to database null. The exception carries the argument name, so
                // callers can see which value was missing. No other check runs before this throw.
                throw new global::System.ArgumentNullException("Modulo");
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(Modulo));
            }
            // Nullable value-type arguments all follow this pattern. When the argument has a
            // value, the unwrapped value goes into the slot; when it has none, DBNull.Value goes
            // in, and SqlClient sends that as SQL NULL. For example, Codigo_Transaccion = 12 puts
            // 12 in slot 2, while passing null puts DBNull.Value there.
            if ((Codigo_Transaccion.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Codigo_Transaccion.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            // The slot index is always the argument's zero-based position in the signature; this
            // fourth argument fills slot 3. Adding, removing or reordering a parameter of Insert
            // therefore means renumbering every later slot and the command's parameter collection
            // together. Otherwise values shift into the wrong columns without any error.
            if ((Codigo_Sub_Transaccion.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(Codigo_Sub_Transaccion.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            // Numero is sent exactly as given. Nothing in this method computes it or checks it
            // against existing rows, so any numbering or uniqueness must come from the caller or
            // from the database.
            if ((Numero.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((int)(Numero.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // Reference-type arguments use the opposite test: they check for null rather than
            // HasValue. Leaving Value as a plain C# null would not send SQL NULL through
            // SqlClient, which is why every absent value is turned into DBNull.Value on purpose.
            if ((Proximo == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(Proximo));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((int)(Empresa_Id));
            // Empresa_Id, just above, is a plain int, so it has no null branch and always sends a
            // number, including 0 when a caller passes the default. Oficina_Id, by contrast, may
            // be sent as NULL.
            if ((Oficina_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((int)(Oficina_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // DateTime values are passed on unchanged. This method does no time-zone or UTC
            // conversion and does not strip the time of day, so whatever instant the caller
            // supplies is what the parameter holds.
            if ((Fecha.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((System.DateTime)(Fecha.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // Suplidor_Id and the CedulaRNC, Nombre, Direccion and Telefono strings that follow
            // are copied independently. Nothing here looks up the id or checks that the strings
            // agree with it, so an id and a name from different records would be stored together
            // as given.
            if ((Suplidor_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((int)(Suplidor_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Strings are not trimmed, length-checked or validated in this method. Any size limit
            // is applied later, by the parameter's definition or by the database, when the command
            // runs rather than at this assignment.
            if ((CedulaRNC == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(CedulaRNC));
            }
            // Nombre follows the same null-to-DBNull rule as the other optional strings.
            if ((Nombre == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Nombre));
            }
            if ((Direccion == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(Direccion));
            }
            // Telefono fills slot 13. Telefono1 and Telefono2 near the end are separate slots, 75
            // and 76, so the three phone values are stored independently and none is copied from
            // another.
            if ((Telefono == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(Telefono));
            }
            // Integer codes such as Tipo_NCF are sent as the raw number. No range or enum check
            // happens here, so an unknown code is rejected only if the database constrains the
            // column.
            if ((Tipo_NCF.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((int)(Tipo_NCF.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Factura_Numero is a string, not a number, so it keeps any leading zeros or letters
            // the caller passes.
            if ((Factura_Numero == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Factura_Numero));
            }
            // Factura_Fecha, Factura_Dias_Credito and Factura_Fecha_Vence, in slots 16 to 18, are
            // three unrelated arguments as far as this method is concerned.
            if ((Factura_Fecha.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((System.DateTime)(Factura_Fecha.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // The credit days are not added to Factura_Fecha to produce a due date. A call with
            // invoice date D, 30 days and a null Factura_Fecha_Vence stores NULL as the due date,
            // not D plus 30 days.
            if ((Factura_Dias_Credito.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((int)(Factura_Dias_Credito.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            if ((Factura_Fecha_Vence.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((System.DateTime)(Factura_Fecha_Vence.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            // NCF and the later NCF_Valido_Hasta and MontoNCF are copied as given. This method
            // does not check the format, expiry or amount of NCF.
            if ((NCF == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((string)(NCF));
            }
            // Tipo_Gastos_DGII is another integer code. Like Tipo_NCF, it is passed without any
            // lookup.
            if ((Tipo_Gastos_DGII.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((int)(Tipo_Gastos_DGII.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Orden_Id is only stored. The method does not check that a matching order exists, so
            // a dangling id is caught only by a database constraint, if there is one.
            if ((Orden_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((int)(Orden_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            // Concepto is free text and follows the null-to-DBNull rule.
            if ((Concepto == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((string)(Concepto));
            }
            // Monetary arguments are decimal and are copied here without rounding. No arithmetic
            // link between Sub_Total, Descuento, Neto, Itbis, Otros and Total is enforced. For
            // example, Sub_Total 100, Descuento 10 and Neto 50 are stored exactly as passed, even
            // though they do not add up.
            if ((Sub_Total.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((decimal)(Sub_Total.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            if ((Descuento.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((decimal)(Descuento.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            if ((Neto.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((decimal)(Neto.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Itbis is stored as supplied. It is not calculated from Neto or from any rate in this
            // method.
            if ((Itbis.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((decimal)(Itbis.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // Otros_Tipo is an int code placed between decimal amounts. What ties it to the
            // command is its slot number, 27, not its type, so the order must be kept if
            // neighbouring arguments are edited.
            if ((Otros_Tipo.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((int)(Otros_Tipo.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            if ((Otros.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((decimal)(Otros.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Total is not recalculated from the amounts above it. A caller passing null here
            // stores NULL even when every component has a value.
            if ((Total.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((decimal)(Total.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            // Retencion_Itbis and Retencion_Neto are independent of the Itbis and Neto values sent
            // earlier. Neither is checked against them or derived from them.
            if ((Retencion_Itbis.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((decimal)(Retencion_Itbis.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            if ((Retencion_Neto.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((decimal)(Retencion_Neto.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            // Monto_APagar is taken from the caller rather than computed as Total minus the
            // retentions. A mismatch between these values is stored without complaint.
            if ((Monto_APagar.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((decimal)(Monto_APagar.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Entidad_ReEmbolsar_Id is an optional int that is only stored here.
            if ((Entidad_ReEmbolsar_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((int)(Entidad_ReEmbolsar_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Total_Debitado, Total_ACreditado and Monto_Pendiente, in slots 34 to 36, are each
            // written as given. The pending amount is not derived from Total and the credited
            // amount in this method.
            if ((Total_Debitado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((decimal)(Total_Debitado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            if ((Total_ACreditado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((decimal)(Total_ACreditado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            if ((Monto_Pendiente.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((decimal)(Monto_Pendiente.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // Fecha_Ultimo_Abono, Forma_Ultimo_Pago and Referencia_Ultimo_Pago describe a payment
            // only in the sense that the caller supplies them. Nothing here requires that all
            // three be present together.
            if ((Fecha_Ultimo_Abono.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((System.DateTime)(Fecha_Ultimo_Abono.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            if ((Forma_Ultimo_Pago == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((string)(Forma_Ultimo_Pago));
            }
            if ((Referencia_Ultimo_Pago == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((string)(Referencia_Ultimo_Pago));
            }
            // Estatus_Id is a string, unlike the numeric ids around it, so it takes the null test
            // rather than HasValue. Estatus, in the next slot, is a separate string and is not
            // looked up from it.
            if ((Estatus_Id == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((string)(Estatus));
            }
            // Adicionado_Por, Fecha_Adicionado, Modificado_Por and Fecha_Modificado come from the
            // caller. This method does not stamp a current user or time, so passing null leaves
            // them NULL in the new row unless the database supplies a value.
            if ((Adicionado_Por == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((string)(Adicionado_Por));
            }
            if ((Fecha_Adicionado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            if ((Modificado_Por == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Gastos_Fijo_Id is an optional int that is only stored here.
            if ((Gastos_Fijo_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((int)(Gastos_Fijo_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Asiento_Id, CXP_OrigenId and URegistro_Id are unwrapped as long, matching the 64-bit
            // CXP_Id in slot 0. A value above int.MaxValue, such as 3000000000, passes through
            // without overflow.
            if ((Asiento_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((long)(Asiento_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            if ((CXP_OrigenId.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((long)(CXP_OrigenId.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Moneda is a free string that is not checked against any list.
            if ((Moneda == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((string)(Moneda));
            }
            // Tasa_Cambio is stored as given. No amount in this call is multiplied or divided by
            // it, so every amount above is sent in whatever currency the caller used.
            if ((Tasa_Cambio.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((decimal)(Tasa_Cambio.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Requerida.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = ((System.DateTime)(Fecha_Requerida.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            // EsNulo has three possible states here: true, false, or NULL when the caller passes
            // no value. A missing value is not turned into false.
            if ((EsNulo.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = ((bool)(EsNulo.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Fecha_Anulado is independent of EsNulo. A row can be stored with EsNulo false and a
            // cancellation date, or the reverse, because nothing links the two.
            if ((Fecha_Anulado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = ((System.DateTime)(Fecha_Anulado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            // Empleado_Id and Departamento_Id are optional ints that are stored without any
            // cross-check.
            if ((Empleado_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = ((int)(Empleado_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            if ((Departamento_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = ((int)(Departamento_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            // Cantidad_Pendiente is a decimal, so fractional quantities such as 2.5 are kept as
            // they are.
            if ((Cantidad_Pendiente.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = ((decimal)(Cantidad_Pendiente.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            // Aprobado_Por, Fecha_Aprobado and Fecha_Rechazado are set independently. The method
            // does not stop both an approval date and a rejection date from being sent.
            if ((Aprobado_Por == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = ((string)(Aprobado_Por));
            }
            if ((Fecha_Aprobado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = ((System.DateTime)(Fecha_Aprobado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Rechazado.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = ((System.DateTime)(Fecha_Rechazado.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            // URegistro_Id is another 64-bit id that is stored as it is.
            if ((URegistro_Id.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = ((long)(URegistro_Id.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            // EnServicios and EnBienes are separate amounts. Their sum is not compared with
            // Sub_Total or any other total in this method.
            if ((EnServicios.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = ((decimal)(EnServicios.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            if ((EnBienes.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = ((decimal)(EnBienes.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            // Itbis_Proporcionalidad, Itbis_Costo, Itbis_Por_Adelantar and Itbis_Percivido, in
            // slots 63 to 66, are caller-supplied decimals. None is derived from Itbis here.
            if ((Itbis_Proporcionalidad.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = ((decimal)(Itbis_Proporcionalidad.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_Costo.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = ((decimal)(Itbis_Costo.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_Por_Adelantar.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = ((decimal)(Itbis_Por_Adelantar.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_Percivido.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = ((decimal)(Itbis_Percivido.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            // Tipo_Retencion_ISR is an int code. ISR_Percivido, in the next slot, is not computed
            // from it.
            if ((Tipo_Retencion_ISR.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = ((int)(Tipo_Retencion_ISR.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            if ((ISR_Percivido.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = ((decimal)(ISR_Percivido.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            // Impuesto_Selectivo_Consumo, Otros_Impuestos and Propina_Legal are stored as given
            // and are not added into Total by this method.
            if ((Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = ((decimal)(Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            if ((Otros_Impuestos.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = ((decimal)(Otros_Impuestos.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            if ((Propina_Legal.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = ((decimal)(Propina_Legal.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // Forma_Pago_DGII is an int code that is passed with no lookup.
            if ((Forma_Pago_DGII.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = ((int)(Forma_Pago_DGII.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            // NCF_Valido_Hasta is not compared with Fecha or Factura_Fecha. An expired date is
            // stored as readily as a future one.
            if ((NCF_Valido_Hasta.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = ((System.DateTime)(NCF_Valido_Hasta.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            if ((MontoNCF.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = ((decimal)(MontoNCF.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            // Telefono1 and Telefono2 follow the null-to-DBNull rule independently of Telefono.
            if ((Telefono1 == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = ((string)(Telefono1));
            }
            if ((Telefono2 == null)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = ((string)(Telefono2));
            }
            // The four Xciento values are decimals copied without scaling. The method neither
            // divides nor multiplies them, so a caller passing 15 and one passing 0.15 store
            // different numbers.
            if ((PrecioRegularXciento.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = ((decimal)(PrecioRegularXciento.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            if ((PrecioMinimoXciento.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = ((decimal)(PrecioMinimoXciento.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            if ((PrecioNivelAXciento.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = ((decimal)(PrecioNivelAXciento.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            // PrecioNivelBXciento fills slot 80, the last of the 81 slots. The insert command must
            // declare at least this many parameters in this order; an index past the end of its
            // collection would throw before any SQL is sent.
            if ((PrecioNivelBXciento.HasValue == true)) {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = ((decimal)(PrecioNivelBXciento.Value));
            }
            else {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            // The state is recorded before any Open, so the finally block can tell whether this
            // method or its caller owns the open connection. A connection that was already open
            // when the call began is left open afterwards.
            System.Data.ConnectionState previousConnectionState = ((System.Data.ConnectionState)(this.Adapter.InsertCommand.Connection.State));
            // The test masks the Open flag instead of comparing for equality. A state that
            // includes Open together with another flag therefore counts as already open, and the
            // connection is not opened a second time, which would throw.
            if (((this.Adapter.InsertCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open)) {
                // Open sits outside the try. If it throws, for example because the server cannot
                // be reached, nothing is executed, the finally block does not run, and the
                // exception goes straight to the caller.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // The variable is declared before the try so that it is still in scope for the return
            // after the finally block.
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows affected. For a single-row insert
                // that is usually 1, but it can be -1 when row counts are turned off with SET
                // NOCOUNT ON, and extra statements run by the command can change it. Callers
                // should check the command before treating any value other than 1 as a failure.
                returnValue = ((int)(this.Adapter.InsertCommand.ExecuteNonQuery()));
            }
            finally {
                // Close is called only when the earlier state was exactly Closed. A connection
                // that was open stays open, and one that was in any other non-open state was
                // opened above but is not closed here.
                if ((previousConnectionState == System.Data.ConnectionState.Closed)) {
                    // Because Close runs in finally, an exception from ExecuteNonQuery, such as a
                    // constraint violation, still closes a connection this method opened before
                    // the exception reaches the caller.
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // This line is reached only when ExecuteNonQuery succeeded. Failures show up as
            // exceptions, never as a zero return value.
            return returnValue;
        }
    }
}
