namespace ReportesPrueba {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet {
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
public partial class TVENTASDataTable : global::System.Data.TypedTableBase<TVENTASRow> {
[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Itbis_PercibidoColumn {
    get {
        return this.columnItbis_Percibido;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Retencion_RentaColumn {
    get {
        return this.columnRetencion_Renta;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn ISR_PercibidoColumn {
    get {
        return this.columnISR_Percibido;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Impuesto_Selectivo_ConsumoColumn {
    get {
        return this.columnImpuesto_Selectivo_Consumo;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Otros_ImpuestosColumn {
    get {
        return this.columnOtros_Impuestos;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Propina_LegalColumn {
    get {
        return this.columnPropina_Legal;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn EnBonosColumn {
    get {
        return this.columnEnBonos;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn EnPermutaColumn {
    get {
        return this.columnEnPermuta;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn EnOtrosColumn {
    get {
        return this.columnEnOtros;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn DGII_Track_IdColumn {
    get {
        return this.columnDGII_Track_Id;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn DGII_EstadoColumn {
    get {
        return this.columnDGII_Estado;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn DGII_EsRenviadoColumn {
    get {
        return this.columnDGII_EsRenviado;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn ComentarioColumn {
    get {
        return this.columnComentario;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn DGII_CodigoSeguridadeCFColumn {
    get {
        return this.columnDGII_CodigoSeguridadeCF;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public global::System.Data.DataColumn Url_Consulta_TimbreColumn {
    get {
        return this.columnUrl_Consulta_Timbre;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
[global::System.ComponentModel.Browsable(false)]
public int Count {
    get {
        return this.Rows.Count;
    }
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public TVENTASRow this[int index] {
    get {
        return ((TVENTASRow)(this.Rows[index]));
    }
}

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public event TVENTASRowChangeEventHandler TVENTASRowChanging;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public event TVENTASRowChangeEventHandler TVENTASRowChanged;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public event TVENTASRowChangeEventHandler TVENTASRowDeleting;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public event TVENTASRowChangeEventHandler TVENTASRowDeleted;

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public void AddTVENTASRow(TVENTASRow row) {
    this.Rows.Add(row);
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public TVENTASRow AddTVENTASRow(long Identificador_Id, int Empresa_Id, int Oficina_Id, int Caja_Id, int Operacion, int Numero, System.DateTime Fecha, int Entidad_Id, string CedulaRNC, string Nivel_Precio, string Nombre, string Direccion, string Telefonos, string Numero_De_Orden, int Dias_Credito, System.DateTime Fecha_Vencimiento, int Tipo_NCF, string NCF, decimal Sub_Total, decimal Descuento, decimal Neto, decimal Itbis, decimal Monto, string Concepto, decimal Monto_AlContado, decimal Monto_ACredito, string Estatus_Id, string Estatus, string Proximo, int Asiento_Id, bool EsAmortizado, string Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.DateTime Fecha_Modificado, int Vendedor_Id, decimal EnEfectivo, decimal EnTransferencia, decimal EnCheques, decimal EnTarjeta, decimal ADevolver, int Apertura_Caja_No, bool EsNulo, string Anulado_Por, System.DateTime Fecha_Anulado, int Motivo_IdAnula, string Comentario_Anula, int Nota_Credito_No, decimal Nota_Credito_Monto, string Codigo_Cliente_Ant, string Codigo_Venta_Ant, decimal Sub_Total_US, decimal Descuento_US, decimal Neto_US, decimal Monto_US, decimal Monto_AlContado_US, decimal Monto_ACredito_US, decimal EnEfectivo_US, decimal EnTransferencia_US, decimal EnCheques_US, decimal EnTarjeta_US, decimal ADevolver_US, decimal Tasa_Cambio_US, decimal Itbis_US, int Moneda_Id, string Moneda, string Vendedor_Nombre, long Asiento_Anula_Id, int Tipo, long Documento_Id, decimal PorcDescto, decimal Total_Costo, string Smart_UID, int Asiento_Costo_Id, System.DateTime NCF_Valido_Hasta, int Tipo_Ingreso_DGII, System.DateTime Fecha_Retencion, decimal Itbis_Retenido, decimal Itbis_Percibido, decimal Retencion_Renta, decimal ISR_Percibido, decimal Impuesto_Selectivo_Consumo, decimal Otros_Impuestos, decimal Propina_Legal, decimal EnBonos, decimal EnPermuta, decimal EnOtros, string DGII_Track_Id, string DGII_Estado, bool DGII_EsRenviado, string Comentario, string DGII_CodigoSeguridadeCF, string Url_Consulta_Timbre) {
    TVENTASRow rowTVENTASRow = ((TVENTASRow)(this.NewRow()));
    object[] columnValuesArray = new object[] {
            null,
            Identificador_Id,
            Empresa_Id,
            Oficina_Id,
            Caja_Id,
            Operacion,
            Numero,
            Fecha,
            Entidad_Id,
            CedulaRNC,
            Nivel_Precio,
            Nombre,
            Direccion,
            Telefonos,
            Numero_De_Orden,
            Dias_Credito,
            Fecha_Vencimiento,
            Tipo_NCF,
            NCF,
            Sub_Total,
            Descuento,
            Neto,
            Itbis,
            Monto,
            Concepto,
            Monto_AlContado,
            Monto_ACredito,
            Estatus_Id,
            Estatus,
            Proximo,
            Asiento_Id,
            EsAmortizado,
            Prestamo_Id,
            Adicionado_Por,
            Fecha_Adicionado,
            Modificado_Por,
            Fecha_Modificado,
            Vendedor_Id,
            EnEfectivo,
            EnTransferencia,
            EnCheques,
            EnTarjeta,
            ADevolver,
            Apertura_Caja_No,
            EsNulo,
            Anulado_Por,
            Fecha_Anulado,
            Motivo_IdAnula,
            Comentario_Anula,
            Nota_Credito_No,
            Nota_Credito_Monto,
            Codigo_Cliente_Ant,
            Codigo_Venta_Ant,
            Sub_Total_US,
            Descuento_US,
            Neto_US,
            Monto_US,
            Monto_AlContado_US,
            Monto_ACredito_US,
            EnEfectivo_US,
            EnTransferencia_US,
            EnCheques_US,
            EnTarjeta_US,
            ADevolver_US,
            Tasa_Cambio_US,
            Itbis_US,
            Moneda_Id,
            Moneda,
            Vendedor_Nombre,
            Asiento_Anula_Id,
            Tipo,
            Documento_Id,
            PorcDescto,
            Total_Costo,
            Smart_UID,
            Asiento_Costo_Id,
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
            EnOtros,
            DGII_Track_Id,
            DGII_Estado,
            DGII_EsRenviado,
            Comentario,
            DGII_CodigoSeguridadeCF,
            Url_Consulta_Timbre};
    rowTVENTASRow.ItemArray = columnValuesArray;
    this.Rows.Add(rowTVENTASRow);
    return rowTVENTASRow;
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public TVENTASRow FindByIdentificador_IdEmpresa_Id(long Identificador_Id, int Empresa_Id) {
    return ((TVENTASRow)(this.Rows.Find(new object[] {
                Identificador_Id,
                Empresa_Id})));
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
public override global::System.Data.DataTable Clone() {
    TVENTASDataTable cln = ((TVENTASDataTable)(base.Clone()));
    cln.InitVars();
    return cln;
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
protected override global::System.Data.DataTable CreateInstance() {
    return new TVENTASDataTable();
}

[global::System.Diagnostics.DebuggerNonUserCode()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
internal void InitVars() {
    this.columnUnico = base.Columns["Unico"];
    this.columnIdentificador_Id = base.Columns["Identificador_Id"];
    this.columnEmpresa_Id = base.Columns["Empresa_Id"];
    this.columnOficina_Id = base.Columns["Oficina_Id"];
    this.columnCaja_Id = base.Columns["Caja_Id"];
    this.columnOperacion = base.Columns["Operacion"];
    this.columnNumero = base.Columns["Numero"];
    this.columnFecha = base.Columns["Fecha"];
    this.columnEntidad_Id = base.Columns["Entidad_Id"];
    this.columnCedulaRNC = base.Columns["CedulaRNC"];
    this.columnNivel_Precio = base.Columns["Nivel_Precio"];
    this.columnNombre = base.Columns["Nombre"];
    this.columnDireccion = base.Columns["Direccion"];
    this.columnTelefonos = base.Columns["Telefonos"];
    this.columnNumero_De_Orden = base.Columns["Numero_De_Orden"];
    this.columnDias_Credito = base.Columns["Dias_Credito"];
    this.columnFecha_Vencimiento = base.Columns["Fecha_Vencimiento"];
    this.columnTipo_NCF = base.Columns["Tipo_NCF"];
    this.columnNCF = base.Columns["NCF"];
    this.columnSub_Total = base.Columns["Sub_Total"];
    this.columnDescuento = base.Columns["Descuento"];
    this.columnNeto = base.Columns["Neto"];
    this.columnItbis = base.Columns["Itbis"];
    this.columnMonto = base.Columns["Monto"];
    this.columnConcepto = base.Columns["Concepto"];
    this.columnMonto_AlContado = base.Columns["Monto_AlContado"];
    this.columnMonto_ACredito = base.Columns["Monto_ACredito"];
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
    this.columnEsNulo = base.Columns["EsNulo"];
    this.columnAnulado_Por = base.Columns["Anulado_Por"];
    this.columnFecha_Anulado = base.Columns["Fecha_Anulado"];
    this.columnMotivo_IdAnula = base.Columns["Motivo_IdAnula"];
    this.columnComentario_Anula = base.Columns["Comentario_Anula"];
    this.columnNota_Credito_No = base.Columns["Nota_Credito_No"];
    this.columnNota_Credito_Monto = base.Columns["Nota_Credito_Monto"];
    this.columnCodigo_Cliente_Ant = base.Columns["Codigo_Cliente_Ant"];
    this.columnCodigo_Venta_Ant = base.Columns["Codigo_Venta_Ant"];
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
    this.columnAsiento_Anula_Id = base.Columns["Asiento_Anula_Id"];
    this.columnTipo = base.Columns["Tipo"];
    this.columnDocumento_Id = base.Columns["Documento_Id"];
    this.columnPorcDescto = base.Columns["PorcDescto"];
    this.columnTotal_Costo = base.Columns["Total_Costo"];
    this.columnSmart_UID = base.Columns["Smart_UID"];
    this.columnAsiento_Costo_Id = base.Columns["Asiento_Costo_Id"];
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
    this.columnDGII_Track_Id = base.Columns["DGII_Track_Id"];
    this.columnDGII_Estado = base.Columns["DGII_Estado"];
    this.columnDGII_EsRenviado = base.Columns["DGII_EsRenviado"];
    this.columnComentario = base.Columns["Comentario"];
    this.columnDGII_CodigoSeguridadeCF = base.Columns["DGII_CodigoSeguridadeCF"];
    this.columnUrl_Consulta_Timbre = base.Columns["Url_Consulta_Timbre"];
}
        }
    }
}
