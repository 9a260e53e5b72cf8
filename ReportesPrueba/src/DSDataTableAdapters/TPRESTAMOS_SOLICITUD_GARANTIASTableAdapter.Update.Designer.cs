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
    public partial class TPRESTAMOS_SOLICITUD_GARANTIASTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string Documento_Id, global::System.Nullable<long> Solicitud_Id, string Descripcion, decimal Valor, global::System.Nullable<long> Entidad_Id, global::System.Nullable<bool> EsNulo, string Foto, global::System.Nullable<bool> Poliza_Tiene, global::System.Nullable<System.DateTime> Poliza_Fecha_Vence, global::System.Nullable<decimal> Transac_Valor_Ultimo, global::System.Nullable<System.DateTime> Transac_Fecha_Ultima, global::System.Nullable<System.DateTime> Fecha_Constitucion, global::System.Nullable<System.DateTime> Fecha_Formalizacion, global::System.Nullable<System.DateTime> Fecha_Evaluacion, global::System.Nullable<int> Oficina_Id, string Estatus_Id, string Estatus, global::System.Nullable<int> Moneda_Id, global::System.Nullable<decimal> TasaActual, global::System.Nullable<decimal> Monto_Garantia, global::System.Nullable<decimal> Monto_Evaluacion, global::System.Nullable<System.DateTime> Fecha_Tasacion, global::System.Nullable<System.DateTime> Fecha, global::System.Nullable<decimal> Poliza_Monto, global::System.Nullable<decimal> TotalRD, string Descripcion_Poder, string Descripcion_Contrato, string Descripcion_Solicitud, string Descripcion_Evaluacion, string Tipo_Garantia_Id, global::System.Nullable<System.DateTime> Fecha_Deleted, global::System.Nullable<long> Prestamo_Id, string Adicionado_Por, global::System.Nullable<System.DateTime> Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, string ANombre, global::System.Nullable<System.DateTime> Vehiculo_Fecha_Emision, string Vehiculo_Placa_Numero, string Vehiculo_Chasis_Numero, string Vehiculo_Tipo, string Vehiculo_Marca, string Vehiculo_Modelo, string Vehiculo_Color, string Vehiculo_Combustible, global::System.Nullable<int> Vehiculo_Fabricacion_Anio, string Vehiculo_Motor_Numero, global::System.Nullable<int> Vehiculo_Pasajeros, global::System.Nullable<int> Vehiculo_Fuerza_Motriz, global::System.Nullable<decimal> Vehiculo_Carga, global::System.Nullable<int> Vehiculo_Cilindros, global::System.Nullable<int> Vehiculo_Pruetas, global::System.Nullable<System.DateTime> Vehiculo_Fecha_Adquision, global::System.Nullable<decimal> Vehiculo_Valor_Estimado, string Vehiculo_Transmision, int Empresa_Id, int Original_Unico, string Original_Documento_Id, global::System.Nullable<long> Original_Solicitud_Id, decimal Original_Valor, global::System.Nullable<long> Original_Entidad_Id, global::System.Nullable<bool> Original_EsNulo, global::System.Nullable<bool> Original_Poliza_Tiene, global::System.Nullable<System.DateTime> Original_Poliza_Fecha_Vence, global::System.Nullable<decimal> Original_Transac_Valor_Ultimo, global::System.Nullable<System.DateTime> Original_Transac_Fecha_Ultima, global::System.Nullable<System.DateTime> Original_Fecha_Constitucion, global::System.Nullable<System.DateTime> Original_Fecha_Formalizacion, global::System.Nullable<System.DateTime> Original_Fecha_Evaluacion, global::System.Nullable<int> Original_Oficina_Id, string Original_Estatus_Id, string Original_Estatus, global::System.Nullable<int> Original_Moneda_Id, global::System.Nullable<decimal> Original_TasaActual, global::System.Nullable<decimal> Original_Monto_Garantia, global::System.Nullable<decimal> Original_Monto_Evaluacion, global::System.Nullable<System.DateTime> Original_Fecha_Tasacion, global::System.Nullable<System.DateTime> Original_Fecha, global::System.Nullable<decimal> Original_Poliza_Monto, global::System.Nullable<decimal> Original_TotalRD, string Original_Tipo_Garantia_Id, global::System.Nullable<System.DateTime> Original_Fecha_Deleted, global::System.Nullable<long> Original_Prestamo_Id, string Original_Adicionado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, string Original_ANombre, global::System.Nullable<System.DateTime> Original_Vehiculo_Fecha_Emision, string Original_Vehiculo_Placa_Numero, string Original_Vehiculo_Chasis_Numero, string Original_Vehiculo_Tipo, string Original_Vehiculo_Marca, string Original_Vehiculo_Modelo, string Original_Vehiculo_Color, string Original_Vehiculo_Combustible, global::System.Nullable<int> Original_Vehiculo_Fabricacion_Anio, string Original_Vehiculo_Motor_Numero, global::System.Nullable<int> Original_Vehiculo_Pasajeros, global::System.Nullable<int> Original_Vehiculo_Fuerza_Motriz, global::System.Nullable<decimal> Original_Vehiculo_Carga, global::System.Nullable<int> Original_Vehiculo_Cilindros, global::System.Nullable<int> Original_Vehiculo_Pruetas, global::System.Nullable<System.DateTime> Original_Vehiculo_Fecha_Adquision, global::System.Nullable<decimal> Original_Vehiculo_Valor_Estimado, string Original_Vehiculo_Transmision, int Original_Empresa_Id, int Unico) {
            if ((Documento_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(Documento_Id));
            }
            if ((Solicitud_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(System.Convert.ToInt64(Solicitud_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((Descripcion == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(Descripcion));
            }
            this.Adapter.UpdateCommand.Parameters[3].Value = ((decimal)(Valor));
            if ((Entidad_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(System.Convert.ToInt64(Entidad_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((EsNulo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(EsNulo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Foto == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(Foto));
            }
            if ((Poliza_Tiene.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(Poliza_Tiene.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((Poliza_Fecha_Vence.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(Poliza_Fecha_Vence.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((Transac_Valor_Ultimo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(Transac_Valor_Ultimo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((Transac_Fecha_Ultima.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(Transac_Fecha_Ultima.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Constitucion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(Fecha_Constitucion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Formalizacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(Fecha_Formalizacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Evaluacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(Fecha_Evaluacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((Oficina_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(Oficina_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((Estatus_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(Estatus));
            }
            if ((Moneda_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(Moneda_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((TasaActual.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(TasaActual.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((Monto_Garantia.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(Monto_Garantia.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Monto_Evaluacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(Monto_Evaluacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Tasacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(Fecha_Tasacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Poliza_Monto.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(Poliza_Monto.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((TotalRD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(TotalRD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((Descripcion_Poder == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(Descripcion_Poder));
            }
            if ((Descripcion_Contrato == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(Descripcion_Contrato));
            }
            if ((Descripcion_Solicitud == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(Descripcion_Solicitud));
            }
            if ((Descripcion_Evaluacion == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(Descripcion_Evaluacion));
            }
            if ((Tipo_Garantia_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(Tipo_Garantia_Id));
            }
            if ((Fecha_Deleted.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(Fecha_Deleted.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Prestamo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(System.Convert.ToInt64(Prestamo_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Adicionado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(Adicionado_Por));
            }
            if ((Fecha_Adicionado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(Fecha_Adicionado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Modificado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(Fecha_Modificado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((ANombre == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(ANombre));
            }
            if ((Vehiculo_Fecha_Emision.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(Vehiculo_Fecha_Emision.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Placa_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(Vehiculo_Placa_Numero));
            }
            if ((Vehiculo_Chasis_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(Vehiculo_Chasis_Numero));
            }
            if ((Vehiculo_Tipo == null)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Vehiculo_Tipo));
            }
            if ((Vehiculo_Marca == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(Vehiculo_Marca));
            }
            if ((Vehiculo_Modelo == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Vehiculo_Modelo));
            }
            if ((Vehiculo_Color == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(Vehiculo_Color));
            }
            if ((Vehiculo_Combustible == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(Vehiculo_Combustible));
            }
            if ((Vehiculo_Fabricacion_Anio.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(Vehiculo_Fabricacion_Anio.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Motor_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(Vehiculo_Motor_Numero));
            }
            if ((Vehiculo_Pasajeros.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(Vehiculo_Pasajeros.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Fuerza_Motriz.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(Vehiculo_Fuerza_Motriz.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Carga.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(Vehiculo_Carga.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Cilindros.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(Vehiculo_Cilindros.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Pruetas.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(Vehiculo_Pruetas.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Fecha_Adquision.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(Vehiculo_Fecha_Adquision.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Valor_Estimado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(Vehiculo_Valor_Estimado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((Vehiculo_Transmision == null)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(Vehiculo_Transmision));
            }
            this.Adapter.UpdateCommand.Parameters[55].Value = ((int)(Empresa_Id));
            this.Adapter.UpdateCommand.Parameters[56].Value = ((int)(Original_Unico));
            if ((Original_Documento_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_Documento_Id));
            }
            if ((Original_Solicitud_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(System.Convert.ToInt64(Original_Solicitud_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[61].Value = ((decimal)(Original_Valor));
            if ((Original_Entidad_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(System.Convert.ToInt64(Original_Entidad_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((Original_EsNulo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(Original_EsNulo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((Original_Poliza_Tiene.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(Original_Poliza_Tiene.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((Original_Poliza_Fecha_Vence.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(Original_Poliza_Fecha_Vence.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Original_Transac_Valor_Ultimo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(Original_Transac_Valor_Ultimo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((Original_Transac_Fecha_Ultima.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(Original_Transac_Fecha_Ultima.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Constitucion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(Original_Fecha_Constitucion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Formalizacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(Original_Fecha_Formalizacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Evaluacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(Original_Fecha_Evaluacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((Original_Oficina_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(Original_Oficina_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            if ((Original_Estatus_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(Original_Estatus_Id));
            }
            if ((Original_Estatus == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Original_Estatus));
            }
            if ((Original_Moneda_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(Original_Moneda_Id.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((Original_TasaActual.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(Original_TasaActual.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((Original_Monto_Garantia.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(Original_Monto_Garantia.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            if ((Original_Monto_Evaluacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(Original_Monto_Evaluacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Tasacion.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(Original_Fecha_Tasacion.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(Original_Fecha.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            if ((Original_Poliza_Monto.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(Original_Poliza_Monto.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((Original_TotalRD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(Original_TotalRD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((Original_Tipo_Garantia_Id == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((string)(Original_Tipo_Garantia_Id));
            }
            if ((Original_Fecha_Deleted.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(Original_Fecha_Deleted.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            if ((Original_Prestamo_Id.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(System.Convert.ToInt64(Original_Prestamo_Id.Value)));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            if ((Original_Adicionado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((string)(Original_Adicionado_Por));
            }
            if ((Original_Fecha_Adicionado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(Original_Fecha_Adicionado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_Modificado_Por == null)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(Original_Fecha_Modificado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_ANombre == null)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((string)(Original_ANombre));
            }
            if ((Original_Vehiculo_Fecha_Emision.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(Original_Vehiculo_Fecha_Emision.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Placa_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((string)(Original_Vehiculo_Placa_Numero));
            }
            if ((Original_Vehiculo_Chasis_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((string)(Original_Vehiculo_Chasis_Numero));
            }
            if ((Original_Vehiculo_Tipo == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((string)(Original_Vehiculo_Tipo));
            }
            if ((Original_Vehiculo_Marca == null)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((string)(Original_Vehiculo_Marca));
            }
            if ((Original_Vehiculo_Modelo == null)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((string)(Original_Vehiculo_Modelo));
            }
            if ((Original_Vehiculo_Color == null)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((string)(Original_Vehiculo_Color));
            }
            if ((Original_Vehiculo_Combustible == null)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((string)(Original_Vehiculo_Combustible));
            }
            if ((Original_Vehiculo_Fabricacion_Anio.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(Original_Vehiculo_Fabricacion_Anio.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Motor_Numero == null)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((string)(Original_Vehiculo_Motor_Numero));
            }
            if ((Original_Vehiculo_Pasajeros.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(Original_Vehiculo_Pasajeros.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Fuerza_Motriz.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(Original_Vehiculo_Fuerza_Motriz.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Carga.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(Original_Vehiculo_Carga.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Cilindros.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(Original_Vehiculo_Cilindros.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Pruetas.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(Original_Vehiculo_Pruetas.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Fecha_Adquision.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(Original_Vehiculo_Fecha_Adquision.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Valor_Estimado.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(Original_Vehiculo_Valor_Estimado.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((Original_Vehiculo_Transmision == null)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((string)(Original_Vehiculo_Transmision));
            }
            this.Adapter.UpdateCommand.Parameters[154].Value = ((int)(Original_Empresa_Id));
            this.Adapter.UpdateCommand.Parameters[155].Value = ((int)(Unico));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
