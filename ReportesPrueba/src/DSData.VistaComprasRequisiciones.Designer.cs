#pragma warning disable 1591

namespace ReportesPrueba {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class VCOMPRAS_REQUISICIONESDataTable : global::System.Data.TypedTableBase<VCOMPRAS_REQUISICIONESRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EsNuloColumn {
                get {
                    return this.columnEsNulo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Fecha_AnuladoColumn {
                get {
                    return this.columnFecha_Anulado;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Empleado_IdColumn {
                get {
                    return this.columnEmpleado_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Departamento_IdColumn {
                get {
                    return this.columnDepartamento_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Cantidad_PendienteColumn {
                get {
                    return this.columnCantidad_Pendiente;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Aprobado_PorColumn {
                get {
                    return this.columnAprobado_Por;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Fecha_AprobadoColumn {
                get {
                    return this.columnFecha_Aprobado;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn Fecha_RechazadoColumn {
                get {
                    return this.columnFecha_Rechazado;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn DepartamentoColumn {
                get {
                    return this.columnDepartamento;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn EmpleadoColumn {
                get {
                    return this.columnEmpleado;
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
            public VCOMPRAS_REQUISICIONESRow this[int index] {
                get {
                    return ((VCOMPRAS_REQUISICIONESRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event VCOMPRAS_REQUISICIONESRowChangeEventHandler VCOMPRAS_REQUISICIONESRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event VCOMPRAS_REQUISICIONESRowChangeEventHandler VCOMPRAS_REQUISICIONESRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event VCOMPRAS_REQUISICIONESRowChangeEventHandler VCOMPRAS_REQUISICIONESRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public event VCOMPRAS_REQUISICIONESRowChangeEventHandler VCOMPRAS_REQUISICIONESRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void AddVCOMPRAS_REQUISICIONESRow(VCOMPRAS_REQUISICIONESRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VCOMPRAS_REQUISICIONESRow AddVCOMPRAS_REQUISICIONESRow(int Unico, long CXP_Id, string Modulo, int Codigo_Transaccion, int Codigo_Sub_Transaccion, int Numero, string Proximo, int Empresa_Id, int Oficina_Id, System.DateTime Fecha, int Suplidor_Id, string CedulaRNC, string Nombre, string Direccion, string Telefono, int Tipo_NCF, string Factura_Numero, System.DateTime Factura_Fecha, int Factura_Dias_Credito, System.DateTime Factura_Fecha_Vence, string NCF, int Tipo_Gastos_DGII, int Orden_Id, string Concepto, decimal Sub_Total, decimal Descuento, decimal Neto, decimal Itbis, int Otros_Tipo, decimal Otros, decimal Total, decimal Retencion_Itbis, decimal Retencion_Neto, decimal Monto_APagar, int Entidad_ReEmbolsar_Id, decimal Total_Debitado, decimal Total_ACreditado, decimal Monto_Pendiente, System.DateTime Fecha_Ultimo_Abono, string Forma_Ultimo_Pago, string Referencia_Ultimo_Pago, string Estatus_Id, string Estatus, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.DateTime Fecha_Modificado, int Gastos_Fijo_Id, long Asiento_Id, long CXP_OrigenId, string Moneda, decimal Tasa_Cambio, System.DateTime Fecha_Requerida, bool EsNulo, System.DateTime Fecha_Anulado, int Empleado_Id, int Departamento_Id, decimal Cantidad_Pendiente, string Aprobado_Por, System.DateTime Fecha_Aprobado, System.DateTime Fecha_Rechazado, string Departamento, string Empleado) {
                VCOMPRAS_REQUISICIONESRow rowVCOMPRAS_REQUISICIONESRow = ((VCOMPRAS_REQUISICIONESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Unico,
                        CXP_Id,
                        Modulo,
                        Codigo_Transaccion,
                        Codigo_Sub_Transaccion,
                        Numero,
                        Proximo,
                        Empresa_Id,
                        Oficina_Id,
                        Fecha,
                        Suplidor_Id,
                        CedulaRNC,
                        Nombre,
                        Direccion,
                        Telefono,
                        Tipo_NCF,
                        Factura_Numero,
                        Factura_Fecha,
                        Factura_Dias_Credito,
                        Factura_Fecha_Vence,
                        NCF,
                        Tipo_Gastos_DGII,
                        Orden_Id,
                        Concepto,
                        Sub_Total,
                        Descuento,
                        Neto,
                        Itbis,
                        Otros_Tipo,
                        Otros,
                        Total,
                        Retencion_Itbis,
                        Retencion_Neto,
                        Monto_APagar,
                        Entidad_ReEmbolsar_Id,
                        Total_Debitado,
                        Total_ACreditado,
                        Monto_Pendiente,
                        Fecha_Ultimo_Abono,
                        Forma_Ultimo_Pago,
                        Referencia_Ultimo_Pago,
                        Estatus_Id,
                        Estatus,
                        Adicionado_Por,
                        Fecha_Adicionado,
                        Modificado_Por,
                        Fecha_Modificado,
                        Gastos_Fijo_Id,
                        Asiento_Id,
                        CXP_OrigenId,
                        Moneda,
                        Tasa_Cambio,
                        Fecha_Requerida,
                        EsNulo,
                        Fecha_Anulado,
                        Empleado_Id,
                        Departamento_Id,
                        Cantidad_Pendiente,
                        Aprobado_Por,
                        Fecha_Aprobado,
                        Fecha_Rechazado,
                        Departamento,
                        Empleado};
                rowVCOMPRAS_REQUISICIONESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVCOMPRAS_REQUISICIONESRow);
                return rowVCOMPRAS_REQUISICIONESRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VCOMPRAS_REQUISICIONESRow FindByCXP_IdEmpresa_Id(long CXP_Id, int Empresa_Id) {
                return ((VCOMPRAS_REQUISICIONESRow)(this.Rows.Find(new object[] {
                            CXP_Id,
                            Empresa_Id})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                VCOMPRAS_REQUISICIONESDataTable cln = ((VCOMPRAS_REQUISICIONESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VCOMPRAS_REQUISICIONESDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnUnico = base.Columns["Unico"];
                this.columnCXP_Id = base.Columns["CXP_Id"];
                this.columnModulo = base.Columns["Modulo"];
                this.columnCodigo_Transaccion = base.Columns["Codigo_Transaccion"];
                this.columnCodigo_Sub_Transaccion = base.Columns["Codigo_Sub_Transaccion"];
                this.columnNumero = base.Columns["Numero"];
                this.columnProximo = base.Columns["Proximo"];
                this.columnEmpresa_Id = base.Columns["Empresa_Id"];
                this.columnOficina_Id = base.Columns["Oficina_Id"];
                this.columnFecha = base.Columns["Fecha"];
                this.columnSuplidor_Id = base.Columns["Suplidor_Id"];
                this.columnCedulaRNC = base.Columns["CedulaRNC"];
                this.columnNombre = base.Columns["Nombre"];
                this.columnDireccion = base.Columns["Direccion"];
                this.columnTelefono = base.Columns["Telefono"];
                this.columnTipo_NCF = base.Columns["Tipo_NCF"];
                this.columnFactura_Numero = base.Columns["Factura_Numero"];
                this.columnFactura_Fecha = base.Columns["Factura_Fecha"];
                this.columnFactura_Dias_Credito = base.Columns["Factura_Dias_Credito"];
                this.columnFactura_Fecha_Vence = base.Columns["Factura_Fecha_Vence"];
                this.columnNCF = base.Columns["NCF"];
                this.columnTipo_Gastos_DGII = base.Columns["Tipo_Gastos_DGII"];
                this.columnOrden_Id = base.Columns["Orden_Id"];
                this.columnConcepto = base.Columns["Concepto"];
                this.columnSub_Total = base.Columns["Sub_Total"];
                this.columnDescuento = base.Columns["Descuento"];
                this.columnNeto = base.Columns["Neto"];
                this.columnItbis = base.Columns["Itbis"];
                this.columnOtros_Tipo = base.Columns["Otros_Tipo"];
                this.columnOtros = base.Columns["Otros"];
                this.columnTotal = base.Columns["Total"];
                this.columnRetencion_Itbis = base.Columns["Retencion_Itbis"];
                this.columnRetencion_Neto = base.Columns["Retencion_Neto"];
                this.columnMonto_APagar = base.Columns["Monto_APagar"];
                this.columnEntidad_ReEmbolsar_Id = base.Columns["Entidad_ReEmbolsar_Id"];
                this.columnTotal_Debitado = base.Columns["Total_Debitado"];
                this.columnTotal_ACreditado = base.Columns["Total_ACreditado"];
                this.columnMonto_Pendiente = base.Columns["Monto_Pendiente"];
                this.columnFecha_Ultimo_Abono = base.Columns["Fecha_Ultimo_Abono"];
                this.columnForma_Ultimo_Pago = base.Columns["Forma_Ultimo_Pago"];
                this.columnReferencia_Ultimo_Pago = base.Columns["Referencia_Ultimo_Pago"];
                this.columnEstatus_Id = base.Columns["Estatus_Id"];
                this.columnEstatus = base.Columns["Estatus"];
                this.columnAdicionado_Por = base.Columns["Adicionado_Por"];
                this.columnFecha_Adicionado = base.Columns["Fecha_Adicionado"];
                this.columnModificado_Por = base.Columns["Modificado_Por"];
                this.columnFecha_Modificado = base.Columns["Fecha_Modificado"];
                this.columnGastos_Fijo_Id = base.Columns["Gastos_Fijo_Id"];
                this.columnAsiento_Id = base.Columns["Asiento_Id"];
                this.columnCXP_OrigenId = base.Columns["CXP_OrigenId"];
                this.columnMoneda = base.Columns["Moneda"];
                this.columnTasa_Cambio = base.Columns["Tasa_Cambio"];
                this.columnFecha_Requerida = base.Columns["Fecha_Requerida"];
                this.columnEsNulo = base.Columns["EsNulo"];
                this.columnFecha_Anulado = base.Columns["Fecha_Anulado"];
                this.columnEmpleado_Id = base.Columns["Empleado_Id"];
                this.columnDepartamento_Id = base.Columns["Departamento_Id"];
                this.columnCantidad_Pendiente = base.Columns["Cantidad_Pendiente"];
                this.columnAprobado_Por = base.Columns["Aprobado_Por"];
                this.columnFecha_Aprobado = base.Columns["Fecha_Aprobado"];
                this.columnFecha_Rechazado = base.Columns["Fecha_Rechazado"];
                this.columnDepartamento = base.Columns["Departamento"];
                this.columnEmpleado = base.Columns["Empleado"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnCXP_Id = new global::System.Data.DataColumn("CXP_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCXP_Id);
                this.columnModulo = new global::System.Data.DataColumn("Modulo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModulo);
                this.columnCodigo_Transaccion = new global::System.Data.DataColumn("Codigo_Transaccion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Transaccion);
                this.columnCodigo_Sub_Transaccion = new global::System.Data.DataColumn("Codigo_Sub_Transaccion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Sub_Transaccion);
                this.columnNumero = new global::System.Data.DataColumn("Numero", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero);
                this.columnProximo = new global::System.Data.DataColumn("Proximo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProximo);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnSuplidor_Id = new global::System.Data.DataColumn("Suplidor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuplidor_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnNombre = new global::System.Data.DataColumn("Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnTelefono = new global::System.Data.DataColumn("Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnFactura_Numero = new global::System.Data.DataColumn("Factura_Numero", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Numero);
                this.columnFactura_Fecha = new global::System.Data.DataColumn("Factura_Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Fecha);
                this.columnFactura_Dias_Credito = new global::System.Data.DataColumn("Factura_Dias_Credito", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Dias_Credito);
                this.columnFactura_Fecha_Vence = new global::System.Data.DataColumn("Factura_Fecha_Vence", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Fecha_Vence);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
                this.columnTipo_Gastos_DGII = new global::System.Data.DataColumn("Tipo_Gastos_DGII", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Gastos_DGII);
                this.columnOrden_Id = new global::System.Data.DataColumn("Orden_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrden_Id);
                this.columnConcepto = new global::System.Data.DataColumn("Concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcepto);
                this.columnSub_Total = new global::System.Data.DataColumn("Sub_Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total);
                this.columnDescuento = new global::System.Data.DataColumn("Descuento", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescuento);
                this.columnNeto = new global::System.Data.DataColumn("Neto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeto);
                this.columnItbis = new global::System.Data.DataColumn("Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis);
                this.columnOtros_Tipo = new global::System.Data.DataColumn("Otros_Tipo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros_Tipo);
                this.columnOtros = new global::System.Data.DataColumn("Otros", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnRetencion_Itbis = new global::System.Data.DataColumn("Retencion_Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetencion_Itbis);
                this.columnRetencion_Neto = new global::System.Data.DataColumn("Retencion_Neto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetencion_Neto);
                this.columnMonto_APagar = new global::System.Data.DataColumn("Monto_APagar", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_APagar);
                this.columnEntidad_ReEmbolsar_Id = new global::System.Data.DataColumn("Entidad_ReEmbolsar_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_ReEmbolsar_Id);
                this.columnTotal_Debitado = new global::System.Data.DataColumn("Total_Debitado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_Debitado);
                this.columnTotal_ACreditado = new global::System.Data.DataColumn("Total_ACreditado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_ACreditado);
                this.columnMonto_Pendiente = new global::System.Data.DataColumn("Monto_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Pendiente);
                this.columnFecha_Ultimo_Abono = new global::System.Data.DataColumn("Fecha_Ultimo_Abono", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultimo_Abono);
                this.columnForma_Ultimo_Pago = new global::System.Data.DataColumn("Forma_Ultimo_Pago", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Ultimo_Pago);
                this.columnReferencia_Ultimo_Pago = new global::System.Data.DataColumn("Referencia_Ultimo_Pago", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencia_Ultimo_Pago);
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
                this.columnGastos_Fijo_Id = new global::System.Data.DataColumn("Gastos_Fijo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGastos_Fijo_Id);
                this.columnAsiento_Id = new global::System.Data.DataColumn("Asiento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Id);
                this.columnCXP_OrigenId = new global::System.Data.DataColumn("CXP_OrigenId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCXP_OrigenId);
                this.columnMoneda = new global::System.Data.DataColumn("Moneda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoneda);
                this.columnTasa_Cambio = new global::System.Data.DataColumn("Tasa_Cambio", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Cambio);
                this.columnFecha_Requerida = new global::System.Data.DataColumn("Fecha_Requerida", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Requerida);
                this.columnEsNulo = new global::System.Data.DataColumn("EsNulo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsNulo);
                this.columnFecha_Anulado = new global::System.Data.DataColumn("Fecha_Anulado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Anulado);
                this.columnEmpleado_Id = new global::System.Data.DataColumn("Empleado_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpleado_Id);
                this.columnDepartamento_Id = new global::System.Data.DataColumn("Departamento_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartamento_Id);
                this.columnCantidad_Pendiente = new global::System.Data.DataColumn("Cantidad_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad_Pendiente);
                this.columnAprobado_Por = new global::System.Data.DataColumn("Aprobado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAprobado_Por);
                this.columnFecha_Aprobado = new global::System.Data.DataColumn("Fecha_Aprobado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Aprobado);
                this.columnFecha_Rechazado = new global::System.Data.DataColumn("Fecha_Rechazado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Rechazado);
                this.columnDepartamento = new global::System.Data.DataColumn("Departamento", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartamento);
                this.columnEmpleado = new global::System.Data.DataColumn("Empleado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpleado);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCXP_Id,
                                this.columnEmpresa_Id}, true));
                // Inicializar atributos de anulación tipada
                this.columnUnico.AllowDBNull = false;
                this.columnCXP_Id.AllowDBNull = false;
                this.columnModulo.AllowDBNull = false;
                this.columnModulo.MaxLength = 10;
                this.columnProximo.MaxLength = 10;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNombre.MaxLength = 100;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefono.MaxLength = 100;
                this.columnFactura_Numero.MaxLength = 20;
                this.columnNCF.MaxLength = 20;
                this.columnConcepto.MaxLength = 150;
                this.columnForma_Ultimo_Pago.MaxLength = 5;
                this.columnReferencia_Ultimo_Pago.MaxLength = 20;
                this.columnEstatus_Id.MaxLength = 2;
                this.columnEstatus.MaxLength = 50;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                this.columnMoneda.MaxLength = 5;
                this.columnAprobado_Por.MaxLength = 50;
                this.columnDepartamento.MaxLength = 100;
                this.columnEmpleado.ReadOnly = true;
                this.columnEmpleado.MaxLength = 150;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VCOMPRAS_REQUISICIONESRow NewVCOMPRAS_REQUISICIONESRow() {
                return ((VCOMPRAS_REQUISICIONESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VCOMPRAS_REQUISICIONESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(VCOMPRAS_REQUISICIONESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VCOMPRAS_REQUISICIONESRowChanged != null)) {
                    this.VCOMPRAS_REQUISICIONESRowChanged(this, new VCOMPRAS_REQUISICIONESRowChangeEvent(((VCOMPRAS_REQUISICIONESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VCOMPRAS_REQUISICIONESRowChanging != null)) {
                    this.VCOMPRAS_REQUISICIONESRowChanging(this, new VCOMPRAS_REQUISICIONESRowChangeEvent(((VCOMPRAS_REQUISICIONESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VCOMPRAS_REQUISICIONESRowDeleted != null)) {
                    this.VCOMPRAS_REQUISICIONESRowDeleted(this, new VCOMPRAS_REQUISICIONESRowChangeEvent(((VCOMPRAS_REQUISICIONESRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
