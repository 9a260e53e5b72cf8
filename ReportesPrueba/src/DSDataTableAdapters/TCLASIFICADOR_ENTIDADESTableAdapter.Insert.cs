/*
 * Inserts one row through the TCLASIFICADOR_ENTIDADES table adapter. It copies 80 method
 * arguments, in declaration order, into positional slots 0 through 79 of the adapter's
 * InsertCommand, then runs that command. Each argument is converted on the way: a nullable value
 * with no value and a null optional string both become DBNull.Value, while four strings reject
 * null by throwing. Every call shares the adapter's single InsertCommand and its connection, so
 * values written by one call stay on the command until the next call overwrites them. The
 * connection is opened only when needed, and the row count from ExecuteNonQuery is returned.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    public partial class TCLASIFICADOR_ENTIDADESTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Insert takes one argument per column and writes argument k, counting from zero, into
        /// InsertCommand.Parameters[k]. The order of this signature, the order of the command's
        /// parameter collection and the column list in its SQL text must therefore stay aligned.
        /// Adding or reordering an argument here without doing the same on the command writes
        /// values into the wrong slots without any error from this method. The DataObjectMethod
        /// attribute with true marks this as the default Insert method for data-binding designers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(global::System.Nullable<int> Tipo_Entidad, int Entidad_Id, int Empresa_Id, global::System.Nullable<int> Tipo_Documento, string CedulaRNC, string Nombres, string Apellidos, string Apodos, global::System.Nullable<global::System.DateTime> Fecha_Nacimiento, string Sexo, global::System.Nullable<int> Pais_Id, global::System.Nullable<int> Provincia_Id, global::System.Nullable<int> Municipio_Id, global::System.Nullable<int> Sector_Id, global::System.Nullable<int> Zona_Id, string Oficial_Credito, string Supervisado_Por, string Calle_Numero, string Proximo_A, string Direccion, string Telefono1, string Telefono2, string TelWhatsaap, string EMail, global::System.Nullable<bool> EsViviendaPropia, global::System.Nullable<int> Vivienda_Anio, global::System.Nullable<int> Vivienda_Mes, string Empresa_Nombre, global::System.Nullable<int> Empresa_Tipo, string Empresa_Telefono, global::System.Nullable<int> Empresa_Anio, global::System.Nullable<int> Empresa_Mes, global::System.Nullable<int> Empresa_Provincia, global::System.Nullable<int> Empresa_Municipio, global::System.Nullable<int> Empresa_Sector, string Empresa_Direccion, global::System.Nullable<decimal> Empresa_Salario, string Empresa_Supervisor, string Ocupacion, global::System.Nullable<decimal> Ingreso_Mensual, string Estado_Civil, global::System.Nullable<bool> EsCasado, string Conyugue_Nombres, string Conyugue_Telefono, string Familiar_Nombres, string Familiar_Telefono, string Familiar_Parentesco, int Tipo_NCF, string Nivel_Precio, bool EsActivo, bool EsGarante, bool EsSuplidor, global::System.Nullable<bool> EsRetencion, bool EsReembolso, bool EsDGII, global::System.Nullable<bool> EsCreditoDisponible, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, global::System.Nullable<long> Prestamo_Documento_Id, global::System.Nullable<System.DateTime> Fecha_Ultima_Compra, global::System.Nullable<System.DateTime> Fecha_Ultima_Venta, global::System.Nullable<System.DateTime> Fecha_Ultimo_Abono, global::System.Nullable<int> Dias_Credito, string Codigo_Cliente_Ant, global::System.Nullable<decimal> Balance_CXC, global::System.Nullable<decimal> Balance_CXP, global::System.Nullable<decimal> Capital_Pendiente, global::System.Nullable<decimal> Interes_Pendiente, global::System.Nullable<decimal> Demora_Pendiente, global::System.Nullable<decimal> Otros_Pendiente, global::System.Nullable<decimal> Latitude, global::System.Nullable<decimal> Longitude, global::System.Nullable<int> Cantidad_Cuota_Vencida, global::System.Nullable<int> Dias_Atrazo, string Referencia_Nombre, string Referencia_Telefono, string Referencia_Parentesco, string Familiar_Direccion) {
            // Nullable arguments all follow this pattern: when HasValue is true the unwrapped
            // value is written, otherwise DBNull.Value, the ADO.NET marker for SQL NULL, is
            // written. For example, Tipo_Entidad = 3 puts the boxed int 3 into slot 0, and
            // Tipo_Entidad = null puts DBNull.Value there.
            if ((Tipo_Entidad.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((int)(Tipo_Entidad.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            // Entidad_Id and Empresa_Id are plain int, so they have no null path and are always
            // written as given. Zero or negative values are not checked here.
            this.Adapter.InsertCommand.Parameters[1].Value = ((int)(Entidad_Id));
            this.Adapter.InsertCommand.Parameters[2].Value = ((int)(Empresa_Id));
            if ((Tipo_Documento.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((int)(Tipo_Documento.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // CedulaRNC is one of four strings, with Nombres, Direccion and Adicionado_Por, for
            // which null throws ArgumentNullException instead of mapping to DBNull. The throw
            // happens partway through, after slots 0 to 3 on the shared command already hold this
            // call's values, and before anything runs against the database. An empty string is not
            // null and is sent unchanged.
            if ((CedulaRNC == null)) {
                throw new global::System.ArgumentNullException("CedulaRNC");
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(CedulaRNC));
            }
            // A null Nombres throws after slots 0 to 4 have been written; the command is not
            // executed.
            if ((Nombres == null)) {
                throw new global::System.ArgumentNullException("Nombres");
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(Nombres));
            }
            // Optional strings use a null test instead of HasValue: null becomes DBNull.Value and
            // any other string is stored as is. So Apellidos = null sends SQL NULL in slot 6,
            // while an empty Apellidos sends an empty string.
            if ((Apellidos == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(Apellidos));
            }
            if ((Apodos == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(Apodos));
            }
            // The DateTime is boxed to object before assignment; this method applies no
            // conversion, truncation or time-zone adjustment to it.
            if ((Fecha_Nacimiento.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((object)(Fecha_Nacimiento.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((Sexo == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Sexo));
            }
            // Slots 10 through 14 take Pais_Id, Provincia_Id, Municipio_Id, Sector_Id and Zona_Id
            // in that order. Each one is mapped on its own, so a Provincia_Id given without a
            // Pais_Id is accepted, and this method checks no consistency among them.
            if ((Pais_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((int)(Pais_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((Provincia_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((int)(Provincia_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((Municipio_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((int)(Municipio_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((Sector_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((int)(Sector_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((Zona_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((int)(Zona_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            // Slots 15 to 18 (Oficial_Credito, Supervisado_Por, Calle_Numero, Proximo_A) are
            // optional strings; each null becomes SQL NULL.
            if ((Oficial_Credito == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(Oficial_Credito));
            }
            if ((Supervisado_Por == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(Supervisado_Por));
            }
            if ((Calle_Numero == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(Calle_Numero));
            }
            if ((Proximo_A == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(Proximo_A));
            }
            // Direccion must not be null, yet Calle_Numero, Proximo_A and Empresa_Direccion may
            // be. A null here throws after slots 0 to 18 already hold this call's values.
            if ((Direccion == null)) {
                throw new global::System.ArgumentNullException("Direccion");
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(Direccion));
            }
            // The two phone numbers, the messaging number and EMail (slots 20 to 23) are optional.
            // No format or length check is made, so any non-null text reaches the command.
            if ((Telefono1 == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(Telefono1));
            }
            if ((Telefono2 == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(Telefono2));
            }
            if ((TelWhatsaap == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(TelWhatsaap));
            }
            if ((EMail == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(EMail));
            }
            // Nullable bools give three outcomes: true, false, or DBNull.Value when there is no
            // value. The column can therefore receive NULL as well as the two flag values.
            if ((EsViviendaPropia.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((bool)(EsViviendaPropia.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            // Vivienda_Anio and Vivienda_Mes are passed with no range check, so a month of 14 or a
            // negative year reaches the command unchanged.
            if ((Vivienda_Anio.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((int)(Vivienda_Anio.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Vivienda_Mes.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((int)(Vivienda_Mes.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // Slots 27 to 37 hold the Empresa group in signature order. Each field is
            // independently optional, so a salary can be sent with no company name.
            if ((Empresa_Nombre == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(Empresa_Nombre));
            }
            if ((Empresa_Tipo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((int)(Empresa_Tipo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Telefono == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(Empresa_Telefono));
            }
            if ((Empresa_Anio.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((int)(Empresa_Anio.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Mes.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((int)(Empresa_Mes.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Provincia.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((int)(Empresa_Provincia.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Municipio.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((int)(Empresa_Municipio.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Sector.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((int)(Empresa_Sector.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Direccion == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(Empresa_Direccion));
            }
            // Empresa_Salario keeps its full decimal precision in the parameter; this method does
            // not round it to any column scale.
            if ((Empresa_Salario.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((decimal)(Empresa_Salario.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((Empresa_Supervisor == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(Empresa_Supervisor));
            }
            if ((Ocupacion == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(Ocupacion));
            }
            if ((Ingreso_Mensual.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((decimal)(Ingreso_Mensual.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Estado_Civil == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(Estado_Civil));
            }
            // EsCasado and Estado_Civil are mapped separately, and nothing here makes one agree
            // with the other.
            if ((EsCasado.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((bool)(EsCasado.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((Conyugue_Nombres == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(Conyugue_Nombres));
            }
            if ((Conyugue_Telefono == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(Conyugue_Telefono));
            }
            if ((Familiar_Nombres == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(Familiar_Nombres));
            }
            if ((Familiar_Telefono == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(Familiar_Telefono));
            }
            if ((Familiar_Parentesco == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(Familiar_Parentesco));
            }
            // Tipo_NCF is a non-nullable int, so slot 47 always receives a number and never NULL.
            this.Adapter.InsertCommand.Parameters[47].Value = ((int)(Tipo_NCF));
            if ((Nivel_Precio == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(Nivel_Precio));
            }
            // EsActivo, EsGarante and EsSuplidor fill slots 49 to 51 as non-nullable bools, so
            // these columns always get true or false from this method.
            this.Adapter.InsertCommand.Parameters[49].Value = ((bool)(EsActivo));
            this.Adapter.InsertCommand.Parameters[50].Value = ((bool)(EsGarante));
            this.Adapter.InsertCommand.Parameters[51].Value = ((bool)(EsSuplidor));
            // EsRetencion sits between non-nullable flags but is itself nullable, so slot 52 alone
            // in this group can be NULL.
            if ((EsRetencion.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((bool)(EsRetencion.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            // EsReembolso and EsDGII in slots 53 and 54 are non-nullable bools and are always
            // written.
            this.Adapter.InsertCommand.Parameters[53].Value = ((bool)(EsReembolso));
            this.Adapter.InsertCommand.Parameters[54].Value = ((bool)(EsDGII));
            if ((EsCreditoDisponible.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((bool)(EsCreditoDisponible.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            // Adicionado_Por is the last required string. A null here throws after slots 0 to 55
            // have been set, still before any execution.
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(Adicionado_Por));
            }
            // Fecha_Adicionado is a non-nullable DateTime, so a value left at default(DateTime) is
            // written as is rather than as NULL.
            this.Adapter.InsertCommand.Parameters[57].Value = ((System.DateTime)(Fecha_Adicionado));
            // Modificado_Por and Fecha_Modificado are optional and handled independently, so
            // either can be NULL while the other is set.
            if ((Modificado_Por == null)) {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((object)(Fecha_Modificado.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            // Prestamo_Documento_Id is the one long-typed argument; it maps to slot 60 with the
            // same HasValue/DBNull pattern.
            if ((Prestamo_Documento_Id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((long)(Prestamo_Documento_Id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            // The three last-activity dates, Fecha_Ultima_Compra, Fecha_Ultima_Venta and
            // Fecha_Ultimo_Abono (slots 61 to 63), are each boxed, or DBNull when they have no
            // value.
            if ((Fecha_Ultima_Compra.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((object)(Fecha_Ultima_Compra.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Ultima_Venta.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((object)(Fecha_Ultima_Venta.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Fecha_Ultimo_Abono.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((object)(Fecha_Ultimo_Abono.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((Dias_Credito.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((int)(Dias_Credito.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Codigo_Cliente_Ant == null)) {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = ((string)(Codigo_Cliente_Ant));
            }
            // The six balance and pending amounts in slots 66 to 71 accept any decimal, including
            // negatives. For instance, Balance_CXC = -250.00m is written to slot 66 as -250.00m.
            if ((Balance_CXC.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((decimal)(Balance_CXC.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Balance_CXP.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((decimal)(Balance_CXP.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((Capital_Pendiente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((decimal)(Capital_Pendiente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((Interes_Pendiente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((decimal)(Interes_Pendiente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Demora_Pendiente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((decimal)(Demora_Pendiente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Otros_Pendiente.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((decimal)(Otros_Pendiente.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            // Latitude and Longitude are sent as decimals with no range check, so a value such as
            // 200 reaches slots 72 and 73 unchanged.
            if ((Latitude.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((decimal)(Latitude.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Longitude.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[73].Value = ((decimal)(Longitude.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Vencida and Dias_Atrazo fill slots 74 and 75; null gives SQL NULL,
            // and negative counts are not rejected here.
            if ((Cantidad_Cuota_Vencida.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[74].Value = ((int)(Cantidad_Cuota_Vencida.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Dias_Atrazo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[75].Value = ((int)(Dias_Atrazo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            // Slots 76 to 78 take the three Referencia strings, each optional.
            if ((Referencia_Nombre == null)) {
                this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = ((string)(Referencia_Nombre));
            }
            if ((Referencia_Telefono == null)) {
                this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = ((string)(Referencia_Telefono));
            }
            if ((Referencia_Parentesco == null)) {
                this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = ((string)(Referencia_Parentesco));
            }
            // Familiar_Direccion is the last argument and fills slot 79. It comes after the
            // Referencia fields, not beside the other Familiar fields, because slot order follows
            // the signature rather than grouping by name.
            if ((Familiar_Direccion == null)) {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = ((string)(Familiar_Direccion));
            }
            // The state is read before any Open call, so the finally block can tell whether the
            // connection was already open when this method started.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // The test masks with the Open flag instead of comparing for equality. A state that
            // includes Open together with another flag therefore counts as already open and is not
            // opened again.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open runs outside the try block. If it throws, the finally block never runs and
                // no close is attempted.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery reports the number of rows affected by the insert, and that
                // number becomes the return value. Every successful path has assigned all 80 slots
                // before this point, so leftovers from an earlier call cannot reach this
                // execution.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed again only if it was Closed on entry. A caller that
                // opened it beforehand, for example to run several inserts on one connection,
                // keeps it open. Because this is in finally, the close also happens when
                // ExecuteNonQuery throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The affected-row count is returned to the caller unchanged.
            return returnValue;
        }
    }
}

#pragma warning restore 1591
