namespace ReportesPrueba {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TVENTASDataTable : global::System.Data.TypedTableBase<TVENTASRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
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
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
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
                this.columnNumero_De_Orden = new global::System.Data.DataColumn("Numero_De_Orden", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero_De_Orden);
                this.columnDias_Credito = new global::System.Data.DataColumn("Dias_Credito", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Credito);
                this.columnFecha_Vencimiento = new global::System.Data.DataColumn("Fecha_Vencimiento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Vencimiento);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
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
                this.columnEsNulo = new global::System.Data.DataColumn("EsNulo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsNulo);
                this.columnAnulado_Por = new global::System.Data.DataColumn("Anulado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnulado_Por);
                this.columnFecha_Anulado = new global::System.Data.DataColumn("Fecha_Anulado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Anulado);
                this.columnMotivo_IdAnula = new global::System.Data.DataColumn("Motivo_IdAnula", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo_IdAnula);
                this.columnComentario_Anula = new global::System.Data.DataColumn("Comentario_Anula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComentario_Anula);
                this.columnNota_Credito_No = new global::System.Data.DataColumn("Nota_Credito_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_No);
                this.columnNota_Credito_Monto = new global::System.Data.DataColumn("Nota_Credito_Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_Monto);
                this.columnCodigo_Cliente_Ant = new global::System.Data.DataColumn("Codigo_Cliente_Ant", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Cliente_Ant);
                this.columnCodigo_Venta_Ant = new global::System.Data.DataColumn("Codigo_Venta_Ant", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Venta_Ant);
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
                this.columnAsiento_Anula_Id = new global::System.Data.DataColumn("Asiento_Anula_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Anula_Id);
                this.columnTipo = new global::System.Data.DataColumn("Tipo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo);
                this.columnDocumento_Id = new global::System.Data.DataColumn("Documento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumento_Id);
                this.columnPorcDescto = new global::System.Data.DataColumn("PorcDescto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorcDescto);
                this.columnTotal_Costo = new global::System.Data.DataColumn("Total_Costo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_Costo);
                this.columnSmart_UID = new global::System.Data.DataColumn("Smart_UID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmart_UID);
                this.columnAsiento_Costo_Id = new global::System.Data.DataColumn("Asiento_Costo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Costo_Id);
                this.columnNCF_Valido_Hasta = new global::System.Data.DataColumn("NCF_Valido_Hasta", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF_Valido_Hasta);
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
                this.columnDGII_Track_Id = new global::System.Data.DataColumn("DGII_Track_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Track_Id);
                this.columnDGII_Estado = new global::System.Data.DataColumn("DGII_Estado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Estado);
                this.columnDGII_EsRenviado = new global::System.Data.DataColumn("DGII_EsRenviado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_EsRenviado);
                this.columnComentario = new global::System.Data.DataColumn("Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComentario);
                this.columnDGII_CodigoSeguridadeCF = new global::System.Data.DataColumn("DGII_CodigoSeguridadeCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_CodigoSeguridadeCF);
                this.columnUrl_Consulta_Timbre = new global::System.Data.DataColumn("Url_Consulta_Timbre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrl_Consulta_Timbre);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIdentificador_Id,
                                this.columnEmpresa_Id}, true));
                this.columnUnico.AutoIncrement = true;
                this.columnUnico.AutoIncrementSeed = -1;
                this.columnUnico.AutoIncrementStep = -1;
                this.columnUnico.AllowDBNull = false;
                this.columnUnico.ReadOnly = true;
                this.columnIdentificador_Id.AllowDBNull = false;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnOficina_Id.AllowDBNull = false;
                this.columnOperacion.AllowDBNull = false;
                this.columnNumero.AllowDBNull = false;
                this.columnFecha.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNivel_Precio.MaxLength = 1;
                this.columnNombre.MaxLength = 150;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefonos.MaxLength = 60;
                this.columnNumero_De_Orden.MaxLength = 60;
                this.columnNCF.MaxLength = 19;
                this.columnConcepto.MaxLength = 150;
                this.columnEstatus_Id.AllowDBNull = false;
                this.columnEstatus_Id.MaxLength = 1;
                this.columnEstatus.AllowDBNull = false;
                this.columnEstatus.MaxLength = 50;
                this.columnProximo.MaxLength = 10;
                this.columnPrestamo_Id.MaxLength = 20;
                this.columnAdicionado_Por.AllowDBNull = false;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnFecha_Adicionado.AllowDBNull = false;
                this.columnModificado_Por.MaxLength = 50;
                this.columnEsNulo.AllowDBNull = false;
                this.columnAnulado_Por.MaxLength = 50;
                this.columnComentario_Anula.MaxLength = 150;
                this.columnCodigo_Cliente_Ant.MaxLength = 30;
                this.columnCodigo_Venta_Ant.MaxLength = 30;
                this.columnMoneda.MaxLength = 5;
                this.columnVendedor_Nombre.MaxLength = 150;
                this.columnSmart_UID.MaxLength = 60;
                this.columnDGII_Track_Id.MaxLength = 50;
                this.columnDGII_Estado.MaxLength = 50;
                this.columnComentario.MaxLength = 2147483647;
                this.columnDGII_CodigoSeguridadeCF.MaxLength = 50;
                this.columnUrl_Consulta_Timbre.MaxLength = 1000;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TVENTASRow NewTVENTASRow() {
                return ((TVENTASRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TVENTASRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TVENTASRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TVENTASRowChanged != null)) {
                    this.TVENTASRowChanged(this, new TVENTASRowChangeEvent(((TVENTASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TVENTASRowChanging != null)) {
                    this.TVENTASRowChanging(this, new TVENTASRowChangeEvent(((TVENTASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TVENTASRowDeleted != null)) {
                    this.TVENTASRowDeleted(this, new TVENTASRowChangeEvent(((TVENTASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TVENTASRowDeleting != null)) {
                    this.TVENTASRowDeleting(this, new TVENTASRowChangeEvent(((TVENTASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveTVENTASRow(TVENTASRow row) {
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
                attribute2.FixedValue = "TVENTASDataTable";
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
        public partial class TVENTAS_COTIZACIONESDataTable : global::System.Data.TypedTableBase<TVENTAS_COTIZACIONESRow> {
            
            private global::System.Data.DataColumn columnUnico;
            
            private global::System.Data.DataColumn columnIdentificadorTemp;
            
            private global::System.Data.DataColumn columnCotizacion_Id;
            
            private global::System.Data.DataColumn columnEmpresa_Id;
            
            private global::System.Data.DataColumn columnOficina_Id;
            
            private global::System.Data.DataColumn columnFecha;
            
            private global::System.Data.DataColumn columnEntidad_Id;
            
            private global::System.Data.DataColumn columnNombre;
            
            private global::System.Data.DataColumn columnCedulaRNC;
            
            private global::System.Data.DataColumn columnTelefono;
            
            private global::System.Data.DataColumn columnDireccion;
            
            private global::System.Data.DataColumn columnSub_Total;
            
            private global::System.Data.DataColumn columnTotal_Itbis;
            
            private global::System.Data.DataColumn columnTotal_Descuento;
            
            private global::System.Data.DataColumn columnTotal;
            
            private global::System.Data.DataColumn columnCaja_Id;
            
            private global::System.Data.DataColumn columnFecha_Vencimiento;
            
            private global::System.Data.DataColumn columnEsNulo;
            
            private global::System.Data.DataColumn columnFecha_Anulado;
            
            private global::System.Data.DataColumn columnAnulado_Por;
            
            private global::System.Data.DataColumn columnComentario_Anulacion;
            
            private global::System.Data.DataColumn columnAdicionado_Por;
            
            private global::System.Data.DataColumn columnFecha_Adicionado;
            
            private global::System.Data.DataColumn columnModificado_Por;
            
            private global::System.Data.DataColumn columnFecha_Modificado;
            
            private global::System.Data.DataColumn columnAprobado_Por;
            
            private global::System.Data.DataColumn columnFecha_Aprobado;
            
            private global::System.Data.DataColumn columnEstatus_Id;
            
            private global::System.Data.DataColumn columnEstatus;
            
            private global::System.Data.DataColumn columnFactura_Id;
            
            private global::System.Data.DataColumn columnVendedor_Id;
            
            private global::System.Data.DataColumn columnVendedor_Nombre;
            
            private global::System.Data.DataColumn columnDias_Credito;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TVENTAS_COTIZACIONESDataTable() {
                this.TableName = "TVENTAS_COTIZACIONES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal TVENTAS_COTIZACIONESDataTable(global::System.Data.DataTable table) {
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
            protected TVENTAS_COTIZACIONESDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
        }
    }
}
