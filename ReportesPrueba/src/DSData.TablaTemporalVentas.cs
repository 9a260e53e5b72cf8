/*
 * Defines, as one part of the typed DataSet DSData, the nested table TTEMPORAL_VENTASDataTable,
 * whose rows are TTEMPORAL_VENTASRow objects. InitClass builds the schema from scratch: it creates
 * each typed DataColumn, adds it to the table's Columns, and then sets the auto-increment, null
 * and length rules. InitVars does not create anything. It looks the same columns up by name, so
 * the cached column fields can be pointed at columns that already exist in the collection. Row
 * creation goes through NewTTEMPORAL_VENTASRow, which relies on the NewRowFromBuilder override to
 * produce the typed row class. The OnRow* overrides let the base DataTable raise its own events
 * first, then raise each change again through a typed event that carries the cast row.
 */
namespace ReportesPrueba {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSData : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TTEMPORAL_VENTASDataTable : global::System.Data.TypedTableBase<TTEMPORAL_VENTASRow> {
            /// <summary>
            /// Points every cached column field at the column of the same name already held in
            /// base.Columns, without creating or adding any column. Each string must match the name
            /// passed to the DataColumn constructor in InitClass. The DataColumnCollection name
            /// indexer returns null for an unknown name, so a mismatch leaves that field null and
            /// only fails later, when code reaches the column through that field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                // The assignments follow the same order as the Columns.Add calls in InitClass,
                // which makes it easy to check that every column added there is also bound here.
                // The order itself has no effect on a lookup by name.
                this.columnUnico = base.Columns["Unico"];
                this.columnIdentificadorTemp = base.Columns["IdentificadorTemp"];
                this.columnIdentificador_Id = base.Columns["Identificador_Id"];
                this.columnEmpresa_Id = base.Columns["Empresa_Id"];
                this.columnOficina_Id = base.Columns["Oficina_Id"];
                this.columnCaja_Id = base.Columns["Caja_Id"];
                this.columnOperacion = base.Columns["Operacion"];
                this.columnNumero = base.Columns["Numero"];
                this.columnFecha = base.Columns["Fecha"];
                this.columnTipo_Gastos_DGII = base.Columns["Tipo_Gastos_DGII"];
                this.columnMotivo_Id = base.Columns["Motivo_Id"];
                this.columnEntidad_Id = base.Columns["Entidad_Id"];
                this.columnCedulaRNC = base.Columns["CedulaRNC"];
                this.columnNivel_Precio = base.Columns["Nivel_Precio"];
                this.columnNombre = base.Columns["Nombre"];
                this.columnDireccion = base.Columns["Direccion"];
                this.columnTelefonos = base.Columns["Telefonos"];
                this.columnDocumento_No = base.Columns["Documento_No"];
                this.columnNumero_De_Orden = base.Columns["Numero_De_Orden"];
                this.columnDocumento_Fecha = base.Columns["Documento_Fecha"];
                this.columnDias_Credito = base.Columns["Dias_Credito"];
                this.columnFecha_Vencimiento = base.Columns["Fecha_Vencimiento"];
                this.columnTipo_NCF = base.Columns["Tipo_NCF"];
                this.columnNCF = base.Columns["NCF"];
                // Sub_Total through Monto bind decimal columns. Only the reference is restored
                // here; the type and any constraints come from the column object itself, as
                // InitClass configured it.
                this.columnSub_Total = base.Columns["Sub_Total"];
                this.columnDescuento = base.Columns["Descuento"];
                this.columnNeto = base.Columns["Neto"];
                this.columnItbis = base.Columns["Itbis"];
                this.columnMonto = base.Columns["Monto"];
                this.columnConcepto = base.Columns["Concepto"];
                this.columnMonto_AlContado = base.Columns["Monto_AlContado"];
                this.columnMonto_ACredito = base.Columns["Monto_ACredito"];
                // EsNulo is bound like any other column; it is a nullable bool column, not a
                // marker that the row itself is null.
                this.columnEsNulo = base.Columns["EsNulo"];
                this.columnEstatus_Id = base.Columns["Estatus_Id"];
                this.columnEstatus = base.Columns["Estatus"];
                this.columnProximo = base.Columns["Proximo"];
                this.columnAsiento_Id = base.Columns["Asiento_Id"];
                this.columnEsAmortizado = base.Columns["EsAmortizado"];
                this.columnPrestamo_Id = base.Columns["Prestamo_Id"];
                this.columnAdicionado_Por = base.Columns["Adicionado_Por"];
                this.columnFecha_Adicionado = base.Columns["Fecha_Adicionado"];
                this.columnModificado_Por = base.Columns["Modificado_Por"];
                this.columnFecha_Modificado = base.Columns["Fecha_Modificado"];
                this.columnVendedor_Id = base.Columns["Vendedor_Id"];
                this.columnEnEfectivo = base.Columns["EnEfectivo"];
                this.columnEnTransferencia = base.Columns["EnTransferencia"];
                this.columnEnCheques = base.Columns["EnCheques"];
                this.columnEnTarjeta = base.Columns["EnTarjeta"];
                this.columnADevolver = base.Columns["ADevolver"];
                this.columnApertura_Caja_No = base.Columns["Apertura_Caja_No"];
                this.columnNota_Credito_No = base.Columns["Nota_Credito_No"];
                this.columnNota_Credito_Monto = base.Columns["Nota_Credito_Monto"];
                // Each _US field names its own decimal column in InitClass, and no expression
                // links it to the column without the suffix.
                this.columnSub_Total_US = base.Columns["Sub_Total_US"];
                this.columnDescuento_US = base.Columns["Descuento_US"];
                this.columnNeto_US = base.Columns["Neto_US"];
                this.columnMonto_US = base.Columns["Monto_US"];
                this.columnMonto_AlContado_US = base.Columns["Monto_AlContado_US"];
                this.columnMonto_ACredito_US = base.Columns["Monto_ACredito_US"];
                this.columnEnEfectivo_US = base.Columns["EnEfectivo_US"];
                this.columnEnTransferencia_US = base.Columns["EnTransferencia_US"];
                this.columnEnCheques_US = base.Columns["EnCheques_US"];
                this.columnEnTarjeta_US = base.Columns["EnTarjeta_US"];
                this.columnADevolver_US = base.Columns["ADevolver_US"];
                this.columnTasa_Cambio_US = base.Columns["Tasa_Cambio_US"];
                this.columnItbis_US = base.Columns["Itbis_US"];
                this.columnMoneda_Id = base.Columns["Moneda_Id"];
                this.columnMoneda = base.Columns["Moneda"];
                this.columnVendedor_Nombre = base.Columns["Vendedor_Nombre"];
                // Documento_Id is one of the two long columns, together with Identificador_Id
                // bound near the top.
                this.columnDocumento_Id = base.Columns["Documento_Id"];
                this.columnPorcDescto = base.Columns["PorcDescto"];
                this.columnSmart_UID = base.Columns["Smart_UID"];
                this.columnLatitude = base.Columns["Latitude"];
                this.columnLongitude = base.Columns["Longitude"];
                this.columnTipo_Ingreso_DGII = base.Columns["Tipo_Ingreso_DGII"];
                this.columnFecha_Retencion = base.Columns["Fecha_Retencion"];
                this.columnItbis_Retenido = base.Columns["Itbis_Retenido"];
                this.columnItbis_Percibido = base.Columns["Itbis_Percibido"];
                this.columnRetencion_Renta = base.Columns["Retencion_Renta"];
                this.columnISR_Percibido = base.Columns["ISR_Percibido"];
                this.columnImpuesto_Selectivo_Consumo = base.Columns["Impuesto_Selectivo_Consumo"];
                this.columnOtros_Impuestos = base.Columns["Otros_Impuestos"];
                this.columnPropina_Legal = base.Columns["Propina_Legal"];
                this.columnEnBonos = base.Columns["EnBonos"];
                this.columnEnPermuta = base.Columns["EnPermuta"];
                this.columnEnOtros = base.Columns["EnOtros"];
                this.columnComentario = base.Columns["Comentario"];
                // The last four fields bind the DGII_ columns: three strings limited to 50
                // characters and one bool. A column added to InitClass also needs a matching line
                // here, or its field stays null whenever InitVars is what sets the fields.
                this.columnDGII_Track_Id = base.Columns["DGII_Track_Id"];
                this.columnDGII_CodigoSeguridadeCF = base.Columns["DGII_CodigoSeguridadeCF"];
                this.columnDGII_Estado = base.Columns["DGII_Estado"];
                this.columnDGII_EsRenviado = base.Columns["DGII_EsRenviado"];
            }
            
            /// <summary>
            /// Builds the schema from nothing. Each column is constructed with its name, its CLR
            /// type, a null expression and MappingType.Element. The null expression means it holds
            /// stored rather than computed values; Element means it is written as an XML child
            /// element. The column is kept in its field and then appended to base.Columns.
            /// Constraints are set only after all 90 columns exist. Running this on a table that
            /// already has these columns would fail, because DataColumnCollection.Add rejects a
            /// second column with the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                // Unico is declared as a plain int here; its auto-increment and read-only settings
                // are applied near the end of this method.
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                // Columns.Add appends, so the order of these calls fixes each column's ordinal.
                // Code that reads values by position, such as through ItemArray, depends on this
                // order.
                base.Columns.Add(this.columnUnico);
                // IdentificadorTemp is the only string column made non-nullable below, so every
                // row must carry a value for it before it can be added to the table.
                this.columnIdentificadorTemp = new global::System.Data.DataColumn("IdentificadorTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificadorTemp);
                // Identificador_Id and Documento_Id are the only long columns; the other ids are
                // int, so a value above 2147483647 fits only in these two.
                this.columnIdentificador_Id = new global::System.Data.DataColumn("Identificador_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificador_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnCaja_Id = new global::System.Data.DataColumn("Caja_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaja_Id);
                this.columnOperacion = new global::System.Data.DataColumn("Operacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperacion);
                this.columnNumero = new global::System.Data.DataColumn("Numero", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero);
                // Fecha and the other DateTime columns accept DBNull, since no AllowDBNull setting
                // is applied to them below.
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnTipo_Gastos_DGII = new global::System.Data.DataColumn("Tipo_Gastos_DGII", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Gastos_DGII);
                this.columnMotivo_Id = new global::System.Data.DataColumn("Motivo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo_Id);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                // CedulaRNC is a string rather than a number, so leading zeros and separators are
                // kept exactly as entered; it is capped at 20 characters below.
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnNivel_Precio = new global::System.Data.DataColumn("Nivel_Precio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNivel_Precio);
                this.columnNombre = new global::System.Data.DataColumn("Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnTelefonos = new global::System.Data.DataColumn("Telefonos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefonos);
                this.columnDocumento_No = new global::System.Data.DataColumn("Documento_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumento_No);
                this.columnNumero_De_Orden = new global::System.Data.DataColumn("Numero_De_Orden", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero_De_Orden);
                this.columnDocumento_Fecha = new global::System.Data.DataColumn("Documento_Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumento_Fecha);
                this.columnDias_Credito = new global::System.Data.DataColumn("Dias_Credito", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Credito);
                this.columnFecha_Vencimiento = new global::System.Data.DataColumn("Fecha_Vencimiento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Vencimiento);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
                // Money amounts use decimal, which keeps base-10 fractions exact. For example,
                // 0.10 plus 0.20 read from these columns sums to exactly 0.30, which a double
                // column would not give.
                this.columnSub_Total = new global::System.Data.DataColumn("Sub_Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total);
                this.columnDescuento = new global::System.Data.DataColumn("Descuento", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescuento);
                this.columnNeto = new global::System.Data.DataColumn("Neto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeto);
                this.columnItbis = new global::System.Data.DataColumn("Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis);
                this.columnMonto = new global::System.Data.DataColumn("Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto);
                this.columnConcepto = new global::System.Data.DataColumn("Concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcepto);
                this.columnMonto_AlContado = new global::System.Data.DataColumn("Monto_AlContado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_AlContado);
                this.columnMonto_ACredito = new global::System.Data.DataColumn("Monto_ACredito", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_ACredito);
                // EsNulo is a bool column that allows DBNull, so a row can hold true, false or
                // DBNull, and a reader of the raw value must handle all three.
                this.columnEsNulo = new global::System.Data.DataColumn("EsNulo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsNulo);
                // Estatus_Id is a string, unlike the int ids around it, and is limited below to a
                // single character.
                this.columnEstatus_Id = new global::System.Data.DataColumn("Estatus_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus_Id);
                this.columnEstatus = new global::System.Data.DataColumn("Estatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus);
                this.columnProximo = new global::System.Data.DataColumn("Proximo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProximo);
                this.columnAsiento_Id = new global::System.Data.DataColumn("Asiento_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Id);
                this.columnEsAmortizado = new global::System.Data.DataColumn("EsAmortizado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsAmortizado);
                // Prestamo_Id is also a string id, limited below to 20 characters.
                this.columnPrestamo_Id = new global::System.Data.DataColumn("Prestamo_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrestamo_Id);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnVendedor_Id = new global::System.Data.DataColumn("Vendedor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Id);
                this.columnEnEfectivo = new global::System.Data.DataColumn("EnEfectivo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnEfectivo);
                this.columnEnTransferencia = new global::System.Data.DataColumn("EnTransferencia", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTransferencia);
                this.columnEnCheques = new global::System.Data.DataColumn("EnCheques", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnCheques);
                this.columnEnTarjeta = new global::System.Data.DataColumn("EnTarjeta", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTarjeta);
                this.columnADevolver = new global::System.Data.DataColumn("ADevolver", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADevolver);
                this.columnApertura_Caja_No = new global::System.Data.DataColumn("Apertura_Caja_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApertura_Caja_No);
                this.columnNota_Credito_No = new global::System.Data.DataColumn("Nota_Credito_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_No);
                this.columnNota_Credito_Monto = new global::System.Data.DataColumn("Nota_Credito_Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_Monto);
                this.columnSub_Total_US = new global::System.Data.DataColumn("Sub_Total_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total_US);
                this.columnDescuento_US = new global::System.Data.DataColumn("Descuento_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescuento_US);
                this.columnNeto_US = new global::System.Data.DataColumn("Neto_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeto_US);
                this.columnMonto_US = new global::System.Data.DataColumn("Monto_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_US);
                this.columnMonto_AlContado_US = new global::System.Data.DataColumn("Monto_AlContado_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_AlContado_US);
                this.columnMonto_ACredito_US = new global::System.Data.DataColumn("Monto_ACredito_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_ACredito_US);
                this.columnEnEfectivo_US = new global::System.Data.DataColumn("EnEfectivo_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnEfectivo_US);
                this.columnEnTransferencia_US = new global::System.Data.DataColumn("EnTransferencia_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTransferencia_US);
                this.columnEnCheques_US = new global::System.Data.DataColumn("EnCheques_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnCheques_US);
                this.columnEnTarjeta_US = new global::System.Data.DataColumn("EnTarjeta_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTarjeta_US);
                this.columnADevolver_US = new global::System.Data.DataColumn("ADevolver_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADevolver_US);
                // Tasa_Cambio_US is a decimal like the amounts. No column in this table has an
                // expression using it, so the table itself never converts between the local and
                // _US amounts.
                this.columnTasa_Cambio_US = new global::System.Data.DataColumn("Tasa_Cambio_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Cambio_US);
                this.columnItbis_US = new global::System.Data.DataColumn("Itbis_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis_US);
                this.columnMoneda_Id = new global::System.Data.DataColumn("Moneda_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoneda_Id);
                this.columnMoneda = new global::System.Data.DataColumn("Moneda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoneda);
                this.columnVendedor_Nombre = new global::System.Data.DataColumn("Vendedor_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Nombre);
                this.columnDocumento_Id = new global::System.Data.DataColumn("Documento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumento_Id);
                this.columnPorcDescto = new global::System.Data.DataColumn("PorcDescto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorcDescto);
                this.columnSmart_UID = new global::System.Data.DataColumn("Smart_UID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmart_UID);
                // Latitude and Longitude are decimal with no range rule here, so values outside
                // -90..90 or -180..180 are not rejected by the table.
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
                this.columnTipo_Ingreso_DGII = new global::System.Data.DataColumn("Tipo_Ingreso_DGII", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Ingreso_DGII);
                this.columnFecha_Retencion = new global::System.Data.DataColumn("Fecha_Retencion", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Retencion);
                this.columnItbis_Retenido = new global::System.Data.DataColumn("Itbis_Retenido", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis_Retenido);
                this.columnItbis_Percibido = new global::System.Data.DataColumn("Itbis_Percibido", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis_Percibido);
                this.columnRetencion_Renta = new global::System.Data.DataColumn("Retencion_Renta", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetencion_Renta);
                this.columnISR_Percibido = new global::System.Data.DataColumn("ISR_Percibido", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISR_Percibido);
                this.columnImpuesto_Selectivo_Consumo = new global::System.Data.DataColumn("Impuesto_Selectivo_Consumo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImpuesto_Selectivo_Consumo);
                this.columnOtros_Impuestos = new global::System.Data.DataColumn("Otros_Impuestos", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros_Impuestos);
                this.columnPropina_Legal = new global::System.Data.DataColumn("Propina_Legal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPropina_Legal);
                this.columnEnBonos = new global::System.Data.DataColumn("EnBonos", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnBonos);
                this.columnEnPermuta = new global::System.Data.DataColumn("EnPermuta", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnPermuta);
                this.columnEnOtros = new global::System.Data.DataColumn("EnOtros", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnOtros);
                // Comentario is given the largest possible MaxLength below, unlike every other
                // string column, which has a finite cap.
                this.columnComentario = new global::System.Data.DataColumn("Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComentario);
                this.columnDGII_Track_Id = new global::System.Data.DataColumn("DGII_Track_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Track_Id);
                this.columnDGII_CodigoSeguridadeCF = new global::System.Data.DataColumn("DGII_CodigoSeguridadeCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_CodigoSeguridadeCF);
                this.columnDGII_Estado = new global::System.Data.DataColumn("DGII_Estado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Estado);
                // DGII_EsRenviado is the last column added, so its ordinal is 89, the highest of
                // the 90 columns built here.
                this.columnDGII_EsRenviado = new global::System.Data.DataColumn("DGII_EsRenviado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_EsRenviado);
                // Makes Unico an auto-increment column: when a row is added without its own value,
                // the table assigns the next number in the sequence.
                this.columnUnico.AutoIncrement = true;
                // Seed -1 with step -1 gives -1, -2 and -3 for the first three generated keys, so
                // every generated key is negative.
                this.columnUnico.AutoIncrementSeed = -1;
                // With a negative step, generated keys cannot collide with positive key values
                // placed in the column by other means, as long as those values stay positive.
                this.columnUnico.AutoIncrementStep = -1;
                // Unico may not hold DBNull. The auto-increment supplies a value on its own, so
                // this rule only comes into play if DBNull is set explicitly.
                this.columnUnico.AllowDBNull = false;
                // ReadOnly makes the column reject a changed value once the row belongs to the
                // table, so a key stays fixed after it is assigned or generated.
                this.columnUnico.ReadOnly = true;
                // Adding a row whose IdentificadorTemp is DBNull throws a NoNullAllowedException.
                this.columnIdentificadorTemp.AllowDBNull = false;
                // MaxLength on a string column makes assigning a longer string throw an
                // ArgumentException; for example, a 151-character IdentificadorTemp is refused.
                this.columnIdentificadorTemp.MaxLength = 150;
                this.columnCedulaRNC.MaxLength = 20;
                // Nivel_Precio, like Estatus_Id below, accepts at most one character.
                this.columnNivel_Precio.MaxLength = 1;
                this.columnNombre.MaxLength = 150;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefonos.MaxLength = 60;
                this.columnDocumento_No.MaxLength = 30;
                this.columnNumero_De_Orden.MaxLength = 60;
                // NCF accepts at most 19 characters, so a 20-character value is refused when it is
                // assigned.
                this.columnNCF.MaxLength = 19;
                this.columnConcepto.MaxLength = 150;
                this.columnEstatus_Id.MaxLength = 1;
                this.columnEstatus.MaxLength = 50;
                this.columnProximo.MaxLength = 10;
                this.columnPrestamo_Id.MaxLength = 20;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                // Moneda accepts up to 5 characters.
                this.columnMoneda.MaxLength = 5;
                this.columnVendedor_Nombre.MaxLength = 150;
                this.columnSmart_UID.MaxLength = 60;
                // 2147483647 is Int32.MaxValue, the largest MaxLength allowed, so Comentario has
                // no practical limit beyond that of a .NET string.
                this.columnComentario.MaxLength = 2147483647;
                // The three DGII string columns share the same 50-character cap.
                this.columnDGII_Track_Id.MaxLength = 50;
                this.columnDGII_CodigoSeguridadeCF.MaxLength = 50;
                this.columnDGII_Estado.MaxLength = 50;
            }
            
            /// <summary>
            /// Creates a row with this table's schema but does not add it. The row stays detached,
            /// and the constraints above are checked only once it is passed to Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TTEMPORAL_VENTASRow NewTTEMPORAL_VENTASRow() {
                // NewRow calls the NewRowFromBuilder override below, so this cast to
                // TTEMPORAL_VENTASRow succeeds.
                return ((TTEMPORAL_VENTASRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this for NewRow and for the other paths where it creates a
            /// row, so every row the table holds is a TTEMPORAL_VENTASRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The builder comes only from the base class and connects the new row to this
                // table's record storage; it cannot be made by other code.
                return new TTEMPORAL_VENTASRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base DataTable, which uses it where it needs the
            /// row type, such as when it creates arrays of rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TTEMPORAL_VENTASRow);
            }
            
            /// <summary>
            /// Runs after a row is added, changed, committed or rolled back. base.OnRowChanged runs
            /// first, so handlers of the plain RowChanged event see the change before the typed
            /// event is raised.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The typed event is raised only when it has subscribers. The cast of e.Row holds
                // because NewRowFromBuilder creates every row in this table.
                if ((this.TTEMPORAL_VENTASRowChanged != null)) {
                    this.TTEMPORAL_VENTASRowChanged(this, new TTEMPORAL_VENTASRowChangeEvent(((TTEMPORAL_VENTASRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a row change is applied, in the same order as OnRowChanged: the base
            /// event first, then the typed event with the cast row and the same action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TTEMPORAL_VENTASRowChanging != null)) {
                    this.TTEMPORAL_VENTASRowChanging(this, new TTEMPORAL_VENTASRowChangeEvent(((TTEMPORAL_VENTASRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs after Delete marks a row as deleted. e.Row still refers to the row, but reading
            /// its current values now throws DeletedRowInaccessibleException, so handlers should
            /// read only the original version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TTEMPORAL_VENTASRowDeleted != null)) {
                    this.TTEMPORAL_VENTASRowDeleted(this, new TTEMPORAL_VENTASRowChangeEvent(((TTEMPORAL_VENTASRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the deletion takes effect, while the row's current values can still be
            /// read through the typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TTEMPORAL_VENTASRowDeleting != null)) {
                    this.TTEMPORAL_VENTASRowDeleting(this, new TTEMPORAL_VENTASRowChangeEvent(((TTEMPORAL_VENTASRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from Rows outright instead of only marking it Deleted, so no pending
            /// deletion remains for a later update to send to a database. Calling Delete on the row
            /// keeps it in the table until AcceptChanges runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveTTEMPORAL_VENTASRow(TTEMPORAL_VENTASRow row) {
                // Rows.Remove goes through the deletion path, so the OnRowDeleting and
                // OnRowDeleted overrides above run before the row leaves the collection.
                this.Rows.Remove(row);
            }
        }
    }
}
