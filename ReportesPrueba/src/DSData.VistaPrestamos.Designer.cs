#pragma warning disable 1591

namespace ReportesPrueba {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class VPRESTAMOSDataTable : global::System.Data.TypedTableBase<VPRESTAMOSRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnUnico = new global::System.Data.DataColumn("Unico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnico);
                this.columnOficina_Id = new global::System.Data.DataColumn("Oficina_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficina_Id);
                this.columnPrestamo_Id = new global::System.Data.DataColumn("Prestamo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrestamo_Id);
                this.columnFecha_Otorgado = new global::System.Data.DataColumn("Fecha_Otorgado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Otorgado);
                this.columnEmpresa_Id = new global::System.Data.DataColumn("Empresa_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpresa_Id);
                this.columnSolicitud_Id = new global::System.Data.DataColumn("Solicitud_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolicitud_Id);
                this.columnFactura_No = new global::System.Data.DataColumn("Factura_No", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactura_No);
                this.columnEntidad_Id = new global::System.Data.DataColumn("Entidad_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntidad_Id);
                this.columnCedulaRNC = new global::System.Data.DataColumn("CedulaRNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCedulaRNC);
                this.columnANombre = new global::System.Data.DataColumn("ANombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnANombre);
                this.columnEsEmpleado = new global::System.Data.DataColumn("EsEmpleado", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsEmpleado);
                this.columnMotivo_Id = new global::System.Data.DataColumn("Motivo_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotivo_Id);
                this.columnCodigo_Motivo_SIB = new global::System.Data.DataColumn("Codigo_Motivo_SIB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Motivo_SIB);
                this.columnTipo_Documento_SIB = new global::System.Data.DataColumn("Tipo_Documento_SIB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Documento_SIB);
                this.columnTipo_Garantia = new global::System.Data.DataColumn("Tipo_Garantia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Garantia);
                this.columnGarantia_Id = new global::System.Data.DataColumn("Garantia_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGarantia_Id);
                this.columnCodigo_Garantia_SIB = new global::System.Data.DataColumn("Codigo_Garantia_SIB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Garantia_SIB);
                this.columnMonto = new global::System.Data.DataColumn("Monto", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto);
                this.columnMoneda_Id = new global::System.Data.DataColumn("Moneda_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoneda_Id);
                this.columnSimbolo_Moneda = new global::System.Data.DataColumn("Simbolo_Moneda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimbolo_Moneda);
                this.columnConcepto = new global::System.Data.DataColumn("Concepto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcepto);
                this.columnPlazo = new global::System.Data.DataColumn("Plazo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlazo);
                this.columnForma_Pago_Capital = new global::System.Data.DataColumn("Forma_Pago_Capital", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Pago_Capital);
                this.columnForma_Pago_Interes = new global::System.Data.DataColumn("Forma_Pago_Interes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Pago_Interes);
                this.columnTasa_Interes_Anual = new global::System.Data.DataColumn("Tasa_Interes_Anual", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Interes_Anual);
                this.columnTipo_Saldo = new global::System.Data.DataColumn("Tipo_Saldo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_Saldo);
                this.columnMonto_Cuota = new global::System.Data.DataColumn("Monto_Cuota", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonto_Cuota);
                this.columnTasa_Demora_Mensual = new global::System.Data.DataColumn("Tasa_Demora_Mensual", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Demora_Mensual);
                this.columnFecha_Primera_Cuota = new global::System.Data.DataColumn("Fecha_Primera_Cuota", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Primera_Cuota);
                this.columnFecha_Termino = new global::System.Data.DataColumn("Fecha_Termino", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Termino);
                this.columnCapital_Pendiente = new global::System.Data.DataColumn("Capital_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_Pendiente);
                this.columnInteres_Pendiente = new global::System.Data.DataColumn("Interes_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_Pendiente);
                this.columnDemora_Pendiente = new global::System.Data.DataColumn("Demora_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemora_Pendiente);
                this.columnOtros_Pendiente = new global::System.Data.DataColumn("Otros_Pendiente", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros_Pendiente);
                this.columnBalance = new global::System.Data.DataColumn("Balance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalance);
                this.columnCapital_P0_30 = new global::System.Data.DataColumn("Capital_P0_30", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_P0_30);
                this.columnCapital_P31_90 = new global::System.Data.DataColumn("Capital_P31_90", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_P31_90);
                this.columnCapital_P91 = new global::System.Data.DataColumn("Capital_P91", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_P91);
                this.columnCapital_Castigado = new global::System.Data.DataColumn("Capital_Castigado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_Castigado);
                this.columnInteres_P0_30 = new global::System.Data.DataColumn("Interes_P0_30", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_P0_30);
                this.columnInteres_P31_90 = new global::System.Data.DataColumn("Interes_P31_90", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_P31_90);
                this.columnInteres_P91_120 = new global::System.Data.DataColumn("Interes_P91_120", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_P91_120);
                this.columnInteres_P121 = new global::System.Data.DataColumn("Interes_P121", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_P121);
                this.columnInteres_Castigado = new global::System.Data.DataColumn("Interes_Castigado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_Castigado);
                this.columnFecha_Ultimo_Abono = new global::System.Data.DataColumn("Fecha_Ultimo_Abono", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultimo_Abono);
                this.columnDias_Atrazo = new global::System.Data.DataColumn("Dias_Atrazo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Atrazo);
                this.columnDias_Atrazo_SIB = new global::System.Data.DataColumn("Dias_Atrazo_SIB", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDias_Atrazo_SIB);
                this.columnEvaluador_Id = new global::System.Data.DataColumn("Evaluador_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEvaluador_Id);
                this.columnEvaluador_Nombre = new global::System.Data.DataColumn("Evaluador_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEvaluador_Nombre);
                this.columnSupervisor_Id = new global::System.Data.DataColumn("Supervisor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupervisor_Id);
                this.columnSupervisor_Nombre = new global::System.Data.DataColumn("Supervisor_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupervisor_Nombre);
                this.columnOficial_Id = new global::System.Data.DataColumn("Oficial_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficial_Id);
                this.columnOficial_Nombre = new global::System.Data.DataColumn("Oficial_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOficial_Nombre);
                this.columnZona_Id = new global::System.Data.DataColumn("Zona_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZona_Id);
                this.columnZona_Nombre = new global::System.Data.DataColumn("Zona_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZona_Nombre);
                this.columnEstatus_Id = new global::System.Data.DataColumn("Estatus_Id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus_Id);
                this.columnEstatus = new global::System.Data.DataColumn("Estatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEstatus);
                this.columnFecha_Cancelado = new global::System.Data.DataColumn("Fecha_Cancelado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Cancelado);
                this.columnClasificacion = new global::System.Data.DataColumn("Clasificacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClasificacion);
                this.columnFecha_Ultimo_Devengo = new global::System.Data.DataColumn("Fecha_Ultimo_Devengo", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ultimo_Devengo);
                this.columnFecha_Proximo_Devengo = new global::System.Data.DataColumn("Fecha_Proximo_Devengo", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Proximo_Devengo);
                this.columnFecha_Proximo_Pago = new global::System.Data.DataColumn("Fecha_Proximo_Pago", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Proximo_Pago);
                this.columnProximo = new global::System.Data.DataColumn("Proximo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProximo);
                this.columnAdicionado_Por = new global::System.Data.DataColumn("Adicionado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdicionado_Por);
                this.columnFecha_Adicionado = new global::System.Data.DataColumn("Fecha_Adicionado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Adicionado);
                this.columnModificado_Por = new global::System.Data.DataColumn("Modificado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificado_Por);
                this.columnFecha_Modificado = new global::System.Data.DataColumn("Fecha_Modificado", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Modificado);
                this.columnCapital_Adjudicado = new global::System.Data.DataColumn("Capital_Adjudicado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_Adjudicado);
                this.columnInteres_Adjudicado = new global::System.Data.DataColumn("Interes_Adjudicado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_Adjudicado);
                this.columnFecha_Ult_Zonificacion = new global::System.Data.DataColumn("Fecha_Ult_Zonificacion", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha_Ult_Zonificacion);
                this.columnNo_Cuota_VP = new global::System.Data.DataColumn("No_Cuota_VP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNo_Cuota_VP);
                this.columnCapital_VP = new global::System.Data.DataColumn("Capital_VP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCapital_VP);
                this.columnInteres_VP = new global::System.Data.DataColumn("Interes_VP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteres_VP);
                this.columnDemora_VP = new global::System.Data.DataColumn("Demora_VP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemora_VP);
                this.columnOtros_VP = new global::System.Data.DataColumn("Otros_VP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtros_VP);
                this.columnTotal_VP = new global::System.Data.DataColumn("Total_VP", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal_VP);
                this.columnRechazado_Por = new global::System.Data.DataColumn("Rechazado_Por", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazado_Por);
                this.columnRechazado_Fecha = new global::System.Data.DataColumn("Rechazado_Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazado_Fecha);
                this.columnRechazado_Comentario = new global::System.Data.DataColumn("Rechazado_Comentario", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRechazado_Comentario);
                this.columnForma_Cobro2 = new global::System.Data.DataColumn("Forma_Cobro2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Cobro2);
                this.columnForma_Cobro = new global::System.Data.DataColumn("Forma_Cobro", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForma_Cobro);
                this.columnCodigo_Anterior = new global::System.Data.DataColumn("Codigo_Anterior", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodigo_Anterior);
                this.columnEmpleado_Id = new global::System.Data.DataColumn("Empleado_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpleado_Id);
                this.columnCantidad_Cuota_Pendiente = new global::System.Data.DataColumn("Cantidad_Cuota_Pendiente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad_Cuota_Pendiente);
                this.columnCantidad_Cuota_Vencida = new global::System.Data.DataColumn("Cantidad_Cuota_Vencida", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad_Cuota_Vencida);
                this.columnCantidad_Cuota_Cobrada = new global::System.Data.DataColumn("Cantidad_Cuota_Cobrada", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCantidad_Cuota_Cobrada);
                this.columnFormula = new global::System.Data.DataColumn("Formula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormula);
                this.columnDescripcion_Formula = new global::System.Data.DataColumn("Descripcion_Formula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion_Formula);
                this.columnDescripcion_Tipo_Garantia = new global::System.Data.DataColumn("Descripcion_Tipo_Garantia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion_Tipo_Garantia);
                this.columnFecha = new global::System.Data.DataColumn("Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFecha);
                this.columnDireccion = new global::System.Data.DataColumn("Direccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDireccion);
                this.columnTelefonos = new global::System.Data.DataColumn("Telefonos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefonos);
                this.columnCampo_Busqueda = new global::System.Data.DataColumn("Campo_Busqueda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCampo_Busqueda);
                this.columnProvincia_Id = new global::System.Data.DataColumn("Provincia_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvincia_Id);
                this.columnProvincia = new global::System.Data.DataColumn("Provincia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvincia);
                this.columnMunicipio_Id = new global::System.Data.DataColumn("Municipio_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMunicipio_Id);
                this.columnMunicipio = new global::System.Data.DataColumn("Municipio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMunicipio);
                this.columnSector_Id = new global::System.Data.DataColumn("Sector_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSector_Id);
                this.columnNombre_Sector = new global::System.Data.DataColumn("Nombre_Sector", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombre_Sector);
                this.columnDescripcion_Frecuencia_Pago = new global::System.Data.DataColumn("Descripcion_Frecuencia_Pago", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion_Frecuencia_Pago);
                this.columnTipo_NCF = new global::System.Data.DataColumn("Tipo_NCF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_NCF);
                this.columnTasa_Interes_Mensual = new global::System.Data.DataColumn("Tasa_Interes_Mensual", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTasa_Interes_Mensual);
                this.columnDescripcion_Sector = new global::System.Data.DataColumn("Descripcion_Sector", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescripcion_Sector);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPrestamo_Id,
                                this.columnEmpresa_Id}, true));
                this.columnUnico.AllowDBNull = false;
                this.columnOficina_Id.AllowDBNull = false;
                this.columnPrestamo_Id.AllowDBNull = false;
                this.columnEmpresa_Id.AllowDBNull = false;
                this.columnCedulaRNC.MaxLength = 20;
                this.columnANombre.MaxLength = 255;
                this.columnCodigo_Motivo_SIB.MaxLength = 20;
                this.columnTipo_Documento_SIB.MaxLength = 10;
                this.columnTipo_Garantia.MaxLength = 3;
                this.columnGarantia_Id.MaxLength = 50;
                this.columnCodigo_Garantia_SIB.MaxLength = 20;
                this.columnSimbolo_Moneda.MaxLength = 5;
                this.columnConcepto.MaxLength = 150;
                this.columnForma_Pago_Capital.MaxLength = 1;
                this.columnForma_Pago_Interes.MaxLength = 1;
                this.columnTipo_Saldo.MaxLength = 1;
                this.columnEvaluador_Nombre.MaxLength = 100;
                this.columnSupervisor_Nombre.MaxLength = 100;
                this.columnOficial_Nombre.MaxLength = 100;
                this.columnZona_Nombre.MaxLength = 100;
                this.columnEstatus_Id.MaxLength = 3;
                this.columnEstatus.MaxLength = 100;
                this.columnClasificacion.MaxLength = 5;
                this.columnProximo.MaxLength = 10;
                this.columnAdicionado_Por.MaxLength = 50;
                this.columnModificado_Por.MaxLength = 50;
                this.columnRechazado_Por.MaxLength = 50;
                this.columnRechazado_Comentario.MaxLength = 150;
                this.columnCodigo_Anterior.MaxLength = 20;
                this.columnFormula.MaxLength = 2;
                this.columnDescripcion_Formula.ReadOnly = true;
                this.columnDescripcion_Formula.MaxLength = 39;
                this.columnDescripcion_Tipo_Garantia.ReadOnly = true;
                this.columnDescripcion_Tipo_Garantia.MaxLength = 100;
                this.columnDireccion.ReadOnly = true;
                this.columnDireccion.MaxLength = 476;
                this.columnTelefonos.ReadOnly = true;
                this.columnTelefonos.MaxLength = 31;
                this.columnCampo_Busqueda.ReadOnly = true;
                this.columnCampo_Busqueda.MaxLength = 8000;
                this.columnProvincia_Id.ReadOnly = true;
                this.columnProvincia.ReadOnly = true;
                this.columnProvincia.MaxLength = 150;
                this.columnMunicipio_Id.ReadOnly = true;
                this.columnMunicipio.ReadOnly = true;
                this.columnMunicipio.MaxLength = 150;
                this.columnSector_Id.ReadOnly = true;
                this.columnNombre_Sector.ReadOnly = true;
                this.columnNombre_Sector.MaxLength = 150;
                this.columnDescripcion_Frecuencia_Pago.ReadOnly = true;
                this.columnDescripcion_Frecuencia_Pago.MaxLength = 17;
                this.columnTipo_NCF.ReadOnly = true;
                this.columnTasa_Interes_Mensual.ReadOnly = true;
                this.columnDescripcion_Sector.ReadOnly = true;
                this.columnDescripcion_Sector.MaxLength = 474;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public VPRESTAMOSRow NewVPRESTAMOSRow() {
                return ((VPRESTAMOSRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VPRESTAMOSRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(VPRESTAMOSRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VPRESTAMOSRowChanged != null)) {
                    this.VPRESTAMOSRowChanged(this, new VPRESTAMOSRowChangeEvent(((VPRESTAMOSRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VPRESTAMOSRowChanging != null)) {
                    this.VPRESTAMOSRowChanging(this, new VPRESTAMOSRowChangeEvent(((VPRESTAMOSRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VPRESTAMOSRowDeleted != null)) {
                    this.VPRESTAMOSRowDeleted(this, new VPRESTAMOSRowChangeEvent(((VPRESTAMOSRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VPRESTAMOSRowDeleting != null)) {
                    this.VPRESTAMOSRowDeleting(this, new VPRESTAMOSRowChangeEvent(((VPRESTAMOSRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveVPRESTAMOSRow(VPRESTAMOSRow row) {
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
                attribute2.FixedValue = "VPRESTAMOSDataTable";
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
    }
}

#pragma warning restore 1591
