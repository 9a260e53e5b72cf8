/*
 * Writes one edited row back to the database through the adapter's update command, filling its
 * parameters by position and then running it once. Update takes every column twice, first the new
 * values and then the values the row held when it was read, and copies them into 241 parameter
 * slots (0 to 240) in a fixed order, turning null arguments into DBNull. Each nullable original
 * goes in as a pair: a 0/1 flag saying whether it was null, followed by the value. After all slots
 * are filled, the command runs on a connection that is opened only if needed, and the affected-row
 * count is returned.
 */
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
    public partial class TCXPTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// The attributes make this the default Update method offered to data-bound designers, and
        /// make the debugger step over its body. The caller supplies both the new state and the
        /// last-read state of the row; no DataRow is consulted, so every value, new or original,
        /// comes only from these arguments. The result is ExecuteNonQuery's affected-row count, so
        /// a statement that changes no row returns 0 rather than throwing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(
                    long CXP_Id, 
                    string Modulo, 
                    global::System.Nullable<int> Codigo_Transaccion, 
                    global::System.Nullable<int> Codigo_Sub_Transaccion, 
                    global::System.Nullable<int> Numero, 
                    string Proximo, 
                    int Empresa_Id, 
                    global::System.Nullable<int> Oficina_Id, 
                    global::System.Nullable<global::System.DateTime> Fecha, 
                    global::System.Nullable<int> Suplidor_Id, 
                    string CedulaRNC, 
                    string Nombre, 
                    string Direccion, 
                    string Telefono, 
                    global::System.Nullable<int> Tipo_NCF, 
                    string Factura_Numero, 
                    global::System.Nullable<global::System.DateTime> Factura_Fecha, 
                    global::System.Nullable<int> Factura_Dias_Credito, 
                    global::System.Nullable<global::System.DateTime> Factura_Fecha_Vence, 
                    string NCF, 
                    global::System.Nullable<int> Tipo_Gastos_DGII, 
                    global::System.Nullable<int> Orden_Id, 
                    string Concepto, 
                    global::System.Nullable<decimal> Sub_Total, 
                    global::System.Nullable<decimal> Descuento, 
                    global::System.Nullable<decimal> Neto, 
                    global::System.Nullable<decimal> Itbis, 
                    global::System.Nullable<int> Otros_Tipo, 
                    global::System.Nullable<decimal> Otros, 
                    global::System.Nullable<decimal> Total, 
                    global::System.Nullable<decimal> Retencion_Itbis, 
                    global::System.Nullable<decimal> Retencion_Neto, 
                    global::System.Nullable<decimal> Monto_APagar, 
                    global::System.Nullable<int> Entidad_ReEmbolsar_Id, 
                    global::System.Nullable<decimal> Total_Debitado, 
                    global::System.Nullable<decimal> Total_ACreditado, 
                    global::System.Nullable<decimal> Monto_Pendiente, 
                    global::System.Nullable<global::System.DateTime> Fecha_Ultimo_Abono, 
                    string Forma_Ultimo_Pago, 
                    string Referencia_Ultimo_Pago, 
                    string Estatus_Id, 
                    string Estatus, 
                    string Adicionado_Por, 
                    global::System.Nullable<global::System.DateTime> Fecha_Adicionado, 
                    string Modificado_Por, 
                    global::System.Nullable<global::System.DateTime> Fecha_Modificado, 
                    global::System.Nullable<int> Gastos_Fijo_Id, 
                    global::System.Nullable<long> Asiento_Id, 
                    global::System.Nullable<long> CXP_OrigenId, 
                    string Moneda, 
                    global::System.Nullable<decimal> Tasa_Cambio, 
                    global::System.Nullable<global::System.DateTime> Fecha_Requerida, 
                    global::System.Nullable<bool> EsNulo, 
                    global::System.Nullable<global::System.DateTime> Fecha_Anulado, 
                    global::System.Nullable<int> Empleado_Id, 
                    global::System.Nullable<int> Departamento_Id, 
                    global::System.Nullable<decimal> Cantidad_Pendiente, 
                    string Aprobado_Por, 
                    global::System.Nullable<global::System.DateTime> Fecha_Aprobado, 
                    global::System.Nullable<global::System.DateTime> Fecha_Rechazado, 
                    global::System.Nullable<long> URegistro_Id, 
                    global::System.Nullable<decimal> EnServicios, 
                    global::System.Nullable<decimal> EnBienes, 
                    global::System.Nullable<decimal> Itbis_Proporcionalidad, 
                    global::System.Nullable<decimal> Itbis_Costo, 
                    global::System.Nullable<decimal> Itbis_Por_Adelantar, 
                    global::System.Nullable<decimal> Itbis_Percivido, 
                    global::System.Nullable<int> Tipo_Retencion_ISR, 
                    global::System.Nullable<decimal> ISR_Percivido, 
                    global::System.Nullable<decimal> Impuesto_Selectivo_Consumo, 
                    global::System.Nullable<decimal> Otros_Impuestos, 
                    global::System.Nullable<decimal> Propina_Legal, 
                    global::System.Nullable<int> Forma_Pago_DGII, 
                    global::System.Nullable<global::System.DateTime> NCF_Valido_Hasta, 
                    global::System.Nullable<decimal> MontoNCF, 
                    string Telefono1, 
                    string Telefono2, 
                    global::System.Nullable<decimal> PrecioRegularXciento, 
                    global::System.Nullable<decimal> PrecioMinimoXciento, 
                    global::System.Nullable<decimal> PrecioNivelAXciento, 
                    global::System.Nullable<decimal> PrecioNivelBXciento, 
                    int Original_Unico, 
                    long Original_CXP_Id, 
                    string Original_Modulo, 
                    global::System.Nullable<int> Original_Codigo_Transaccion, 
                    global::System.Nullable<int> Original_Codigo_Sub_Transaccion, 
                    global::System.Nullable<int> Original_Numero, 
                    string Original_Proximo, 
                    int Original_Empresa_Id, 
                    global::System.Nullable<int> Original_Oficina_Id, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha, 
                    global::System.Nullable<int> Original_Suplidor_Id, 
                    string Original_CedulaRNC, 
                    string Original_Nombre, 
                    string Original_Direccion, 
                    string Original_Telefono, 
                    global::System.Nullable<int> Original_Tipo_NCF, 
                    string Original_Factura_Numero, 
                    global::System.Nullable<global::System.DateTime> Original_Factura_Fecha, 
                    global::System.Nullable<int> Original_Factura_Dias_Credito, 
                    global::System.Nullable<global::System.DateTime> Original_Factura_Fecha_Vence, 
                    string Original_NCF, 
                    global::System.Nullable<int> Original_Tipo_Gastos_DGII, 
                    global::System.Nullable<int> Original_Orden_Id, 
                    string Original_Concepto, 
                    global::System.Nullable<decimal> Original_Sub_Total, 
                    global::System.Nullable<decimal> Original_Descuento, 
                    global::System.Nullable<decimal> Original_Neto, 
                    global::System.Nullable<decimal> Original_Itbis, 
                    global::System.Nullable<int> Original_Otros_Tipo, 
                    global::System.Nullable<decimal> Original_Otros, 
                    global::System.Nullable<decimal> Original_Total, 
                    global::System.Nullable<decimal> Original_Retencion_Itbis, 
                    global::System.Nullable<decimal> Original_Retencion_Neto, 
                    global::System.Nullable<decimal> Original_Monto_APagar, 
                    global::System.Nullable<int> Original_Entidad_ReEmbolsar_Id, 
                    global::System.Nullable<decimal> Original_Total_Debitado, 
                    global::System.Nullable<decimal> Original_Total_ACreditado, 
                    global::System.Nullable<decimal> Original_Monto_Pendiente, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Ultimo_Abono, 
                    string Original_Forma_Ultimo_Pago, 
                    string Original_Referencia_Ultimo_Pago, 
                    string Original_Estatus_Id, 
                    string Original_Estatus, 
                    string Original_Adicionado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Adicionado, 
                    string Original_Modificado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Modificado, 
                    global::System.Nullable<int> Original_Gastos_Fijo_Id, 
                    global::System.Nullable<long> Original_Asiento_Id, 
                    global::System.Nullable<long> Original_CXP_OrigenId, 
                    string Original_Moneda, 
                    global::System.Nullable<decimal> Original_Tasa_Cambio, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Requerida, 
                    global::System.Nullable<bool> Original_EsNulo, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Anulado, 
                    global::System.Nullable<int> Original_Empleado_Id, 
                    global::System.Nullable<int> Original_Departamento_Id, 
                    global::System.Nullable<decimal> Original_Cantidad_Pendiente, 
                    string Original_Aprobado_Por, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Aprobado, 
                    global::System.Nullable<global::System.DateTime> Original_Fecha_Rechazado, 
                    global::System.Nullable<long> Original_URegistro_Id, 
                    global::System.Nullable<decimal> Original_EnServicios, 
                    global::System.Nullable<decimal> Original_EnBienes, 
                    global::System.Nullable<decimal> Original_Itbis_Proporcionalidad, 
                    global::System.Nullable<decimal> Original_Itbis_Costo, 
                    global::System.Nullable<decimal> Original_Itbis_Por_Adelantar, 
                    global::System.Nullable<decimal> Original_Itbis_Percivido, 
                    global::System.Nullable<int> Original_Tipo_Retencion_ISR, 
                    global::System.Nullable<decimal> Original_ISR_Percivido, 
                    global::System.Nullable<decimal> Original_Impuesto_Selectivo_Consumo, 
                    global::System.Nullable<decimal> Original_Otros_Impuestos, 
                    global::System.Nullable<decimal> Original_Propina_Legal, 
                    global::System.Nullable<int> Original_Forma_Pago_DGII, 
                    global::System.Nullable<global::System.DateTime> Original_NCF_Valido_Hasta, 
                    global::System.Nullable<decimal> Original_MontoNCF, 
                    string Original_Telefono1, 
                    string Original_Telefono2, 
                    global::System.Nullable<decimal> Original_PrecioRegularXciento, 
                    global::System.Nullable<decimal> Original_PrecioMinimoXciento, 
                    global::System.Nullable<decimal> Original_PrecioNivelAXciento, 
                    global::System.Nullable<decimal> Original_PrecioNivelBXciento) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(CXP_Id));
            // Modulo is the only current-value string that may not be null. A null throws here,
            // before any connection work, and at that point slot 0 already holds the new CXP_Id
            // assigned just above.
            if ((Modulo == null)) {
                // The exception names the missing argument. Nothing is executed, but slot 0 keeps
                // the value just written on the shared command until a later call overwrites it,
                // because every successful call assigns all 241 slots again.
                throw new global::System.ArgumentNullException("Modulo");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(Modulo));
            }
            // Slot 2 takes the new Codigo_Transaccion. HasValue decides the branch, so 0 is sent
            // as the integer 0 and only a missing value becomes DBNull; zero and null stay
            // distinct in the database.
            if ((Codigo_Transaccion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Codigo_Transaccion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            // Slot 3 follows the same rule. Both an explicit null and default(int?) report
            // HasValue false and reach the DBNull branch.
            if ((Codigo_Sub_Transaccion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(Codigo_Sub_Transaccion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            // Slot 4 takes Numero. Parameters are addressed by index, not by name, so this index
            // must keep matching the fifth entry in the command's collection. If the collection is
            // reordered, the number lands in another column without any error.
            if ((Numero.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((int)(Numero.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // Strings are tested by reference, not by content. Proximo = "" is sent to slot 5 as
            // an empty string, and only null becomes DBNull.
            if ((Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(Proximo));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((int)(Empresa_Id));
            // Slot 6, written just above, gets Empresa_Id with no null branch because that
            // argument is a plain int. From Oficina_Id in slot 7 up to slot 80, every current
            // column is nullable or a string and has a DBNull branch; none of them throws.
            if ((Oficina_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((int)(Oficina_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // Slot 8 gets Fecha exactly as the caller holds it, time of day included. Nothing here
            // truncates the value or converts its time zone.
            if ((Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((System.DateTime)(Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // Slot 9 takes Suplidor_Id. A missing supplier id is stored as DBNull, not as 0, so
            // readers of the column must handle null.
            if ((Suplidor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((int)(Suplidor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Slot 10 takes CedulaRNC as given. Whitespace or formatting is not trimmed or checked
            // before sending.
            if ((CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(CedulaRNC));
            }
            // Slot 11 takes Nombre. As with the other strings, only a null reference becomes
            // DBNull; an empty name is written as an empty string.
            if ((Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Nombre));
            }
            // Slot 12 takes Direccion, using the same reference-null rule.
            if ((Direccion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Direccion));
            }
            // Slot 13 takes Telefono. Telefono1 and Telefono2 are separate arguments in slots 75
            // and 76, and none of the three is copied from another.
            if ((Telefono == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Telefono));
            }
            // Slot 14 takes Tipo_NCF as a nullable int. The value is passed through without
            // checking it against any allowed set.
            if ((Tipo_NCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((int)(Tipo_NCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Slot 15 takes Factura_Numero as a string, so leading zeros in it survive unchanged.
            if ((Factura_Numero == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Factura_Numero));
            }
            // Slot 16 takes Factura_Fecha as given. It is not compared with Fecha or with
            // Factura_Fecha_Vence.
            if ((Factura_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((System.DateTime)(Factura_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            // Slot 17 takes the credit days as given. Factura_Fecha_Vence is not derived from
            // Factura_Fecha plus these days: with Factura_Fecha on day 1 and 30 days, slot 18
            // still receives whatever due date the caller passes.
            if ((Factura_Dias_Credito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(Factura_Dias_Credito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // Slot 18 takes Factura_Fecha_Vence. A null date becomes DBNull even when
            // Factura_Dias_Credito has a value.
            if ((Factura_Fecha_Vence.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((System.DateTime)(Factura_Fecha_Vence.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            // Slot 19 takes NCF as a plain string. Its length and format are not checked before
            // sending.
            if ((NCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((string)(NCF));
            }
            // Slot 20 takes Tipo_Gastos_DGII, with 0 sent as 0 and null as DBNull.
            if ((Tipo_Gastos_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((int)(Tipo_Gastos_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Slot 21 takes Orden_Id. The id is not checked against any other table before the
            // update runs.
            if ((Orden_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((int)(Orden_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            // Slot 22 takes Concepto. A long text is passed whole; any size limit comes from the
            // parameter definition or the database.
            if ((Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((string)(Concepto));
            }
            // The amounts are not checked against each other. Sub_Total, Descuento, Neto and Total
            // in slots 23 to 29 are each copied as given, so Sub_Total 100, Descuento 10 and Neto
            // 95 are all stored as sent.
            if ((Sub_Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((decimal)(Sub_Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // Slot 24 takes Descuento. A null discount becomes DBNull, not 0, so sums over the
            // column must treat null explicitly.
            if ((Descuento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((decimal)(Descuento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            // Slot 25 takes Neto as given. It is not recomputed from Sub_Total minus Descuento.
            if ((Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((decimal)(Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            // Slot 26 takes Itbis as a nullable decimal. Decimal values are passed unrounded;
            // scale limits come from the parameter definition.
            if ((Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((decimal)(Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            // Slot 27 takes Otros_Tipo as a nullable int, which is separate from the Otros amount
            // in slot 28.
            if ((Otros_Tipo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((int)(Otros_Tipo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            // Slot 28 takes the Otros amount, using the same null-to-DBNull rule as the other
            // decimals.
            if ((Otros.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((decimal)(Otros.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Slot 29 takes Total. It is not checked to equal Neto plus Itbis plus Otros.
            if ((Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((decimal)(Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            // Slot 30 takes Retencion_Itbis as given. Negative amounts are not rejected here.
            if ((Retencion_Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((decimal)(Retencion_Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Slot 31 takes Retencion_Neto, with DBNull for null.
            if ((Retencion_Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((decimal)(Retencion_Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            // Slot 32 takes Monto_APagar. It is not derived from Total minus the retentions; the
            // caller's figure is stored.
            if ((Monto_APagar.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((decimal)(Monto_APagar.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Slot 33 takes Entidad_ReEmbolsar_Id as a nullable int.
            if ((Entidad_ReEmbolsar_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((int)(Entidad_ReEmbolsar_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Slot 34 takes Total_Debitado, copied as given.
            if ((Total_Debitado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((decimal)(Total_Debitado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            // Slot 35 takes Total_ACreditado, copied as given.
            if ((Total_ACreditado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((decimal)(Total_ACreditado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // Slot 36 takes Monto_Pendiente as supplied. Nothing here recomputes it from
            // Monto_APagar and the debited or credited totals.
            if ((Monto_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((decimal)(Monto_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // Slot 37 takes Fecha_Ultimo_Abono. A null date clears the stored value to DBNull.
            if ((Fecha_Ultimo_Abono.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((System.DateTime)(Fecha_Ultimo_Abono.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // Slot 38 takes Forma_Ultimo_Pago as a string.
            if ((Forma_Ultimo_Pago == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((string)(Forma_Ultimo_Pago));
            }
            // Slot 39 takes Referencia_Ultimo_Pago, using the reference-null rule.
            if ((Referencia_Ultimo_Pago == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((string)(Referencia_Ultimo_Pago));
            }
            // Estatus_Id is a string argument, so it uses the reference-null test rather than
            // HasValue. Slot 40 gets DBNull only for null, and an empty string otherwise.
            if ((Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((string)(Estatus_Id));
            }
            // Slot 41 takes Estatus. It is not checked for consistency with Estatus_Id in slot 40.
            if ((Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((string)(Estatus));
            }
            // Slot 42 takes Adicionado_Por. Every column is rewritten on each call, so passing
            // null here clears the stored value.
            if ((Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((string)(Adicionado_Por));
            }
            // Slot 43 takes Fecha_Adicionado. Because the whole row is written, this creation date
            // is overwritten with whatever the caller passes.
            if ((Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            // Slot 44 takes Modificado_Por as given; it is not filled from any ambient user.
            if ((Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((string)(Modificado_Por));
            }
            // Slot 45 takes Fecha_Modificado as given; it is not stamped with the current time. If
            // null is passed, DBNull is stored.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            // Slot 46 takes Gastos_Fijo_Id as a nullable int.
            if ((Gastos_Fijo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((int)(Gastos_Fijo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            // Slot 47 takes Asiento_Id as a nullable long, cast back to long so the parameter
            // receives a 64-bit value.
            if ((Asiento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((long)(Asiento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            // Slot 48 takes CXP_OrigenId as a nullable long. It is not compared with CXP_Id, so a
            // row can point to itself.
            if ((CXP_OrigenId.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = ((long)(CXP_OrigenId.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Slot 49 takes Moneda as a string, with DBNull for null.
            if ((Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = ((string)(Moneda));
            }
            // Slot 50 takes Tasa_Cambio as given. A rate of 0 is sent as 0 and is not rejected.
            if ((Tasa_Cambio.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = ((decimal)(Tasa_Cambio.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            // Slot 51 takes Fecha_Requerida, with DBNull when it is missing.
            if ((Fecha_Requerida.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = ((System.DateTime)(Fecha_Requerida.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            // Slot 52 takes EsNulo as a nullable bool, so three states reach the database: true,
            // false and DBNull.
            if ((EsNulo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = ((bool)(EsNulo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Slot 53 takes Fecha_Anulado. It is not tied to EsNulo, so any combination of the two
            // is stored as sent.
            if ((Fecha_Anulado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = ((System.DateTime)(Fecha_Anulado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            // Slot 54 takes Empleado_Id as a nullable int.
            if ((Empleado_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = ((int)(Empleado_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            // Slot 55 takes Departamento_Id as a nullable int.
            if ((Departamento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = ((int)(Departamento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            // Slot 56 takes Cantidad_Pendiente as a nullable decimal, separate from
            // Monto_Pendiente in slot 36.
            if ((Cantidad_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = ((decimal)(Cantidad_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            // Slot 57 takes Aprobado_Por as a string.
            if ((Aprobado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = ((string)(Aprobado_Por));
            }
            // Slot 58 takes Fecha_Aprobado. It is independent of Fecha_Rechazado, and both may
            // carry dates at once.
            if ((Fecha_Aprobado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = ((System.DateTime)(Fecha_Aprobado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            // Slot 59 takes Fecha_Rechazado, with DBNull for null.
            if ((Fecha_Rechazado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = ((System.DateTime)(Fecha_Rechazado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            // Slot 60 takes URegistro_Id as a nullable long.
            if ((URegistro_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = ((long)(URegistro_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            // Slot 61 takes EnServicios. It is not checked against EnBienes or Total.
            if ((EnServicios.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((decimal)(EnServicios.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            // Slot 62 takes EnBienes, copied as given.
            if ((EnBienes.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = ((decimal)(EnBienes.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            // Slot 63 takes Itbis_Proporcionalidad as a nullable decimal.
            if ((Itbis_Proporcionalidad.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((decimal)(Itbis_Proporcionalidad.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            // Slot 64 takes Itbis_Costo as given.
            if ((Itbis_Costo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = ((decimal)(Itbis_Costo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            // Slot 65 takes Itbis_Por_Adelantar as given.
            if ((Itbis_Por_Adelantar.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((decimal)(Itbis_Por_Adelantar.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            // Slot 66 takes Itbis_Percivido as given.
            if ((Itbis_Percivido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = ((decimal)(Itbis_Percivido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            // Slot 67 takes Tipo_Retencion_ISR as a nullable int.
            if ((Tipo_Retencion_ISR.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = ((int)(Tipo_Retencion_ISR.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            // Slot 68 takes ISR_Percivido as a nullable decimal.
            if ((ISR_Percivido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = ((decimal)(ISR_Percivido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            // Slot 69 takes Impuesto_Selectivo_Consumo as given.
            if ((Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = ((decimal)(Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            // Slot 70 takes Otros_Impuestos. It is unrelated to Otros in slot 28; each has its own
            // parameter.
            if ((Otros_Impuestos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = ((decimal)(Otros_Impuestos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            // Slot 71 takes Propina_Legal as given.
            if ((Propina_Legal.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = ((decimal)(Propina_Legal.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            // Slot 72 takes Forma_Pago_DGII as a nullable int.
            if ((Forma_Pago_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = ((int)(Forma_Pago_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            // Slot 73 takes NCF_Valido_Hasta. It is not compared with Fecha or Factura_Fecha.
            if ((NCF_Valido_Hasta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = ((System.DateTime)(NCF_Valido_Hasta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            // Slot 74 takes MontoNCF, which is not compared with Total.
            if ((MontoNCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = ((decimal)(MontoNCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            // Slot 75 takes Telefono1, using the reference-null rule.
            if ((Telefono1 == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = ((string)(Telefono1));
            }
            // Slot 76 takes Telefono2, using the same rule.
            if ((Telefono2 == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = ((string)(Telefono2));
            }
            // Slot 77 takes PrecioRegularXciento as a nullable decimal; no range check is made
            // here.
            if ((PrecioRegularXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = ((decimal)(PrecioRegularXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            // Slot 78 takes PrecioMinimoXciento. It is not compared with the regular value in slot
            // 77.
            if ((PrecioMinimoXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = ((decimal)(PrecioMinimoXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            // Slot 79 takes PrecioNivelAXciento as given.
            if ((PrecioNivelAXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = ((decimal)(PrecioNivelAXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            // Slot 80 is the last current-value slot. The two lines after this block write
            // Original_Unico to slot 81 and Original_CXP_Id to slot 82 with no null handling. No
            // current-value slot carries a new value for Unico; it appears only among the
            // originals.
            if ((PrecioNivelBXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = ((decimal)(PrecioNivelBXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = ((int)(Original_Unico));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = ((long)(Original_CXP_Id));
            // Second guard on Modulo, this time on its original value in slot 83. When it fires,
            // slots 0 to 82 already hold this call's values and nothing has been executed.
            if ((Original_Modulo == null)) {
                // Thrown before any connection is opened, so a null Original_Modulo never reaches
                // the database.
                throw new global::System.ArgumentNullException("Original_Modulo");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = ((string)(Original_Modulo));
            }
            // From here each nullable original fills two slots: a flag, then the value. The flag
            // is 0 when a value is present and 1 when it is null, and the value slot then gets
            // DBNull. The pair exists because in SQL any comparison with NULL is never true.
            // Example: Original_Codigo_Transaccion 5 gives slot 84 = 0 and slot 85 = 5, while null
            // gives 84 = 1 and 85 = DBNull.
            if ((Original_Codigo_Transaccion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = ((int)(Original_Codigo_Transaccion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = global::System.DBNull.Value;
            }
            // Slots 86 and 87 take Original_Codigo_Sub_Transaccion. The flag is boxed from an int,
            // so the flag parameter receives 0 or 1, not a bool.
            if ((Original_Codigo_Sub_Transaccion.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = ((int)(Original_Codigo_Sub_Transaccion.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = global::System.DBNull.Value;
            }
            // Slots 88 and 89 take Original_Numero. For the current columns in slots 2 to 5, the
            // original flag sits at 84 + 2 × (slot − 2), so slot 4 maps to 88.
            if ((Original_Numero.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = ((int)(Original_Numero.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = global::System.DBNull.Value;
            }
            // String originals test null first, so the branches appear in reverse order, but the
            // meaning is the same: slot 90 = 1 with DBNull for a null Original_Proximo, and 0 plus
            // the text otherwise. An empty string counts as present.
            if ((Original_Proximo == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = ((string)(Original_Proximo));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = ((int)(Original_Empresa_Id));
            // Slot 92, written just above, holds Original_Empresa_Id alone with no flag, and this
            // shifts the parity of the flags. From here on each flag sits at an odd slot given by
            // 93 + 2 × (current slot − 7): Oficina_Id in slot 7 maps to 93/94, and the last
            // current column, slot 80, maps to 239/240.
            if ((Original_Oficina_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = ((int)(Original_Oficina_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = global::System.DBNull.Value;
            }
            // Slots 95 and 96 take Original_Fecha, with the DateTime sent exactly as supplied.
            if ((Original_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = ((System.DateTime)(Original_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = global::System.DBNull.Value;
            }
            // Slots 97 and 98 take Original_Suplidor_Id. An original of 0 is a present value: flag
            // 0 and value 0, not flag 1.
            if ((Original_Suplidor_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = ((int)(Original_Suplidor_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = global::System.DBNull.Value;
            }
            // Slots 99 and 100 take Original_CedulaRNC. A null gives flag 1 and DBNull, while ""
            // gives flag 0 and the empty text.
            if ((Original_CedulaRNC == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = ((string)(Original_CedulaRNC));
            }
            // Slots 101 and 102 take Original_Nombre, following the string pattern.
            if ((Original_Nombre == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = ((string)(Original_Nombre));
            }
            // Slots 103 and 104 take Original_Direccion.
            if ((Original_Direccion == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = ((string)(Original_Direccion));
            }
            // Slots 105 and 106 take Original_Telefono.
            if ((Original_Telefono == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = ((string)(Original_Telefono));
            }
            // Slots 107 and 108 take Original_Tipo_NCF. The formula checks out: current slot 14
            // gives 93 + 2 × 7 = 107.
            if ((Original_Tipo_NCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = ((int)(Original_Tipo_NCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = global::System.DBNull.Value;
            }
            // Slots 109 and 110 take Original_Factura_Numero.
            if ((Original_Factura_Numero == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = ((string)(Original_Factura_Numero));
            }
            // Slots 111 and 112 take Original_Factura_Fecha. The value is whatever the caller kept
            // from the earlier read; nothing is reloaded here.
            if ((Original_Factura_Fecha.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = ((System.DateTime)(Original_Factura_Fecha.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = global::System.DBNull.Value;
            }
            // Slots 113 and 114 take Original_Factura_Dias_Credito.
            if ((Original_Factura_Dias_Credito.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = ((int)(Original_Factura_Dias_Credito.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = global::System.DBNull.Value;
            }
            // Slots 115 and 116 take Original_Factura_Fecha_Vence.
            if ((Original_Factura_Fecha_Vence.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = ((System.DateTime)(Original_Factura_Fecha_Vence.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = global::System.DBNull.Value;
            }
            // Slots 117 and 118 take Original_NCF.
            if ((Original_NCF == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = ((string)(Original_NCF));
            }
            // Slots 119 and 120 take Original_Tipo_Gastos_DGII.
            if ((Original_Tipo_Gastos_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = ((int)(Original_Tipo_Gastos_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = global::System.DBNull.Value;
            }
            // Slots 121 and 122 take Original_Orden_Id.
            if ((Original_Orden_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = ((int)(Original_Orden_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = global::System.DBNull.Value;
            }
            // Slots 123 and 124 take Original_Concepto.
            if ((Original_Concepto == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = ((string)(Original_Concepto));
            }
            // Slots 125 and 126 take Original_Sub_Total. Current slot 23 gives 93 + 2 × 16 = 125
            // for its flag.
            if ((Original_Sub_Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = ((decimal)(Original_Sub_Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = global::System.DBNull.Value;
            }
            // Slots 127 and 128 take Original_Descuento.
            if ((Original_Descuento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = ((decimal)(Original_Descuento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = global::System.DBNull.Value;
            }
            // Slots 129 and 130 take Original_Neto.
            if ((Original_Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = ((decimal)(Original_Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = global::System.DBNull.Value;
            }
            // Slots 131 and 132 take Original_Itbis.
            if ((Original_Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = ((decimal)(Original_Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = global::System.DBNull.Value;
            }
            // Slots 133 and 134 take Original_Otros_Tipo.
            if ((Original_Otros_Tipo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = ((int)(Original_Otros_Tipo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = global::System.DBNull.Value;
            }
            // Slots 135 and 136 take Original_Otros.
            if ((Original_Otros.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = ((decimal)(Original_Otros.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = global::System.DBNull.Value;
            }
            // Slots 137 and 138 take Original_Total. An original Total of 0 yields flag 0 and
            // value 0, which is distinct from a null original.
            if ((Original_Total.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = ((decimal)(Original_Total.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = global::System.DBNull.Value;
            }
            // Slots 139 and 140 take Original_Retencion_Itbis.
            if ((Original_Retencion_Itbis.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = ((decimal)(Original_Retencion_Itbis.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = global::System.DBNull.Value;
            }
            // Slots 141 and 142 take Original_Retencion_Neto.
            if ((Original_Retencion_Neto.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = ((decimal)(Original_Retencion_Neto.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = global::System.DBNull.Value;
            }
            // Slots 143 and 144 take Original_Monto_APagar.
            if ((Original_Monto_APagar.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = ((decimal)(Original_Monto_APagar.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = global::System.DBNull.Value;
            }
            // Slots 145 and 146 take Original_Entidad_ReEmbolsar_Id.
            if ((Original_Entidad_ReEmbolsar_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = ((int)(Original_Entidad_ReEmbolsar_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = global::System.DBNull.Value;
            }
            // Slots 147 and 148 take Original_Total_Debitado.
            if ((Original_Total_Debitado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = ((decimal)(Original_Total_Debitado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = global::System.DBNull.Value;
            }
            // Slots 149 and 150 take Original_Total_ACreditado.
            if ((Original_Total_ACreditado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = ((decimal)(Original_Total_ACreditado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = global::System.DBNull.Value;
            }
            // Slots 151 and 152 take Original_Monto_Pendiente.
            if ((Original_Monto_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = ((decimal)(Original_Monto_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = global::System.DBNull.Value;
            }
            // Slots 153 and 154 take Original_Fecha_Ultimo_Abono.
            if ((Original_Fecha_Ultimo_Abono.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Abono.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = global::System.DBNull.Value;
            }
            // Slots 155 and 156 take Original_Forma_Ultimo_Pago, with the string null test.
            if ((Original_Forma_Ultimo_Pago == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = ((string)(Original_Forma_Ultimo_Pago));
            }
            // Slots 157 and 158 take Original_Referencia_Ultimo_Pago.
            if ((Original_Referencia_Ultimo_Pago == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = ((string)(Original_Referencia_Ultimo_Pago));
            }
            // Slots 159 and 160 take Original_Estatus_Id, which uses the string rule because its
            // type is string.
            if ((Original_Estatus_Id == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = ((string)(Original_Estatus_Id));
            }
            // Slots 161 and 162 take Original_Estatus.
            if ((Original_Estatus == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = ((string)(Original_Estatus));
            }
            // Slots 163 and 164 take Original_Adicionado_Por.
            if ((Original_Adicionado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = ((string)(Original_Adicionado_Por));
            }
            // Slots 165 and 166 take Original_Fecha_Adicionado.
            if ((Original_Fecha_Adicionado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = ((System.DateTime)(Original_Fecha_Adicionado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = global::System.DBNull.Value;
            }
            // Slots 167 and 168 take Original_Modificado_Por.
            if ((Original_Modificado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = ((string)(Original_Modificado_Por));
            }
            // Slots 169 and 170 take Original_Fecha_Modificado.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = global::System.DBNull.Value;
            }
            // Slots 171 and 172 take Original_Gastos_Fijo_Id.
            if ((Original_Gastos_Fijo_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = ((int)(Original_Gastos_Fijo_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = global::System.DBNull.Value;
            }
            // Slots 173 and 174 take Original_Asiento_Id, cast to long.
            if ((Original_Asiento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = ((long)(Original_Asiento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = global::System.DBNull.Value;
            }
            // Slots 175 and 176 take Original_CXP_OrigenId, cast to long.
            if ((Original_CXP_OrigenId.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((long)(Original_CXP_OrigenId.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = global::System.DBNull.Value;
            }
            // Slots 177 and 178 take Original_Moneda.
            if ((Original_Moneda == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = ((string)(Original_Moneda));
            }
            // Slots 179 and 180 take Original_Tasa_Cambio.
            if ((Original_Tasa_Cambio.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((decimal)(Original_Tasa_Cambio.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = global::System.DBNull.Value;
            }
            // Slots 181 and 182 take Original_Fecha_Requerida.
            if ((Original_Fecha_Requerida.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = ((System.DateTime)(Original_Fecha_Requerida.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = global::System.DBNull.Value;
            }
            // Slots 183 and 184 take Original_EsNulo. An original of false is present, so it gets
            // flag 0 and value false; only null gets flag 1.
            if ((Original_EsNulo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((bool)(Original_EsNulo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = global::System.DBNull.Value;
            }
            // Slots 185 and 186 take Original_Fecha_Anulado.
            if ((Original_Fecha_Anulado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((System.DateTime)(Original_Fecha_Anulado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = global::System.DBNull.Value;
            }
            // Slots 187 and 188 take Original_Empleado_Id.
            if ((Original_Empleado_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((int)(Original_Empleado_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = global::System.DBNull.Value;
            }
            // Slots 189 and 190 take Original_Departamento_Id.
            if ((Original_Departamento_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((int)(Original_Departamento_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = global::System.DBNull.Value;
            }
            // Slots 191 and 192 take Original_Cantidad_Pendiente.
            if ((Original_Cantidad_Pendiente.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((decimal)(Original_Cantidad_Pendiente.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = global::System.DBNull.Value;
            }
            // Slots 193 and 194 take Original_Aprobado_Por.
            if ((Original_Aprobado_Por == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((string)(Original_Aprobado_Por));
            }
            // Slots 195 and 196 take Original_Fecha_Aprobado.
            if ((Original_Fecha_Aprobado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((System.DateTime)(Original_Fecha_Aprobado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = global::System.DBNull.Value;
            }
            // Slots 197 and 198 take Original_Fecha_Rechazado.
            if ((Original_Fecha_Rechazado.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((System.DateTime)(Original_Fecha_Rechazado.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = global::System.DBNull.Value;
            }
            // Slots 199 and 200 take Original_URegistro_Id as a long.
            if ((Original_URegistro_Id.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((long)(Original_URegistro_Id.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = global::System.DBNull.Value;
            }
            // Slots 201 and 202 take Original_EnServicios.
            if ((Original_EnServicios.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((decimal)(Original_EnServicios.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = global::System.DBNull.Value;
            }
            // Slots 203 and 204 take Original_EnBienes.
            if ((Original_EnBienes.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((decimal)(Original_EnBienes.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = global::System.DBNull.Value;
            }
            // Slots 205 and 206 take Original_Itbis_Proporcionalidad.
            if ((Original_Itbis_Proporcionalidad.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((decimal)(Original_Itbis_Proporcionalidad.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = global::System.DBNull.Value;
            }
            // Slots 207 and 208 take Original_Itbis_Costo.
            if ((Original_Itbis_Costo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((decimal)(Original_Itbis_Costo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = global::System.DBNull.Value;
            }
            // Slots 209 and 210 take Original_Itbis_Por_Adelantar.
            if ((Original_Itbis_Por_Adelantar.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((decimal)(Original_Itbis_Por_Adelantar.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = global::System.DBNull.Value;
            }
            // Slots 211 and 212 take Original_Itbis_Percivido.
            if ((Original_Itbis_Percivido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((decimal)(Original_Itbis_Percivido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = global::System.DBNull.Value;
            }
            // Slots 213 and 214 take Original_Tipo_Retencion_ISR.
            if ((Original_Tipo_Retencion_ISR.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((int)(Original_Tipo_Retencion_ISR.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = global::System.DBNull.Value;
            }
            // Slots 215 and 216 take Original_ISR_Percivido.
            if ((Original_ISR_Percivido.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((decimal)(Original_ISR_Percivido.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = global::System.DBNull.Value;
            }
            // Slots 217 and 218 take Original_Impuesto_Selectivo_Consumo.
            if ((Original_Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((decimal)(Original_Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = global::System.DBNull.Value;
            }
            // Slots 219 and 220 take Original_Otros_Impuestos.
            if ((Original_Otros_Impuestos.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((decimal)(Original_Otros_Impuestos.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = global::System.DBNull.Value;
            }
            // Slots 221 and 222 take Original_Propina_Legal.
            if ((Original_Propina_Legal.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((decimal)(Original_Propina_Legal.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = global::System.DBNull.Value;
            }
            // Slots 223 and 224 take Original_Forma_Pago_DGII.
            if ((Original_Forma_Pago_DGII.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((int)(Original_Forma_Pago_DGII.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = global::System.DBNull.Value;
            }
            // Slots 225 and 226 take Original_NCF_Valido_Hasta.
            if ((Original_NCF_Valido_Hasta.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((System.DateTime)(Original_NCF_Valido_Hasta.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = global::System.DBNull.Value;
            }
            // Slots 227 and 228 take Original_MontoNCF.
            if ((Original_MontoNCF.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = ((decimal)(Original_MontoNCF.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[228])).Value = global::System.DBNull.Value;
            }
            // Slots 229 and 230 take Original_Telefono1, with the string null test.
            if ((Original_Telefono1 == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[229])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[230])).Value = ((string)(Original_Telefono1));
            }
            // Slots 231 and 232 take Original_Telefono2.
            if ((Original_Telefono2 == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[231])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[232])).Value = ((string)(Original_Telefono2));
            }
            // Slots 233 and 234 take Original_PrecioRegularXciento.
            if ((Original_PrecioRegularXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = ((decimal)(Original_PrecioRegularXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[233])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[234])).Value = global::System.DBNull.Value;
            }
            // Slots 235 and 236 take Original_PrecioMinimoXciento.
            if ((Original_PrecioMinimoXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = ((decimal)(Original_PrecioMinimoXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[235])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[236])).Value = global::System.DBNull.Value;
            }
            // Slots 237 and 238 take Original_PrecioNivelAXciento.
            if ((Original_PrecioNivelAXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = ((decimal)(Original_PrecioNivelAXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[237])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[238])).Value = global::System.DBNull.Value;
            }
            // The last pair, slots 239 and 240, takes Original_PrecioNivelBXciento. After it,
            // every slot from 0 to 240 has been assigned in this call, so no value from an earlier
            // call reaches the database.
            if ((Original_PrecioNivelBXciento.HasValue == true)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = ((decimal)(Original_PrecioNivelBXciento.Value));
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[239])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[240])).Value = global::System.DBNull.Value;
            }
            // Records the connection's state before anything is opened, so the finally block can
            // restore it. A caller that opened the connection itself keeps it open after this
            // call.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is masked out rather than compared
            // for equality. A Closed connection, with no Open bit, takes this branch.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opened only when it was not already open. An already open connection, for
                // example one the caller is using for a series of updates, is reused as it is.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            // Declared outside the try so it can be returned after the finally block has run.
            int returnValue;
            // The try ensures that the cleanup in finally runs even when execution throws, such as
            // on a constraint error; the exception still propagates to the caller.
            try {
                // ExecuteNonQuery returns the number of rows the statement affected. A result of 0
                // means no row was changed, and this method passes that count on instead of
                // raising an error.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was Closed on entry. Example: Closed on
                // entry means it is opened, used and closed again; Open on entry means it is left
                // open. Any prior state other than Closed is also left as it is after the call.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Closing here pairs with the Open call above, so a connection this method
                    // opened is not left open after it returns or throws.
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // Returns the affected-row count to the caller, who decides what a count of 0 means.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
