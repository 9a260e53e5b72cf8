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

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TTEMPORAL_CLASIFICADOR_ENTIDADESDataTable : global::System.Data.TypedTableBase<TTEMPORAL_CLASIFICADOR_ENTIDADESRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnIdentificadorTemp = new global::System.Data.DataColumn("IdentificadorTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificadorTemp);
                this.columnTipo_Entidad = new global::System.Data.DataColumn("Tipo_Entidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Entidad);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnTipo_Documento = new global::System.Data.DataColumn("Tipo_Documento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Documento);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnNombres = new global::System.Data.DataColumn("Nombres", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombres);
                this.columnApellidos = new global::System.Data.DataColumn("Apellidos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApellidos);
                this.columnApodos = new global::System.Data.DataColumn("Apodos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApodos);
                this.columnFecha_Nacimiento = new global::System.Data.DataColumn("Fecha_Nacimiento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Nacimiento);
                this.columnNacimentoDia = new global::System.Data.DataColumn("NacimentoDia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNacimentoDia);
                this.columnNacimientoMes = new global::System.Data.DataColumn("NacimientoMes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNacimientoMes);
                this.columnNacimientoAnio = new global::System.Data.DataColumn("NacimientoAnio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNacimientoAnio);
                this.columnSexo = new global::System.Data.DataColumn("Sexo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSexo);
                this.columnPais_Id = new global::System.Data.DataColumn("Pais_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPais_Id);
                this.columnProvincia_Id = new global::System.Data.DataColumn("Provincia_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvincia_Id);
                this.columnMunicipio_Id = new global::System.Data.DataColumn("Municipio_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMunicipio_Id);
                this.columnSector_Id = new global::System.Data.DataColumn("Sector_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSector_Id);
                this.columnZona_Id = new global::System.Data.DataColumn("Zona_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZona_Id);
                this.columnOficial_Credito = new global::System.Data.DataColumn("Oficial_Credito", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficial_Credito);
                this.columnSupervisado_Por = new global::System.Data.DataColumn("Supervisado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupervisado_Por);
                this.columnCalle_Numero = new global::System.Data.DataColumn("Calle_Numero", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalle_Numero);
                this.columnProximo_A = new global::System.Data.DataColumn("Proximo_A", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProximo_A);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnTelefono1 = new global::System.Data.DataColumn("Telefono1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono1);
                this.columnTelefono2 = new global::System.Data.DataColumn("Telefono2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono2);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnEsViviendaPropia = new global::System.Data.DataColumn("EsViviendaPropia", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsViviendaPropia);
                this.columnVivienda_Anio = new global::System.Data.DataColumn("Vivienda_Anio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVivienda_Anio);
                this.columnVivienda_Mes = new global::System.Data.DataColumn("Vivienda_Mes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVivienda_Mes);
                this.columnEmpresa_Nombre = new global::System.Data.DataColumn("Empresa_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Nombre);
                this.columnEmpresa_Tipo = new global::System.Data.DataColumn("Empresa_Tipo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Tipo);
                this.columnEmpresa_Telefono = new global::System.Data.DataColumn("Empresa_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Telefono);
                this.columnEmpresa_Anio = new global::System.Data.DataColumn("Empresa_Anio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Anio);
                this.columnEmpresa_Mes = new global::System.Data.DataColumn("Empresa_Mes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Mes);
                this.columnEmpresa_Provincia = new global::System.Data.DataColumn("Empresa_Provincia", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Provincia);
                this.columnEmpresa_Municipio = new global::System.Data.DataColumn("Empresa_Municipio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Municipio);
                this.columnEmpresa_Sector = new global::System.Data.DataColumn("Empresa_Sector", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Sector);
                this.columnEmpresa_Direccion = new global::System.Data.DataColumn("Empresa_Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Direccion);
                this.columnOcupacion = new global::System.Data.DataColumn("Ocupacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOcupacion);
                this.columnIngreso_Mensual = new global::System.Data.DataColumn("Ingreso_Mensual", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIngreso_Mensual);
                this.columnEstado_Civil = new global::System.Data.DataColumn("Estado_Civil", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstado_Civil);
                this.columnEsCasado = new global::System.Data.DataColumn("EsCasado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsCasado);
                this.columnConyugue_Nombres = new global::System.Data.DataColumn("Conyugue_Nombres", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConyugue_Nombres);
                this.columnConyugue_Telefono = new global::System.Data.DataColumn("Conyugue_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConyugue_Telefono);
                this.columnFamiliar_Nombres = new global::System.Data.DataColumn("Familiar_Nombres", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamiliar_Nombres);
                this.columnFamiliar_Telefono = new global::System.Data.DataColumn("Familiar_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamiliar_Telefono);
                this.columnFamiliar_Parentesco = new global::System.Data.DataColumn("Familiar_Parentesco", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamiliar_Parentesco);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnNivel_Precio = new global::System.Data.DataColumn("Nivel_Precio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNivel_Precio);
                this.columnEsActivo = new global::System.Data.DataColumn("EsActivo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsActivo);
                this.columnEsGarante = new global::System.Data.DataColumn("EsGarante", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsGarante);
                this.columnEsSuplidor = new global::System.Data.DataColumn("EsSuplidor", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsSuplidor);
                this.columnEsRetencion = new global::System.Data.DataColumn("EsRetencion", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsRetencion);
                this.columnEsReembolso = new global::System.Data.DataColumn("EsReembolso", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsReembolso);
                this.columnEsDGII = new global::System.Data.DataColumn("EsDGII", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsDGII);
                this.columnEsCreditoDisponible = new global::System.Data.DataColumn("EsCreditoDisponible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsCreditoDisponible);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnPrestamo_Documento_Id = new global::System.Data.DataColumn("Prestamo_Documento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrestamo_Documento_Id);
                this.columnFecha_Ultima_Compra = new global::System.Data.DataColumn("Fecha_Ultima_Compra", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultima_Compra);
                this.columnFecha_Ultima_Venta = new global::System.Data.DataColumn("Fecha_Ultima_Venta", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultima_Venta);
                this.columnFecha_Ultimo_Abono = new global::System.Data.DataColumn("Fecha_Ultimo_Abono", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultimo_Abono);
                this.columnDias_Credito = new global::System.Data.DataColumn("Dias_Credito", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Credito);
                this.columnSolicitud_Id = new global::System.Data.DataColumn("Solicitud_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolicitud_Id);
                this.columnReferencia_Nombre = new global::System.Data.DataColumn("Referencia_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Nombre);
                this.columnReferencia_Telefono = new global::System.Data.DataColumn("Referencia_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Telefono);
                this.columnReferencia_Parentesco = new global::System.Data.DataColumn("Referencia_Parentesco", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Parentesco);
                this.columnMonto_Solicitado = new global::System.Data.DataColumn("Monto_Solicitado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Solicitado);
                this.columnPlazo = new global::System.Data.DataColumn("Plazo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlazo);
                this.columnForma_Pago = new global::System.Data.DataColumn("Forma_Pago", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Pago);
                this.columnMotivo = new global::System.Data.DataColumn("Motivo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnEsCoDeudor = new global::System.Data.DataColumn("EsCoDeudor", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsCoDeudor);
                this.columnUnico.AutoIncrement = true;
                this.columnUnico.AutoIncrementSeed = -1;
                this.columnUnico.AutoIncrementStep = -1;
                this.columnUnico.AllowDBNull = false;
                this.columnUnico.ReadOnly = true;
                this.columnIdentificadorTemp.AllowDBNull = false;
                this.columnIdentificadorTemp.MaxLength = 150;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNombres.MaxLength = 60;
                this.columnApellidos.MaxLength = 60;
                this.columnApodos.MaxLength = 30;
                this.columnSexo.MaxLength = 1;
                this.columnOficial_Credito.MaxLength = 50;
                this.columnSupervisado_Por.MaxLength = 50;
                this.columnCalle_Numero.MaxLength = 100;
                this.columnProximo_A.MaxLength = 100;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefono1.MaxLength = 15;
                this.columnTelefono2.MaxLength = 15;
                this.columnEMail.MaxLength = 50;
                this.columnEmpresa_Nombre.MaxLength = 100;
                this.columnEmpresa_Telefono.MaxLength = 20;
                this.columnEmpresa_Direccion.MaxLength = 150;
                this.columnOcupacion.MaxLength = 50;
                this.columnEstado_Civil.MaxLength = 1;
                this.columnConyugue_Nombres.MaxLength = 100;
                this.columnConyugue_Telefono.MaxLength = 20;
                this.columnFamiliar_Nombres.MaxLength = 100;
                this.columnFamiliar_Telefono.MaxLength = 20;
                this.columnFamiliar_Parentesco.MaxLength = 50;
                this.columnNivel_Precio.MaxLength = 1;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                this.columnReferencia_Nombre.MaxLength = 50;
                this.columnReferencia_Telefono.MaxLength = 20;
                this.columnReferencia_Parentesco.MaxLength = 50;
                this.columnForma_Pago.MaxLength = 2;
                this.columnMotivo.MaxLength = 150;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TTEMPORAL_CLASIFICADOR_ENTIDADESRow NewTTEMPORAL_CLASIFICADOR_ENTIDADESRow() {
                return ((TTEMPORAL_CLASIFICADOR_ENTIDADESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TTEMPORAL_CLASIFICADOR_ENTIDADESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TTEMPORAL_CLASIFICADOR_ENTIDADESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowChanged != null)) {
                    this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowChanged(this, new TTEMPORAL_CLASIFICADOR_ENTIDADESRowChangeEvent(((TTEMPORAL_CLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowChanging != null)) {
                    this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowChanging(this, new TTEMPORAL_CLASIFICADOR_ENTIDADESRowChangeEvent(((TTEMPORAL_CLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowDeleted != null)) {
                    this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowDeleted(this, new TTEMPORAL_CLASIFICADOR_ENTIDADESRowChangeEvent(((TTEMPORAL_CLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowDeleting != null)) {
                    this.TTEMPORAL_CLASIFICADOR_ENTIDADESRowDeleting(this, new TTEMPORAL_CLASIFICADOR_ENTIDADESRowChangeEvent(((TTEMPORAL_CLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveTTEMPORAL_CLASIFICADOR_ENTIDADESRow(TTEMPORAL_CLASIFICADOR_ENTIDADESRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DSData ds = new DSData();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TTEMPORAL_CLASIFICADOR_ENTIDADESDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable : global::System.Data.TypedTableBase<TTEMPORAL_CLASIFICADOR_PRODUCTOSRow> {
            
            private global::System.Data.DataColumn columnUnico;
            
            private global::System.Data.DataColumn columnIdentificadorTemp;
            
            private global::System.Data.DataColumn columnProducto_Id;
            
            private global::System.Data.DataColumn columnNombre_Corto;
            
            private global::System.Data.DataColumn columnDescripcion;
            
            private global::System.Data.DataColumn columnCosto_Ultima_Compra;
            
            private global::System.Data.DataColumn columnCategoria_Id;
            
            private global::System.Data.DataColumn columnMarca_Id;
            
            private global::System.Data.DataColumn columnUbicacion_Id;
            
            private global::System.Data.DataColumn columnTramo_Id;
            
            private global::System.Data.DataColumn columnNivel_Id;
            
            private global::System.Data.DataColumn columnUbicacion_Fisica_comentario;
            
            private global::System.Data.DataColumn columnPrecio_Regular;
            
            private global::System.Data.DataColumn columnPrecio_Nivel_B;
            
            private global::System.Data.DataColumn columnPrecio_Nivel_A;
            
            private global::System.Data.DataColumn columnPrecio_Oferta;
            
            private global::System.Data.DataColumn columnCodigo_Barra;
            
            private global::System.Data.DataColumn columnEsOferta;
            
            private global::System.Data.DataColumn columnEsActivo;
            
            private global::System.Data.DataColumn columnEsInventario;
            
            private global::System.Data.DataColumn columnUMedida_Id;
            
            private global::System.Data.DataColumn columnEnExistencia;
            
            private global::System.Data.DataColumn columnPunto_Reorden;
            
            private global::System.Data.DataColumn columnEsCompra;
            
            private global::System.Data.DataColumn columnEsVenta;
            
            private global::System.Data.DataColumn columnPrecioConItbis;
            
            private global::System.Data.DataColumn columnTipo_Producto_DGII;
            
            private global::System.Data.DataColumn columnObservaciones;
            
            private global::System.Data.DataColumn columnAdicionado_Por;
            
            private global::System.Data.DataColumn columnFecha_Adicionado;
            
            private global::System.Data.DataColumn columnModificado_Por;
            
            private global::System.Data.DataColumn columnFecha_Modificado;
            
            private global::System.Data.DataColumn columnFecha_Ultima_Compra;
            
            private global::System.Data.DataColumn columnFecha_Ultima_Venta;
            
            private global::System.Data.DataColumn columnCodigo_Producto_Ant;
            
            private global::System.Data.DataColumn columnGarantias;
            
            private global::System.Data.DataColumn columnPrecio_Minimo;
            
            private global::System.Data.DataColumn columnEsExcentoItbis;
            
            private global::System.Data.DataColumn columnMarca;
            
            private global::System.Data.DataColumn columnCategoria;
            
            private global::System.Data.DataColumn columnUbicacion_fisica;
            
            private global::System.Data.DataColumn columnTramo;
            
            private global::System.Data.DataColumn columnNivel;
            
            private global::System.Data.DataColumn columnTasa_Itbis;
            
            private global::System.Data.DataColumn columnNum_Refencia;
            
            private global::System.Data.DataColumn columnEmpresa_Id;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable() {
                this.TableName = "TTEMPORAL_CLASIFICADOR_PRODUCTOS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            [global::System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId="SYSLIB0051")]
            protected TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn UnicoColumn {
                get {
                    return this.columnUnico;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn IdentificadorTempColumn {
                get {
                    return this.columnIdentificadorTemp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Producto_IdColumn {
                get {
                    return this.columnProducto_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Nombre_CortoColumn {
                get {
                    return this.columnNombre_Corto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DescripcionColumn {
                get {
                    return this.columnDescripcion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Costo_Ultima_CompraColumn {
                get {
                    return this.columnCosto_Ultima_Compra;
                }
            }
        }
    }
}
