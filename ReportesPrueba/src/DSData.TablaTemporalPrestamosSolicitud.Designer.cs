namespace ReportesPrueba {
    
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
        public partial class TTEMPORAL_PRESTAMOS_SOLICITUDDataTable : global::System.Data.TypedTableBase<TTEMPORAL_PRESTAMOS_SOLICITUDRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Prestamo_IdColumn {
                get {
                    return this.columnPrestamo_Id;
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
            public global::System.Data.DataColumn CedulaRNCColumn {
                get {
                    return this.columnCedulaRNC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Empresa_SectorColumn {
                get {
                    return this.columnEmpresa_Sector;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn MotivoColumn {
                get {
                    return this.columnMotivo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Zona_IdColumn {
                get {
                    return this.columnZona_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Supervisor_IdColumn {
                get {
                    return this.columnSupervisor_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Supervisor_NombreColumn {
                get {
                    return this.columnSupervisor_Nombre;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Oficial_Credito_IdColumn {
                get {
                    return this.columnOficial_Credito_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Oficial_NombreColumn {
                get {
                    return this.columnOficial_Nombre;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Garantia_IdColumn {
                get {
                    return this.columnGarantia_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Dia_APagarColumn {
                get {
                    return this.columnDia_APagar;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn ProductoColumn {
                get {
                    return this.columnProducto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Moneda_IdColumn {
                get {
                    return this.columnMoneda_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn NombreColumn {
                get {
                    return this.columnNombre;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Descripcion_GarantiaColumn {
                get {
                    return this.columnDescripcion_Garantia;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Tipo_SaldoColumn {
                get {
                    return this.columnTipo_Saldo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Tasa_InteresColumn {
                get {
                    return this.columnTasa_Interes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Tasa_Interes_MinimaColumn {
                get {
                    return this.columnTasa_Interes_Minima;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Tasa_DemoraColumn {
                get {
                    return this.columnTasa_Demora;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Costo_LegalizacionColumn {
                get {
                    return this.columnCosto_Legalizacion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EsDescontarLegalColumn {
                get {
                    return this.columnEsDescontarLegal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Dias_Gracias_DemoraColumn {
                get {
                    return this.columnDias_Gracias_Demora;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Monto_PrestamoColumn {
                get {
                    return this.columnMonto_Prestamo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Cuota1Column {
                get {
                    return this.columnCuota1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn CuotaMinColumn {
                get {
                    return this.columnCuotaMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn ComentarioColumn {
                get {
                    return this.columnComentario;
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
            public TTEMPORAL_PRESTAMOS_SOLICITUDRow this[int index] {
                get {
                    return ((TTEMPORAL_PRESTAMOS_SOLICITUDRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TTEMPORAL_PRESTAMOS_SOLICITUDRowChangeEventHandler TTEMPORAL_PRESTAMOS_SOLICITUDRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TTEMPORAL_PRESTAMOS_SOLICITUDRowChangeEventHandler TTEMPORAL_PRESTAMOS_SOLICITUDRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TTEMPORAL_PRESTAMOS_SOLICITUDRowChangeEventHandler TTEMPORAL_PRESTAMOS_SOLICITUDRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event TTEMPORAL_PRESTAMOS_SOLICITUDRowChangeEventHandler TTEMPORAL_PRESTAMOS_SOLICITUDRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void AddTTEMPORAL_PRESTAMOS_SOLICITUDRow(TTEMPORAL_PRESTAMOS_SOLICITUDRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TTEMPORAL_PRESTAMOS_SOLICITUDRow AddTTEMPORAL_PRESTAMOS_SOLICITUDRow(string IdentificadorTemp, int Solicitud_Id, int Empresa_Id, int Oficina_Id, System.DateTime Fecha, string Tipo_Garantia, int Garante_Id, decimal Monto_Solicitado, int Plazo, string Forma_Pago, int Motivo_Id, System.DateTime Fecha_Caduca, string Estatus_Id, string Estatus, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.DateTime Fecha_Modificado, bool EsEvaluado, System.DateTime Fecha_Aprobado, decimal Monto_Aprobado, decimal Tasa_Aprobada, string Aprobado_Por, System.DateTime Rechazada_Fecha, string Rechazada_Por, string Rechazada_Comentario, bool EsAmortizacionCreada, System.DateTime Fecha_Desembolso, int Prestamo_Id, int Entidad_Id, string CedulaRNC, int Empresa_Sector, string Motivo, int Zona_Id, int Supervisor_Id, string Supervisor_Nombre, int Oficial_Credito_Id, string Oficial_Nombre, string Garantia_Id, int Dia_APagar, int Producto, string Moneda_Id, string Nombre, string Descripcion_Garantia, string Tipo_Saldo, decimal Tasa_Interes, decimal Tasa_Interes_Minima, decimal Tasa_Demora, decimal Costo_Legalizacion, bool EsDescontarLegal, int Dias_Gracias_Demora, decimal Monto_Prestamo, decimal Cuota1, decimal CuotaMin, string Comentario) {
                TTEMPORAL_PRESTAMOS_SOLICITUDRow rowTTEMPORAL_PRESTAMOS_SOLICITUDRow = ((TTEMPORAL_PRESTAMOS_SOLICITUDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        IdentificadorTemp,
                        Solicitud_Id,
                        Empresa_Id,
                        Oficina_Id,
                        Fecha,
                        Tipo_Garantia,
                        Garante_Id,
                        Monto_Solicitado,
                        Plazo,
                        Forma_Pago,
                        Motivo_Id,
                        Fecha_Caduca,
                        Estatus_Id,
                        Estatus,
                        Adicionado_Por,
                        Fecha_Adicionado,
                        Modificado_Por,
                        Fecha_Modificado,
                        EsEvaluado,
                        Fecha_Aprobado,
                        Monto_Aprobado,
                        Tasa_Aprobada,
                        Aprobado_Por,
                        Rechazada_Fecha,
                        Rechazada_Por,
                        Rechazada_Comentario,
                        EsAmortizacionCreada,
                        Fecha_Desembolso,
                        Prestamo_Id,
                        Entidad_Id,
                        CedulaRNC,
                        Empresa_Sector,
                        Motivo,
                        Zona_Id,
                        Supervisor_Id,
                        Supervisor_Nombre,
                        Oficial_Credito_Id,
                        Oficial_Nombre,
                        Garantia_Id,
                        Dia_APagar,
                        Producto,
                        Moneda_Id,
                        Nombre,
                        Descripcion_Garantia,
                        Tipo_Saldo,
                        Tasa_Interes,
                        Tasa_Interes_Minima,
                        Tasa_Demora,
                        Costo_Legalizacion,
                        EsDescontarLegal,
                        Dias_Gracias_Demora,
                        Monto_Prestamo,
                        Cuota1,
                        CuotaMin,
                        Comentario};
                rowTTEMPORAL_PRESTAMOS_SOLICITUDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTTEMPORAL_PRESTAMOS_SOLICITUDRow);
                return rowTTEMPORAL_PRESTAMOS_SOLICITUDRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                TTEMPORAL_PRESTAMOS_SOLICITUDDataTable cln = ((TTEMPORAL_PRESTAMOS_SOLICITUDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TTEMPORAL_PRESTAMOS_SOLICITUDDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnUnico = base.Columns["Unico"];
                this.columnIdentificadorTemp = base.Columns["IdentificadorTemp"];
                this.columnSolicitud_Id = base.Columns["Solicitud_Id"];
                this.columnEmpresa_Id = base.Columns["Empresa_Id"];
                this.columnOficina_Id = base.Columns["Oficina_Id"];
                this.columnFecha = base.Columns["Fecha"];
                this.columnTipo_Garantia = base.Columns["Tipo_Garantia"];
                this.columnGarante_Id = base.Columns["Garante_Id"];
                this.columnMonto_Solicitado = base.Columns["Monto_Solicitado"];
                this.columnPlazo = base.Columns["Plazo"];
                this.columnForma_Pago = base.Columns["Forma_Pago"];
                this.columnMotivo_Id = base.Columns["Motivo_Id"];
                this.columnFecha_Caduca = base.Columns["Fecha_Caduca"];
                this.columnEstatus_Id = base.Columns["Estatus_Id"];
                this.columnEstatus = base.Columns["Estatus"];
                this.columnAdicionado_Por = base.Columns["Adicionado_Por"];
                this.columnFecha_Adicionado = base.Columns["Fecha_Adicionado"];
                this.columnModificado_Por = base.Columns["Modificado_Por"];
                this.columnFecha_Modificado = base.Columns["Fecha_Modificado"];
                this.columnEsEvaluado = base.Columns["EsEvaluado"];
                this.columnFecha_Aprobado = base.Columns["Fecha_Aprobado"];
                this.columnMonto_Aprobado = base.Columns["Monto_Aprobado"];
                this.columnTasa_Aprobada = base.Columns["Tasa_Aprobada"];
                this.columnAprobado_Por = base.Columns["Aprobado_Por"];
                this.columnRechazada_Fecha = base.Columns["Rechazada_Fecha"];
                this.columnRechazada_Por = base.Columns["Rechazada_Por"];
                this.columnRechazada_Comentario = base.Columns["Rechazada_Comentario"];
                this.columnEsAmortizacionCreada = base.Columns["EsAmortizacionCreada"];
                this.columnFecha_Desembolso = base.Columns["Fecha_Desembolso"];
                this.columnPrestamo_Id = base.Columns["Prestamo_Id"];
                this.columnEntidad_Id = base.Columns["Entidad_Id"];
                this.columnCedulaRNC = base.Columns["CedulaRNC"];
                this.columnEmpresa_Sector = base.Columns["Empresa_Sector"];
                this.columnMotivo = base.Columns["Motivo"];
                this.columnZona_Id = base.Columns["Zona_Id"];
                this.columnSupervisor_Id = base.Columns["Supervisor_Id"];
                this.columnSupervisor_Nombre = base.Columns["Supervisor_Nombre"];
                this.columnOficial_Credito_Id = base.Columns["Oficial_Credito_Id"];
                this.columnOficial_Nombre = base.Columns["Oficial_Nombre"];
                this.columnGarantia_Id = base.Columns["Garantia_Id"];
                this.columnDia_APagar = base.Columns["Dia_APagar"];
                this.columnProducto = base.Columns["Producto"];
                this.columnMoneda_Id = base.Columns["Moneda_Id"];
                this.columnNombre = base.Columns["Nombre"];
                this.columnDescripcion_Garantia = base.Columns["Descripcion_Garantia"];
                this.columnTipo_Saldo = base.Columns["Tipo_Saldo"];
                this.columnTasa_Interes = base.Columns["Tasa_Interes"];
                this.columnTasa_Interes_Minima = base.Columns["Tasa_Interes_Minima"];
                this.columnTasa_Demora = base.Columns["Tasa_Demora"];
                this.columnCosto_Legalizacion = base.Columns["Costo_Legalizacion"];
                this.columnEsDescontarLegal = base.Columns["EsDescontarLegal"];
                this.columnDias_Gracias_Demora = base.Columns["Dias_Gracias_Demora"];
                this.columnMonto_Prestamo = base.Columns["Monto_Prestamo"];
                this.columnCuota1 = base.Columns["Cuota1"];
                this.columnCuotaMin = base.Columns["CuotaMin"];
                this.columnComentario = base.Columns["Comentario"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnIdentificadorTemp = new global::System.Data.DataColumn("IdentificadorTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificadorTemp);
                this.columnSolicitud_Id = new global::System.Data.DataColumn("Solicitud_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolicitud_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnTipo_Garantia = new global::System.Data.DataColumn("Tipo_Garantia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Garantia);
                this.columnGarante_Id = new global::System.Data.DataColumn("Garante_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGarante_Id);
                this.columnMonto_Solicitado = new global::System.Data.DataColumn("Monto_Solicitado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Solicitado);
                this.columnPlazo = new global::System.Data.DataColumn("Plazo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlazo);
                this.columnForma_Pago = new global::System.Data.DataColumn("Forma_Pago", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Pago);
                this.columnMotivo_Id = new global::System.Data.DataColumn("Motivo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo_Id);
                this.columnFecha_Caduca = new global::System.Data.DataColumn("Fecha_Caduca", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Caduca);
                this.columnEstatus_Id = new global::System.Data.DataColumn("Estatus_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus_Id);
                this.columnEstatus = new global::System.Data.DataColumn("Estatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnEsEvaluado = new global::System.Data.DataColumn("EsEvaluado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsEvaluado);
                this.columnFecha_Aprobado = new global::System.Data.DataColumn("Fecha_Aprobado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Aprobado);
                this.columnMonto_Aprobado = new global::System.Data.DataColumn("Monto_Aprobado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Aprobado);
                this.columnTasa_Aprobada = new global::System.Data.DataColumn("Tasa_Aprobada", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Aprobada);
                this.columnAprobado_Por = new global::System.Data.DataColumn("Aprobado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAprobado_Por);
                this.columnRechazada_Fecha = new global::System.Data.DataColumn("Rechazada_Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazada_Fecha);
                this.columnRechazada_Por = new global::System.Data.DataColumn("Rechazada_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazada_Por);
                this.columnRechazada_Comentario = new global::System.Data.DataColumn("Rechazada_Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazada_Comentario);
                this.columnEsAmortizacionCreada = new global::System.Data.DataColumn("EsAmortizacionCreada", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsAmortizacionCreada);
                this.columnFecha_Desembolso = new global::System.Data.DataColumn("Fecha_Desembolso", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Desembolso);
                this.columnPrestamo_Id = new global::System.Data.DataColumn("Prestamo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrestamo_Id);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnEmpresa_Sector = new global::System.Data.DataColumn("Empresa_Sector", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Sector);
                this.columnMotivo = new global::System.Data.DataColumn("Motivo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo);
                this.columnZona_Id = new global::System.Data.DataColumn("Zona_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZona_Id);
                this.columnSupervisor_Id = new global::System.Data.DataColumn("Supervisor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupervisor_Id);
                this.columnSupervisor_Nombre = new global::System.Data.DataColumn("Supervisor_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupervisor_Nombre);
                this.columnOficial_Credito_Id = new global::System.Data.DataColumn("Oficial_Credito_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficial_Credito_Id);
                this.columnOficial_Nombre = new global::System.Data.DataColumn("Oficial_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficial_Nombre);
                this.columnGarantia_Id = new global::System.Data.DataColumn("Garantia_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGarantia_Id);
                this.columnDia_APagar = new global::System.Data.DataColumn("Dia_APagar", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDia_APagar);
                this.columnProducto = new global::System.Data.DataColumn("Producto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProducto);
                this.columnMoneda_Id = new global::System.Data.DataColumn("Moneda_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoneda_Id);
                this.columnNombre = new global::System.Data.DataColumn("Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre);
                this.columnDescripcion_Garantia = new global::System.Data.DataColumn("Descripcion_Garantia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion_Garantia);
                this.columnTipo_Saldo = new global::System.Data.DataColumn("Tipo_Saldo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Saldo);
                this.columnTasa_Interes = new global::System.Data.DataColumn("Tasa_Interes", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Interes);
                this.columnTasa_Interes_Minima = new global::System.Data.DataColumn("Tasa_Interes_Minima", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Interes_Minima);
                this.columnTasa_Demora = new global::System.Data.DataColumn("Tasa_Demora", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Demora);
                this.columnCosto_Legalizacion = new global::System.Data.DataColumn("Costo_Legalizacion", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCosto_Legalizacion);
                this.columnEsDescontarLegal = new global::System.Data.DataColumn("EsDescontarLegal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsDescontarLegal);
                this.columnDias_Gracias_Demora = new global::System.Data.DataColumn("Dias_Gracias_Demora", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Gracias_Demora);
                this.columnMonto_Prestamo = new global::System.Data.DataColumn("Monto_Prestamo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Prestamo);
                this.columnCuota1 = new global::System.Data.DataColumn("Cuota1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCuota1);
                this.columnCuotaMin = new global::System.Data.DataColumn("CuotaMin", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCuotaMin);
                this.columnComentario = new global::System.Data.DataColumn("Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComentario);
                this.columnUnico.AutoIncrement = true;
                this.columnUnico.AutoIncrementSeed = -1;
                this.columnUnico.AutoIncrementStep = -1;
                this.columnUnico.AllowDBNull = false;
                this.columnUnico.ReadOnly = true;
                this.columnIdentificadorTemp.MaxLength = 150;
                this.columnSolicitud_Id.AllowDBNull = false;
                this.columnTipo_Garantia.MaxLength = 50;
                this.columnForma_Pago.MaxLength = 1;
                this.columnEstatus_Id.MaxLength = 2;
                this.columnEstatus.MaxLength = 50;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                this.columnAprobado_Por.MaxLength = 50;
                this.columnRechazada_Por.MaxLength = 50;
                this.columnRechazada_Comentario.MaxLength = 150;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnMotivo.MaxLength = 150;
                this.columnSupervisor_Nombre.MaxLength = 100;
                this.columnOficial_Nombre.MaxLength = 100;
                this.columnGarantia_Id.MaxLength = 50;
                this.columnMoneda_Id.MaxLength = 5;
                this.columnNombre.MaxLength = 100;
                this.columnDescripcion_Garantia.MaxLength = 150;
                this.columnTipo_Saldo.MaxLength = 1;
                this.columnComentario.MaxLength = 150;
            }
        }
    }
}
