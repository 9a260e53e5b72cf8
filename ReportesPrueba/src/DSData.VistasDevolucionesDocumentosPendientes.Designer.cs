#pragma warning disable 1591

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
        public partial class VDEVOLUCIONES_DETALLESDataTable : global::System.Data.TypedTableBase<VDEVOLUCIONES_DETALLESRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnIdentificador_Id = new global::System.Data.DataColumn("Identificador_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificador_Id);
                this.columnFactura_Id = new global::System.Data.DataColumn("Factura_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Id);
                this.columnFactura_No = new global::System.Data.DataColumn("Factura_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_No);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnANombre = new global::System.Data.DataColumn("ANombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnANombre);
                this.columnTelefono1 = new global::System.Data.DataColumn("Telefono1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono1);
                this.columnTelefono2 = new global::System.Data.DataColumn("Telefono2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono2);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnNCF_Modificado = new global::System.Data.DataColumn("NCF_Modificado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF_Modificado);
                this.columnTipoNCF = new global::System.Data.DataColumn("TipoNCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipoNCF);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
                this.columnSub_Total = new global::System.Data.DataColumn("Sub_Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total);
                this.columnTotal_Itbis = new global::System.Data.DataColumn("Total_Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_Itbis);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnComentario = new global::System.Data.DataColumn("Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComentario);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnEstatus = new global::System.Data.DataColumn("Estatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus);
                this.columnEstatus_Id = new global::System.Data.DataColumn("Estatus_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus_Id);
                this.columnEsAplicado = new global::System.Data.DataColumn("EsAplicado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsAplicado);
                this.columnEsNulo = new global::System.Data.DataColumn("EsNulo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsNulo);
                this.columnAsiento_Id = new global::System.Data.DataColumn("Asiento_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAsiento_Id);
                this.columnConcepto = new global::System.Data.DataColumn("Concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcepto);
                this.columnTipo = new global::System.Data.DataColumn("Tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo);
                this.columnFactura_Monto = new global::System.Data.DataColumn("Factura_Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_Monto);
                this.columnPorcDescto = new global::System.Data.DataColumn("PorcDescto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorcDescto);
                this.columnAnulado_Por = new global::System.Data.DataColumn("Anulado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnulado_Por);
                this.columnFecha_Anulado = new global::System.Data.DataColumn("Fecha_Anulado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Anulado);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnProducto_Id = new global::System.Data.DataColumn("Producto_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProducto_Id);
                this.columnDescripcion = new global::System.Data.DataColumn("Descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion);
                this.columnCantidad = new global::System.Data.DataColumn("Cantidad", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad);
                this.columnPrecio = new global::System.Data.DataColumn("Precio", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecio);
                this.columnSub_Total_D = new global::System.Data.DataColumn("Sub_Total_D", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total_D);
                this.columnTasa_Itbis = new global::System.Data.DataColumn("Tasa_Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Itbis);
                this.columnItbis = new global::System.Data.DataColumn("Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis);
                this.columnTotal_D = new global::System.Data.DataColumn("Total_D", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_D);
                this.columnMedida = new global::System.Data.DataColumn("Medida", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMedida);
                this.columnExpr1 = new global::System.Data.DataColumn("Expr1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr1);
                this.columnExpr2 = new global::System.Data.DataColumn("Expr2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr2);
                this.columnExpr3 = new global::System.Data.DataColumn("Expr3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr3);
                this.columnExpr4 = new global::System.Data.DataColumn("Expr4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr4);
                this.columnExpr5 = new global::System.Data.DataColumn("Expr5", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr5);
                this.columnExpr6 = new global::System.Data.DataColumn("Expr6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr6);
                this.columnExpr7 = new global::System.Data.DataColumn("Expr7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr7);
                this.columnExpr8 = new global::System.Data.DataColumn("Expr8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr8);
                this.columnExpr9 = new global::System.Data.DataColumn("Expr9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr9);
                this.columnExpr10 = new global::System.Data.DataColumn("Expr10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr10);
                this.columnExpr11 = new global::System.Data.DataColumn("Expr11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr11);
                this.columnExpr12 = new global::System.Data.DataColumn("Expr12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr12);
                this.columnExpr13 = new global::System.Data.DataColumn("Expr13", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr13);
                this.columnExpr14 = new global::System.Data.DataColumn("Expr14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr14);
                this.columnExpr15 = new global::System.Data.DataColumn("Expr15", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr15);
                this.columnExpr16 = new global::System.Data.DataColumn("Expr16", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr16);
                this.columnExpr17 = new global::System.Data.DataColumn("Expr17", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr17);
                this.columnExpr18 = new global::System.Data.DataColumn("Expr18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr18);
                this.columnExpr19 = new global::System.Data.DataColumn("Expr19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr19);
                this.columnExpr20 = new global::System.Data.DataColumn("Expr20", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr20);
                this.columnExpr21 = new global::System.Data.DataColumn("Expr21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr21);
                this.columnExpr22 = new global::System.Data.DataColumn("Expr22", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr22);
                this.columnExpr23 = new global::System.Data.DataColumn("Expr23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr23);
                this.columnExpr24 = new global::System.Data.DataColumn("Expr24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr24);
                this.columnExpr25 = new global::System.Data.DataColumn("Expr25", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr25);
                this.columnExpr26 = new global::System.Data.DataColumn("Expr26", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr26);
                this.columnExpr27 = new global::System.Data.DataColumn("Expr27", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr27);
                this.columnExpr28 = new global::System.Data.DataColumn("Expr28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr28);
                this.columnExpr29 = new global::System.Data.DataColumn("Expr29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr29);
                this.columnExpr30 = new global::System.Data.DataColumn("Expr30", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr30);
                this.columnExpr31 = new global::System.Data.DataColumn("Expr31", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr31);
                this.columnExpr32 = new global::System.Data.DataColumn("Expr32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr32);
                this.columnExpr33 = new global::System.Data.DataColumn("Expr33", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr33);
                this.columnExpr34 = new global::System.Data.DataColumn("Expr34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr34);
                this.columnExpr35 = new global::System.Data.DataColumn("Expr35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr35);
                this.columnExpr36 = new global::System.Data.DataColumn("Expr36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr36);
                this.columnExpr37 = new global::System.Data.DataColumn("Expr37", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr37);
                this.columnExpr38 = new global::System.Data.DataColumn("Expr38", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr38);
                this.columnExpr39 = new global::System.Data.DataColumn("Expr39", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr39);
                this.columnExpr40 = new global::System.Data.DataColumn("Expr40", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr40);
                this.columnExpr41 = new global::System.Data.DataColumn("Expr41", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr41);
                this.columnExpr42 = new global::System.Data.DataColumn("Expr42", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr42);
                this.columnExpr43 = new global::System.Data.DataColumn("Expr43", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr43);
                this.columnUrl_Consulta_Timbre = new global::System.Data.DataColumn("Url_Consulta_Timbre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrl_Consulta_Timbre);
                this.columnDGII_FechaFirmaDigital = new global::System.Data.DataColumn("DGII_FechaFirmaDigital", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_FechaFirmaDigital);
                this.columnDGII_Track_Id = new global::System.Data.DataColumn("DGII_Track_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Track_Id);
                this.columnDGII_Estado = new global::System.Data.DataColumn("DGII_Estado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_Estado);
                this.columnDGII_EsRenviado = new global::System.Data.DataColumn("DGII_EsRenviado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_EsRenviado);
                this.columnDGII_CodigoSeguridadeCF = new global::System.Data.DataColumn("DGII_CodigoSeguridadeCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_CodigoSeguridadeCF);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIdentificador_Id,
                                this.columnEmpresa_Id}, true));
                this.columnUnico.AllowDBNull = false;
                this.columnIdentificador_Id.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnANombre.MaxLength = 150;
                this.columnTelefono1.MaxLength = 20;
                this.columnTelefono2.MaxLength = 20;
                this.columnDireccion.MaxLength = 150;
                this.columnNCF_Modificado.MaxLength = 20;
                this.columnNCF.MaxLength = 20;
                this.columnComentario.MaxLength = 150;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                this.columnEstatus.MaxLength = 50;
                this.columnEstatus_Id.MaxLength = 1;
                this.columnEsAplicado.AllowDBNull = false;
                this.columnEsNulo.AllowDBNull = false;
                this.columnConcepto.MaxLength = 150;
                this.columnTipo.MaxLength = 10;
                this.columnAnulado_Por.MaxLength = 50;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnDescripcion.ReadOnly = true;
                this.columnDescripcion.MaxLength = 150;
                this.columnSub_Total_D.ReadOnly = true;
                this.columnItbis.ReadOnly = true;
                this.columnTotal_D.ReadOnly = true;
                this.columnMedida.MaxLength = 10;
                this.columnExpr1.AllowDBNull = false;
                this.columnExpr2.AllowDBNull = false;
                this.columnExpr7.MaxLength = 20;
                this.columnExpr8.MaxLength = 150;
                this.columnExpr9.MaxLength = 20;
                this.columnExpr10.MaxLength = 20;
                this.columnExpr11.MaxLength = 150;
                this.columnExpr12.MaxLength = 20;
                this.columnExpr14.MaxLength = 20;
                this.columnExpr18.MaxLength = 150;
                this.columnExpr19.MaxLength = 50;
                this.columnExpr21.MaxLength = 50;
                this.columnExpr23.MaxLength = 50;
                this.columnExpr24.MaxLength = 1;
                this.columnExpr25.AllowDBNull = false;
                this.columnExpr26.AllowDBNull = false;
                this.columnExpr28.MaxLength = 150;
                this.columnExpr29.MaxLength = 10;
                this.columnExpr32.MaxLength = 50;
                this.columnExpr34.AllowDBNull = false;
                this.columnExpr36.ReadOnly = true;
                this.columnExpr36.MaxLength = 150;
                this.columnExpr39.ReadOnly = true;
                this.columnExpr41.ReadOnly = true;
                this.columnExpr42.ReadOnly = true;
                this.columnExpr43.MaxLength = 10;
                this.columnUrl_Consulta_Timbre.MaxLength = 1000;
                this.columnDGII_Track_Id.MaxLength = 50;
                this.columnDGII_Estado.MaxLength = 50;
                this.columnDGII_CodigoSeguridadeCF.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VDEVOLUCIONES_DETALLESRow NewVDEVOLUCIONES_DETALLESRow() {
                return ((VDEVOLUCIONES_DETALLESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VDEVOLUCIONES_DETALLESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(VDEVOLUCIONES_DETALLESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VDEVOLUCIONES_DETALLESRowChanged != null)) {
                    this.VDEVOLUCIONES_DETALLESRowChanged(this, new VDEVOLUCIONES_DETALLESRowChangeEvent(((VDEVOLUCIONES_DETALLESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VDEVOLUCIONES_DETALLESRowChanging != null)) {
                    this.VDEVOLUCIONES_DETALLESRowChanging(this, new VDEVOLUCIONES_DETALLESRowChangeEvent(((VDEVOLUCIONES_DETALLESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VDEVOLUCIONES_DETALLESRowDeleted != null)) {
                    this.VDEVOLUCIONES_DETALLESRowDeleted(this, new VDEVOLUCIONES_DETALLESRowChangeEvent(((VDEVOLUCIONES_DETALLESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VDEVOLUCIONES_DETALLESRowDeleting != null)) {
                    this.VDEVOLUCIONES_DETALLESRowDeleting(this, new VDEVOLUCIONES_DETALLESRowChangeEvent(((VDEVOLUCIONES_DETALLESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveVDEVOLUCIONES_DETALLESRow(VDEVOLUCIONES_DETALLESRow row) {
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
                attribute2.FixedValue = "VDEVOLUCIONES_DETALLESDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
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
        public partial class VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable : global::System.Data.TypedTableBase<VDOCUMENTOS_PENDIENTE_AMORTIZARRow> {
            
            private global::System.Data.DataColumn columnUnico;
            
            private global::System.Data.DataColumn columnIdentificador_Id;
            
            private global::System.Data.DataColumn columnTipo;
            
            private global::System.Data.DataColumn columnTipo_Documento;
            
            private global::System.Data.DataColumn columnNumero;
            
            private global::System.Data.DataColumn columnTipo_Garantia;
            
            private global::System.Data.DataColumn columnDescripcion_Garantia;
            
            private global::System.Data.DataColumn columnEmpresa_Id;
            
            private global::System.Data.DataColumn columnOficina_Id;
            
            private global::System.Data.DataColumn columnFecha;
            
            private global::System.Data.DataColumn columnEntidad_Id;
            
            private global::System.Data.DataColumn columnCedulaRNC;
            
            private global::System.Data.DataColumn columnANombre;
            
            private global::System.Data.DataColumn columnTelefonos;
            
            private global::System.Data.DataColumn columnMonto_Aprobado;
            
            private global::System.Data.DataColumn columnPlazo;
            
            private global::System.Data.DataColumn columnTasa_Interes_Anual;
            
            private global::System.Data.DataColumn columnFecha_Primer_Pago;
            
            private global::System.Data.DataColumn columnEvaluador_Id;
            
            private global::System.Data.DataColumn columnCampo_Busqueda;
            
            private global::System.Data.DataColumn columnNombre_Completo;
            
            private global::System.Data.DataColumn columnOficial_Nombre;
            
            private global::System.Data.DataColumn columnSupervisor_Id;
            
            private global::System.Data.DataColumn columnSupervisor_Nombre;
            
            private global::System.Data.DataColumn columnFacturaNo;
            
            private global::System.Data.DataColumn columnSolicitudNO;
            
            private global::System.Data.DataColumn columnEsAmortizacionCreada;

            private global::System.Data.DataColumn columnMonto_Solicitado;

            private global::System.Data.DataColumn columnMonto_Inicial;

            private global::System.Data.DataColumn columnForma_Pago;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable() {
                this.TableName = "VDOCUMENTOS_PENDIENTE_AMORTIZAR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable(global::System.Data.DataTable table) {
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
            [global::System.Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by " +
                "application code.", DiagnosticId="SYSLIB0051")]
            protected VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn Identificador_IdColumn {
                get {
                    return this.columnIdentificador_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public global::System.Data.DataColumn TipoColumn {
                get {
                    return this.columnTipo;
                }
            }
        }
    }
}

#pragma warning restore 1591
