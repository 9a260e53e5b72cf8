namespace ReportesPrueba {
    
    
    public partial class DSData : global::System.Data.DataSet {
        public partial class TCLASIFICADOR_ENTIDADESDataTable : global::System.Data.TypedTableBase<TCLASIFICADOR_ENTIDADESRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnTipo_Entidad = new global::System.Data.DataColumn("Tipo_Entidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Entidad);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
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
                this.columnTelWhatsaap = new global::System.Data.DataColumn("TelWhatsaap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelWhatsaap);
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
                this.columnEmpresa_Salario = new global::System.Data.DataColumn("Empresa_Salario", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Salario);
                this.columnEmpresa_Supervisor = new global::System.Data.DataColumn("Empresa_Supervisor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Supervisor);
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
                this.columnCodigo_Cliente_Ant = new global::System.Data.DataColumn("Codigo_Cliente_Ant", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Cliente_Ant);
                this.columnBalance_CXC = new global::System.Data.DataColumn("Balance_CXC", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalance_CXC);
                this.columnBalance_CXP = new global::System.Data.DataColumn("Balance_CXP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalance_CXP);
                this.columnCapital_Pendiente = new global::System.Data.DataColumn("Capital_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_Pendiente);
                this.columnInteres_Pendiente = new global::System.Data.DataColumn("Interes_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_Pendiente);
                this.columnDemora_Pendiente = new global::System.Data.DataColumn("Demora_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemora_Pendiente);
                this.columnOtros_Pendiente = new global::System.Data.DataColumn("Otros_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros_Pendiente);
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
                this.columnCantidad_Cuota_Vencida = new global::System.Data.DataColumn("Cantidad_Cuota_Vencida", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad_Cuota_Vencida);
                this.columnDias_Atrazo = new global::System.Data.DataColumn("Dias_Atrazo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Atrazo);
                this.columnReferencia_Nombre = new global::System.Data.DataColumn("Referencia_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Nombre);
                this.columnReferencia_Telefono = new global::System.Data.DataColumn("Referencia_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Telefono);
                this.columnReferencia_Parentesco = new global::System.Data.DataColumn("Referencia_Parentesco", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Parentesco);
                this.columnFamiliar_Direccion = new global::System.Data.DataColumn("Familiar_Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamiliar_Direccion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEntidad_Id,
                                this.columnEmpresa_Id}, true));
                this.columnUnico.AutoIncrement = true;
                this.columnUnico.AutoIncrementSeed = -1;
                this.columnUnico.AutoIncrementStep = -1;
                this.columnUnico.AllowDBNull = false;
                this.columnUnico.ReadOnly = true;
                this.columnEntidad_Id.AllowDBNull = false;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnCedulaRNC.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNombres.AllowDBNull = false;
                this.columnNombres.MaxLength = 60;
                this.columnApellidos.MaxLength = 60;
                this.columnApodos.MaxLength = 30;
                this.columnSexo.MaxLength = 1;
                this.columnOficial_Credito.MaxLength = 50;
                this.columnSupervisado_Por.MaxLength = 50;
                this.columnCalle_Numero.MaxLength = 100;
                this.columnProximo_A.MaxLength = 100;
                this.columnDireccion.AllowDBNull = false;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefono1.MaxLength = 15;
                this.columnTelefono2.MaxLength = 15;
                this.columnTelWhatsaap.MaxLength = 15;
                this.columnEMail.MaxLength = 160;
                this.columnEmpresa_Nombre.MaxLength = 100;
                this.columnEmpresa_Telefono.MaxLength = 20;
                this.columnEmpresa_Direccion.MaxLength = 150;
                this.columnEmpresa_Supervisor.MaxLength = 100;
                this.columnOcupacion.MaxLength = 50;
                this.columnEstado_Civil.MaxLength = 1;
                this.columnConyugue_Nombres.MaxLength = 100;
                this.columnConyugue_Telefono.MaxLength = 20;
                this.columnFamiliar_Nombres.MaxLength = 100;
                this.columnFamiliar_Telefono.MaxLength = 20;
                this.columnFamiliar_Parentesco.MaxLength = 50;
                this.columnTipo_NCF.AllowDBNull = false;
                this.columnNivel_Precio.MaxLength = 1;
                this.columnEsActivo.AllowDBNull = false;
                this.columnEsGarante.AllowDBNull = false;
                this.columnEsSuplidor.AllowDBNull = false;
                this.columnEsReembolso.AllowDBNull = false;
                this.columnEsDGII.AllowDBNull = false;
                this.columnAdicionado_Por.AllowDBNull = false;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnFecha_Adicionado.AllowDBNull = false;
                this.columnModificado_Por.MaxLength = 50;
                this.columnCodigo_Cliente_Ant.MaxLength = 30;
                this.columnReferencia_Nombre.MaxLength = 100;
                this.columnReferencia_Telefono.MaxLength = 20;
                this.columnReferencia_Parentesco.MaxLength = 50;
                this.columnFamiliar_Direccion.MaxLength = 150;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCLASIFICADOR_ENTIDADESRow NewTCLASIFICADOR_ENTIDADESRow() {
                return ((TCLASIFICADOR_ENTIDADESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TCLASIFICADOR_ENTIDADESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TCLASIFICADOR_ENTIDADESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TCLASIFICADOR_ENTIDADESRowChanged != null)) {
                    this.TCLASIFICADOR_ENTIDADESRowChanged(this, new TCLASIFICADOR_ENTIDADESRowChangeEvent(((TCLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TCLASIFICADOR_ENTIDADESRowChanging != null)) {
                    this.TCLASIFICADOR_ENTIDADESRowChanging(this, new TCLASIFICADOR_ENTIDADESRowChangeEvent(((TCLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TCLASIFICADOR_ENTIDADESRowDeleted != null)) {
                    this.TCLASIFICADOR_ENTIDADESRowDeleted(this, new TCLASIFICADOR_ENTIDADESRowChangeEvent(((TCLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TCLASIFICADOR_ENTIDADESRowDeleting != null)) {
                    this.TCLASIFICADOR_ENTIDADESRowDeleting(this, new TCLASIFICADOR_ENTIDADESRowChangeEvent(((TCLASIFICADOR_ENTIDADESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveTCLASIFICADOR_ENTIDADESRow(TCLASIFICADOR_ENTIDADESRow row) {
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
                attribute2.FixedValue = "TCLASIFICADOR_ENTIDADESDataTable";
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable : global::System.Data.TypedTableBase<TCLASIFICADOR_ENTIDADES_DIRECCIONESRow> {
            
            private global::System.Data.DataColumn columnUnico;
            
            private global::System.Data.DataColumn columnEntidad_Id;
            
            private global::System.Data.DataColumn columnFecha;
            
            private global::System.Data.DataColumn columnProvincia_Id;
            
            private global::System.Data.DataColumn columnMunicipio_Id;
            
            private global::System.Data.DataColumn columnSector_Id;
            
            private global::System.Data.DataColumn columnDireccion;
            
            private global::System.Data.DataColumn columnTelefono;
            
            private global::System.Data.DataColumn columnComentario;
            
            private global::System.Data.DataColumn columnAdicionado_Por;
            
            private global::System.Data.DataColumn columnFecha_Adicionado;
            
            private global::System.Data.DataColumn columnModificado_Por;
            
            private global::System.Data.DataColumn columnFecha_Modificado;
            
            private global::System.Data.DataColumn columnEmpresa_Id;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable() {
                this.TableName = "TCLASIFICADOR_ENTIDADES_DIRECCIONES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable(global::System.Data.DataTable table) {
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
            [global::System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn Entidad_IdColumn {
                get {
                    return this.columnEntidad_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn FechaColumn {
                get {
                    return this.columnFecha;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Provincia_IdColumn {
                get {
                    return this.columnProvincia_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Municipio_IdColumn {
                get {
                    return this.columnMunicipio_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Sector_IdColumn {
                get {
                    return this.columnSector_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DireccionColumn {
                get {
                    return this.columnDireccion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn TelefonoColumn {
                get {
                    return this.columnTelefono;
                }
            }
        }
    }
}
