/*
 * Sends one TPRESTAMOS_SOLICITUD row's changes to the database through the adapter's
 * UpdateCommand, and takes every column twice: once as the value to write and once as the value
 * originally read. Update copies the 51 new values into command parameters 0 to 50 by position. It
 * puts the three non-nullable original values into parameters 51 to 53. Each nullable original
 * then gets a pair of parameters, an is-null flag and the value, filling 54 to 151. It opens the
 * command's connection only if needed, runs the command, closes the connection again only if it
 * had been closed, and returns the count from ExecuteNonQuery.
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
    public partial class TPRESTAMOS_SOLICITUDTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Every parameter is addressed by position, not by name, so the argument order here must
        /// match UpdateCommand's parameter collection exactly. If a column is added or moved in one
        /// place but not the other, every later value shifts into the wrong slot. That surfaces
        /// either as a type conversion error when the command runs, or as a value silently landing
        /// in the wrong column. The DataObjectMethod attribute marks this overload as the default
        /// Update method for designer data binding. The method writes every column on each call, so
        /// a caller must pass the full row, not only the fields that changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Solicitud_Id, int Empresa_Id, global::System.Nullable<int> Oficina_Id, global::System.Nullable<global::System.DateTime> Fecha, string Tipo_Garantia, global::System.Nullable<int> Garante_Id, global::System.Nullable<decimal> Monto_Solicitado, global::System.Nullable<int> Plazo, string Forma_Pago, global::System.Nullable<int> Motivo_Id, global::System.Nullable<global::System.DateTime> Fecha_Caduca, string Estatus_Id, string Estatus, string Adicionado_Por, global::System.Nullable<global::System.DateTime> Fecha_Adicionado, string Modificado_Por, global::System.Nullable<global::System.DateTime> Fecha_Modificado, global::System.Nullable<bool> EsEvaluado, global::System.Nullable<global::System.DateTime> Fecha_Aprobado, global::System.Nullable<decimal> Monto_Aprobado, global::System.Nullable<decimal> Tasa_Aprobada, string Aprobado_Por, global::System.Nullable<global::System.DateTime> Rechazada_Fecha, string Rechazada_Por, string Rechazada_Comentario, global::System.Nullable<bool> EsAmortizacionCreada, global::System.Nullable<global::System.DateTime> Fecha_Desembolso, global::System.Nullable<int> Prestamo_Id, global::System.Nullable<int> Entidad_Id, string CedulaRNC, global::System.Nullable<int> Empresa_Sector, string Motivo, global::System.Nullable<int> Zona_Id, global::System.Nullable<int> Supervisor_Id, string Supervisor_Nombre, global::System.Nullable<int> Oficial_Credito_Id, string Oficial_Nombre, string Garantia_Id, global::System.Nullable<int> Dia_APagar, global::System.Nullable<int> Producto, string Moneda_Id, string Nombre, string Descripcion_Garantia, string Tipo_Saldo, global::System.Nullable<decimal> Tasa_Interes, global::System.Nullable<decimal> Tasa_Interes_Minima, global::System.Nullable<decimal> Tasa_Demora, global::System.Nullable<decimal> Costo_Legalizacion, global::System.Nullable<bool> EsDescontarLegal, global::System.Nullable<int> Dias_Gracias_Demora, string Comentario, int Original_Unico, int Original_Solicitud_Id, int Original_Empresa_Id, global::System.Nullable<int> Original_Oficina_Id, global::System.Nullable<global::System.DateTime> Original_Fecha, string Original_Tipo_Garantia, global::System.Nullable<int> Original_Garante_Id, global::System.Nullable<decimal> Original_Monto_Solicitado, global::System.Nullable<int> Original_Plazo, string Original_Forma_Pago, global::System.Nullable<int> Original_Motivo_Id, global::System.Nullable<global::System.DateTime> Original_Fecha_Caduca, string Original_Estatus_Id, string Original_Estatus, string Original_Adicionado_Por, global::System.Nullable<global::System.DateTime> Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<global::System.DateTime> Original_Fecha_Modificado, global::System.Nullable<bool> Original_EsEvaluado, global::System.Nullable<global::System.DateTime> Original_Fecha_Aprobado, global::System.Nullable<decimal> Original_Monto_Aprobado, global::System.Nullable<decimal> Original_Tasa_Aprobada, string Original_Aprobado_Por, global::System.Nullable<global::System.DateTime> Original_Rechazada_Fecha, string Original_Rechazada_Por, string Original_Rechazada_Comentario, global::System.Nullable<bool> Original_EsAmortizacionCreada, global::System.Nullable<global::System.DateTime> Original_Fecha_Desembolso, global::System.Nullable<int> Original_Prestamo_Id, global::System.Nullable<int> Original_Entidad_Id, string Original_CedulaRNC, global::System.Nullable<int> Original_Empresa_Sector, string Original_Motivo, global::System.Nullable<int> Original_Zona_Id, global::System.Nullable<int> Original_Supervisor_Id, string Original_Supervisor_Nombre, global::System.Nullable<int> Original_Oficial_Credito_Id, string Original_Oficial_Nombre, string Original_Garantia_Id, global::System.Nullable<int> Original_Dia_APagar, global::System.Nullable<int> Original_Producto, string Original_Moneda_Id, string Original_Nombre, string Original_Descripcion_Garantia, string Original_Tipo_Saldo, global::System.Nullable<decimal> Original_Tasa_Interes, global::System.Nullable<decimal> Original_Tasa_Interes_Minima, global::System.Nullable<decimal> Original_Tasa_Demora, global::System.Nullable<decimal> Original_Costo_Legalizacion, global::System.Nullable<bool> Original_EsDescontarLegal, global::System.Nullable<int> Original_Dias_Gracias_Demora, string Original_Comentario) {
            // Solicitud_Id and Empresa_Id are plain ints, so they are always sent as values and
            // can never become DBNull. The (int) cast leaves the value unchanged.
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(Solicitud_Id));
            // No sentinel check is made on Empresa_Id, so passing 0 writes 0 rather than being
            // treated as missing.
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(Empresa_Id));
            // Nullable value-type columns all follow this shape: HasValue writes the unwrapped
            // value, otherwise DBNull.Value. ADO.NET uses DBNull.Value, not a null reference, as
            // the marker for SQL NULL in a parameter. For example, Oficina_Id = 7 puts 7 in
            // parameter 2, and Oficina_Id = null puts DBNull there.
            if ((Oficina_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((int)(Oficina_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            // The DateTime is passed on as given. This method does no time-zone conversion or
            // truncation, so any precision limit comes from the parameter and column types, not
            // from here.
            if ((Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((System.DateTime)(Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // String columns test for null instead of HasValue, so the NULL branch comes first. An
            // empty string is not null: "" is written as an empty string, not as NULL, and neither
            // is a string made only of spaces.
            if ((Tipo_Garantia == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                // The string is sent without trimming, case change or length check. Any length
                // limit is enforced only when the command executes.
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(Tipo_Garantia));
            }
            if ((Garante_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((int)(Garante_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            // No rounding or range check is done on decimals here. A value such as 1500.555
            // reaches parameter 6 unchanged, and any scale the column imposes applies only at
            // execution.
            if ((Monto_Solicitado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((decimal)(Monto_Solicitado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            // Plazo is not validated. Zero or a negative number is written as given, and only null
            // turns into DBNull.
            if ((Plazo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((int)(Plazo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((Forma_Pago == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(Forma_Pago));
            }
            if ((Motivo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((int)(Motivo_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Caduca.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((System.DateTime)(Fecha_Caduca.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((Estatus_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(Estatus));
            }
            if ((Adicionado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(Adicionado_Por));
            }
            // Fecha_Adicionado comes from the caller. This method does not stamp the current time,
            // so passing null clears the stored date.
            if ((Fecha_Adicionado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            // Like the other audit fields, Modificado_Por and Fecha_Modificado are written exactly
            // as passed. A caller that wants them refreshed must set them before calling.
            if ((Modificado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            // Nullable bool columns have three outcomes: true, false, and null, which becomes
            // DBNull. False is a real value and is written as such, not treated as missing.
            if ((EsEvaluado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((bool)(EsEvaluado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Aprobado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((System.DateTime)(Fecha_Aprobado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((Monto_Aprobado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((decimal)(Monto_Aprobado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Tasa_Aprobada.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((decimal)(Tasa_Aprobada.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((Aprobado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(Aprobado_Por));
            }
            if ((Rechazada_Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((System.DateTime)(Rechazada_Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Rechazada_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(Rechazada_Por));
            }
            if ((Rechazada_Comentario == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(Rechazada_Comentario));
            }
            // EsAmortizacionCreada uses the same three-way bool mapping. Passing null stores NULL
            // rather than false.
            if ((EsAmortizacionCreada.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((bool)(EsAmortizacionCreada.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Desembolso.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((System.DateTime)(Fecha_Desembolso.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // Null here does not mean "leave unchanged". Because every column is overwritten,
            // Prestamo_Id = null writes NULL into the column and clears whatever was stored
            // before.
            if ((Prestamo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((int)(Prestamo_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Entidad_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((int)(Entidad_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            // CedulaRNC is passed through exactly as given. This method applies no formatting or
            // removal of separators.
            if ((CedulaRNC == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(CedulaRNC));
            }
            if ((Empresa_Sector.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((int)(Empresa_Sector.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Motivo == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(Motivo));
            }
            if ((Zona_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((int)(Zona_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((Supervisor_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((int)(Supervisor_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Supervisor_Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(Supervisor_Nombre));
            }
            if ((Oficial_Credito_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((int)(Oficial_Credito_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((Oficial_Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(Oficial_Nombre));
            }
            if ((Garantia_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((string)(Garantia_Id));
            }
            if ((Dia_APagar.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((int)(Dia_APagar.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            // Producto is a nullable int sent as is. This method applies no lookup or range check.
            if ((Producto.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((int)(Producto.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Moneda_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Moneda_Id));
            }
            if ((Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(Nombre));
            }
            if ((Descripcion_Garantia == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Descripcion_Garantia));
            }
            if ((Tipo_Saldo == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(Tipo_Saldo));
            }
            // Rate values such as Tasa_Interes are stored as given. No scaling between percent and
            // fraction happens here, so 12.5 and 0.125 are written as different numbers.
            if ((Tasa_Interes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((decimal)(Tasa_Interes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((Tasa_Interes_Minima.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((decimal)(Tasa_Interes_Minima.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((Tasa_Demora.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((decimal)(Tasa_Demora.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((Costo_Legalizacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((decimal)(Costo_Legalizacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            // EsDescontarLegal follows the bool pattern: false and null produce different stored
            // values.
            if ((EsDescontarLegal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((bool)(EsDescontarLegal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Dias_Gracias_Demora.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((int)(Dias_Gracias_Demora.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            // Comentario is the last new value, at index 50. Parameters 0 to 50 hold the 51 new
            // column values in argument order.
            if ((Comentario == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(Comentario));
            }
            // The three non-nullable originals fill indexes 51 to 53 with no null flag.
            // Original_Unico has no counterpart among the new values, so this method can never
            // change that column.
            this.Adapter.UpdateCommand.Parameters[51].Value = ((int)(Original_Unico));
            this.Adapter.UpdateCommand.Parameters[52].Value = ((int)(Original_Solicitud_Id));
            this.Adapter.UpdateCommand.Parameters[53].Value = ((int)(Original_Empresa_Id));
            // From here each nullable original takes two neighbouring slots: a flag at an even
            // index and the value at the next odd one. The flag is 0 when an original value
            // exists, and 1 when it was null, with DBNull in the value slot. The flag carries the
            // null-ness separately because an SQL = comparison involving NULL never yields true.
            // Example: Original_Oficina_Id = 3 gives [54]=0 and [55]=3, while null gives [54]=1
            // and [55]=DBNull.
            if ((Original_Oficina_Id.HasValue == true)) {
                // The flag is boxed as an int object. The value is 0 for "has a value" and 1 for
                // "was null".
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[55].Value = ((int)(Original_Oficina_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[57].Value = ((System.DateTime)(Original_Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            // For string originals the null test comes first, so the flag 1 sits in the first
            // branch. Swapping the branches without also swapping the constants would reverse the
            // meaning of the flag. An empty original string gets flag 0 and value "".
            if ((Original_Tipo_Garantia == null)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(Original_Tipo_Garantia));
            }
            // Slot positions follow a formula. The j-th nullable original, counting
            // Original_Oficina_Id as 0, uses flag 54+2j and value 55+2j. For example,
            // Original_Garante_Id is j=3 and lands at 60 and 61.
            if ((Original_Garante_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[61].Value = ((int)(Original_Garante_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((Original_Monto_Solicitado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[63].Value = ((decimal)(Original_Monto_Solicitado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            // Checking the formula: Original_Plazo is the sixth nullable original (j=5), so 54+10
            // = 64 holds its flag and 65 its value.
            if ((Original_Plazo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[65].Value = ((int)(Original_Plazo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((Original_Forma_Pago == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(Original_Forma_Pago));
            }
            if ((Original_Motivo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[69].Value = ((int)(Original_Motivo_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Caduca.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[71].Value = ((System.DateTime)(Original_Fecha_Caduca.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((Original_Estatus_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(Original_Estatus_Id));
            }
            if ((Original_Estatus == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(Original_Estatus));
            }
            if ((Original_Adicionado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[77].Value = ((string)(Original_Adicionado_Por));
            }
            if ((Original_Fecha_Adicionado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((System.DateTime)(Original_Fecha_Adicionado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((Original_Modificado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            // Bool originals use the same pairing. An original false yields flag 0 with value
            // false, which is different from flag 1 for a null original.
            if ((Original_EsEvaluado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((bool)(Original_EsEvaluado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Aprobado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((System.DateTime)(Original_Fecha_Aprobado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            // Decimal originals are sent unchanged. An original amount read as 1000.00 is passed
            // as that same decimal, with no rounding applied here.
            if ((Original_Monto_Aprobado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((decimal)(Original_Monto_Aprobado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((Original_Tasa_Aprobada.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((decimal)(Original_Tasa_Aprobada.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            if ((Original_Aprobado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((string)(Original_Aprobado_Por));
            }
            if ((Original_Rechazada_Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((System.DateTime)(Original_Rechazada_Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((Original_Rechazada_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(Original_Rechazada_Por));
            }
            if ((Original_Rechazada_Comentario == null)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((string)(Original_Rechazada_Comentario));
            }
            if ((Original_EsAmortizacionCreada.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((bool)(Original_EsAmortizacionCreada.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Desembolso.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((System.DateTime)(Original_Fecha_Desembolso.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            if ((Original_Prestamo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((int)(Original_Prestamo_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            // Original_Entidad_Id is j=26 in the nullable sequence, so it uses 54+52 = 106 for the
            // flag and 107 for the value, as the indexes show.
            if ((Original_Entidad_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((int)(Original_Entidad_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            if ((Original_CedulaRNC == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((string)(Original_CedulaRNC));
            }
            // Original_Empresa_Sector follows the int pair pattern, with flag 110 and value 111.
            if ((Original_Empresa_Sector.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((int)(Original_Empresa_Sector.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_Motivo == null)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(Original_Motivo));
            }
            if ((Original_Zona_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((int)(Original_Zona_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_Supervisor_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((int)(Original_Supervisor_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((Original_Supervisor_Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((string)(Original_Supervisor_Nombre));
            }
            if ((Original_Oficial_Credito_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((int)(Original_Oficial_Credito_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_Oficial_Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((string)(Original_Oficial_Nombre));
            }
            if ((Original_Garantia_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((string)(Original_Garantia_Id));
            }
            // Original_Dia_APagar is j=36, giving flag 126 and value 127. Recomputing indexes this
            // way is a quick check after adding or removing a column.
            if ((Original_Dia_APagar.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((int)(Original_Dia_APagar.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_Producto.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((int)(Original_Producto.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_Moneda_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((string)(Original_Moneda_Id));
            }
            if ((Original_Nombre == null)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((string)(Original_Nombre));
            }
            if ((Original_Descripcion_Garantia == null)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((string)(Original_Descripcion_Garantia));
            }
            if ((Original_Tipo_Saldo == null)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((string)(Original_Tipo_Saldo));
            }
            if ((Original_Tasa_Interes.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((decimal)(Original_Tasa_Interes.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_Tasa_Interes_Minima.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((decimal)(Original_Tasa_Interes_Minima.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((Original_Tasa_Demora.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((decimal)(Original_Tasa_Demora.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            // Original_Costo_Legalizacion, at j=45, maps to 144 and 145. A mistake anywhere
            // earlier in the sequence would shift these indexes.
            if ((Original_Costo_Legalizacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((decimal)(Original_Costo_Legalizacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_EsDescontarLegal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((bool)(Original_EsDescontarLegal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            if ((Original_Dias_Gracias_Demora.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((int)(Original_Dias_Gracias_Demora.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            // Original_Comentario is the last of the 49 nullable originals (j=48), so it uses 150
            // and 151. That makes 152 parameters in all, which the command must provide, or these
            // index accesses fail.
            if ((Original_Comentario == null)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((string)(Original_Comentario));
            }
            // The state is recorded before anything is opened, so the finally block can restore
            // the connection to how the caller left it.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a bitwise AND
            // instead of an equality check. The connection is opened only when that bit is absent.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open runs before the try block. If it throws, the finally block does not run,
                // and the exception goes straight to the caller with no close attempted.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            // The try/finally makes the close step run even when ExecuteNonQuery throws, for
            // example on a constraint violation or a timeout. The exception still propagates to
            // the caller, and no retry is made.
            try {
                // ExecuteNonQuery returns the number of rows the statement affected. Nothing here
                // checks that number or treats 0 as an error.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The close happens only when the state was exactly Closed. A connection the
                // caller had already opened stays open for the caller's further use, and any other
                // starting state is also left alone here.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // The caller gets the raw affected-row count. When no row matched, the result is 0,
            // not an exception, so callers that need to detect a missed update must check for that
            // value themselves.
            return returnValue;
        }
    }
}

#pragma warning restore 1591
