namespace ReportesPrueba {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TCAJAS_RECIBOSDataTable : global::System.Data.TypedTableBase<TCAJAS_RECIBOSRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Nota_Credito_MontoColumn {
                get {
                    return this.columnNota_Credito_Monto;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Factura_NoColumn {
                get {
                    return this.columnFactura_No;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Asiento_Anula_IdColumn {
                get {
                    return this.columnAsiento_Anula_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Smart_UIDColumn {
                get {
                    return this.columnSmart_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn LatitudeColumn {
                get {
                    return this.columnLatitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn LongitudeColumn {
                get {
                    return this.columnLongitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn NCF_Valido_HastaColumn {
                get {
                    return this.columnNCF_Valido_Hasta;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Tipo_Ingreso_DGIIColumn {
                get {
                    return this.columnTipo_Ingreso_DGII;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Fecha_RetencionColumn {
                get {
                    return this.columnFecha_Retencion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Itbis_RetenidoColumn {
                get {
                    return this.columnItbis_Retenido;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Itbis_PercibidoColumn {
                get {
                    return this.columnItbis_Percibido;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Retencion_RentaColumn {
                get {
                    return this.columnRetencion_Renta;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn ISR_PercibidoColumn {
                get {
                    return this.columnISR_Percibido;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Impuesto_Selectivo_ConsumoColumn {
                get {
                    return this.columnImpuesto_Selectivo_Consumo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Otros_ImpuestosColumn {
                get {
                    return this.columnOtros_Impuestos;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Propina_LegalColumn {
                get {
                    return this.columnPropina_Legal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EnBonosColumn {
                get {
                    return this.columnEnBonos;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EnPermutaColumn {
                get {
                    return this.columnEnPermuta;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EnOtrosColumn {
                get {
                    return this.columnEnOtros;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_RECIBOSRow this[int index] {
                get {
                    return ((TCAJAS_RECIBOSRow)(this.Rows[index]));
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TCAJAS_RECIBOSRowChangeEventHandler TCAJAS_RECIBOSRowChanging;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TCAJAS_RECIBOSRowChangeEventHandler TCAJAS_RECIBOSRowChanged;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TCAJAS_RECIBOSRowChangeEventHandler TCAJAS_RECIBOSRowDeleting;

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TCAJAS_RECIBOSRowChangeEventHandler TCAJAS_RECIBOSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void AddTCAJAS_RECIBOSRow(TCAJAS_RECIBOSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_RECIBOSRow AddTCAJAS_RECIBOSRow(int Recibo_Id, int Empresa_Id, int Oficina_Id, int Caja_Id, int Tipo_Trans, System.DateTime Fecha, string Concepto, string Origen, long Documento_Id, int Entidad_Id, string CedulaRNC, string Nombre, int Tipo_NCF, string NCF, decimal Capital_PAnterior, decimal Monto, decimal Capital, decimal Interes, decimal Demora, decimal Otros, decimal Capital_PFinal, decimal En_Efectivo, decimal En_Transferencia, decimal En_Cheques, decimal En_Tarjetas, decimal En_Otros, int Nota_No, decimal ADevolver, int Asiento_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.DateTime Fecha_Modificado, int Apertura_Caja_No, string Tipo, bool EsNulo, string Anulado_Por, System.DateTime Fecha_Anulado, int Motivo_IdAnula, string Comentario_Anula, int Forma_Cobro, string Nota_Credito_No, decimal Nota_Credito_Monto, int Factura_No, long Asiento_Anula_Id, string Smart_UID, decimal Latitude, decimal Longitude, System.DateTime NCF_Valido_Hasta, int Tipo_Ingreso_DGII, System.DateTime Fecha_Retencion, decimal Itbis_Retenido, decimal Itbis_Percibido, decimal Retencion_Renta, decimal ISR_Percibido, decimal Impuesto_Selectivo_Consumo, decimal Otros_Impuestos, decimal Propina_Legal, decimal EnBonos, decimal EnPermuta, decimal EnOtros) {
                TCAJAS_RECIBOSRow rowTCAJAS_RECIBOSRow = ((TCAJAS_RECIBOSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Recibo_Id,
                        Empresa_Id,
                        Oficina_Id,
                        Caja_Id,
                        Tipo_Trans,
                        Fecha,
                        Concepto,
                        Origen,
                        Documento_Id,
                        Entidad_Id,
                        CedulaRNC,
                        Nombre,
                        Tipo_NCF,
                        NCF,
                        Capital_PAnterior,
                        Monto,
                        Capital,
                        Interes,
                        Demora,
                        Otros,
                        Capital_PFinal,
                        En_Efectivo,
                        En_Transferencia,
                        En_Cheques,
                        En_Tarjetas,
                        En_Otros,
                        Nota_No,
                        ADevolver,
                        Asiento_Id,
                        Adicionado_Por,
                        Fecha_Adicionado,
                        Modificado_Por,
                        Fecha_Modificado,
                        Apertura_Caja_No,
                        Tipo,
                        EsNulo,
                        Anulado_Por,
                        Fecha_Anulado,
                        Motivo_IdAnula,
                        Comentario_Anula,
                        Forma_Cobro,
                        Nota_Credito_No,
                        Nota_Credito_Monto,
                        Factura_No,
                        Asiento_Anula_Id,
                        Smart_UID,
                        Latitude,
                        Longitude,
                        NCF_Valido_Hasta,
                        Tipo_Ingreso_DGII,
                        Fecha_Retencion,
                        Itbis_Retenido,
                        Itbis_Percibido,
                        Retencion_Renta,
                        ISR_Percibido,
                        Impuesto_Selectivo_Consumo,
                        Otros_Impuestos,
                        Propina_Legal,
                        EnBonos,
                        EnPermuta,
                        EnOtros};
                rowTCAJAS_RECIBOSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTCAJAS_RECIBOSRow);
                return rowTCAJAS_RECIBOSRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_RECIBOSRow FindByRecibo_IdEmpresa_Id(int Recibo_Id, int Empresa_Id) {
                return ((TCAJAS_RECIBOSRow)(this.Rows.Find(new object[] {
                            Recibo_Id,
                            Empresa_Id})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TCAJAS_RECIBOSDataTable cln = ((TCAJAS_RECIBOSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TCAJAS_RECIBOSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnUnico = base.Columns["Unico"];
                this.columnRecibo_Id = base.Columns["Recibo_Id"];
                this.columnEmpresa_Id = base.Columns["Empresa_Id"];
                this.columnOficina_Id = base.Columns["Oficina_Id"];
                this.columnCaja_Id = base.Columns["Caja_Id"];
                this.columnTipo_Trans = base.Columns["Tipo_Trans"];
                this.columnFecha = base.Columns["Fecha"];
                this.columnConcepto = base.Columns["Concepto"];
                this.columnOrigen = base.Columns["Origen"];
                this.columnDocumento_Id = base.Columns["Documento_Id"];
                this.columnEntidad_Id = base.Columns["Entidad_Id"];
                this.columnCedulaRNC = base.Columns["CedulaRNC"];
                this.columnNombre = base.Columns["Nombre"];
                this.columnTipo_NCF = base.Columns["Tipo_NCF"];
                this.columnNCF = base.Columns["NCF"];
                this.columnCapital_PAnterior = base.Columns["Capital_PAnterior"];
                this.columnMonto = base.Columns["Monto"];
                this.columnCapital = base.Columns["Capital"];
                this.columnInteres = base.Columns["Interes"];
                this.columnDemora = base.Columns["Demora"];
                this.columnOtros = base.Columns["Otros"];
                this.columnCapital_PFinal = base.Columns["Capital_PFinal"];
                this.columnEn_Efectivo = base.Columns["En_Efectivo"];
                this.columnEn_Transferencia = base.Columns["En_Transferencia"];
                this.columnEn_Cheques = base.Columns["En_Cheques"];
                this.columnEn_Tarjetas = base.Columns["En_Tarjetas"];
                this.columnEn_Otros = base.Columns["En_Otros"];
                this.columnNota_No = base.Columns["Nota_No"];
                this.columnADevolver = base.Columns["ADevolver"];
                this.columnAsiento_Id = base.Columns["Asiento_Id"];
                this.columnAdicionado_Por = base.Columns["Adicionado_Por"];
                this.columnFecha_Adicionado = base.Columns["Fecha_Adicionado"];
                this.columnModificado_Por = base.Columns["Modificado_Por"];
                this.columnFecha_Modificado = base.Columns["Fecha_Modificado"];
                this.columnApertura_Caja_No = base.Columns["Apertura_Caja_No"];
                this.columnTipo = base.Columns["Tipo"];
                this.columnEsNulo = base.Columns["EsNulo"];
                this.columnAnulado_Por = base.Columns["Anulado_Por"];
                this.columnFecha_Anulado = base.Columns["Fecha_Anulado"];
                this.columnMotivo_IdAnula = base.Columns["Motivo_IdAnula"];
                this.columnComentario_Anula = base.Columns["Comentario_Anula"];
                this.columnForma_Cobro = base.Columns["Forma_Cobro"];
                this.columnNota_Credito_No = base.Columns["Nota_Credito_No"];
                this.columnNota_Credito_Monto = base.Columns["Nota_Credito_Monto"];
                this.columnFactura_No = base.Columns["Factura_No"];
                this.columnAsiento_Anula_Id = base.Columns["Asiento_Anula_Id"];
                this.columnSmart_UID = base.Columns["Smart_UID"];
                this.columnLatitude = base.Columns["Latitude"];
                this.columnLongitude = base.Columns["Longitude"];
                this.columnNCF_Valido_Hasta = base.Columns["NCF_Valido_Hasta"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnRecibo_Id = new global::System.Data.DataColumn("Recibo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecibo_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnCaja_Id = new global::System.Data.DataColumn("Caja_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaja_Id);
                this.columnTipo_Trans = new global::System.Data.DataColumn("Tipo_Trans", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Trans);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnConcepto = new global::System.Data.DataColumn("Concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcepto);
                this.columnOrigen = new global::System.Data.DataColumn("Origen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrigen);
                this.columnDocumento_Id = new global::System.Data.DataColumn("Documento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumento_Id);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnNombre = new global::System.Data.DataColumn("Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
                this.columnCapital_PAnterior = new global::System.Data.DataColumn("Capital_PAnterior", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_PAnterior);
                this.columnMonto = new global::System.Data.DataColumn("Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto);
                this.columnCapital = new global::System.Data.DataColumn("Capital", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital);
                this.columnInteres = new global::System.Data.DataColumn("Interes", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres);
                this.columnDemora = new global::System.Data.DataColumn("Demora", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemora);
                this.columnOtros = new global::System.Data.DataColumn("Otros", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros);
                this.columnCapital_PFinal = new global::System.Data.DataColumn("Capital_PFinal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_PFinal);
                this.columnEn_Efectivo = new global::System.Data.DataColumn("En_Efectivo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEn_Efectivo);
                this.columnEn_Transferencia = new global::System.Data.DataColumn("En_Transferencia", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEn_Transferencia);
                this.columnEn_Cheques = new global::System.Data.DataColumn("En_Cheques", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEn_Cheques);
                this.columnEn_Tarjetas = new global::System.Data.DataColumn("En_Tarjetas", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEn_Tarjetas);
                this.columnEn_Otros = new global::System.Data.DataColumn("En_Otros", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEn_Otros);
                this.columnNota_No = new global::System.Data.DataColumn("Nota_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_No);
                this.columnADevolver = new global::System.Data.DataColumn("ADevolver", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADevolver);
                this.columnAsiento_Id = new global::System.Data.DataColumn("Asiento_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Id);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnApertura_Caja_No = new global::System.Data.DataColumn("Apertura_Caja_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApertura_Caja_No);
                this.columnTipo = new global::System.Data.DataColumn("Tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo);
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
                this.columnForma_Cobro = new global::System.Data.DataColumn("Forma_Cobro", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Cobro);
                this.columnNota_Credito_No = new global::System.Data.DataColumn("Nota_Credito_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_No);
                this.columnNota_Credito_Monto = new global::System.Data.DataColumn("Nota_Credito_Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNota_Credito_Monto);
                this.columnFactura_No = new global::System.Data.DataColumn("Factura_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_No);
                this.columnAsiento_Anula_Id = new global::System.Data.DataColumn("Asiento_Anula_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Anula_Id);
                this.columnSmart_UID = new global::System.Data.DataColumn("Smart_UID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmart_UID);
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnRecibo_Id,
                                this.columnEmpresa_Id}, true));
                this.columnUnico.AutoIncrement = true;
                this.columnUnico.AutoIncrementSeed = -1;
                this.columnUnico.AutoIncrementStep = -1;
                this.columnUnico.AllowDBNull = false;
                this.columnUnico.ReadOnly = true;
                this.columnRecibo_Id.AllowDBNull = false;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnOficina_Id.AllowDBNull = false;
                this.columnCaja_Id.AllowDBNull = false;
                this.columnTipo_Trans.AllowDBNull = false;
                this.columnFecha.AllowDBNull = false;
                this.columnConcepto.AllowDBNull = false;
                this.columnConcepto.MaxLength = 255;
                this.columnOrigen.AllowDBNull = false;
                this.columnOrigen.MaxLength = 1;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNombre.MaxLength = 150;
                this.columnNCF.MaxLength = 19;
                this.columnMonto.AllowDBNull = false;
                this.columnCapital.AllowDBNull = false;
                this.columnInteres.AllowDBNull = false;
                this.columnDemora.AllowDBNull = false;
                this.columnOtros.AllowDBNull = false;
                this.columnEn_Efectivo.AllowDBNull = false;
                this.columnEn_Transferencia.AllowDBNull = false;
                this.columnEn_Cheques.AllowDBNull = false;
                this.columnEn_Tarjetas.AllowDBNull = false;
                this.columnEn_Otros.AllowDBNull = false;
                this.columnAdicionado_Por.AllowDBNull = false;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnFecha_Adicionado.AllowDBNull = false;
                this.columnModificado_Por.MaxLength = 50;
                this.columnTipo.MaxLength = 10;
                this.columnAnulado_Por.MaxLength = 50;
                this.columnComentario_Anula.MaxLength = 150;
                this.columnNota_Credito_No.MaxLength = 100;
                this.columnSmart_UID.MaxLength = 60;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_RECIBOSRow NewTCAJAS_RECIBOSRow() {
                return ((TCAJAS_RECIBOSRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TCAJAS_RECIBOSRow(builder);
            }
        }
    }
}

#pragma warning restore 1591
