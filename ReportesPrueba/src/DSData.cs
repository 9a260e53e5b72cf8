/*
 * Rebuilds this typed DataSet from XML during XML serialization by overriding
 * DataSet.ReadXmlSerializable. When the incoming XML carries its own schema, the dataset is
 * cleared and the XML is read into a plain scratch DataSet. Each table found there under a fixed
 * list of 335 names is then wrapped in its typed table class and added in list order. After that,
 * the scratch set's name, namespace, locale, case and constraint settings are copied over and its
 * rows are merged in. When the XML carries no schema, it is read straight into this instance. Both
 * paths end with InitVars, so it runs once the table collection is final.
 */
namespace ReportesPrueba {

    [global::System.Serializable()][global::System.ComponentModel.DesignerCategoryAttribute("code")][global::System.ComponentModel.ToolboxItem(true)][global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")][global::System.Xml.Serialization.XmlRootAttribute("DSData")][global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]public partial class DSData : global::System.Data.DataSet {
        /// <summary>
        /// DataSet's IXmlSerializable.ReadXml implementation calls this when the dataset is
        /// deserialized as part of a larger XML payload. It returns nothing: its result is the
        /// state this instance is left in. The reader is consumed by exactly one ReadXml call in
        /// whichever branch runs, and it is never rewound. DebuggerNonUserCode makes the debugger
        /// step over the body by default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()][global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // DetermineSchemaSerializationMode inspects the start of the dataset's XML to tell
            // whether it was written with the schema included. IncludeSchema sends control into
            // the rebuild path below. Any other result, in practice ExcludeSchema, falls to the
            // else branch, which relies on the tables this instance already holds and does not
            // rebuild the table collection.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes every table and relation from this instance before anything is
                // added. That is what lets each Tables.Add below succeed, because adding a table
                // whose name is already in the collection throws. It also means that if reading
                // the XML on the next lines throws, the exception leaves this instance empty
                // rather than holding its earlier contents.
                this.Reset();
                // A plain DataSet serves as scratch space. Reading the inline schema into it
                // builds tables, columns and constraints exactly as the XML describes them, with
                // no dependence on the typed classes, and the typed tables are then built from
                // what it read.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Reads the rest of the dataset's XML, schema and data together, into the scratch
                // set using the default read mode. After this call the reader has moved past that
                // content, so this is the only read of it on this path.
                ds.ReadXml(reader);
                // Each table is looked up by name and skipped when the XML did not contain it, so
                // a payload that carries only part of the tables still loads. For example, XML
                // holding just TVENTAS and TVENTAS_DETALLES adds those two typed tables, and every
                // other check in the list passes over with no effect.
                if ((ds.Tables["TACCESOS_OPCIONES_MENU"] != null)) {
                    // The typed table is built from the scratch table and added to the DataSet's
                    // own collection. Additions follow the order of this list, not the order in
                    // which tables appear in the XML, so this list decides each table's index. For
                    // example, if the XML lists TVENTAS before TACCESOS_OPCIONES_MENU,
                    // TACCESOS_OPCIONES_MENU is still added first and ends at index 0, with
                    // TVENTAS at index 1.
                    base.Tables.Add(new TACCESOS_OPCIONES_MENUDataTable(ds.Tables["TACCESOS_OPCIONES_MENU"]));
                }
                if ((ds.Tables["TACCESOS_OPCIONES_X_ROLES"] != null)) {
                    base.Tables.Add(new TACCESOS_OPCIONES_X_ROLESDataTable(ds.Tables["TACCESOS_OPCIONES_X_ROLES"]));
                }
                if ((ds.Tables["TACCESOS_REPORTES_X_ROLES"] != null)) {
                    base.Tables.Add(new TACCESOS_REPORTES_X_ROLESDataTable(ds.Tables["TACCESOS_REPORTES_X_ROLES"]));
                }
                // Whether one table is added never depends on another. If TACCESOS_ROLES is absent
                // but TACCESOS_USUARIOS_X_ROLES is present, only the latter is added. Nothing in
                // this list checks that tables with related names arrive together.
                if ((ds.Tables["TACCESOS_ROLES"] != null)) {
                    base.Tables.Add(new TACCESOS_ROLESDataTable(ds.Tables["TACCESOS_ROLES"]));
                }
                if ((ds.Tables["TACCESOS_SESIONES"] != null)) {
                    base.Tables.Add(new TACCESOS_SESIONESDataTable(ds.Tables["TACCESOS_SESIONES"]));
                }
                if ((ds.Tables["TACCESOS_USUARIOS"] != null)) {
                    base.Tables.Add(new TACCESOS_USUARIOSDataTable(ds.Tables["TACCESOS_USUARIOS"]));
                }
                if ((ds.Tables["TACCESOS_USUARIOS_X_OFICINAS"] != null)) {
                    base.Tables.Add(new TACCESOS_USUARIOS_X_OFICINASDataTable(ds.Tables["TACCESOS_USUARIOS_X_OFICINAS"]));
                }
                if ((ds.Tables["TACCESOS_USUARIOS_X_ROLES"] != null)) {
                    base.Tables.Add(new TACCESOS_USUARIOS_X_ROLESDataTable(ds.Tables["TACCESOS_USUARIOS_X_ROLES"]));
                }
                // Names are matched as whole strings, not as prefixes. The check for
                // TACTIVOS_FIJOS therefore does not pick up TACTIVOS_FIJOS_MOVIMIENTOS or
                // TACTIVOS_FIJOS_TIPOS; each of those has its own block below and is added or
                // skipped on its own.
                if ((ds.Tables["TACTIVOS_FIJOS"] != null)) {
                    base.Tables.Add(new TACTIVOS_FIJOSDataTable(ds.Tables["TACTIVOS_FIJOS"]));
                }
                if ((ds.Tables["TACTIVOS_FIJOS_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TACTIVOS_FIJOS_MOVIMIENTOSDataTable(ds.Tables["TACTIVOS_FIJOS_MOVIMIENTOS"]));
                }
                // Only the table's existence is tested, not its rows. An inline schema that
                // declares TACTIVOS_FIJOS_TIPOS with no data rows still produces a scratch table,
                // so an empty typed table is added here as well.
                if ((ds.Tables["TACTIVOS_FIJOS_TIPOS"] != null)) {
                    base.Tables.Add(new TACTIVOS_FIJOS_TIPOSDataTable(ds.Tables["TACTIVOS_FIJOS_TIPOS"]));
                }
                if ((ds.Tables["TACTIVOS_FIJOS_UBICACIONES"] != null)) {
                    base.Tables.Add(new TACTIVOS_FIJOS_UBICACIONESDataTable(ds.Tables["TACTIVOS_FIJOS_UBICACIONES"]));
                }
                // The eleven blocks from TBANCOS through TBANCOS_TRANS_TIPOS run one after
                // another. When the XML holds all eleven, eleven typed tables are added in this
                // listed order. With only TBANCOS_TRANS and TBANCOS_TRANS_DETALLES present, the
                // collection gains two, in that order.
                if ((ds.Tables["TBANCOS"] != null)) {
                    base.Tables.Add(new TBANCOSDataTable(ds.Tables["TBANCOS"]));
                }
                if ((ds.Tables["TBANCOS_BALANCES"] != null)) {
                    base.Tables.Add(new TBANCOS_BALANCESDataTable(ds.Tables["TBANCOS_BALANCES"]));
                }
                if ((ds.Tables["TBANCOS_CHEQUES_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new TBANCOS_CHEQUES_PREDEFINIDOSDataTable(ds.Tables["TBANCOS_CHEQUES_PREDEFINIDOS"]));
                }
                if ((ds.Tables["TBANCOS_CONCILIACIONES"] != null)) {
                    base.Tables.Add(new TBANCOS_CONCILIACIONESDataTable(ds.Tables["TBANCOS_CONCILIACIONES"]));
                }
                // This block runs whether or not the shorter-named TBANCOS_CONCILIACIONES was
                // found three lines above. The two checks do not consult each other, so either
                // table can be present without the other.
                if ((ds.Tables["TBANCOS_CONCILIACIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TBANCOS_CONCILIACIONES_DETALLESDataTable(ds.Tables["TBANCOS_CONCILIACIONES_DETALLES"]));
                }
                if ((ds.Tables["TBANCOS_CUENTAS_BANCARIAS"] != null)) {
                    base.Tables.Add(new TBANCOS_CUENTAS_BANCARIASDataTable(ds.Tables["TBANCOS_CUENTAS_BANCARIAS"]));
                }
                if ((ds.Tables["TBANCOS_CUENTAS_BANCARIAS_SALDOS"] != null)) {
                    base.Tables.Add(new TBANCOS_CUENTAS_BANCARIAS_SALDOSDataTable(ds.Tables["TBANCOS_CUENTAS_BANCARIAS_SALDOS"]));
                }
                if ((ds.Tables["TBANCOS_SOLICITUD_PAGOS"] != null)) {
                    base.Tables.Add(new TBANCOS_SOLICITUD_PAGOSDataTable(ds.Tables["TBANCOS_SOLICITUD_PAGOS"]));
                }
                if ((ds.Tables["TBANCOS_TRANS"] != null)) {
                    base.Tables.Add(new TBANCOS_TRANSDataTable(ds.Tables["TBANCOS_TRANS"]));
                }
                if ((ds.Tables["TBANCOS_TRANS_DETALLES"] != null)) {
                    base.Tables.Add(new TBANCOS_TRANS_DETALLESDataTable(ds.Tables["TBANCOS_TRANS_DETALLES"]));
                }
                if ((ds.Tables["TBANCOS_TRANS_TIPOS"] != null)) {
                    base.Tables.Add(new TBANCOS_TRANS_TIPOSDataTable(ds.Tables["TBANCOS_TRANS_TIPOS"]));
                }
                // In each block, the string key in the condition and the key passed to the
                // constructor must stay identical. If only one were changed, the check could pass
                // for one table while a different lookup result, possibly null, is handed to the
                // typed constructor.
                if ((ds.Tables["TCAJAS"] != null)) {
                    base.Tables.Add(new TCAJASDataTable(ds.Tables["TCAJAS"]));
                }
                if ((ds.Tables["TCAJAS_APERTURA_CIERRE"] != null)) {
                    base.Tables.Add(new TCAJAS_APERTURA_CIERREDataTable(ds.Tables["TCAJAS_APERTURA_CIERRE"]));
                }
                // Here is a worked index example with nothing listed earlier present. If TCAJAS,
                // TCAJAS_CHICAS and TCAJAS_RECIBOS are in the XML, they take indices 0, 1 and 2.
                // Drop TCAJAS_CHICAS from the XML and TCAJAS_RECIBOS moves down to index 1.
                if ((ds.Tables["TCAJAS_CHICAS"] != null)) {
                    base.Tables.Add(new TCAJAS_CHICASDataTable(ds.Tables["TCAJAS_CHICAS"]));
                }
                if ((ds.Tables["TCAJAS_CHICAS_TRANS"] != null)) {
                    base.Tables.Add(new TCAJAS_CHICAS_TRANSDataTable(ds.Tables["TCAJAS_CHICAS_TRANS"]));
                }
                if ((ds.Tables["TCAJAS_RECIBOS"] != null)) {
                    base.Tables.Add(new TCAJAS_RECIBOSDataTable(ds.Tables["TCAJAS_RECIBOS"]));
                }
                if ((ds.Tables["TCAJAS_RECIBOS_ANULADOS"] != null)) {
                    base.Tables.Add(new TCAJAS_RECIBOS_ANULADOSDataTable(ds.Tables["TCAJAS_RECIBOS_ANULADOS"]));
                }
                if ((ds.Tables["TCAJAS_RECIBOS_POR_GRUPO"] != null)) {
                    base.Tables.Add(new TCAJAS_RECIBOS_POR_GRUPODataTable(ds.Tables["TCAJAS_RECIBOS_POR_GRUPO"]));
                }
                if ((ds.Tables["TCAJAS_TIPO_TRANS"] != null)) {
                    base.Tables.Add(new TCAJAS_TIPO_TRANSDataTable(ds.Tables["TCAJAS_TIPO_TRANS"]));
                }
                if ((ds.Tables["TCAPTACIONES"] != null)) {
                    base.Tables.Add(new TCAPTACIONESDataTable(ds.Tables["TCAPTACIONES"]));
                }
                if ((ds.Tables["TCAPTACIONES_TIPO_CUENTAS"] != null)) {
                    base.Tables.Add(new TCAPTACIONES_TIPO_CUENTASDataTable(ds.Tables["TCAPTACIONES_TIPO_CUENTAS"]));
                }
                // The key is used exactly as it stands here, TCAPTACIONES_TRANSACIONES, for both
                // the lookup and the constructor argument. A table written in the XML under any
                // other name is not picked up by this check. If such a table exists, it comes in
                // only through the Merge at the end, as a plain DataTable.
                if ((ds.Tables["TCAPTACIONES_TRANSACIONES"] != null)) {
                    base.Tables.Add(new TCAPTACIONES_TRANSACIONESDataTable(ds.Tables["TCAPTACIONES_TRANSACIONES"]));
                }
                // Every table that should arrive typed on this path needs a block of this shape in
                // the list. A table that has a typed class but no block here would reach this
                // instance only through the final Merge, as an untyped DataTable.
                if ((ds.Tables["TCLASIFICADOR_DIAS_CREDITOS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_DIAS_CREDITOSDataTable(ds.Tables["TCLASIFICADOR_DIAS_CREDITOS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_ENTIDADES"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_ENTIDADESDataTable(ds.Tables["TCLASIFICADOR_ENTIDADES"]));
                }
                if ((ds.Tables["TCLASIFICADOR_ENTIDADES_DIRECCIONES"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable(ds.Tables["TCLASIFICADOR_ENTIDADES_DIRECCIONES"]));
                }
                if ((ds.Tables["TCLASIFICADOR_MARCAS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_MARCASDataTable(ds.Tables["TCLASIFICADOR_MARCAS"]));
                }
                // Code that reaches these tables by index depends on this list's order and on
                // which tables the XML actually carried. Code that reaches them by name depends on
                // neither.
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOSDataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS_CATEGORIAS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOS_CATEGORIASDataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS_CATEGORIAS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS_EXISTENCIA"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOS_EXISTENCIADataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS_EXISTENCIA"]));
                }
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS_IMAGENES"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOS_IMAGENESDataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS_IMAGENES"]));
                }
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS_TIPOS_DGII"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOS_TIPOS_DGIIDataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS_TIPOS_DGII"]));
                }
                if ((ds.Tables["TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASDataTable(ds.Tables["TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_TIPOS_EMPRESAS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_TIPOS_EMPRESASDataTable(ds.Tables["TCLASIFICADOR_TIPOS_EMPRESAS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_TIPOS_EQUIPOS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_TIPOS_EQUIPOSDataTable(ds.Tables["TCLASIFICADOR_TIPOS_EQUIPOS"]));
                }
                if ((ds.Tables["TCLASIFICADOR_VEHICULOS_MARCAS"] != null)) {
                    base.Tables.Add(new TCLASIFICADOR_VEHICULOS_MARCASDataTable(ds.Tables["TCLASIFICADOR_VEHICULOS_MARCAS"]));
                }
                if ((ds.Tables["TCONFIGURACION_DOC_TEMPLATES"] != null)) {
                    base.Tables.Add(new TCONFIGURACION_DOC_TEMPLATESDataTable(ds.Tables["TCONFIGURACION_DOC_TEMPLATES"]));
                }
                if ((ds.Tables["TCONFIGURACION_RETRINCIONES"] != null)) {
                    base.Tables.Add(new TCONFIGURACION_RETRINCIONESDataTable(ds.Tables["TCONFIGURACION_RETRINCIONES"]));
                }
                if ((ds.Tables["TCONTA_ASIENTOS_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new TCONTA_ASIENTOS_PREDEFINIDOSDataTable(ds.Tables["TCONTA_ASIENTOS_PREDEFINIDOS"]));
                }
                if ((ds.Tables["TCONTA_AUXILIARES"] != null)) {
                    base.Tables.Add(new TCONTA_AUXILIARESDataTable(ds.Tables["TCONTA_AUXILIARES"]));
                }
                if ((ds.Tables["TCONTA_CARTERA_CREDITO_RESUMEN"] != null)) {
                    base.Tables.Add(new TCONTA_CARTERA_CREDITO_RESUMENDataTable(ds.Tables["TCONTA_CARTERA_CREDITO_RESUMEN"]));
                }
                // The scratch set is only read while this list runs, never modified. The two
                // lookups of the same name within one block therefore return the same table.
                if ((ds.Tables["TCONTA_CATALOGO"] != null)) {
                    base.Tables.Add(new TCONTA_CATALOGODataTable(ds.Tables["TCONTA_CATALOGO"]));
                }
                if ((ds.Tables["TCONTA_CATALOGO_AUXILIAR"] != null)) {
                    base.Tables.Add(new TCONTA_CATALOGO_AUXILIARDataTable(ds.Tables["TCONTA_CATALOGO_AUXILIAR"]));
                }
                if ((ds.Tables["TCONTA_CATALOGO_SALDOS"] != null)) {
                    base.Tables.Add(new TCONTA_CATALOGO_SALDOSDataTable(ds.Tables["TCONTA_CATALOGO_SALDOS"]));
                }
                if ((ds.Tables["TCONTA_CATALOGO_SALDOS_AUXILIAR"] != null)) {
                    base.Tables.Add(new TCONTA_CATALOGO_SALDOS_AUXILIARDataTable(ds.Tables["TCONTA_CATALOGO_SALDOS_AUXILIAR"]));
                }
                if ((ds.Tables["TCONTA_CONCEPTOS"] != null)) {
                    base.Tables.Add(new TCONTA_CONCEPTOSDataTable(ds.Tables["TCONTA_CONCEPTOS"]));
                }
                if ((ds.Tables["TCONTA_CONTROL_CIERRE"] != null)) {
                    base.Tables.Add(new TCONTA_CONTROL_CIERREDataTable(ds.Tables["TCONTA_CONTROL_CIERRE"]));
                }
                // Moving a block to another position in the list changes only the index its table
                // receives in the collection. Which table is checked, and what is added when it is
                // present, stay the same.
                if ((ds.Tables["TCONTA_DIARIO"] != null)) {
                    base.Tables.Add(new TCONTA_DIARIODataTable(ds.Tables["TCONTA_DIARIO"]));
                }
                if ((ds.Tables["TCONTA_DIARIO_DETALLE"] != null)) {
                    base.Tables.Add(new TCONTA_DIARIO_DETALLEDataTable(ds.Tables["TCONTA_DIARIO_DETALLE"]));
                }
                if ((ds.Tables["TCONTA_ENLACES"] != null)) {
                    base.Tables.Add(new TCONTA_ENLACESDataTable(ds.Tables["TCONTA_ENLACES"]));
                }
                if ((ds.Tables["TCONTA_ENLACES_CUENTAS"] != null)) {
                    base.Tables.Add(new TCONTA_ENLACES_CUENTASDataTable(ds.Tables["TCONTA_ENLACES_CUENTAS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOSDataTable(ds.Tables["TCONTA_ESTADOS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS_ANEXOS"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOS_ANEXOSDataTable(ds.Tables["TCONTA_ESTADOS_ANEXOS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS_CUENTAS"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOS_CUENTASDataTable(ds.Tables["TCONTA_ESTADOS_CUENTAS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS_FORMULAS"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOS_FORMULASDataTable(ds.Tables["TCONTA_ESTADOS_FORMULAS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS_GENERADOS"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOS_GENERADOSDataTable(ds.Tables["TCONTA_ESTADOS_GENERADOS"]));
                }
                if ((ds.Tables["TCONTA_ESTADOS_GENERADOS_DETALLES"] != null)) {
                    base.Tables.Add(new TCONTA_ESTADOS_GENERADOS_DETALLESDataTable(ds.Tables["TCONTA_ESTADOS_GENERADOS_DETALLES"]));
                }
                if ((ds.Tables["TCONTA_SP_GENERA_ASIENTOS"] != null)) {
                    base.Tables.Add(new TCONTA_SP_GENERA_ASIENTOSDataTable(ds.Tables["TCONTA_SP_GENERA_ASIENTOS"]));
                }
                if ((ds.Tables["TCONTA_TIPO_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TCONTA_TIPO_MOVIMIENTOSDataTable(ds.Tables["TCONTA_TIPO_MOVIMIENTOS"]));
                }
                // TCXP is matched only as the whole name TCXP. The longer TCXP_ names that follow
                // each have their own check, so none of them is caught by this one.
                if ((ds.Tables["TCXP"] != null)) {
                    base.Tables.Add(new TCXPDataTable(ds.Tables["TCXP"]));
                }
                if ((ds.Tables["TCXP_COMPRAS_ORDENES_DETALLES"] != null)) {
                    base.Tables.Add(new TCXP_COMPRAS_ORDENES_DETALLESDataTable(ds.Tables["TCXP_COMPRAS_ORDENES_DETALLES"]));
                }
                // TCXP_COMRAS_ORDENES and the TCXP_COMPRAS_ORDENES_DETALLES key just above are
                // separate strings, and each is looked up independently. When both are present,
                // TCXP_COMPRAS_ORDENES_DETALLES gets the lower index because its block comes
                // first.
                if ((ds.Tables["TCXP_COMRAS_ORDENES"] != null)) {
                    base.Tables.Add(new TCXP_COMRAS_ORDENESDataTable(ds.Tables["TCXP_COMRAS_ORDENES"]));
                }
                if ((ds.Tables["TCXP_DETALLES"] != null)) {
                    base.Tables.Add(new TCXP_DETALLESDataTable(ds.Tables["TCXP_DETALLES"]));
                }
                if ((ds.Tables["TCXP_GASTOS_FIJOS"] != null)) {
                    base.Tables.Add(new TCXP_GASTOS_FIJOSDataTable(ds.Tables["TCXP_GASTOS_FIJOS"]));
                }
                if ((ds.Tables["TCXP_GASTOS_FIJOS_DETALLES"] != null)) {
                    base.Tables.Add(new TCXP_GASTOS_FIJOS_DETALLESDataTable(ds.Tables["TCXP_GASTOS_FIJOS_DETALLES"]));
                }
                if ((ds.Tables["TCXP_MOVIMIENTOS_CONTABLES"] != null)) {
                    base.Tables.Add(new TCXP_MOVIMIENTOS_CONTABLESDataTable(ds.Tables["TCXP_MOVIMIENTOS_CONTABLES"]));
                }
                // If a typed constructor or an Add throws for some table, the method stops at that
                // point. Tables listed earlier are already in the collection, while later tables,
                // the property copies and the Merge never run.
                if ((ds.Tables["TCXP_PAGOS"] != null)) {
                    base.Tables.Add(new TCXP_PAGOSDataTable(ds.Tables["TCXP_PAGOS"]));
                }
                if ((ds.Tables["TCXP_PAGOS_DETALLES"] != null)) {
                    base.Tables.Add(new TCXP_PAGOS_DETALLESDataTable(ds.Tables["TCXP_PAGOS_DETALLES"]));
                }
                if ((ds.Tables["TCXP_PENDIENTE_ENVIA_DGII"] != null)) {
                    base.Tables.Add(new TCXP_PENDIENTE_ENVIA_DGIIDataTable(ds.Tables["TCXP_PENDIENTE_ENVIA_DGII"]));
                }
                // This method adds whatever the typed constructor returns for the scratch table,
                // without comparing columns itself. Any difference between the XML's columns and
                // the typed class is left to that class's constructor and to the later Merge.
                if ((ds.Tables["TEMPRESAS"] != null)) {
                    base.Tables.Add(new TEMPRESASDataTable(ds.Tables["TEMPRESAS"]));
                }
                if ((ds.Tables["TEMPRESAS_NCF_X_OFICINAS"] != null)) {
                    base.Tables.Add(new TEMPRESAS_NCF_X_OFICINASDataTable(ds.Tables["TEMPRESAS_NCF_X_OFICINAS"]));
                }
                if ((ds.Tables["TEMPRESAS_OFICINAS"] != null)) {
                    base.Tables.Add(new TEMPRESAS_OFICINASDataTable(ds.Tables["TEMPRESAS_OFICINAS"]));
                }
                if ((ds.Tables["TEMPRESAS_REPRESENTANTES"] != null)) {
                    base.Tables.Add(new TEMPRESAS_REPRESENTANTESDataTable(ds.Tables["TEMPRESAS_REPRESENTANTES"]));
                }
                if ((ds.Tables["TGASTOS"] != null)) {
                    base.Tables.Add(new TGASTOSDataTable(ds.Tables["TGASTOS"]));
                }
                if ((ds.Tables["TINVENTARIO_AJUSTES_DETALLES"] != null)) {
                    base.Tables.Add(new TINVENTARIO_AJUSTES_DETALLESDataTable(ds.Tables["TINVENTARIO_AJUSTES_DETALLES"]));
                }
                // TLOG and the TSISTEMA_LOG key further down are different strings. The XML may
                // carry either, both or neither, and each one present is added as its own typed
                // table.
                if ((ds.Tables["TLOG"] != null)) {
                    base.Tables.Add(new TLOGDataTable(ds.Tables["TLOG"]));
                }
                if ((ds.Tables["TMENU"] != null)) {
                    base.Tables.Add(new TMENUDataTable(ds.Tables["TMENU"]));
                }
                if ((ds.Tables["TMIGRA_CLIENTES"] != null)) {
                    base.Tables.Add(new TMIGRA_CLIENTESDataTable(ds.Tables["TMIGRA_CLIENTES"]));
                }
                if ((ds.Tables["TMIGRA_CLIENTES_DETALLES"] != null)) {
                    base.Tables.Add(new TMIGRA_CLIENTES_DETALLESDataTable(ds.Tables["TMIGRA_CLIENTES_DETALLES"]));
                }
                // TMONEDAS, TMONEDAS_BILLETES, TSISTEMA_MONEDAS and VMONEDAS_BILLETES are all
                // distinct keys. A table named with one of them is never matched by the check for
                // another.
                if ((ds.Tables["TMONEDAS"] != null)) {
                    base.Tables.Add(new TMONEDASDataTable(ds.Tables["TMONEDAS"]));
                }
                if ((ds.Tables["TMONEDAS_BILLETES"] != null)) {
                    base.Tables.Add(new TMONEDAS_BILLETESDataTable(ds.Tables["TMONEDAS_BILLETES"]));
                }
                // TNOMINA_CONFIG and TNOMINA_TABLA_ISR begin with TNOMINA, while the four blocks
                // after them begin with TNOMINAS. Keys are compared as whole strings, so each must
                // match its table's name as written.
                if ((ds.Tables["TNOMINA_CONFIG"] != null)) {
                    base.Tables.Add(new TNOMINA_CONFIGDataTable(ds.Tables["TNOMINA_CONFIG"]));
                }
                if ((ds.Tables["TNOMINA_TABLA_ISR"] != null)) {
                    base.Tables.Add(new TNOMINA_TABLA_ISRDataTable(ds.Tables["TNOMINA_TABLA_ISR"]));
                }
                if ((ds.Tables["TNOMINAS"] != null)) {
                    base.Tables.Add(new TNOMINASDataTable(ds.Tables["TNOMINAS"]));
                }
                if ((ds.Tables["TNOMINAS_DETALLE"] != null)) {
                    base.Tables.Add(new TNOMINAS_DETALLEDataTable(ds.Tables["TNOMINAS_DETALLE"]));
                }
                if ((ds.Tables["TNOMINAS_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TNOMINAS_MOVIMIENTOSDataTable(ds.Tables["TNOMINAS_MOVIMIENTOS"]));
                }
                if ((ds.Tables["TNOMINAS_TIPO_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TNOMINAS_TIPO_MOVIMIENTOSDataTable(ds.Tables["TNOMINAS_TIPO_MOVIMIENTOS"]));
                }
                // Here is an index example across groups. If the XML held only TPRESTAMOS,
                // TPRESTAMOS_DETALLE and TVENTAS, they would sit at indices 0, 1 and 2. That
                // follows from the list: TPRESTAMOS precedes TPRESTAMOS_DETALLE, and both come
                // before TVENTAS.
                if ((ds.Tables["TPRESTAMOS"] != null)) {
                    base.Tables.Add(new TPRESTAMOSDataTable(ds.Tables["TPRESTAMOS"]));
                }
                if ((ds.Tables["TPRESTAMOS_AMORTIZACION"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_AMORTIZACIONDataTable(ds.Tables["TPRESTAMOS_AMORTIZACION"]));
                }
                if ((ds.Tables["TPRESTAMOS_AMORTIZACION_DETALLE"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_AMORTIZACION_DETALLEDataTable(ds.Tables["TPRESTAMOS_AMORTIZACION_DETALLE"]));
                }
                if ((ds.Tables["TPRESTAMOS_BALANCE_CIERRE"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_BALANCE_CIERREDataTable(ds.Tables["TPRESTAMOS_BALANCE_CIERRE"]));
                }
                if ((ds.Tables["TPRESTAMOS_CARGOS"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_CARGOSDataTable(ds.Tables["TPRESTAMOS_CARGOS"]));
                }
                if ((ds.Tables["TPRESTAMOS_DESCUENTOS"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DESCUENTOSDataTable(ds.Tables["TPRESTAMOS_DESCUENTOS"]));
                }
                if ((ds.Tables["TPRESTAMOS_DESCUENTOS_DETALLES"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DESCUENTOS_DETALLESDataTable(ds.Tables["TPRESTAMOS_DESCUENTOS_DETALLES"]));
                }
                if ((ds.Tables["TPRESTAMOS_DESEMBOLSO"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DESEMBOLSODataTable(ds.Tables["TPRESTAMOS_DESEMBOLSO"]));
                }
                if ((ds.Tables["TPRESTAMOS_DETALLE"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DETALLEDataTable(ds.Tables["TPRESTAMOS_DETALLE"]));
                }
                if ((ds.Tables["TPRESTAMOS_DETALLE_COBRADO"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DETALLE_COBRADODataTable(ds.Tables["TPRESTAMOS_DETALLE_COBRADO"]));
                }
                if ((ds.Tables["TPRESTAMOS_DEVENGO_DEMORA"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_DEVENGO_DEMORADataTable(ds.Tables["TPRESTAMOS_DEVENGO_DEMORA"]));
                }
                if ((ds.Tables["TPRESTAMOS_LIMITES_POR_USUARIOS"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_LIMITES_POR_USUARIOSDataTable(ds.Tables["TPRESTAMOS_LIMITES_POR_USUARIOS"]));
                }
                if ((ds.Tables["TPRESTAMOS_PASES"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_PASESDataTable(ds.Tables["TPRESTAMOS_PASES"]));
                }
                if ((ds.Tables["TPRESTAMOS_SOLICITUD"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_SOLICITUDDataTable(ds.Tables["TPRESTAMOS_SOLICITUD"]));
                }
                if ((ds.Tables["TPRESTAMOS_SOLICITUD_DEUDORES"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_SOLICITUD_DEUDORESDataTable(ds.Tables["TPRESTAMOS_SOLICITUD_DEUDORES"]));
                }
                if ((ds.Tables["TPRESTAMOS_SOLICITUD_GARANTIAS"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_SOLICITUD_GARANTIASDataTable(ds.Tables["TPRESTAMOS_SOLICITUD_GARANTIAS"]));
                }
                if ((ds.Tables["TPRESTAMOS_TASA_INTERES"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_TASA_INTERESDataTable(ds.Tables["TPRESTAMOS_TASA_INTERES"]));
                }
                if ((ds.Tables["TPRESTAMOS_TIPO_GARANTIAS"] != null)) {
                    base.Tables.Add(new TPRESTAMOS_TIPO_GARANTIASDataTable(ds.Tables["TPRESTAMOS_TIPO_GARANTIAS"]));
                }
                if ((ds.Tables["TPRODUCTOS_FINANCIEROS"] != null)) {
                    base.Tables.Add(new TPRODUCTOS_FINANCIEROSDataTable(ds.Tables["TPRODUCTOS_FINANCIEROS"]));
                }
                if ((ds.Tables["TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES"] != null)) {
                    base.Tables.Add(new TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESDataTable(ds.Tables["TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES"]));
                }
                if ((ds.Tables["TPRODUCTOS_FINANCIEROS_TARIFAS"] != null)) {
                    base.Tables.Add(new TPRODUCTOS_FINANCIEROS_TARIFASDataTable(ds.Tables["TPRODUCTOS_FINANCIEROS_TARIFAS"]));
                }
                // base.Tables names the DataSet's own collection directly. Every block adds to
                // that one collection, and the Merge and property copies below work on it as well.
                if ((ds.Tables["TRRHH_CARGOS"] != null)) {
                    base.Tables.Add(new TRRHH_CARGOSDataTable(ds.Tables["TRRHH_CARGOS"]));
                }
                if ((ds.Tables["TRRHH_DEPARTAMENTOS"] != null)) {
                    base.Tables.Add(new TRRHH_DEPARTAMENTOSDataTable(ds.Tables["TRRHH_DEPARTAMENTOS"]));
                }
                if ((ds.Tables["TRRHH_EMPLEADOS"] != null)) {
                    base.Tables.Add(new TRRHH_EMPLEADOSDataTable(ds.Tables["TRRHH_EMPLEADOS"]));
                }
                if ((ds.Tables["TRRHH_EMPLEADOS_HISTORICOS"] != null)) {
                    base.Tables.Add(new TRRHH_EMPLEADOS_HISTORICOSDataTable(ds.Tables["TRRHH_EMPLEADOS_HISTORICOS"]));
                }
                if ((ds.Tables["TSISTEMA_ACTIVIDADES_ECONOMICAS"] != null)) {
                    base.Tables.Add(new TSISTEMA_ACTIVIDADES_ECONOMICASDataTable(ds.Tables["TSISTEMA_ACTIVIDADES_ECONOMICAS"]));
                }
                if ((ds.Tables["TSISTEMA_CONFIG"] != null)) {
                    base.Tables.Add(new TSISTEMA_CONFIGDataTable(ds.Tables["TSISTEMA_CONFIG"]));
                }
                if ((ds.Tables["TSISTEMA_CONTROL_BACKUP"] != null)) {
                    base.Tables.Add(new TSISTEMA_CONTROL_BACKUPDataTable(ds.Tables["TSISTEMA_CONTROL_BACKUP"]));
                }
                if ((ds.Tables["TSISTEMA_DIAS_NO_LABORABLES"] != null)) {
                    base.Tables.Add(new TSISTEMA_DIAS_NO_LABORABLESDataTable(ds.Tables["TSISTEMA_DIAS_NO_LABORABLES"]));
                }
                if ((ds.Tables["TSISTEMA_DOCUMENTOS_CONTRACTOS"] != null)) {
                    base.Tables.Add(new TSISTEMA_DOCUMENTOS_CONTRACTOSDataTable(ds.Tables["TSISTEMA_DOCUMENTOS_CONTRACTOS"]));
                }
                if ((ds.Tables["TSISTEMA_FORMA_PAGO_DGII"] != null)) {
                    base.Tables.Add(new TSISTEMA_FORMA_PAGO_DGIIDataTable(ds.Tables["TSISTEMA_FORMA_PAGO_DGII"]));
                }
                // TSISTEMA_HISTORIAL_ERRORES and TSISTEMA_MENSAJES_ERRORES share a suffix but are
                // separate keys with separate checks. One being present has no bearing on the
                // other.
                if ((ds.Tables["TSISTEMA_HISTORIAL_ERRORES"] != null)) {
                    base.Tables.Add(new TSISTEMA_HISTORIAL_ERRORESDataTable(ds.Tables["TSISTEMA_HISTORIAL_ERRORES"]));
                }
                if ((ds.Tables["TSISTEMA_INDICADOR_FACTURACION"] != null)) {
                    base.Tables.Add(new TSISTEMA_INDICADOR_FACTURACIONDataTable(ds.Tables["TSISTEMA_INDICADOR_FACTURACION"]));
                }
                if ((ds.Tables["TSISTEMA_LICENCIAS"] != null)) {
                    base.Tables.Add(new TSISTEMA_LICENCIASDataTable(ds.Tables["TSISTEMA_LICENCIAS"]));
                }
                if ((ds.Tables["TSISTEMA_LOG"] != null)) {
                    base.Tables.Add(new TSISTEMA_LOGDataTable(ds.Tables["TSISTEMA_LOG"]));
                }
                if ((ds.Tables["TSISTEMA_MENSAJES_ERRORES"] != null)) {
                    base.Tables.Add(new TSISTEMA_MENSAJES_ERRORESDataTable(ds.Tables["TSISTEMA_MENSAJES_ERRORES"]));
                }
                if ((ds.Tables["TSISTEMA_MODULOS"] != null)) {
                    base.Tables.Add(new TSISTEMA_MODULOSDataTable(ds.Tables["TSISTEMA_MODULOS"]));
                }
                if ((ds.Tables["TSISTEMA_MODULOS_REPORTES"] != null)) {
                    base.Tables.Add(new TSISTEMA_MODULOS_REPORTESDataTable(ds.Tables["TSISTEMA_MODULOS_REPORTES"]));
                }
                if ((ds.Tables["TSISTEMA_MODULOS_SUB_TRANSACCIONES"] != null)) {
                    base.Tables.Add(new TSISTEMA_MODULOS_SUB_TRANSACCIONESDataTable(ds.Tables["TSISTEMA_MODULOS_SUB_TRANSACCIONES"]));
                }
                if ((ds.Tables["TSISTEMA_MODULOS_TRANSACCIONES"] != null)) {
                    base.Tables.Add(new TSISTEMA_MODULOS_TRANSACCIONESDataTable(ds.Tables["TSISTEMA_MODULOS_TRANSACCIONES"]));
                }
                if ((ds.Tables["TSISTEMA_MONEDAS"] != null)) {
                    base.Tables.Add(new TSISTEMA_MONEDASDataTable(ds.Tables["TSISTEMA_MONEDAS"]));
                }
                if ((ds.Tables["TSISTEMA_MOTIVO_ANULACION"] != null)) {
                    base.Tables.Add(new TSISTEMA_MOTIVO_ANULACIONDataTable(ds.Tables["TSISTEMA_MOTIVO_ANULACION"]));
                }
                if ((ds.Tables["TSISTEMA_NOTIFICACIONES"] != null)) {
                    base.Tables.Add(new TSISTEMA_NOTIFICACIONESDataTable(ds.Tables["TSISTEMA_NOTIFICACIONES"]));
                }
                if ((ds.Tables["TSISTEMA_NOTIFICACIONES_TIPOS"] != null)) {
                    base.Tables.Add(new TSISTEMA_NOTIFICACIONES_TIPOSDataTable(ds.Tables["TSISTEMA_NOTIFICACIONES_TIPOS"]));
                }
                // This key is in mixed case, Tsistema_Padron_Juridico, and is used as it stands
                // both for the lookup and for the typed class. If either string is edited, keep
                // the two identical so the found table is the one passed on.
                if ((ds.Tables["Tsistema_Padron_Juridico"] != null)) {
                    base.Tables.Add(new Tsistema_Padron_JuridicoDataTable(ds.Tables["Tsistema_Padron_Juridico"]));
                }
                if ((ds.Tables["TSISTEMA_PARAMETROS_SP"] != null)) {
                    base.Tables.Add(new TSISTEMA_PARAMETROS_SPDataTable(ds.Tables["TSISTEMA_PARAMETROS_SP"]));
                }
                // The five TSISTEMA_PROCESOS blocks, from _COLA through _SCHEDULE, add whichever
                // of those tables the XML carries. They are added in this order, whatever order
                // the XML lists them in.
                if ((ds.Tables["TSISTEMA_PROCESOS_COLA"] != null)) {
                    base.Tables.Add(new TSISTEMA_PROCESOS_COLADataTable(ds.Tables["TSISTEMA_PROCESOS_COLA"]));
                }
                if ((ds.Tables["TSISTEMA_PROCESOS_CONTROL"] != null)) {
                    base.Tables.Add(new TSISTEMA_PROCESOS_CONTROLDataTable(ds.Tables["TSISTEMA_PROCESOS_CONTROL"]));
                }
                if ((ds.Tables["TSISTEMA_PROCESOS_INTERNOS"] != null)) {
                    base.Tables.Add(new TSISTEMA_PROCESOS_INTERNOSDataTable(ds.Tables["TSISTEMA_PROCESOS_INTERNOS"]));
                }
                if ((ds.Tables["TSISTEMA_PROCESOS_LOG"] != null)) {
                    base.Tables.Add(new TSISTEMA_PROCESOS_LOGDataTable(ds.Tables["TSISTEMA_PROCESOS_LOG"]));
                }
                if ((ds.Tables["TSISTEMA_PROCESOS_SCHEDULE"] != null)) {
                    base.Tables.Add(new TSISTEMA_PROCESOS_SCHEDULEDataTable(ds.Tables["TSISTEMA_PROCESOS_SCHEDULE"]));
                }
                if ((ds.Tables["TSISTEMA_TABLA_AUXILIAR"] != null)) {
                    base.Tables.Add(new TSISTEMA_TABLA_AUXILIARDataTable(ds.Tables["TSISTEMA_TABLA_AUXILIAR"]));
                }
                if ((ds.Tables["TSISTEMA_TIPO_RETENCION_DGII"] != null)) {
                    base.Tables.Add(new TSISTEMA_TIPO_RETENCION_DGIIDataTable(ds.Tables["TSISTEMA_TIPO_RETENCION_DGII"]));
                }
                if ((ds.Tables["TSISTEMA_TIPOS_GASTOS_DGII"] != null)) {
                    base.Tables.Add(new TSISTEMA_TIPOS_GASTOS_DGIIDataTable(ds.Tables["TSISTEMA_TIPOS_GASTOS_DGII"]));
                }
                if ((ds.Tables["TSISTEMA_TIPOS_NCF"] != null)) {
                    base.Tables.Add(new TSISTEMA_TIPOS_NCFDataTable(ds.Tables["TSISTEMA_TIPOS_NCF"]));
                }
                if ((ds.Tables["TSISTEMA_VALIDACION_RESTRINCIONES"] != null)) {
                    base.Tables.Add(new TSISTEMA_VALIDACION_RESTRINCIONESDataTable(ds.Tables["TSISTEMA_VALIDACION_RESTRINCIONES"]));
                }
                if ((ds.Tables["TSISTEMA_VARIABLES"] != null)) {
                    base.Tables.Add(new TSISTEMA_VARIABLESDataTable(ds.Tables["TSISTEMA_VARIABLES"]));
                }
                // TSMART_PHONES and TSMART_PHONES_AUDIT are checked separately. An XML holding
                // only the _AUDIT table adds just that one typed table.
                if ((ds.Tables["TSMART_PHONES"] != null)) {
                    base.Tables.Add(new TSMART_PHONESDataTable(ds.Tables["TSMART_PHONES"]));
                }
                if ((ds.Tables["TSMART_PHONES_AUDIT"] != null)) {
                    base.Tables.Add(new TSMART_PHONES_AUDITDataTable(ds.Tables["TSMART_PHONES_AUDIT"]));
                }
                if ((ds.Tables["TTALLER_CATEGORIAS"] != null)) {
                    base.Tables.Add(new TTALLER_CATEGORIASDataTable(ds.Tables["TTALLER_CATEGORIAS"]));
                }
                if ((ds.Tables["TTALLER_DETALLES"] != null)) {
                    base.Tables.Add(new TTALLER_DETALLESDataTable(ds.Tables["TTALLER_DETALLES"]));
                }
                if ((ds.Tables["TTALLER_ESTATUS"] != null)) {
                    base.Tables.Add(new TTALLER_ESTATUSDataTable(ds.Tables["TTALLER_ESTATUS"]));
                }
                if ((ds.Tables["TTALLER_GASTOS"] != null)) {
                    base.Tables.Add(new TTALLER_GASTOSDataTable(ds.Tables["TTALLER_GASTOS"]));
                }
                if ((ds.Tables["TTALLER_RECEPCION"] != null)) {
                    base.Tables.Add(new TTALLER_RECEPCIONDataTable(ds.Tables["TTALLER_RECEPCION"]));
                }
                // The 58 blocks from here to TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES have names
                // starting with TTEMPORAL or TTemporal. They follow the same check-and-add shape,
                // go into the same collection, and are handled no differently from the tables
                // above.
                if ((ds.Tables["TTEMPORAL_ACTIVOS_FIJOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_ACTIVOS_FIJOSDataTable(ds.Tables["TTEMPORAL_ACTIVOS_FIJOS"]));
                }
                if ((ds.Tables["TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSDataTable(ds.Tables["TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS"]));
                }
                if ((ds.Tables["TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSDataTable(ds.Tables["TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS"]));
                }
                if ((ds.Tables["TTEMPORAL_BANCOS_CONCILIACIONES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_BANCOS_CONCILIACIONESDataTable(ds.Tables["TTEMPORAL_BANCOS_CONCILIACIONES"]));
                }
                if ((ds.Tables["TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_BANCOS_CONCILIACIONES_DETALLESDataTable(ds.Tables["TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_BANCOS_TRANS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_BANCOS_TRANSDataTable(ds.Tables["TTEMPORAL_BANCOS_TRANS"]));
                }
                if ((ds.Tables["TTEMPORAL_BANCOS_TRANS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_BANCOS_TRANS_DETALLESDataTable(ds.Tables["TTEMPORAL_BANCOS_TRANS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_CAJAS_APERTURA_CIERRE"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CAJAS_APERTURA_CIERREDataTable(ds.Tables["TTEMPORAL_CAJAS_APERTURA_CIERRE"]));
                }
                if ((ds.Tables["TTEMPORAL_CAJAS_RECIBOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CAJAS_RECIBOSDataTable(ds.Tables["TTEMPORAL_CAJAS_RECIBOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CAJAS_RECIBOS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CAJAS_RECIBOS_DETALLESDataTable(ds.Tables["TTEMPORAL_CAJAS_RECIBOS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CAJAS_RECIBOS_POR_GRUPODataTable(ds.Tables["TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO"]));
                }
                // TTEMPORAL_CHEQUES_PREDEFINIDOS and TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS, a few
                // blocks earlier, are distinct keys. With both present, the BANCOS one is added
                // first and the other follows it.
                if ((ds.Tables["TTEMPORAL_CHEQUES_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CHEQUES_PREDEFINIDOSDataTable(ds.Tables["TTEMPORAL_CHEQUES_PREDEFINIDOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CLASIFICADOR_ENTIDADES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CLASIFICADOR_ENTIDADESDataTable(ds.Tables["TTEMPORAL_CLASIFICADOR_ENTIDADES"]));
                }
                if ((ds.Tables["TTEMPORAL_CLASIFICADOR_PRODUCTOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable(ds.Tables["TTEMPORAL_CLASIFICADOR_PRODUCTOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSDataTable(ds.Tables["TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CONTA_CATALOGO"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_CATALOGODataTable(ds.Tables["TTEMPORAL_CONTA_CATALOGO"]));
                }
                if ((ds.Tables["TTEMPORAL_CONTA_CIERRE_PERIODO"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_CIERRE_PERIODODataTable(ds.Tables["TTEMPORAL_CONTA_CIERRE_PERIODO"]));
                }
                // TTEMPORAL_CONTA_DIARIO and the earlier TCONTA_DIARIO are unrelated keys. If the
                // XML carries both, two separate typed tables are added, each at the index its own
                // block gives it.
                if ((ds.Tables["TTEMPORAL_CONTA_DIARIO"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_DIARIODataTable(ds.Tables["TTEMPORAL_CONTA_DIARIO"]));
                }
                if ((ds.Tables["TTEMPORAL_CONTA_DIARIO_DETALLE"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_DIARIO_DETALLEDataTable(ds.Tables["TTEMPORAL_CONTA_DIARIO_DETALLE"]));
                }
                if ((ds.Tables["TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTADataTable(ds.Tables["TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA"]));
                }
                if ((ds.Tables["TTEMPORAL_CXP"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CXPDataTable(ds.Tables["TTEMPORAL_CXP"]));
                }
                // This key, TTemporal_CXP_DETALLES, is in mixed case and is used exactly as
                // written. The same rule applies as for the other mixed-case key: the lookup
                // string and the constructor's argument string must stay the same.
                if ((ds.Tables["TTemporal_CXP_DETALLES"] != null)) {
                    base.Tables.Add(new TTemporal_CXP_DETALLESDataTable(ds.Tables["TTemporal_CXP_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_CXP_GASTOS_FIJOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CXP_GASTOS_FIJOSDataTable(ds.Tables["TTEMPORAL_CXP_GASTOS_FIJOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CXP_GASTOS_FIJOS_DETALLESDataTable(ds.Tables["TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_CXP_PAGOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CXP_PAGOSDataTable(ds.Tables["TTEMPORAL_CXP_PAGOS"]));
                }
                if ((ds.Tables["TTEMPORAL_CXP_PAGOS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_CXP_PAGOS_DETALLESDataTable(ds.Tables["TTEMPORAL_CXP_PAGOS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_DASHBOARD_VENTAS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DASHBOARD_VENTASDataTable(ds.Tables["TTEMPORAL_DASHBOARD_VENTAS"]));
                }
                if ((ds.Tables["TTEMPORAL_DESGLOSE_PAGO_ENTIDAD"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DESGLOSE_PAGO_ENTIDADDataTable(ds.Tables["TTEMPORAL_DESGLOSE_PAGO_ENTIDAD"]));
                }
                // Names ending in digits, TTEMPORAL_DGII_606 through TTEMPORAL_DGII_608, are plain
                // string keys like all the others. This method looks them up and adds them in the
                // same way.
                if ((ds.Tables["TTEMPORAL_DGII_606"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DGII_606DataTable(ds.Tables["TTEMPORAL_DGII_606"]));
                }
                if ((ds.Tables["TTEMPORAL_DGII_607"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DGII_607DataTable(ds.Tables["TTEMPORAL_DGII_607"]));
                }
                if ((ds.Tables["TTEMPORAL_DGII_607_RESUMEN_FC"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DGII_607_RESUMEN_FCDataTable(ds.Tables["TTEMPORAL_DGII_607_RESUMEN_FC"]));
                }
                if ((ds.Tables["TTEMPORAL_DGII_608"] != null)) {
                    base.Tables.Add(new TTEMPORAL_DGII_608DataTable(ds.Tables["TTEMPORAL_DGII_608"]));
                }
                if ((ds.Tables["TTEMPORAL_INVENTARIO_AJUSTES_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_INVENTARIO_AJUSTES_DETALLESDataTable(ds.Tables["TTEMPORAL_INVENTARIO_AJUSTES_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_LINEAS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_LINEASDataTable(ds.Tables["TTEMPORAL_LINEAS"]));
                }
                // TTEMPORAL_MIGRA_CLIENTES and the earlier TMIGRA_CLIENTES are different tables to
                // this method. Each is added only if a table with exactly its name was read.
                if ((ds.Tables["TTEMPORAL_MIGRA_CLIENTES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_MIGRA_CLIENTESDataTable(ds.Tables["TTEMPORAL_MIGRA_CLIENTES"]));
                }
                if ((ds.Tables["TTEMPORAL_MIGRA_CLIENTES_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_MIGRA_CLIENTES_DETALLESDataTable(ds.Tables["TTEMPORAL_MIGRA_CLIENTES_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_NOMINAS_DETALLE"] != null)) {
                    base.Tables.Add(new TTEMPORAL_NOMINAS_DETALLEDataTable(ds.Tables["TTEMPORAL_NOMINAS_DETALLE"]));
                }
                if ((ds.Tables["TTEMPORAL_NOMINAS_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_NOMINAS_MOVIMIENTOSDataTable(ds.Tables["TTEMPORAL_NOMINAS_MOVIMIENTOS"]));
                }
                if ((ds.Tables["TTEMPORAL_OPCIONES_X_ROLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_OPCIONES_X_ROLESDataTable(ds.Tables["TTEMPORAL_OPCIONES_X_ROLES"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOSDataTable(ds.Tables["TTEMPORAL_PRESTAMOS"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_AMORTIZACIONDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLEDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_BALANCE_TOTAL"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_BALANCE_TOTALDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_BALANCE_TOTAL"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_DESCUENTOSDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_DESEMBOLSO"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_DESEMBOLSODataTable(ds.Tables["TTEMPORAL_PRESTAMOS_DESEMBOLSO"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_DETALLE"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_DETALLEDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_DETALLE"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_SOLICITUDDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD"]));
                }
                if ((ds.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASDataTable(ds.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS"]));
                }
                if ((ds.Tables["TTEMPORAL_ROLES_X_USUARIOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_ROLES_X_USUARIOSDataTable(ds.Tables["TTEMPORAL_ROLES_X_USUARIOS"]));
                }
                // TTEMPORAL_VENTAS, TVENTAS and VVENTAS are three unrelated keys in this list. A
                // payload carrying all three gets three typed tables, at indices set by where each
                // block sits.
                if ((ds.Tables["TTEMPORAL_VENTAS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTASDataTable(ds.Tables["TTEMPORAL_VENTAS"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_COTIZACIONES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_COTIZACIONESDataTable(ds.Tables["TTEMPORAL_VENTAS_COTIZACIONES"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_COTIZACIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_COTIZACIONES_DETALLESDataTable(ds.Tables["TTEMPORAL_VENTAS_COTIZACIONES_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_DETALLESDataTable(ds.Tables["TTEMPORAL_VENTAS_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_DEVOLUCIONESDataTable(ds.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESDataTable(ds.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_OTROS_DOCUMENTOSDataTable(ds.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS"]));
                }
                if ((ds.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES"] != null)) {
                    base.Tables.Add(new TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESDataTable(ds.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES"]));
                }
                if ((ds.Tables["TUBICACIONES"] != null)) {
                    base.Tables.Add(new TUBICACIONESDataTable(ds.Tables["TUBICACIONES"]));
                }
                if ((ds.Tables["TUBICACIONES_TRAMOS"] != null)) {
                    base.Tables.Add(new TUBICACIONES_TRAMOSDataTable(ds.Tables["TUBICACIONES_TRAMOS"]));
                }
                if ((ds.Tables["TUBICACIONES_TRAMOS_NIVELES"] != null)) {
                    base.Tables.Add(new TUBICACIONES_TRAMOS_NIVELESDataTable(ds.Tables["TUBICACIONES_TRAMOS_NIVELES"]));
                }
                // If the XML held every one of the 335 listed names, 335 typed tables would be
                // added here before the Merge. The Merge could then only add tables beyond that
                // list.
                if ((ds.Tables["TVENTAS"] != null)) {
                    base.Tables.Add(new TVENTASDataTable(ds.Tables["TVENTAS"]));
                }
                if ((ds.Tables["TVENTAS_COTIZACIONES"] != null)) {
                    base.Tables.Add(new TVENTAS_COTIZACIONESDataTable(ds.Tables["TVENTAS_COTIZACIONES"]));
                }
                if ((ds.Tables["TVENTAS_COTIZACIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TVENTAS_COTIZACIONES_DETALLESDataTable(ds.Tables["TVENTAS_COTIZACIONES_DETALLES"]));
                }
                if ((ds.Tables["TVENTAS_DETALLES"] != null)) {
                    base.Tables.Add(new TVENTAS_DETALLESDataTable(ds.Tables["TVENTAS_DETALLES"]));
                }
                if ((ds.Tables["TVENTAS_DEVOLUCIONES"] != null)) {
                    base.Tables.Add(new TVENTAS_DEVOLUCIONESDataTable(ds.Tables["TVENTAS_DEVOLUCIONES"]));
                }
                if ((ds.Tables["TVENTAS_DEVOLUCIONES_DETALLES"] != null)) {
                    base.Tables.Add(new TVENTAS_DEVOLUCIONES_DETALLESDataTable(ds.Tables["TVENTAS_DEVOLUCIONES_DETALLES"]));
                }
                if ((ds.Tables["TVENTAS_OTROS_DOCUMENTOS"] != null)) {
                    base.Tables.Add(new TVENTAS_OTROS_DOCUMENTOSDataTable(ds.Tables["TVENTAS_OTROS_DOCUMENTOS"]));
                }
                if ((ds.Tables["TVENTAS_OTROS_DOCUMENTOS_DETALLES"] != null)) {
                    base.Tables.Add(new TVENTAS_OTROS_DOCUMENTOS_DETALLESDataTable(ds.Tables["TVENTAS_OTROS_DOCUMENTOS_DETALLES"]));
                }
                // Suppose the XML has TZONAS and TZONAS_PAISES but not TZONAS_MUNICIPIOS or
                // TZONAS_PROVINCIAS. Two typed tables are added from these blocks, and the other
                // two checks do nothing.
                if ((ds.Tables["TZONAS"] != null)) {
                    base.Tables.Add(new TZONASDataTable(ds.Tables["TZONAS"]));
                }
                if ((ds.Tables["TZONAS_MUNICIPIOS"] != null)) {
                    base.Tables.Add(new TZONAS_MUNICIPIOSDataTable(ds.Tables["TZONAS_MUNICIPIOS"]));
                }
                if ((ds.Tables["TZONAS_PAISES"] != null)) {
                    base.Tables.Add(new TZONAS_PAISESDataTable(ds.Tables["TZONAS_PAISES"]));
                }
                if ((ds.Tables["TZONAS_PROVINCIAS"] != null)) {
                    base.Tables.Add(new TZONAS_PROVINCIASDataTable(ds.Tables["TZONAS_PROVINCIAS"]));
                }
                if ((ds.Tables["TZONAS_SECTORES"] != null)) {
                    base.Tables.Add(new TZONAS_SECTORESDataTable(ds.Tables["TZONAS_SECTORES"]));
                }
                // The 99 blocks from here to the end have names beginning with V. This method
                // handles them exactly like the names beginning with T, making no distinction
                // between the two groups.
                if ((ds.Tables["VACCESOS_OPCIONES_MENU"] != null)) {
                    base.Tables.Add(new VACCESOS_OPCIONES_MENUDataTable(ds.Tables["VACCESOS_OPCIONES_MENU"]));
                }
                if ((ds.Tables["VACCESOS_SESIONES_ACTIVAS"] != null)) {
                    base.Tables.Add(new VACCESOS_SESIONES_ACTIVASDataTable(ds.Tables["VACCESOS_SESIONES_ACTIVAS"]));
                }
                if ((ds.Tables["VACCESOS_USUARIOS"] != null)) {
                    base.Tables.Add(new VACCESOS_USUARIOSDataTable(ds.Tables["VACCESOS_USUARIOS"]));
                }
                if ((ds.Tables["VACCESOS_USUARIOS_X_OFICINAS"] != null)) {
                    base.Tables.Add(new VACCESOS_USUARIOS_X_OFICINASDataTable(ds.Tables["VACCESOS_USUARIOS_X_OFICINAS"]));
                }
                if ((ds.Tables["VACTIVOS_FIJOS"] != null)) {
                    base.Tables.Add(new VACTIVOS_FIJOSDataTable(ds.Tables["VACTIVOS_FIJOS"]));
                }
                if ((ds.Tables["VACTIVOS_FIJOS_MOVIMIENTOS"] != null)) {
                    base.Tables.Add(new VACTIVOS_FIJOS_MOVIMIENTOSDataTable(ds.Tables["VACTIVOS_FIJOS_MOVIMIENTOS"]));
                }
                if ((ds.Tables["VANTIGUEDAD_SALDO"] != null)) {
                    base.Tables.Add(new VANTIGUEDAD_SALDODataTable(ds.Tables["VANTIGUEDAD_SALDO"]));
                }
                // VBANCOS_CHEQUES_PREDEFINIDOS is looked up independently of
                // TBANCOS_CHEQUES_PREDEFINIDOS and TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS. Any of
                // the three can be present without the others.
                if ((ds.Tables["VBANCOS_CHEQUES_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new VBANCOS_CHEQUES_PREDEFINIDOSDataTable(ds.Tables["VBANCOS_CHEQUES_PREDEFINIDOS"]));
                }
                if ((ds.Tables["VBANCOS_CONCILIACIONES"] != null)) {
                    base.Tables.Add(new VBANCOS_CONCILIACIONESDataTable(ds.Tables["VBANCOS_CONCILIACIONES"]));
                }
                if ((ds.Tables["VBANCOS_CONCILIACIONES_DETALLES"] != null)) {
                    base.Tables.Add(new VBANCOS_CONCILIACIONES_DETALLESDataTable(ds.Tables["VBANCOS_CONCILIACIONES_DETALLES"]));
                }
                if ((ds.Tables["VBANCOS_TRANS"] != null)) {
                    base.Tables.Add(new VBANCOS_TRANSDataTable(ds.Tables["VBANCOS_TRANS"]));
                }
                if ((ds.Tables["VCAJAS"] != null)) {
                    base.Tables.Add(new VCAJASDataTable(ds.Tables["VCAJAS"]));
                }
                if ((ds.Tables["VCAJAS_ABIERTAS"] != null)) {
                    base.Tables.Add(new VCAJAS_ABIERTASDataTable(ds.Tables["VCAJAS_ABIERTAS"]));
                }
                if ((ds.Tables["VCAJAS_APERTURA_CIERRE"] != null)) {
                    base.Tables.Add(new VCAJAS_APERTURA_CIERREDataTable(ds.Tables["VCAJAS_APERTURA_CIERRE"]));
                }
                if ((ds.Tables["VCAJAS_CARPETAS"] != null)) {
                    base.Tables.Add(new VCAJAS_CARPETASDataTable(ds.Tables["VCAJAS_CARPETAS"]));
                }
                if ((ds.Tables["VCAJAS_RECIBOS"] != null)) {
                    base.Tables.Add(new VCAJAS_RECIBOSDataTable(ds.Tables["VCAJAS_RECIBOS"]));
                }
                if ((ds.Tables["VCAJAS_TRANSACCIONES"] != null)) {
                    base.Tables.Add(new VCAJAS_TRANSACCIONESDataTable(ds.Tables["VCAJAS_TRANSACCIONES"]));
                }
                if ((ds.Tables["VCAPTACIONES"] != null)) {
                    base.Tables.Add(new VCAPTACIONESDataTable(ds.Tables["VCAPTACIONES"]));
                }
                if ((ds.Tables["VCATALOGO_SQL"] != null)) {
                    base.Tables.Add(new VCATALOGO_SQLDataTable(ds.Tables["VCATALOGO_SQL"]));
                }
                if ((ds.Tables["VCATEGORIA_PRODUCTOS"] != null)) {
                    base.Tables.Add(new VCATEGORIA_PRODUCTOSDataTable(ds.Tables["VCATEGORIA_PRODUCTOS"]));
                }
                if ((ds.Tables["VCOMISION_VENDEDOR"] != null)) {
                    base.Tables.Add(new VCOMISION_VENDEDORDataTable(ds.Tables["VCOMISION_VENDEDOR"]));
                }
                if ((ds.Tables["VCOMPRAS_REQUISICIONES"] != null)) {
                    base.Tables.Add(new VCOMPRAS_REQUISICIONESDataTable(ds.Tables["VCOMPRAS_REQUISICIONES"]));
                }
                if ((ds.Tables["VCONFIGURACION_DOC_TEMPLATES"] != null)) {
                    base.Tables.Add(new VCONFIGURACION_DOC_TEMPLATESDataTable(ds.Tables["VCONFIGURACION_DOC_TEMPLATES"]));
                }
                if ((ds.Tables["VCONFIGURACION_RETRINCIONES"] != null)) {
                    base.Tables.Add(new VCONFIGURACION_RETRINCIONESDataTable(ds.Tables["VCONFIGURACION_RETRINCIONES"]));
                }
                if ((ds.Tables["VCONTA_ASIENTOS_PREDEFINIDOS"] != null)) {
                    base.Tables.Add(new VCONTA_ASIENTOS_PREDEFINIDOSDataTable(ds.Tables["VCONTA_ASIENTOS_PREDEFINIDOS"]));
                }
                if ((ds.Tables["VCONTA_AUXILIARES"] != null)) {
                    base.Tables.Add(new VCONTA_AUXILIARESDataTable(ds.Tables["VCONTA_AUXILIARES"]));
                }
                if ((ds.Tables["VCONTA_CARTERA_CREDITO_RESUMEN"] != null)) {
                    base.Tables.Add(new VCONTA_CARTERA_CREDITO_RESUMENDataTable(ds.Tables["VCONTA_CARTERA_CREDITO_RESUMEN"]));
                }
                if ((ds.Tables["VCONTA_CATALOGO"] != null)) {
                    base.Tables.Add(new VCONTA_CATALOGODataTable(ds.Tables["VCONTA_CATALOGO"]));
                }
                // VCONTA_DIARIO and VCONTA_DIARIO_DETALLE are checked one after the other. With
                // only the _DETALLE table in the XML, that one is added, and VCONTA_DIARIO is
                // simply skipped.
                if ((ds.Tables["VCONTA_DIARIO"] != null)) {
                    base.Tables.Add(new VCONTA_DIARIODataTable(ds.Tables["VCONTA_DIARIO"]));
                }
                if ((ds.Tables["VCONTA_DIARIO_DETALLE"] != null)) {
                    base.Tables.Add(new VCONTA_DIARIO_DETALLEDataTable(ds.Tables["VCONTA_DIARIO_DETALLE"]));
                }
                if ((ds.Tables["VCONTA_ENLACES_CUENTAS"] != null)) {
                    base.Tables.Add(new VCONTA_ENLACES_CUENTASDataTable(ds.Tables["VCONTA_ENLACES_CUENTAS"]));
                }
                if ((ds.Tables["VCONTA_ESTADOS_ANEXOS"] != null)) {
                    base.Tables.Add(new VCONTA_ESTADOS_ANEXOSDataTable(ds.Tables["VCONTA_ESTADOS_ANEXOS"]));
                }
                if ((ds.Tables["VCONTA_ESTADOS_CUENTAS"] != null)) {
                    base.Tables.Add(new VCONTA_ESTADOS_CUENTASDataTable(ds.Tables["VCONTA_ESTADOS_CUENTAS"]));
                }
                if ((ds.Tables["VCONTA_ESTADOS_GENERADOS"] != null)) {
                    base.Tables.Add(new VCONTA_ESTADOS_GENERADOSDataTable(ds.Tables["VCONTA_ESTADOS_GENERADOS"]));
                }
                if ((ds.Tables["VCONTA_ESTADOS_GENERADOS_DETALLES"] != null)) {
                    base.Tables.Add(new VCONTA_ESTADOS_GENERADOS_DETALLESDataTable(ds.Tables["VCONTA_ESTADOS_GENERADOS_DETALLES"]));
                }
                if ((ds.Tables["VCREDITOS_OTORGADOS"] != null)) {
                    base.Tables.Add(new VCREDITOS_OTORGADOSDataTable(ds.Tables["VCREDITOS_OTORGADOS"]));
                }
                if ((ds.Tables["VCXC_ANTIGUEDAD_SALDO"] != null)) {
                    base.Tables.Add(new VCXC_ANTIGUEDAD_SALDODataTable(ds.Tables["VCXC_ANTIGUEDAD_SALDO"]));
                }
                // VCXC_ANTIGUEDAD_SALDO2 is a separate key from VCXC_ANTIGUEDAD_SALDO just above,
                // and also from VANTIGUEDAD_SALDO and VCXP_ANTIGUEDAD_SALDO. Matching is on the
                // whole name, so none of them picks up another's table.
                if ((ds.Tables["VCXC_ANTIGUEDAD_SALDO2"] != null)) {
                    base.Tables.Add(new VCXC_ANTIGUEDAD_SALDO2DataTable(ds.Tables["VCXC_ANTIGUEDAD_SALDO2"]));
                }
                if ((ds.Tables["VCXP"] != null)) {
                    base.Tables.Add(new VCXPDataTable(ds.Tables["VCXP"]));
                }
                if ((ds.Tables["VCXP_ANTIGUEDAD_SALDO"] != null)) {
                    base.Tables.Add(new VCXP_ANTIGUEDAD_SALDODataTable(ds.Tables["VCXP_ANTIGUEDAD_SALDO"]));
                }
                if ((ds.Tables["VCXP_DETALLES"] != null)) {
                    base.Tables.Add(new VCXP_DETALLESDataTable(ds.Tables["VCXP_DETALLES"]));
                }
                // The key is used as written, VCXP_DIAS_ATRAZOS. Only a table with that exact name
                // in the XML is wrapped here.
                if ((ds.Tables["VCXP_DIAS_ATRAZOS"] != null)) {
                    base.Tables.Add(new VCXP_DIAS_ATRAZOSDataTable(ds.Tables["VCXP_DIAS_ATRAZOS"]));
                }
                if ((ds.Tables["VCXP_GASTOS_FIJOS"] != null)) {
                    base.Tables.Add(new VCXP_GASTOS_FIJOSDataTable(ds.Tables["VCXP_GASTOS_FIJOS"]));
                }
                if ((ds.Tables["VCXP_PAGOS"] != null)) {
                    base.Tables.Add(new VCXP_PAGOSDataTable(ds.Tables["VCXP_PAGOS"]));
                }
                if ((ds.Tables["VDEVOLUCIONES_DETALLES"] != null)) {
                    base.Tables.Add(new VDEVOLUCIONES_DETALLESDataTable(ds.Tables["VDEVOLUCIONES_DETALLES"]));
                }
                if ((ds.Tables["VDOCUMENTOS_PENDIENTE_AMORTIZAR"] != null)) {
                    base.Tables.Add(new VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable(ds.Tables["VDOCUMENTOS_PENDIENTE_AMORTIZAR"]));
                }
                if ((ds.Tables["VDOCUMENTOS_POR_COBRAR"] != null)) {
                    base.Tables.Add(new VDOCUMENTOS_POR_COBRARDataTable(ds.Tables["VDOCUMENTOS_POR_COBRAR"]));
                }
                if ((ds.Tables["VEMPLEADOS"] != null)) {
                    base.Tables.Add(new VEMPLEADOSDataTable(ds.Tables["VEMPLEADOS"]));
                }
                if ((ds.Tables["VEMPRESAS_NCF_X_OFICINAS"] != null)) {
                    base.Tables.Add(new VEMPRESAS_NCF_X_OFICINASDataTable(ds.Tables["VEMPRESAS_NCF_X_OFICINAS"]));
                }
                if ((ds.Tables["VEMPRESAS_OFICINAS"] != null)) {
                    base.Tables.Add(new VEMPRESAS_OFICINASDataTable(ds.Tables["VEMPRESAS_OFICINAS"]));
                }
                // VEMPRESAS_OFICINAS_TODAS is not caught by the VEMPRESAS_OFICINAS check above it,
                // because names are compared whole. Each of the two gets its own typed table when
                // present.
                if ((ds.Tables["VEMPRESAS_OFICINAS_TODAS"] != null)) {
                    base.Tables.Add(new VEMPRESAS_OFICINAS_TODASDataTable(ds.Tables["VEMPRESAS_OFICINAS_TODAS"]));
                }
                if ((ds.Tables["VEMPRESAS_REPRESENTANTES"] != null)) {
                    base.Tables.Add(new VEMPRESAS_REPRESENTANTESDataTable(ds.Tables["VEMPRESAS_REPRESENTANTES"]));
                }
                if ((ds.Tables["VENTIDAD_CXC"] != null)) {
                    base.Tables.Add(new VENTIDAD_CXCDataTable(ds.Tables["VENTIDAD_CXC"]));
                }
                if ((ds.Tables["VENTIDADES"] != null)) {
                    base.Tables.Add(new VENTIDADESDataTable(ds.Tables["VENTIDADES"]));
                }
                if ((ds.Tables["VENTIDADES_DEMORAS_PENDIENTES"] != null)) {
                    base.Tables.Add(new VENTIDADES_DEMORAS_PENDIENTESDataTable(ds.Tables["VENTIDADES_DEMORAS_PENDIENTES"]));
                }
                if ((ds.Tables["VF_DASHBOARD_VENTAS"] != null)) {
                    base.Tables.Add(new VF_DASHBOARD_VENTASDataTable(ds.Tables["VF_DASHBOARD_VENTAS"]));
                }
                if ((ds.Tables["VF_TOTAL_CARTERA_BALANCE_CIERRE"] != null)) {
                    base.Tables.Add(new VF_TOTAL_CARTERA_BALANCE_CIERREDataTable(ds.Tables["VF_TOTAL_CARTERA_BALANCE_CIERRE"]));
                }
                if ((ds.Tables["VMODULOS_REPORTES"] != null)) {
                    base.Tables.Add(new VMODULOS_REPORTESDataTable(ds.Tables["VMODULOS_REPORTES"]));
                }
                if ((ds.Tables["VMONEDAS_BILLETES"] != null)) {
                    base.Tables.Add(new VMONEDAS_BILLETESDataTable(ds.Tables["VMONEDAS_BILLETES"]));
                }
                if ((ds.Tables["VMUNICIPIOS"] != null)) {
                    base.Tables.Add(new VMUNICIPIOSDataTable(ds.Tables["VMUNICIPIOS"]));
                }
                if ((ds.Tables["VNOMINAS_DETALLE"] != null)) {
                    base.Tables.Add(new VNOMINAS_DETALLEDataTable(ds.Tables["VNOMINAS_DETALLE"]));
                }
                if ((ds.Tables["VOPCIONES_X_MODULOS"] != null)) {
                    base.Tables.Add(new VOPCIONES_X_MODULOSDataTable(ds.Tables["VOPCIONES_X_MODULOS"]));
                }
                if ((ds.Tables["VOPCIONES_X_USUARIOS"] != null)) {
                    base.Tables.Add(new VOPCIONES_X_USUARIOSDataTable(ds.Tables["VOPCIONES_X_USUARIOS"]));
                }
                // The twelve blocks from VPRESTAMOS through VPRESTAMOS_TASA_INTERES are checked in
                // this order. For example, with only VPRESTAMOS_DETALLE and VPRESTAMOS_SOLICITUDES
                // present in the whole XML, they land at indices 0 and 1.
                if ((ds.Tables["VPRESTAMOS"] != null)) {
                    base.Tables.Add(new VPRESTAMOSDataTable(ds.Tables["VPRESTAMOS"]));
                }
                if ((ds.Tables["VPRESTAMOS_AMORTIZACION"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_AMORTIZACIONDataTable(ds.Tables["VPRESTAMOS_AMORTIZACION"]));
                }
                if ((ds.Tables["VPRESTAMOS_DEMORA_GENERADAS"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_DEMORA_GENERADASDataTable(ds.Tables["VPRESTAMOS_DEMORA_GENERADAS"]));
                }
                if ((ds.Tables["VPRESTAMOS_DETALLE"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_DETALLEDataTable(ds.Tables["VPRESTAMOS_DETALLE"]));
                }
                if ((ds.Tables["VPRESTAMOS_DETALLE_PENDIENTE"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_DETALLE_PENDIENTEDataTable(ds.Tables["VPRESTAMOS_DETALLE_PENDIENTE"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUD_DEUDORES"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUD_DEUDORESDataTable(ds.Tables["VPRESTAMOS_SOLICITUD_DEUDORES"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUD_GARANTIAS"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUD_GARANTIASDataTable(ds.Tables["VPRESTAMOS_SOLICITUD_GARANTIAS"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUDES"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUDESDataTable(ds.Tables["VPRESTAMOS_SOLICITUDES"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADASDataTable(ds.Tables["VPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUDES_PENDIENTESDataTable(ds.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES"]));
                }
                if ((ds.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACIONDataTable(ds.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION"]));
                }
                if ((ds.Tables["VPRESTAMOS_TASA_INTERES"] != null)) {
                    base.Tables.Add(new VPRESTAMOS_TASA_INTERESDataTable(ds.Tables["VPRESTAMOS_TASA_INTERES"]));
                }
                if ((ds.Tables["VPRODUCTOS_FINANCIEROS_TARIFAS"] != null)) {
                    base.Tables.Add(new VPRODUCTOS_FINANCIEROS_TARIFASDataTable(ds.Tables["VPRODUCTOS_FINANCIEROS_TARIFAS"]));
                }
                if ((ds.Tables["VPROVINCIAS"] != null)) {
                    base.Tables.Add(new VPROVINCIASDataTable(ds.Tables["VPROVINCIAS"]));
                }
                if ((ds.Tables["VREPORTES_X_USUARIOS"] != null)) {
                    base.Tables.Add(new VREPORTES_X_USUARIOSDataTable(ds.Tables["VREPORTES_X_USUARIOS"]));
                }
                if ((ds.Tables["VRRHH_EMPLEADOS_HISTORICOS"] != null)) {
                    base.Tables.Add(new VRRHH_EMPLEADOS_HISTORICOSDataTable(ds.Tables["VRRHH_EMPLEADOS_HISTORICOS"]));
                }
                if ((ds.Tables["VSECTORES"] != null)) {
                    base.Tables.Add(new VSECTORESDataTable(ds.Tables["VSECTORES"]));
                }
                // VSISTEMA_COLUMNAS and VTABLAS_COLUMNAS further down are distinct keys, each
                // added on its own when present.
                if ((ds.Tables["VSISTEMA_COLUMNAS"] != null)) {
                    base.Tables.Add(new VSISTEMA_COLUMNASDataTable(ds.Tables["VSISTEMA_COLUMNAS"]));
                }
                if ((ds.Tables["VSISTEMA_DIAS_NO_LABORABLES"] != null)) {
                    base.Tables.Add(new VSISTEMA_DIAS_NO_LABORABLESDataTable(ds.Tables["VSISTEMA_DIAS_NO_LABORABLES"]));
                }
                if ((ds.Tables["VSISTEMA_DOCUMENTOS_CONTRACTOS"] != null)) {
                    base.Tables.Add(new VSISTEMA_DOCUMENTOS_CONTRACTOSDataTable(ds.Tables["VSISTEMA_DOCUMENTOS_CONTRACTOS"]));
                }
                if ((ds.Tables["VSISTEMA_NOTIFICACIONES_TIPOS"] != null)) {
                    base.Tables.Add(new VSISTEMA_NOTIFICACIONES_TIPOSDataTable(ds.Tables["VSISTEMA_NOTIFICACIONES_TIPOS"]));
                }
                if ((ds.Tables["VSISTEMA_PROCESOS_CONTROL"] != null)) {
                    base.Tables.Add(new VSISTEMA_PROCESOS_CONTROLDataTable(ds.Tables["VSISTEMA_PROCESOS_CONTROL"]));
                }
                if ((ds.Tables["VSISTEMA_PROCESOS_SCHEDULE"] != null)) {
                    base.Tables.Add(new VSISTEMA_PROCESOS_SCHEDULEDataTable(ds.Tables["VSISTEMA_PROCESOS_SCHEDULE"]));
                }
                if ((ds.Tables["VSISTEMA_TIPOS_NCF"] != null)) {
                    base.Tables.Add(new VSISTEMA_TIPOS_NCFDataTable(ds.Tables["VSISTEMA_TIPOS_NCF"]));
                }
                if ((ds.Tables["VSMART_PHONES"] != null)) {
                    base.Tables.Add(new VSMART_PHONESDataTable(ds.Tables["VSMART_PHONES"]));
                }
                if ((ds.Tables["VTABLAS_COLUMNAS"] != null)) {
                    base.Tables.Add(new VTABLAS_COLUMNASDataTable(ds.Tables["VTABLAS_COLUMNAS"]));
                }
                if ((ds.Tables["VTALLER_RECEPCION"] != null)) {
                    base.Tables.Add(new VTALLER_RECEPCIONDataTable(ds.Tables["VTALLER_RECEPCION"]));
                }
                if ((ds.Tables["VUFTRAMOS"] != null)) {
                    base.Tables.Add(new VUFTRAMOSDataTable(ds.Tables["VUFTRAMOS"]));
                }
                if ((ds.Tables["VUFTRAMOS_NIVELES"] != null)) {
                    base.Tables.Add(new VUFTRAMOS_NIVELESDataTable(ds.Tables["VUFTRAMOS_NIVELES"]));
                }
                if ((ds.Tables["VUSUARIOS_X_ROLES"] != null)) {
                    base.Tables.Add(new VUSUARIOS_X_ROLESDataTable(ds.Tables["VUSUARIOS_X_ROLES"]));
                }
                if ((ds.Tables["VVENDEDORES"] != null)) {
                    base.Tables.Add(new VVENDEDORESDataTable(ds.Tables["VVENDEDORES"]));
                }
                if ((ds.Tables["VVENTAS"] != null)) {
                    base.Tables.Add(new VVENTASDataTable(ds.Tables["VVENTAS"]));
                }
                if ((ds.Tables["VVENTAS_DETALLE"] != null)) {
                    base.Tables.Add(new VVENTAS_DETALLEDataTable(ds.Tables["VVENTAS_DETALLE"]));
                }
                if ((ds.Tables["VVENTAS_OTROS_DOCUMENTOS_DETALLES"] != null)) {
                    base.Tables.Add(new VVENTAS_OTROS_DOCUMENTOS_DETALLESDataTable(ds.Tables["VVENTAS_OTROS_DOCUMENTOS_DETALLES"]));
                }
                if ((ds.Tables["VZONAS"] != null)) {
                    base.Tables.Add(new VZONASDataTable(ds.Tables["VZONAS"]));
                }
                // This is the last named table. After this block, the collection holds only tables
                // found under the listed names, in list order. Anything else in the XML is still
                // only in the scratch set until the Merge below.
                if ((ds.Tables["VZONAS_SECTORES_ALL"] != null)) {
                    base.Tables.Add(new VZONAS_SECTORES_ALLDataTable(ds.Tables["VZONAS_SECTORES_ALL"]));
                }
                // The scratch set's descriptive settings are copied onto this instance so the
                // result describes itself as the XML did. DataSetName and Namespace, for example,
                // are what a later WriteXml uses for the root element.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                // Locale and CaseSensitive are set before the Merge, so string comparisons made
                // while merging already follow the source's rules. Tables that have not set these
                // values themselves take them from the dataset.
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // The constraint setting is copied before the Merge so the dataset ends with the
                // setting the XML described. When it is false, rows that break unique or
                // foreign-key rules are kept without being checked.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge brings in the scratch set's rows, matching tables by name, so each named
                // table's rows land in the typed table added above. Because preserveChanges is
                // false, a row matching an existing one by primary key takes the incoming values;
                // other rows are appended. MissingSchemaAction.Add lets tables and columns found
                // only in the scratch set be added rather than dropped. For example, XML with
                // TVENTAS and an unlisted XEXTRA yields typed TVENTAS at index 0 and a plain
                // XEXTRA at index 1.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars runs only after the collection has reached its final contents. Moving
                // it above the Merge would run it before any unlisted tables and all merged rows
                // are in place.
                this.InitVars();
            }
            else {
                // Without an inline schema, the XML is read straight into this instance, and its
                // existing tables supply the schema. No Reset runs, so current contents are not
                // cleared first, and no table is added by name on this path.
                this.ReadXml(reader);
                // InitVars runs here too, after the read, so both branches finish with the same
                // final step.
                this.InitVars();
            }
        }

    }
}

#pragma warning restore 1591
