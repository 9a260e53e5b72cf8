/*
 * Writes one edited row back to the database through the Adapter's UpdateCommand and reports how
 * many rows that statement changed. A single Update method fills the command's 270 positional
 * parameters in a fixed order: slots 0 to 93 take the new column values, and slots 94 to 269 take
 * the Original_ values that pick out the row. Any absent value is sent as DBNull.Value. Each
 * nullable Original_ value uses two slots, a 1/0 null flag followed by the value. Six required
 * strings throw before any SQL runs. The method then opens the connection if needed, runs the
 * command, and closes the connection again only if it found it closed.
 */
#pragma warning disable 1591

namespace ReportesPrueba.DSDataTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TVENTASTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Sends the edited row in one call and returns the count from ExecuteNonQuery, which for
        /// an UPDATE is the number of rows affected. A count of 0 raises no exception here, so
        /// callers that care whether the row changed must check the result. Each argument is
        /// written to a parameter by index, not by name. Adding, removing or reordering a column
        /// therefore shifts every later index and must be matched in the command's parameter
        /// collection. The DataObjectMethod attribute marks this as the default Update method for
        /// data-source designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long Identificador_Id, int Empresa_Id, int Oficina_Id, global::System.Nullable<int> Caja_Id, int Operacion, int Numero, System.DateTime Fecha, global::System.Nullable<int> Entidad_Id, string CedulaRNC, string Nivel_Precio, string Nombre, string Direccion, string Telefonos, string Numero_De_Orden, global::System.Nullable<int> Dias_Credito, global::System.Nullable<System.DateTime> Fecha_Vencimiento, global::System.Nullable<int> Tipo_NCF, string NCF, global::System.Nullable<decimal> Sub_Total, global::System.Nullable<decimal> Descuento, global::System.Nullable<decimal> Neto, global::System.Nullable<decimal> Itbis, global::System.Nullable<decimal> Monto, string Concepto, global::System.Nullable<decimal> Monto_AlContado, global::System.Nullable<decimal> Monto_ACredito, string Estatus_Id, string Estatus, string Proximo, global::System.Nullable<int> Asiento_Id, global::System.Nullable<bool> EsAmortizado, string Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, global::System.Nullable<int> Vendedor_Id, global::System.Nullable<decimal> EnEfectivo, global::System.Nullable<decimal> EnTransferencia, global::System.Nullable<decimal> EnCheques, global::System.Nullable<decimal> EnTarjeta, global::System.Nullable<decimal> ADevolver, global::System.Nullable<int> Apertura_Caja_No, bool EsNulo, string Anulado_Por, global::System.Nullable<System.DateTime> Fecha_Anulado, global::System.Nullable<int> Motivo_IdAnula, string Comentario_Anula, global::System.Nullable<int> Nota_Credito_No, global::System.Nullable<decimal> Nota_Credito_Monto, string Codigo_Cliente_Ant, string Codigo_Venta_Ant, global::System.Nullable<decimal> Sub_Total_US, global::System.Nullable<decimal> Descuento_US, global::System.Nullable<decimal> Neto_US, global::System.Nullable<decimal> Monto_US, global::System.Nullable<decimal> Monto_AlContado_US, global::System.Nullable<decimal> Monto_ACredito_US, global::System.Nullable<decimal> EnEfectivo_US, global::System.Nullable<decimal> EnTransferencia_US, global::System.Nullable<decimal> EnCheques_US, global::System.Nullable<decimal> EnTarjeta_US, global::System.Nullable<decimal> ADevolver_US, global::System.Nullable<decimal> Tasa_Cambio_US, global::System.Nullable<decimal> Itbis_US, global::System.Nullable<int> Moneda_Id, string Moneda, string Vendedor_Nombre, global::System.Nullable<long> Asiento_Anula_Id, global::System.Nullable<int> Tipo, global::System.Nullable<long> Documento_Id, global::System.Nullable<decimal> PorcDescto, global::System.Nullable<decimal> Total_Costo, string Smart_UID, global::System.Nullable<int> Asiento_Costo_Id, global::System.Nullable<System.DateTime> NCF_Valido_Hasta, global::System.Nullable<int> Tipo_Ingreso_DGII, global::System.Nullable<System.DateTime> Fecha_Retencion, global::System.Nullable<decimal> Itbis_Retenido, global::System.Nullable<decimal> Itbis_Percibido, global::System.Nullable<decimal> Retencion_Renta, global::System.Nullable<decimal> ISR_Percibido, global::System.Nullable<decimal> Impuesto_Selectivo_Consumo, global::System.Nullable<decimal> Otros_Impuestos, global::System.Nullable<decimal> Propina_Legal, global::System.Nullable<decimal> EnBonos, global::System.Nullable<decimal> EnPermuta, global::System.Nullable<decimal> EnOtros, string DGII_Track_Id, string DGII_Estado, global::System.Nullable<bool> DGII_EsRenviado, string Comentario, string DGII_CodigoSeguridadeCF, string Url_Consulta_Timbre, int Original_Unico, long Original_Identificador_Id, int Original_Empresa_Id, int Original_Oficina_Id, global::System.Nullable<int> Original_Caja_Id, int Original_Operacion, int Original_Numero, System.DateTime Original_Fecha, global::System.Nullable<int> Original_Entidad_Id, string Original_CedulaRNC, string Original_Nivel_Precio, string Original_Nombre, string Original_Direccion, string Original_Telefonos, string Original_Numero_De_Orden, global::System.Nullable<int> Original_Dias_Credito, global::System.Nullable<System.DateTime> Original_Fecha_Vencimiento, global::System.Nullable<int> Original_Tipo_NCF, string Original_NCF, global::System.Nullable<decimal> Original_Sub_Total, global::System.Nullable<decimal> Original_Descuento, global::System.Nullable<decimal> Original_Neto, global::System.Nullable<decimal> Original_Itbis, global::System.Nullable<decimal> Original_Monto, string Original_Concepto, global::System.Nullable<decimal> Original_Monto_AlContado, global::System.Nullable<decimal> Original_Monto_ACredito, string Original_Estatus_Id, string Original_Estatus, string Original_Proximo, global::System.Nullable<int> Original_Asiento_Id, global::System.Nullable<bool> Original_EsAmortizado, string Original_Prestamo_Id, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, global::System.Nullable<int> Original_Vendedor_Id, global::System.Nullable<decimal> Original_EnEfectivo, global::System.Nullable<decimal> Original_EnTransferencia, global::System.Nullable<decimal> Original_EnCheques, global::System.Nullable<decimal> Original_EnTarjeta, global::System.Nullable<decimal> Original_ADevolver, global::System.Nullable<int> Original_Apertura_Caja_No, bool Original_EsNulo, string Original_Anulado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Anulado, global::System.Nullable<int> Original_Motivo_IdAnula, string Original_Comentario_Anula, global::System.Nullable<int> Original_Nota_Credito_No, global::System.Nullable<decimal> Original_Nota_Credito_Monto, string Original_Codigo_Cliente_Ant, string Original_Codigo_Venta_Ant, global::System.Nullable<decimal> Original_Sub_Total_US, global::System.Nullable<decimal> Original_Descuento_US, global::System.Nullable<decimal> Original_Neto_US, global::System.Nullable<decimal> Original_Monto_US, global::System.Nullable<decimal> Original_Monto_AlContado_US, global::System.Nullable<decimal> Original_Monto_ACredito_US, global::System.Nullable<decimal> Original_EnEfectivo_US, global::System.Nullable<decimal> Original_EnTransferencia_US, global::System.Nullable<decimal> Original_EnCheques_US, global::System.Nullable<decimal> Original_EnTarjeta_US, global::System.Nullable<decimal> Original_ADevolver_US, global::System.Nullable<decimal> Original_Tasa_Cambio_US, global::System.Nullable<decimal> Original_Itbis_US, global::System.Nullable<int> Original_Moneda_Id, string Original_Moneda, string Original_Vendedor_Nombre, global::System.Nullable<long> Original_Asiento_Anula_Id, global::System.Nullable<int> Original_Tipo, global::System.Nullable<long> Original_Documento_Id, global::System.Nullable<decimal> Original_PorcDescto, global::System.Nullable<decimal> Original_Total_Costo, string Original_Smart_UID, global::System.Nullable<int> Original_Asiento_Costo_Id, global::System.Nullable<System.DateTime> Original_NCF_Valido_Hasta, global::System.Nullable<int> Original_Tipo_Ingreso_DGII, global::System.Nullable<System.DateTime> Original_Fecha_Retencion, global::System.Nullable<decimal> Original_Itbis_Retenido, global::System.Nullable<decimal> Original_Itbis_Percibido, global::System.Nullable<decimal> Original_Retencion_Renta, global::System.Nullable<decimal> Original_ISR_Percibido, global::System.Nullable<decimal> Original_Impuesto_Selectivo_Consumo, global::System.Nullable<decimal> Original_Otros_Impuestos, global::System.Nullable<decimal> Original_Propina_Legal, global::System.Nullable<decimal> Original_EnBonos, global::System.Nullable<decimal> Original_EnPermuta, global::System.Nullable<decimal> Original_EnOtros, string Original_DGII_Track_Id, string Original_DGII_Estado, global::System.Nullable<bool> Original_DGII_EsRenviado, string Original_DGII_CodigoSeguridadeCF, string Original_Url_Consulta_Timbre) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(Identificador_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Oficina_Id));
            // Slots 0 to 2 are non-nullable and always written. Caja_Id goes to slot 3: if Caja_Id
            // is 5, slot 3 gets 5; if it is null, slot 3 gets DBNull.Value, because ADO.NET treats
            // DBNull, not a C# null, as SQL NULL.
            if ((Caja_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(Caja_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((int)(Operacion));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((int)(Numero));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((System.DateTime)(Fecha));
            // Operacion, Numero and Fecha went unconditionally into slots 4 to 6. Entidad_Id
            // follows in slot 7 under the same rule: a present value is unwrapped to int, and a
            // missing one becomes DBNull.
            if ((Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // CedulaRNC is a reference type, so the test is == null rather than HasValue. An empty
            // string is not null and is sent to slot 8 as empty text, not as NULL.
            if ((CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(CedulaRNC));
            }
            // Nivel_Precio goes to slot 9. Only null maps to DBNull; whitespace or empty text
            // passes through unchanged, with no trimming or validation here.
            if ((Nivel_Precio == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(Nivel_Precio));
            }
            // Nombre goes to slot 10 under the string rule. No length check is made, so text
            // longer than the column allows is only rejected when the command executes.
            if ((Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(Nombre));
            }
            // Direccion goes to slot 11. A null turns into DBNull, and any other string is cast
            // and stored as given.
            if ((Direccion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Direccion));
            }
            // Telefonos goes to slot 12. It is a single string, so any multiple numbers have to
            // arrive already joined by the caller.
            if ((Telefonos == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Telefonos));
            }
            // Numero_De_Orden goes to slot 13. Although its name suggests a number, it is passed
            // as a string, so leading zeros or letters reach the database unchanged.
            if ((Numero_De_Orden == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Numero_De_Orden));
            }
            // Dias_Credito goes to slot 14. A value of 0 is a real value and is sent as 0; only a
            // missing value becomes NULL, so 0 days and no entry stay distinct.
            if ((Dias_Credito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((int)(Dias_Credito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Fecha_Vencimiento goes to slot 15 as a DateTime. It is not derived from Fecha plus
            // Dias_Credito here: whatever the caller passes, or NULL, is what gets stored.
            if ((Fecha_Vencimiento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((System.DateTime)(Fecha_Vencimiento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            // Tipo_NCF goes to slot 16 as int, or DBNull when absent. No range check on the type
            // code is made before sending.
            if ((Tipo_NCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((int)(Tipo_NCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // NCF goes to slot 17 as text. It is independent of Tipo_NCF in this code, so a null
            // NCF with a non-null Tipo_NCF is written as given.
            if ((NCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((string)(NCF));
            }
            // Sub_Total goes to slot 18. The decimal is passed as-is, with no rounding here; any
            // scale limit is applied by the provider or the column when the command runs.
            if ((Sub_Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((decimal)(Sub_Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            // Descuento goes to slot 19. A null discount is stored as NULL, not as 0, so readers
            // of the row must treat NULL and zero separately.
            if ((Descuento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((decimal)(Descuento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            // Neto goes to slot 20 and is not computed from Sub_Total and Descuento. With
            // Sub_Total 100 and Descuento 10, a caller passing Neto 95 stores 95, so keeping these
            // figures consistent is up to the caller.
            if ((Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((decimal)(Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Itbis goes to slot 21 as an independent nullable decimal. It is not recomputed from
            // Neto or any rate in this method.
            if ((Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((decimal)(Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            // Monto goes to slot 22. Like the other amounts, it is written exactly as received, or
            // as NULL when it has no value.
            if ((Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            // Concepto goes to slot 23 as text, with null mapped to DBNull under the usual string
            // rule.
            if ((Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((string)(Concepto));
            }
            // Monto_AlContado goes to slot 24. It is not checked against Monto, so a cash portion
            // larger than the total is passed on unchanged.
            if ((Monto_AlContado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((decimal)(Monto_AlContado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            // Monto_ACredito goes to slot 25. No check is made that Monto_AlContado plus
            // Monto_ACredito equals Monto; for example, 60 and 30 against a Monto of 100 are
            // written as given.
            if ((Monto_ACredito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((decimal)(Monto_ACredito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Estatus_Id is required, so a null stops the method here. Slots 0 to 25 already hold
            // this call's values on the shared command, but nothing has executed, and the next
            // call rewrites every slot before it executes.
            if ((Estatus_Id == null)) {
                // The exception carries the argument name, so the caller can see which required
                // value was missing.
                throw new global::System.ArgumentNullException("Estatus_Id");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Estatus_Id));
            }
            // Estatus, in slot 27, follows the same required rule: a null throws before any
            // database work, leaving the values written so far unexecuted.
            if ((Estatus == null)) {
                // Thrown before the connection is touched, so no open or close takes place on this
                // path.
                throw new global::System.ArgumentNullException("Estatus");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((string)(Estatus));
            }
            // Proximo goes to slot 28 and, unlike the two status strings above, may be null, in
            // which case it is stored as NULL.
            if ((Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((string)(Proximo));
            }
            // Asiento_Id goes to slot 29 as int. This differs from Asiento_Anula_Id, which later
            // travels as long.
            if ((Asiento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((int)(Asiento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            // EsAmortizado goes to slot 30 as a three-state value: true, false, or DBNull when the
            // nullable bool has no value. False is sent as false, not as NULL.
            if ((EsAmortizado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((bool)(EsAmortizado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Prestamo_Id goes to slot 31 and is typed as string despite the Id in its name, so it
            // follows the null-string rule, not the HasValue rule.
            if ((Prestamo_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((string)(Prestamo_Id));
            }
            // Adicionado_Por, in slot 32, is the third required string among the new values; a
            // null throws. Fecha_Adicionado then goes into slot 33 unconditionally, and if the
            // caller passes default(DateTime), that value is sent as-is.
            if ((Adicionado_Por == null)) {
                // Thrown after slots 0 to 31 are filled, but still before any connection work, so
                // the database is not touched.
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((string)(Adicionado_Por));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((System.DateTime)(Fecha_Adicionado));
            // Modificado_Por goes to slot 34 and is optional. A null clears the column to NULL
            // rather than keeping an earlier value, because the new value is always sent.
            if ((Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Modificado_Por));
            }
            // Fecha_Modificado goes to slot 35. It is not set to the current time here, so
            // whatever the caller passes, or NULL, is stored.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // Vendedor_Id goes to slot 36 as int, or DBNull when absent. Vendedor_Nombre travels
            // separately in slot 67, and the two are not reconciled here.
            if ((Vendedor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((int)(Vendedor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // EnEfectivo goes to slot 37. Slots 37 to 41 are the per-method payment amounts, each
            // sent independently with no sum check against Monto.
            if ((EnEfectivo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((decimal)(EnEfectivo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // EnTransferencia goes to slot 38. It is a nullable decimal sent as-is, or as NULL
            // when absent.
            if ((EnTransferencia.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((decimal)(EnTransferencia.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            // EnCheques goes to slot 39. It is not validated against the other payment amounts
            // before being written.
            if ((EnCheques.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((decimal)(EnCheques.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            // EnTarjeta goes to slot 40. A null amount is stored as NULL, which differs from an
            // explicit 0.
            if ((EnTarjeta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((decimal)(EnTarjeta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            // ADevolver goes to slot 41. It is not computed from the payments and Monto; for
            // example, payments of 120 against a Monto of 100 do not produce 20 here, so the
            // caller must supply it.
            if ((ADevolver.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((decimal)(ADevolver.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            // Apertura_Caja_No goes to slot 42 as int. EsNulo then goes into slot 43 as a plain
            // bool, always written because it cannot be null.
            if ((Apertura_Caja_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((int)(Apertura_Caja_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((bool)(EsNulo));
            // Anulado_Por goes to slot 44. It is not tied to EsNulo here, so the flag and the
            // voiding fields can disagree if the caller passes them that way.
            if ((Anulado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((string)(Anulado_Por));
            }
            // Fecha_Anulado goes to slot 45 as a DateTime, or DBNull when the nullable has no
            // value.
            if ((Fecha_Anulado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((System.DateTime)(Fecha_Anulado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Motivo_IdAnula goes to slot 46 as int, or DBNull when absent.
            if ((Motivo_IdAnula.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((int)(Motivo_IdAnula.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Comentario_Anula goes to slot 47 as text. A null becomes NULL and an empty string
            // stays empty.
            if ((Comentario_Anula == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((string)(Comentario_Anula));
            }
            // Nota_Credito_No goes to slot 48. A 0 here is stored as 0, distinct from NULL.
            if ((Nota_Credito_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = ((int)(Nota_Credito_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Nota_Credito_Monto goes to slot 49 as a decimal or DBNull. It is not compared with
            // Nota_Credito_No, so an amount without a number is accepted.
            if ((Nota_Credito_Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = ((decimal)(Nota_Credito_Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            // Codigo_Cliente_Ant goes to slot 50 as an optional string under the null-to-DBNull
            // rule.
            if ((Codigo_Cliente_Ant == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = ((string)(Codigo_Cliente_Ant));
            }
            // Codigo_Venta_Ant goes to slot 51 under the same optional-string rule.
            if ((Codigo_Venta_Ant == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = ((string)(Codigo_Venta_Ant));
            }
            // Sub_Total_US goes to slot 52. Slots 52 to 64 repeat the amounts with an _US suffix,
            // and none of them is derived from its counterpart in this method.
            if ((Sub_Total_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = ((decimal)(Sub_Total_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Descuento_US goes to slot 53 as given, or DBNull when absent.
            if ((Descuento_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = ((decimal)(Descuento_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            // Neto_US goes to slot 54. It is not computed from Sub_Total_US minus Descuento_US;
            // the caller's value is stored.
            if ((Neto_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = ((decimal)(Neto_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            // Monto_US goes to slot 55. Like each _US figure, it is passed through without
            // conversion.
            if ((Monto_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = ((decimal)(Monto_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            // Monto_AlContado_US goes to slot 56 as given, or DBNull when absent.
            if ((Monto_AlContado_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = ((decimal)(Monto_AlContado_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            // Monto_ACredito_US goes to slot 57. There is no cross-check with Monto_US before
            // sending.
            if ((Monto_ACredito_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = ((decimal)(Monto_ACredito_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            // EnEfectivo_US goes to slot 58. Slots 58 to 62 mirror the payment slots 37 to 41.
            if ((EnEfectivo_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = ((decimal)(EnEfectivo_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            // EnTransferencia_US goes to slot 59 as given, or DBNull when absent.
            if ((EnTransferencia_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = ((decimal)(EnTransferencia_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            // EnCheques_US goes to slot 60 as given, or DBNull when absent.
            if ((EnCheques_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = ((decimal)(EnCheques_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            // EnTarjeta_US goes to slot 61 as given, or DBNull when absent.
            if ((EnTarjeta_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((decimal)(EnTarjeta_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            // ADevolver_US goes to slot 62. It is not derived from the other _US amounts.
            if ((ADevolver_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = ((decimal)(ADevolver_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            // Tasa_Cambio_US goes to slot 63. The rate is only stored: this method never
            // multiplies or divides any amount by it. With Monto 100 and a rate of 50, Monto_US is
            // whatever the caller passed, not a computed 2.
            if ((Tasa_Cambio_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((decimal)(Tasa_Cambio_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            // Itbis_US goes to slot 64 as given, or DBNull when absent.
            if ((Itbis_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = ((decimal)(Itbis_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            // Moneda_Id goes to slot 65 as int. The text Moneda goes separately into slot 66, and
            // the two are not checked against each other here.
            if ((Moneda_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((int)(Moneda_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            // Moneda goes to slot 66 as an optional string.
            if ((Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = ((string)(Moneda));
            }
            // Vendedor_Nombre goes to slot 67 as optional text stored beside Vendedor_Id, with no
            // lookup made here.
            if ((Vendedor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = ((string)(Vendedor_Nombre));
            }
            // Asiento_Anula_Id goes to slot 68 as long. A wider value therefore fits here than in
            // the int-typed Asiento_Id slot.
            if ((Asiento_Anula_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = ((long)(Asiento_Anula_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            // Tipo goes to slot 69 as int, or DBNull when absent.
            if ((Tipo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = ((int)(Tipo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            // Documento_Id goes to slot 70 as long, or DBNull when absent.
            if ((Documento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = ((long)(Documento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            // PorcDescto goes to slot 71. It is not used to recompute Descuento, so a percentage
            // of 10 and a Descuento of 5 on a Sub_Total of 100 are both stored unchanged.
            if ((PorcDescto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = ((decimal)(PorcDescto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // Total_Costo goes to slot 72 as a nullable decimal.
            if ((Total_Costo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = ((decimal)(Total_Costo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            // Smart_UID goes to slot 73 as an optional string. No format check is applied.
            if ((Smart_UID == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = ((string)(Smart_UID));
            }
            // Asiento_Costo_Id goes to slot 74 as int, not long, unlike Asiento_Anula_Id.
            if ((Asiento_Costo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = ((int)(Asiento_Costo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            // NCF_Valido_Hasta goes to slot 75 as a DateTime, or DBNull when absent. No comparison
            // with Fecha is made.
            if ((NCF_Valido_Hasta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = ((System.DateTime)(NCF_Valido_Hasta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            // Tipo_Ingreso_DGII goes to slot 76 as int, or DBNull when absent.
            if ((Tipo_Ingreso_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = ((int)(Tipo_Ingreso_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            // Fecha_Retencion goes to slot 77. A present date is stored even when every retention
            // amount below is null.
            if ((Fecha_Retencion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = ((System.DateTime)(Fecha_Retencion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            // Itbis_Retenido goes to slot 78. Slots 78 to 84 are separate tax amounts, each sent
            // independently.
            if ((Itbis_Retenido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = ((decimal)(Itbis_Retenido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            // Itbis_Percibido goes to slot 79 as given, or DBNull when absent.
            if ((Itbis_Percibido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = ((decimal)(Itbis_Percibido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            // Retencion_Renta goes to slot 80 as given, or DBNull when absent.
            if ((Retencion_Renta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = ((decimal)(Retencion_Renta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            // ISR_Percibido goes to slot 81 as given, or DBNull when absent.
            if ((ISR_Percibido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = ((decimal)(ISR_Percibido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = global::System.DBNull.Value;
            }
            // Impuesto_Selectivo_Consumo goes to slot 82 as given, or DBNull when absent.
            if ((Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = ((decimal)(Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = global::System.DBNull.Value;
            }
            // Otros_Impuestos goes to slot 83 as given, or DBNull when absent.
            if ((Otros_Impuestos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = ((decimal)(Otros_Impuestos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = global::System.DBNull.Value;
            }
            // Propina_Legal goes to slot 84. It is not computed from Neto here.
            if ((Propina_Legal.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = ((decimal)(Propina_Legal.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = global::System.DBNull.Value;
            }
            // EnBonos goes to slot 85. Slots 85 to 87 extend the payment methods of slots 37 to
            // 40.
            if ((EnBonos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = ((decimal)(EnBonos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = global::System.DBNull.Value;
            }
            // EnPermuta goes to slot 86 as given, or DBNull when absent.
            if ((EnPermuta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = ((decimal)(EnPermuta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = global::System.DBNull.Value;
            }
            // EnOtros goes to slot 87 as given, or DBNull when absent.
            if ((EnOtros.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = ((decimal)(EnOtros.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = global::System.DBNull.Value;
            }
            // DGII_Track_Id goes to slot 88 as optional text.
            if ((DGII_Track_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = ((string)(DGII_Track_Id));
            }
            // DGII_Estado goes to slot 89 as optional text. Unlike Estatus, a null here is allowed
            // and stored as NULL.
            if ((DGII_Estado == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = ((string)(DGII_Estado));
            }
            // DGII_EsRenviado goes to slot 90 as a three-state bool: true, false, or DBNull.
            if ((DGII_EsRenviado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = ((bool)(DGII_EsRenviado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = global::System.DBNull.Value;
            }
            // Comentario goes to slot 91. Its new value is written, but there is no
            // Original_Comentario parameter, so its earlier content plays no part in picking the
            // row.
            if ((Comentario == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = ((string)(Comentario));
            }
            // DGII_CodigoSeguridadeCF goes to slot 92 as optional text.
            if ((DGII_CodigoSeguridadeCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = ((string)(DGII_CodigoSeguridadeCF));
            }
            // Url_Consulta_Timbre takes slot 93, the last new-value slot. Next, slots 94 to 97
            // take Original_Unico, Original_Identificador_Id, Original_Empresa_Id and
            // Original_Oficina_Id unconditionally. Original_Unico has no new-value counterpart, so
            // this method never changes it.
            if ((Url_Consulta_Timbre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((string)(Url_Consulta_Timbre));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = ((int)(Original_Unico));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((long)(Original_Identificador_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = ((int)(Original_Empresa_Id));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((int)(Original_Oficina_Id));
            // From here each nullable Original_ value takes two slots: a flag, then the value.
            // With Original_Caja_Id = 7, slot 98 gets 0 and slot 99 gets 7; with null, slot 98
            // gets 1 and slot 99 gets DBNull. The flag tells the command whether the earlier value
            // was null.
            if ((Original_Caja_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((int)(Original_Caja_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = ((int)(Original_Operacion));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((int)(Original_Numero));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = ((System.DateTime)(Original_Fecha));
            // The single slots 100 to 102 hold Original_Operacion, Original_Numero and
            // Original_Fecha. Original_Entidad_Id then uses the flag/value pair 103/104: 0 and the
            // value, or 1 and DBNull.
            if ((Original_Entidad_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = ((int)(Original_Entidad_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = global::System.DBNull.Value;
            }
            // For strings the null test comes first, so flag 1 sits in the first branch. The flag
            // still means the same thing: a null Original_CedulaRNC gives 105 = 1 and 106 =
            // DBNull, while "X" gives 105 = 0 and 106 = "X".
            if ((Original_CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = ((string)(Original_CedulaRNC));
            }
            // Original_Nivel_Precio uses pair 107/108. An empty string counts as present, giving
            // flag 0 and the value "".
            if ((Original_Nivel_Precio == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = ((string)(Original_Nivel_Precio));
            }
            // Original_Nombre uses pair 109/110 under the string flag rule.
            if ((Original_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = ((string)(Original_Nombre));
            }
            // Original_Direccion uses pair 111/112. A null sets flag 1 and sends DBNull.
            if ((Original_Direccion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = ((string)(Original_Direccion));
            }
            // Original_Telefonos uses pair 113/114 under the string flag rule.
            if ((Original_Telefonos == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = ((string)(Original_Telefonos));
            }
            // Original_Numero_De_Orden uses pair 115/116 under the string flag rule.
            if ((Original_Numero_De_Orden == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = ((string)(Original_Numero_De_Orden));
            }
            // Original_Dias_Credito uses pair 117/118. An earlier value of 0 gives flag 0 and
            // value 0, which differs from flag 1 and DBNull.
            if ((Original_Dias_Credito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = ((int)(Original_Dias_Credito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Vencimiento uses pair 119/120 and is sent as a DateTime when present.
            if ((Original_Fecha_Vencimiento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = ((System.DateTime)(Original_Fecha_Vencimiento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = global::System.DBNull.Value;
            }
            // Original_Tipo_NCF uses pair 121/122 under the nullable flag rule.
            if ((Original_Tipo_NCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = ((int)(Original_Tipo_NCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = global::System.DBNull.Value;
            }
            // Original_NCF uses pair 123/124. Strings test for null first, so the 1 flag appears
            // in the first branch.
            if ((Original_NCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = ((string)(Original_NCF));
            }
            // Original_Sub_Total uses pair 125/126. The decimal goes through unchanged, so the
            // caller must pass exactly the value read earlier for the comparison to hold.
            if ((Original_Sub_Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = ((decimal)(Original_Sub_Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = global::System.DBNull.Value;
            }
            // Original_Descuento uses pair 127/128 under the nullable flag rule.
            if ((Original_Descuento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = ((decimal)(Original_Descuento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = global::System.DBNull.Value;
            }
            // Original_Neto uses pair 129/130 under the nullable flag rule.
            if ((Original_Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = ((decimal)(Original_Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = global::System.DBNull.Value;
            }
            // Original_Itbis uses pair 131/132 under the nullable flag rule.
            if ((Original_Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = ((decimal)(Original_Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = global::System.DBNull.Value;
            }
            // Original_Monto uses pair 133/134 under the nullable flag rule.
            if ((Original_Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = ((decimal)(Original_Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = global::System.DBNull.Value;
            }
            // Original_Concepto uses pair 135/136 under the string flag rule.
            if ((Original_Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = ((string)(Original_Concepto));
            }
            // Original_Monto_AlContado uses pair 137/138 under the nullable flag rule.
            if ((Original_Monto_AlContado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = ((decimal)(Original_Monto_AlContado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = global::System.DBNull.Value;
            }
            // Original_Monto_ACredito uses pair 139/140 under the nullable flag rule.
            if ((Original_Monto_ACredito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = ((decimal)(Original_Monto_ACredito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = global::System.DBNull.Value;
            }
            // Original_Estatus_Id uses the single slot 141 with no flag, because it may not be
            // null. A null throws after slots 0 to 140 have been filled, still before any
            // connection work.
            if ((Original_Estatus_Id == null)) {
                // Thrown before the command runs, so a missing Original_ status never reaches the
                // database.
                throw new global::System.ArgumentNullException("Original_Estatus_Id");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((string)(Original_Estatus_Id));
            }
            // Original_Estatus uses the single slot 142 and is required. Like Original_Estatus_Id,
            // it has no null flag.
            if ((Original_Estatus == null)) {
                // Thrown before any execution; the parameters set so far stay on the command until
                // the next call overwrites them.
                throw new global::System.ArgumentNullException("Original_Estatus");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = ((string)(Original_Estatus));
            }
            // Original_Proximo uses pair 143/144, with flag 1 and DBNull when it is null.
            if ((Original_Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = ((string)(Original_Proximo));
            }
            // Original_Asiento_Id uses pair 145/146 and is sent as int when present.
            if ((Original_Asiento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = ((int)(Original_Asiento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = global::System.DBNull.Value;
            }
            // Original_EsAmortizado uses pair 147/148. False gives flag 0 and value false, which
            // is distinct from flag 1 and DBNull for no value.
            if ((Original_EsAmortizado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = ((bool)(Original_EsAmortizado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = global::System.DBNull.Value;
            }
            // Original_Prestamo_Id uses pair 149/150 under the string flag rule.
            if ((Original_Prestamo_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = ((string)(Original_Prestamo_Id));
            }
            // Original_Adicionado_Por uses the single slot 151 and throws on null.
            // Original_Fecha_Adicionado then fills the single slot 152 unconditionally, as a
            // non-nullable DateTime.
            if ((Original_Adicionado_Por == null)) {
                // This is the last required-argument check. Past this point only the connection or
                // the command itself can fail.
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            // Original_Modificado_Por uses pair 153/154 under the string flag rule.
            if ((Original_Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = ((string)(Original_Modificado_Por));
            }
            // Original_Fecha_Modificado uses pair 155/156. A date that changed since the row was
            // read makes its pair differ from the stored one.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = global::System.DBNull.Value;
            }
            // Original_Vendedor_Id uses pair 157/158 under the nullable flag rule.
            if ((Original_Vendedor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = ((int)(Original_Vendedor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = global::System.DBNull.Value;
            }
            // Original_EnEfectivo uses pair 159/160. Pairs 159 to 168 cover the five payment
            // amounts in the same order as slots 37 to 41.
            if ((Original_EnEfectivo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = ((decimal)(Original_EnEfectivo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = global::System.DBNull.Value;
            }
            // Original_EnTransferencia uses pair 161/162 under the nullable flag rule.
            if ((Original_EnTransferencia.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = ((decimal)(Original_EnTransferencia.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = global::System.DBNull.Value;
            }
            // Original_EnCheques uses pair 163/164 under the nullable flag rule.
            if ((Original_EnCheques.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = ((decimal)(Original_EnCheques.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = global::System.DBNull.Value;
            }
            // Original_EnTarjeta uses pair 165/166 under the nullable flag rule.
            if ((Original_EnTarjeta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = ((decimal)(Original_EnTarjeta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = global::System.DBNull.Value;
            }
            // Original_ADevolver uses pair 167/168 under the nullable flag rule.
            if ((Original_ADevolver.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = ((decimal)(Original_ADevolver.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = global::System.DBNull.Value;
            }
            // Original_Apertura_Caja_No uses pair 169/170. Original_EsNulo then takes the single
            // slot 171, since a plain bool has no null case and needs no flag.
            if ((Original_Apertura_Caja_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = ((int)(Original_Apertura_Caja_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((bool)(Original_EsNulo));
            // Original_Anulado_Por uses pair 172/173 under the string flag rule.
            if ((Original_Anulado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((string)(Original_Anulado_Por));
            }
            // Original_Fecha_Anulado uses pair 174/175 under the nullable flag rule.
            if ((Original_Fecha_Anulado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((System.DateTime)(Original_Fecha_Anulado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = global::System.DBNull.Value;
            }
            // Original_Motivo_IdAnula uses pair 176/177 under the nullable flag rule.
            if ((Original_Motivo_IdAnula.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((int)(Original_Motivo_IdAnula.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = global::System.DBNull.Value;
            }
            // Original_Comentario_Anula uses pair 178/179 under the string flag rule.
            if ((Original_Comentario_Anula == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((string)(Original_Comentario_Anula));
            }
            // Original_Nota_Credito_No uses pair 180/181 under the nullable flag rule.
            if ((Original_Nota_Credito_No.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((int)(Original_Nota_Credito_No.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = global::System.DBNull.Value;
            }
            // Original_Nota_Credito_Monto uses pair 182/183 under the nullable flag rule.
            if ((Original_Nota_Credito_Monto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((decimal)(Original_Nota_Credito_Monto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = global::System.DBNull.Value;
            }
            // Original_Codigo_Cliente_Ant uses pair 184/185 under the string flag rule.
            if ((Original_Codigo_Cliente_Ant == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((string)(Original_Codigo_Cliente_Ant));
            }
            // Original_Codigo_Venta_Ant uses pair 186/187 under the string flag rule.
            if ((Original_Codigo_Venta_Ant == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((string)(Original_Codigo_Venta_Ant));
            }
            // Original_Sub_Total_US uses pair 188/189. Pairs 188 to 213 follow the _US slots 52 to
            // 64 in the same order.
            if ((Original_Sub_Total_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((decimal)(Original_Sub_Total_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = global::System.DBNull.Value;
            }
            // Original_Descuento_US uses pair 190/191 under the nullable flag rule.
            if ((Original_Descuento_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((decimal)(Original_Descuento_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = global::System.DBNull.Value;
            }
            // Original_Neto_US uses pair 192/193 under the nullable flag rule.
            if ((Original_Neto_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((decimal)(Original_Neto_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = global::System.DBNull.Value;
            }
            // Original_Monto_US uses pair 194/195 under the nullable flag rule.
            if ((Original_Monto_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((decimal)(Original_Monto_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = global::System.DBNull.Value;
            }
            // Original_Monto_AlContado_US uses pair 196/197 under the nullable flag rule.
            if ((Original_Monto_AlContado_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((decimal)(Original_Monto_AlContado_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = global::System.DBNull.Value;
            }
            // Original_Monto_ACredito_US uses pair 198/199 under the nullable flag rule.
            if ((Original_Monto_ACredito_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((decimal)(Original_Monto_ACredito_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = global::System.DBNull.Value;
            }
            // Original_EnEfectivo_US uses pair 200/201 under the nullable flag rule.
            if ((Original_EnEfectivo_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((decimal)(Original_EnEfectivo_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = global::System.DBNull.Value;
            }
            // Original_EnTransferencia_US uses pair 202/203 under the nullable flag rule.
            if ((Original_EnTransferencia_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((decimal)(Original_EnTransferencia_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = global::System.DBNull.Value;
            }
            // Original_EnCheques_US uses pair 204/205 under the nullable flag rule.
            if ((Original_EnCheques_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((decimal)(Original_EnCheques_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = global::System.DBNull.Value;
            }
            // Original_EnTarjeta_US uses pair 206/207 under the nullable flag rule.
            if ((Original_EnTarjeta_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((decimal)(Original_EnTarjeta_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = global::System.DBNull.Value;
            }
            // Original_ADevolver_US uses pair 208/209 under the nullable flag rule.
            if ((Original_ADevolver_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((decimal)(Original_ADevolver_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = global::System.DBNull.Value;
            }
            // Original_Tasa_Cambio_US uses pair 210/211. A rate of 0 is a present value with flag
            // 0, not a null.
            if ((Original_Tasa_Cambio_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((decimal)(Original_Tasa_Cambio_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = global::System.DBNull.Value;
            }
            // Original_Itbis_US uses pair 212/213 under the nullable flag rule.
            if ((Original_Itbis_US.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((decimal)(Original_Itbis_US.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = global::System.DBNull.Value;
            }
            // Original_Moneda_Id uses pair 214/215 under the nullable flag rule.
            if ((Original_Moneda_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((int)(Original_Moneda_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = global::System.DBNull.Value;
            }
            // Original_Moneda uses pair 216/217 under the string flag rule.
            if ((Original_Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((string)(Original_Moneda));
            }
            // Original_Vendedor_Nombre uses pair 218/219 under the string flag rule.
            if ((Original_Vendedor_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((string)(Original_Vendedor_Nombre));
            }
            // Original_Asiento_Anula_Id uses pair 220/221, with the value sent as long.
            if ((Original_Asiento_Anula_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((long)(Original_Asiento_Anula_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = global::System.DBNull.Value;
            }
            // Original_Tipo uses pair 222/223 under the nullable flag rule.
            if ((Original_Tipo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((int)(Original_Tipo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = global::System.DBNull.Value;
            }
            // Original_Documento_Id uses pair 224/225, with the value sent as long.
            if ((Original_Documento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((long)(Original_Documento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = global::System.DBNull.Value;
            }
            // Original_PorcDescto uses pair 226/227 under the nullable flag rule.
            if ((Original_PorcDescto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((decimal)(Original_PorcDescto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = global::System.DBNull.Value;
            }
            // Original_Total_Costo uses pair 228/229 under the nullable flag rule.
            if ((Original_Total_Costo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = ((decimal)(Original_Total_Costo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = global::System.DBNull.Value;
            }
            // Original_Smart_UID uses pair 230/231 under the string flag rule.
            if ((Original_Smart_UID == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = ((string)(Original_Smart_UID));
            }
            // Original_Asiento_Costo_Id uses pair 232/233, with the value sent as int.
            if ((Original_Asiento_Costo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = ((int)(Original_Asiento_Costo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = global::System.DBNull.Value;
            }
            // Original_NCF_Valido_Hasta uses pair 234/235 under the nullable flag rule.
            if ((Original_NCF_Valido_Hasta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = ((System.DateTime)(Original_NCF_Valido_Hasta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = global::System.DBNull.Value;
            }
            // Original_Tipo_Ingreso_DGII uses pair 236/237 under the nullable flag rule.
            if ((Original_Tipo_Ingreso_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = ((int)(Original_Tipo_Ingreso_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = global::System.DBNull.Value;
            }
            // Original_Fecha_Retencion uses pair 238/239 under the nullable flag rule.
            if ((Original_Fecha_Retencion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = ((System.DateTime)(Original_Fecha_Retencion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = global::System.DBNull.Value;
            }
            // Original_Itbis_Retenido uses pair 240/241. Pairs 240 to 253 mirror the tax slots 78
            // to 84.
            if ((Original_Itbis_Retenido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[241])).Value = ((decimal)(Original_Itbis_Retenido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[241])).Value = global::System.DBNull.Value;
            }
            // Original_Itbis_Percibido uses pair 242/243 under the nullable flag rule.
            if ((Original_Itbis_Percibido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[242])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[243])).Value = ((decimal)(Original_Itbis_Percibido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[242])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[243])).Value = global::System.DBNull.Value;
            }
            // Original_Retencion_Renta uses pair 244/245 under the nullable flag rule.
            if ((Original_Retencion_Renta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[244])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[245])).Value = ((decimal)(Original_Retencion_Renta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[244])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[245])).Value = global::System.DBNull.Value;
            }
            // Original_ISR_Percibido uses pair 246/247 under the nullable flag rule.
            if ((Original_ISR_Percibido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[246])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[247])).Value = ((decimal)(Original_ISR_Percibido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[246])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[247])).Value = global::System.DBNull.Value;
            }
            // Original_Impuesto_Selectivo_Consumo uses pair 248/249 under the nullable flag rule.
            if ((Original_Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[248])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[249])).Value = ((decimal)(Original_Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[248])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[249])).Value = global::System.DBNull.Value;
            }
            // Original_Otros_Impuestos uses pair 250/251 under the nullable flag rule.
            if ((Original_Otros_Impuestos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[250])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[251])).Value = ((decimal)(Original_Otros_Impuestos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[250])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[251])).Value = global::System.DBNull.Value;
            }
            // Original_Propina_Legal uses pair 252/253 under the nullable flag rule.
            if ((Original_Propina_Legal.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[252])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[253])).Value = ((decimal)(Original_Propina_Legal.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[252])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[253])).Value = global::System.DBNull.Value;
            }
            // Original_EnBonos uses pair 254/255. Pairs 254 to 259 mirror slots 85 to 87.
            if ((Original_EnBonos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[254])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[255])).Value = ((decimal)(Original_EnBonos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[254])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[255])).Value = global::System.DBNull.Value;
            }
            // Original_EnPermuta uses pair 256/257 under the nullable flag rule.
            if ((Original_EnPermuta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[256])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[257])).Value = ((decimal)(Original_EnPermuta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[256])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[257])).Value = global::System.DBNull.Value;
            }
            // Original_EnOtros uses pair 258/259 under the nullable flag rule.
            if ((Original_EnOtros.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[258])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[259])).Value = ((decimal)(Original_EnOtros.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[258])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[259])).Value = global::System.DBNull.Value;
            }
            // Original_DGII_Track_Id uses pair 260/261 under the string flag rule.
            if ((Original_DGII_Track_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[260])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[261])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[260])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[261])).Value = ((string)(Original_DGII_Track_Id));
            }
            // Original_DGII_Estado uses pair 262/263 under the string flag rule.
            if ((Original_DGII_Estado == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[262])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[263])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[262])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[263])).Value = ((string)(Original_DGII_Estado));
            }
            // Original_DGII_EsRenviado uses pair 264/265. False and null give different flag/value
            // pairs.
            if ((Original_DGII_EsRenviado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[264])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[265])).Value = ((bool)(Original_DGII_EsRenviado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[264])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[265])).Value = global::System.DBNull.Value;
            }
            // Original_DGII_CodigoSeguridadeCF uses pair 266/267. It follows
            // Original_DGII_EsRenviado directly, because no Original_Comentario pair sits between
            // them, unlike the new-value order around slot 91.
            if ((Original_DGII_CodigoSeguridadeCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[266])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[267])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[266])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[267])).Value = ((string)(Original_DGII_CodigoSeguridadeCF));
            }
            // Original_Url_Consulta_Timbre uses pair 268/269, the last slots, which brings the
            // total to 270 parameters (0 to 269). The command's parameter collection must have
            // exactly this order.
            if ((Original_Url_Consulta_Timbre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[268])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[269])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[268])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[269])).Value = ((string)(Original_Url_Consulta_Timbre));
            }
            // The state is captured before any Open, so the finally block can tell whether this
            // method opened the connection or found it already open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the code tests the Open bit. States without it,
            // such as Closed, Connecting or Broken, lead to an Open call.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open is called outside the try. If it throws, the finally block does not run,
                // and the connection is left as the open attempt left it.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            // The try/finally restores the connection even when ExecuteNonQuery throws, for
            // example on a constraint error or a timeout, so a failed update does not leave a
            // connection open that this method opened.
            try {
                // ExecuteNonQuery runs the update with every slot set above. For an UPDATE it
                // reports the rows affected, and 0 means no row was changed.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                // The count is returned to the caller after the finally block has run.
                return returnValue;
            }
            finally {
                // The connection is closed only if it was exactly Closed on entry. A caller that
                // opened it beforehand, for instance to run several commands on it, still finds it
                // open afterward.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Closing here returns the connection to the state the caller left it in
                    // before this call.
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
