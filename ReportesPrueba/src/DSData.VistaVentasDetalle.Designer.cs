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
        public partial class VVENTAS_DETALLEDataTable : global::System.Data.TypedTableBase<VVENTAS_DETALLERow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnIdentificador_Id = base.Columns["Identificador_Id"];
                this.columnEmpresa_Id = base.Columns["Empresa_Id"];
                this.columnOficina_Id = base.Columns["Oficina_Id"];
                this.columnCaja_Id = base.Columns["Caja_Id"];
                this.columnNumero = base.Columns["Numero"];
                this.columnFecha = base.Columns["Fecha"];
                this.columnEntidad_Id = base.Columns["Entidad_Id"];
                this.columnCedulaRNC = base.Columns["CedulaRNC"];
                this.columnNombre = base.Columns["Nombre"];
                this.columnDireccion = base.Columns["Direccion"];
                this.columnTelefonos = base.Columns["Telefonos"];
                this.columnDias_Credito = base.Columns["Dias_Credito"];
                this.columnFecha_Vencimiento = base.Columns["Fecha_Vencimiento"];
                this.columnTipo_NCF = base.Columns["Tipo_NCF"];
                this.columnNCF = base.Columns["NCF"];
                this.columnConcepto = base.Columns["Concepto"];
                this.columnMonto_AlContado = base.Columns["Monto_AlContado"];
                this.columnMonto_ACredito = base.Columns["Monto_ACredito"];
                this.columnEstatus_Id = base.Columns["Estatus_Id"];
                this.columnEstatus = base.Columns["Estatus"];
                this.columnAdicionado_Por = base.Columns["Adicionado_Por"];
                this.columnFecha_Adicionado = base.Columns["Fecha_Adicionado"];
                this.columnVendedor_Id = base.Columns["Vendedor_Id"];
                this.columnProducto_Id = base.Columns["Producto_Id"];
                this.columnDescripcion = base.Columns["Descripcion"];
                this.columnCategoria_Id = base.Columns["Categoria_Id"];
                this.columnUMedida_Id = base.Columns["UMedida_Id"];
                this.columnCantidad = base.Columns["Cantidad"];
                this.columnPrecio_Sin_Itbis = base.Columns["Precio_Sin_Itbis"];
                this.columnPrecio = base.Columns["Precio"];
                this.columnSub_Total = base.Columns["Sub_Total"];
                this.columnDescuento = base.Columns["Descuento"];
                this.columnTasa_Itbis = base.Columns["Tasa_Itbis"];
                this.columnItbis = base.Columns["Itbis"];
                this.columnMonto = base.Columns["Monto"];
                this.columnNivel_Precio = base.Columns["Nivel_Precio"];
                this.columnEsOferta = base.Columns["EsOferta"];
                this.columnNombre_NCF = base.Columns["Nombre_NCF"];
                this.columnEnEfectivo = base.Columns["EnEfectivo"];
                this.columnEnTransferencia = base.Columns["EnTransferencia"];
                this.columnEnTarjeta = base.Columns["EnTarjeta"];
                this.columnEnCheques = base.Columns["EnCheques"];
                this.columnADevolver = base.Columns["ADevolver"];
                this.columnCategoria = base.Columns["Categoria"];
                this.columnMarca_Id = base.Columns["Marca_Id"];
                this.columnMarca = base.Columns["Marca"];
                this.columnNumero_De_Orden = base.Columns["Numero_De_Orden"];
                this.columnCosto = base.Columns["Costo"];
                this.columnBeneficios = base.Columns["Beneficios"];
                this.columnMedida = base.Columns["Medida"];
                this.columnPrecio_Sin_Itbis_US = base.Columns["Precio_Sin_Itbis_US"];
                this.columnPrecio_US = base.Columns["Precio_US"];
                this.columnSub_Total_US = base.Columns["Sub_Total_US"];
                this.columnDescuento_US = base.Columns["Descuento_US"];
                this.columnItbis_US = base.Columns["Itbis_US"];
                this.columnMonto_US = base.Columns["Monto_US"];
                this.columnTasa_Cambio_US = base.Columns["Tasa_Cambio_US"];
                this.columnPorcDescto = base.Columns["PorcDescto"];
                this.columnVSub_Total = base.Columns["VSub_Total"];
                this.columnVDescuento = base.Columns["VDescuento"];
                this.columnVItbis = base.Columns["VItbis"];
                this.columnVMonto = base.Columns["VMonto"];
                this.columnEsNulo = base.Columns["EsNulo"];
                this.columnUnico = base.Columns["Unico"];
                this.columnNombre_Usuario = base.Columns["Nombre_Usuario"];
                this.columnMensaje_Factura = base.Columns["Mensaje_Factura"];
                this.columnTipo_Detalle = base.Columns["Tipo_Detalle"];
                this.columnNombre_Vendedor = base.Columns["Nombre_Vendedor"];
                this.columnNCF_Valido_Hasta = base.Columns["NCF_Valido_Hasta"];
                this.columnNum_Refencia = base.Columns["Num_Refencia"];
                this.columnCodigo_dgii = base.Columns["Codigo_dgii"];
                this.columnIndicador_Facturacion = base.Columns["Indicador_Facturacion"];
                this.columnDGII_Track_Id = base.Columns["DGII_Track_Id"];
                this.columnDGII_Estado = base.Columns["DGII_Estado"];
                this.columnDGII_EsRenviado = base.Columns["DGII_EsRenviado"];
                this.columnComentario = base.Columns["Comentario"];
                this.columnDGII_CodigoSeguridadeCF = base.Columns["DGII_CodigoSeguridadeCF"];
                this.columnUrl_Consulta_Timbre = base.Columns["Url_Consulta_Timbre"];
                this.columnDGII_FechaFirmaDigital = base.Columns["DGII_FechaFirmaDigital"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnIdentificador_Id = new global::System.Data.DataColumn("Identificador_Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentificador_Id);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnCaja_Id = new global::System.Data.DataColumn("Caja_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaja_Id);
                this.columnNumero = new global::System.Data.DataColumn("Numero", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnNombre = new global::System.Data.DataColumn("Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnTelefonos = new global::System.Data.DataColumn("Telefonos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefonos);
                this.columnDias_Credito = new global::System.Data.DataColumn("Dias_Credito", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Credito);
                this.columnFecha_Vencimiento = new global::System.Data.DataColumn("Fecha_Vencimiento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Vencimiento);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnNCF = new global::System.Data.DataColumn("NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF);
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
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnVendedor_Id = new global::System.Data.DataColumn("Vendedor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Id);
                this.columnProducto_Id = new global::System.Data.DataColumn("Producto_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProducto_Id);
                this.columnDescripcion = new global::System.Data.DataColumn("Descripcion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion);
                this.columnCategoria_Id = new global::System.Data.DataColumn("Categoria_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoria_Id);
                this.columnUMedida_Id = new global::System.Data.DataColumn("UMedida_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUMedida_Id);
                this.columnCantidad = new global::System.Data.DataColumn("Cantidad", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad);
                this.columnPrecio_Sin_Itbis = new global::System.Data.DataColumn("Precio_Sin_Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecio_Sin_Itbis);
                this.columnPrecio = new global::System.Data.DataColumn("Precio", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecio);
                this.columnSub_Total = new global::System.Data.DataColumn("Sub_Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total);
                this.columnDescuento = new global::System.Data.DataColumn("Descuento", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescuento);
                this.columnTasa_Itbis = new global::System.Data.DataColumn("Tasa_Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Itbis);
                this.columnItbis = new global::System.Data.DataColumn("Itbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis);
                this.columnMonto = new global::System.Data.DataColumn("Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto);
                this.columnNivel_Precio = new global::System.Data.DataColumn("Nivel_Precio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNivel_Precio);
                this.columnEsOferta = new global::System.Data.DataColumn("EsOferta", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsOferta);
                this.columnNombre_NCF = new global::System.Data.DataColumn("Nombre_NCF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre_NCF);
                this.columnEnEfectivo = new global::System.Data.DataColumn("EnEfectivo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnEfectivo);
                this.columnEnTransferencia = new global::System.Data.DataColumn("EnTransferencia", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTransferencia);
                this.columnEnTarjeta = new global::System.Data.DataColumn("EnTarjeta", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnTarjeta);
                this.columnEnCheques = new global::System.Data.DataColumn("EnCheques", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnCheques);
                this.columnADevolver = new global::System.Data.DataColumn("ADevolver", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADevolver);
                this.columnCategoria = new global::System.Data.DataColumn("Categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoria);
                this.columnMarca_Id = new global::System.Data.DataColumn("Marca_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMarca_Id);
                this.columnMarca = new global::System.Data.DataColumn("Marca", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMarca);
                this.columnNumero_De_Orden = new global::System.Data.DataColumn("Numero_De_Orden", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero_De_Orden);
                this.columnCosto = new global::System.Data.DataColumn("Costo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCosto);
                this.columnBeneficios = new global::System.Data.DataColumn("Beneficios", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBeneficios);
                this.columnMedida = new global::System.Data.DataColumn("Medida", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMedida);
                this.columnPrecio_Sin_Itbis_US = new global::System.Data.DataColumn("Precio_Sin_Itbis_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecio_Sin_Itbis_US);
                this.columnPrecio_US = new global::System.Data.DataColumn("Precio_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecio_US);
                this.columnSub_Total_US = new global::System.Data.DataColumn("Sub_Total_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSub_Total_US);
                this.columnDescuento_US = new global::System.Data.DataColumn("Descuento_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescuento_US);
                this.columnItbis_US = new global::System.Data.DataColumn("Itbis_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItbis_US);
                this.columnMonto_US = new global::System.Data.DataColumn("Monto_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_US);
                this.columnTasa_Cambio_US = new global::System.Data.DataColumn("Tasa_Cambio_US", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Cambio_US);
                this.columnPorcDescto = new global::System.Data.DataColumn("PorcDescto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorcDescto);
                this.columnVSub_Total = new global::System.Data.DataColumn("VSub_Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSub_Total);
                this.columnVDescuento = new global::System.Data.DataColumn("VDescuento", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVDescuento);
                this.columnVItbis = new global::System.Data.DataColumn("VItbis", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVItbis);
                this.columnVMonto = new global::System.Data.DataColumn("VMonto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVMonto);
                this.columnEsNulo = new global::System.Data.DataColumn("EsNulo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsNulo);
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnNombre_Usuario = new global::System.Data.DataColumn("Nombre_Usuario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre_Usuario);
                this.columnMensaje_Factura = new global::System.Data.DataColumn("Mensaje_Factura", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMensaje_Factura);
                this.columnTipo_Detalle = new global::System.Data.DataColumn("Tipo_Detalle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Detalle);
                this.columnNombre_Vendedor = new global::System.Data.DataColumn("Nombre_Vendedor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre_Vendedor);
                this.columnNCF_Valido_Hasta = new global::System.Data.DataColumn("NCF_Valido_Hasta", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNCF_Valido_Hasta);
                this.columnNum_Refencia = new global::System.Data.DataColumn("Num_Refencia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNum_Refencia);
                this.columnCodigo_dgii = new global::System.Data.DataColumn("Codigo_dgii", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_dgii);
                this.columnIndicador_Facturacion = new global::System.Data.DataColumn("Indicador_Facturacion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndicador_Facturacion);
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
                this.columnDGII_FechaFirmaDigital = new global::System.Data.DataColumn("DGII_FechaFirmaDigital", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDGII_FechaFirmaDigital);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIdentificador_Id,
                                this.columnEmpresa_Id}, true));
                this.columnIdentificador_Id.AllowDBNull = false;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnOficina_Id.AllowDBNull = false;
                this.columnNumero.AllowDBNull = false;
                this.columnFecha.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnNombre.MaxLength = 150;
                this.columnDireccion.MaxLength = 150;
                this.columnTelefonos.MaxLength = 60;
                this.columnNCF.MaxLength = 19;
                this.columnConcepto.MaxLength = 150;
                this.columnEstatus_Id.AllowDBNull = false;
                this.columnEstatus_Id.MaxLength = 1;
                this.columnEstatus.AllowDBNull = false;
                this.columnEstatus.MaxLength = 50;
                this.columnAdicionado_Por.AllowDBNull = false;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnFecha_Adicionado.AllowDBNull = false;
                this.columnDescripcion.MaxLength = 255;
                this.columnNivel_Precio.MaxLength = 1;
                this.columnNombre_NCF.ReadOnly = true;
                this.columnNombre_NCF.MaxLength = 100;
                this.columnCategoria.MaxLength = 150;
                this.columnMarca_Id.ReadOnly = true;
                this.columnMarca.ReadOnly = true;
                this.columnMarca.MaxLength = 1;
                this.columnNumero_De_Orden.MaxLength = 60;
                this.columnCosto.ReadOnly = true;
                this.columnBeneficios.ReadOnly = true;
                this.columnMedida.ReadOnly = true;
                this.columnMedida.MaxLength = 10;
                this.columnEsNulo.ReadOnly = true;
                this.columnUnico.AllowDBNull = false;
                this.columnNombre_Usuario.ReadOnly = true;
                this.columnNombre_Usuario.MaxLength = 150;
                this.columnMensaje_Factura.ReadOnly = true;
                this.columnMensaje_Factura.MaxLength = 150;
                this.columnTipo_Detalle.ReadOnly = true;
                this.columnTipo_Detalle.MaxLength = 5;
                this.columnNombre_Vendedor.ReadOnly = true;
                this.columnNombre_Vendedor.MaxLength = 150;
                this.columnNum_Refencia.MaxLength = 80;
                this.columnCodigo_dgii.ReadOnly = true;
                this.columnIndicador_Facturacion.AllowDBNull = false;
                this.columnDGII_Track_Id.MaxLength = 50;
                this.columnDGII_Estado.MaxLength = 50;
                this.columnComentario.MaxLength = 2147483647;
                this.columnDGII_CodigoSeguridadeCF.MaxLength = 50;
                this.columnUrl_Consulta_Timbre.MaxLength = 1000;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VVENTAS_DETALLERow NewVVENTAS_DETALLERow() {
                return ((VVENTAS_DETALLERow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VVENTAS_DETALLERow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(VVENTAS_DETALLERow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VVENTAS_DETALLERowChanged != null)) {
                    this.VVENTAS_DETALLERowChanged(this, new VVENTAS_DETALLERowChangeEvent(((VVENTAS_DETALLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VVENTAS_DETALLERowChanging != null)) {
                    this.VVENTAS_DETALLERowChanging(this, new VVENTAS_DETALLERowChangeEvent(((VVENTAS_DETALLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VVENTAS_DETALLERowDeleted != null)) {
                    this.VVENTAS_DETALLERowDeleted(this, new VVENTAS_DETALLERowChangeEvent(((VVENTAS_DETALLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VVENTAS_DETALLERowDeleting != null)) {
                    this.VVENTAS_DETALLERowDeleting(this, new VVENTAS_DETALLERowChangeEvent(((VVENTAS_DETALLERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveVVENTAS_DETALLERow(VVENTAS_DETALLERow row) {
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
                attribute2.FixedValue = "VVENTAS_DETALLEDataTable";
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
    }
}
