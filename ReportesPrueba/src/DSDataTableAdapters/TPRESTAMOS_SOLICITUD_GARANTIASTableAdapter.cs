/*
 * Writes one guarantee record for a loan request by copying fifty-six method arguments into the
 * positional parameters of the adapter's insert command, then running that command. Each nullable
 * or reference argument is converted so that a missing value reaches the database as DBNull. The
 * two non-nullable arguments, Valor and Empresa_Id, are copied straight through. The command's
 * connection is opened only when it is not already open, and it is closed afterwards only if it
 * started closed, so a caller that keeps its own connection open can run several inserts on it.
 * Before the call, this.Adapter.InsertCommand must already hold at least fifty-six parameters in
 * the same order as the arguments.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    public partial class TPRESTAMOS_SOLICITUD_GARANTIASTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// DataObjectMethod marks this as the default Insert method for design-time data-source
        /// binding, and because it is virtual a subclass can replace the whole mapping. The int
        /// result is exactly what ExecuteNonQuery reports. A caller that checks for 1 therefore
        /// depends on the insert command's text reporting row counts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string Documento_Id, long? Solicitud_Id, string Descripcion, decimal Valor, long? Entidad_Id, bool? EsNulo, string Foto, bool? Poliza_Tiene, System.DateTime? Poliza_Fecha_Vence, decimal? Transac_Valor_Ultimo, System.DateTime? Transac_Fecha_Ultima, System.DateTime? Fecha_Constitucion, System.DateTime? Fecha_Formalizacion, System.DateTime? Fecha_Evaluacion, int? Oficina_Id, string Estatus_Id, string Estatus, int? Moneda_Id, decimal? TasaActual, decimal? Monto_Garantia, decimal? Monto_Evaluacion, System.DateTime? Fecha_Tasacion, System.DateTime? Fecha, decimal? Poliza_Monto, decimal? TotalRD, string Descripcion_Poder, string Descripcion_Contrato, string Descripcion_Solicitud, string Descripcion_Evaluacion, string Tipo_Garantia_Id, System.DateTime? Fecha_Deleted, long? Prestamo_Id, string Adicionado_Por, System.DateTime? Fecha_Adicionado, string Modificado_Por, System.DateTime? Fecha_Modificado, string ANombre, System.DateTime? Vehiculo_Fecha_Emision, string Vehiculo_Placa_Numero, string Vehiculo_Chasis_Numero, string Vehiculo_Tipo, string Vehiculo_Marca, string Vehiculo_Modelo, string Vehiculo_Color, string Vehiculo_Combustible, int? Vehiculo_Fabricacion_Anio, string Vehiculo_Motor_Numero, int? Vehiculo_Pasajeros, int? Vehiculo_Fuerza_Motriz, decimal? Vehiculo_Carga, int? Vehiculo_Cilindros, int? Vehiculo_Pruetas, System.DateTime? Vehiculo_Fecha_Adquision, decimal? Vehiculo_Valor_Estimado, string Vehiculo_Transmision, int Empresa_Id) {
            // String arguments map null to DBNull. An empty string is not null, so it is stored as
            // an empty string rather than as NULL. Values are matched to parameters by position
            // and not by name. Reordering InsertCommand.Parameters would therefore silently send
            // each value to the wrong column.
            if ((Documento_Id == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((string)(Documento_Id));
            }
            // Nullable value types are tested with HasValue instead of a null check. For example,
            // Solicitud_Id = 42 stores the boxed long 42 in parameter 1, while a null Solicitud_Id
            // stores DBNull.Value. DBNull is needed because ADO.NET treats a null Value as a
            // parameter that was not supplied, not as SQL NULL.
            if ((Solicitud_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((long)(Solicitud_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            // Every index from 0 to 55 is assigned on every call, on both branches. As a result,
            // no value left on the shared InsertCommand by an earlier call can leak into this
            // insert.
            if ((Descripcion == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(Descripcion));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((decimal)(Valor));
            // Valor, set just above, is a non-nullable decimal written with no null branch, so
            // parameter 3 never receives DBNull from this method. Entidad_Id returns to the
            // nullable pattern and is cast back to long before boxing.
            if ((Entidad_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((long)(Entidad_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // EsNulo has three states. False is a real value and is sent as false; only a null
            // EsNulo produces DBNull in parameter 5.
            if ((EsNulo.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((bool)(EsNulo.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // Foto is passed as whatever string the caller gives. No conversion or length check
            // happens here.
            if ((Foto == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(Foto));
            }
            // Poliza_Tiene is written independently of Poliza_Fecha_Vence and Poliza_Monto.
            // Nothing here requires a date or amount when it is true, or forbids them when it is
            // false or null.
            if ((Poliza_Tiene.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((bool)(Poliza_Tiene.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // DateTime values go to the parameter unchanged, including their Kind. No conversion
            // between local time and UTC happens in this method.
            if ((Poliza_Fecha_Vence.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((System.DateTime)(Poliza_Fecha_Vence.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // The decimal is passed exactly as given, with no rounding or scaling in this code.
            if ((Transac_Valor_Ultimo.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((decimal)(Transac_Valor_Ultimo.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Same DateTime rule: a null Transac_Fecha_Ultima becomes DBNull in parameter 10, and
            // any value is passed unchanged.
            if ((Transac_Fecha_Ultima.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((System.DateTime)(Transac_Fecha_Ultima.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // Fecha_Constitucion, Fecha_Formalizacion and Fecha_Evaluacion are each optional on
            // their own. Their relative order is never compared here.
            if ((Fecha_Constitucion.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((System.DateTime)(Fecha_Constitucion.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Formalizacion.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((System.DateTime)(Fecha_Formalizacion.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // Fecha_Evaluacion is written to parameter 13 with no check against Monto_Evaluacion
            // further down.
            if ((Fecha_Evaluacion.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((System.DateTime)(Fecha_Evaluacion.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            // Oficina_Id is an int? and is cast to int before boxing. Zero is a value and is
            // stored as 0, not as NULL.
            if ((Oficina_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((int)(Oficina_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Estatus_Id and Estatus are separate string parameters, 15 and 16. Both are passed as
            // given, and nothing checks that they agree.
            if ((Estatus_Id == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((string)(Estatus));
            }
            // Moneda_Id is stored as an int when present. Amounts below are not converted between
            // currencies here.
            if ((Moneda_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((int)(Moneda_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            // TasaActual is passed as the exact decimal supplied, whether or not a currency is
            // also given.
            if ((TasaActual.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((decimal)(TasaActual.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            // Monto_Garantia and Monto_Evaluacion, the next block, are independent optional
            // decimals.
            if ((Monto_Garantia.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((decimal)(Monto_Garantia.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            if ((Monto_Evaluacion.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((decimal)(Monto_Evaluacion.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Fecha_Tasacion and Fecha are separate optional dates, written to parameters 21 and
            // 22.
            if ((Fecha_Tasacion.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((System.DateTime)(Fecha_Tasacion.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            if ((Fecha.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((System.DateTime)(Fecha.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            // Poliza_Monto is written whether or not Poliza_Tiene is set.
            if ((Poliza_Monto.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((decimal)(Poliza_Monto.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // TotalRD is taken from the caller as given. It is not computed here from Valor, the
            // amounts or TasaActual.
            if ((TotalRD.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((decimal)(TotalRD.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            // The four description strings, Poder, Contrato, Solicitud and Evaluacion, fill
            // parameters 25 to 28. Each follows the null-to-DBNull rule on its own.
            if ((Descripcion_Poder == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((string)(Descripcion_Poder));
            }
            if ((Descripcion_Contrato == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((string)(Descripcion_Contrato));
            }
            if ((Descripcion_Solicitud == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((string)(Descripcion_Solicitud));
            }
            if ((Descripcion_Evaluacion == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((string)(Descripcion_Evaluacion));
            }
            // Tipo_Garantia_Id is a string key, not a number, and it is not checked against the
            // vehicle fields below.
            if ((Tipo_Garantia_Id == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((string)(Tipo_Garantia_Id));
            }
            // A non-null Fecha_Deleted is inserted like any other date. This method gives it no
            // special meaning and does not reject it.
            if ((Fecha_Deleted.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((System.DateTime)(Fecha_Deleted.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Prestamo_Id and Solicitud_Id are both optional longs. A row can be inserted with
            // either, both or neither.
            if ((Prestamo_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((long)(Prestamo_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            // The audit fields, Adicionado_Por and Fecha_Adicionado through Modificado_Por and
            // Fecha_Modificado, come only from the arguments. The method never fills in a current
            // time or user itself.
            if ((Adicionado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((string)(Adicionado_Por));
            }
            if ((Fecha_Adicionado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((System.DateTime)(Fecha_Adicionado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = global::System.DBNull.Value;
            }
            // Modificado_Por and Fecha_Modificado follow the same rules, so an insert may carry
            // modification data if the caller supplies it.
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            // ANombre is the last general field before the vehicle group, which occupies
            // parameters 37 to 54.
            if ((ANombre == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((string)(ANombre));
            }
            // Every vehicle argument is optional. A guarantee that is not a vehicle can pass null
            // for all of them, and parameters 37 to 54 then all hold DBNull.
            if ((Vehiculo_Fecha_Emision.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((System.DateTime)(Vehiculo_Fecha_Emision.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            // Placa, Chasis and Motor numbers are strings passed as given. They are not trimmed,
            // normalised or checked for duplicates here.
            if ((Vehiculo_Placa_Numero == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((string)(Vehiculo_Placa_Numero));
            }
            if ((Vehiculo_Chasis_Numero == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((string)(Vehiculo_Chasis_Numero));
            }
            // Vehiculo_Tipo, Marca, Modelo, Color and Combustible are free strings, each written
            // to its own parameter from 40 to 44.
            if ((Vehiculo_Tipo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((string)(Vehiculo_Tipo));
            }
            if ((Vehiculo_Marca == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((string)(Vehiculo_Marca));
            }
            if ((Vehiculo_Modelo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((string)(Vehiculo_Modelo));
            }
            if ((Vehiculo_Color == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((string)(Vehiculo_Color));
            }
            if ((Vehiculo_Combustible == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((string)(Vehiculo_Combustible));
            }
            // Vehiculo_Fabricacion_Anio is an int with no range check. A value such as 0 or 9999
            // is sent as is.
            if ((Vehiculo_Fabricacion_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((int)(Vehiculo_Fabricacion_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Motor_Numero == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((string)(Vehiculo_Motor_Numero));
            }
            // Vehiculo_Pasajeros, Vehiculo_Fuerza_Motriz and Vehiculo_Cilindros are int? values.
            // Zero is stored as 0 rather than NULL.
            if ((Vehiculo_Pasajeros.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((int)(Vehiculo_Pasajeros.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Fuerza_Motriz.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((int)(Vehiculo_Fuerza_Motriz.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            // Vehiculo_Carga is a decimal, unlike the neighbouring vehicle counts, which are ints.
            if ((Vehiculo_Carga.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((decimal)(Vehiculo_Carga.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Cilindros.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((int)(Vehiculo_Cilindros.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            // Vehiculo_Pruetas is written to parameter 51 as an int when present.
            if ((Vehiculo_Pruetas.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = ((int)(Vehiculo_Pruetas.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            // Vehiculo_Fecha_Adquision and Vehiculo_Fecha_Emision are written independently of
            // each other, with no ordering check.
            if ((Vehiculo_Fecha_Adquision.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = ((System.DateTime)(Vehiculo_Fecha_Adquision.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            // Vehiculo_Valor_Estimado is not compared with Valor or Monto_Garantia here.
            if ((Vehiculo_Valor_Estimado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = ((decimal)(Vehiculo_Valor_Estimado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            // Empresa_Id, set right after this block, is a plain int that is always written. Every
            // inserted row therefore carries an explicit value for parameter 55, including 0.
            if ((Vehiculo_Transmision == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = ((string)(Vehiculo_Transmision));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = ((int)(Empresa_Id));
            // The state is captured before anything is opened, so the finally block can tell a
            // connection this method opened from one the caller already had open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // This is a bitwise test for the Open flag. A Closed connection, whose flag value is
            // 0, fails it and is opened. A connection that is already open is left alone, even
            // when other flags are also set.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // If Open throws, the try block has not been entered, so no Close runs and the
                // exception reaches the caller directly.
                this.Adapter.InsertCommand.Connection.Open();
            }
            // The try/finally restores the connection state even when ExecuteNonQuery throws, for
            // example on a constraint violation. The exception is still passed on to the caller.
            try {
                // ExecuteNonQuery returns the number of rows affected. This is usually 1 for a
                // single-row insert, or -1 if the command text suppresses row counts.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                // Returning from inside the try still runs the finally block before the caller
                // receives the count.
                return returnValue;
            }
            finally {
                // Only a connection that was Closed beforehand is closed again. If the caller had
                // it open, for example to share it across several inserts, it stays open after
                // this call.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // With SqlClient's default pooling, Close releases the connection back to the
                    // pool rather than tearing down the physical link, so opening and closing
                    // around each insert stays inexpensive.
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
}
