namespace ReportesPrueba {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSData : global::System.Data.DataSet 
{

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableTACCESOS_OPCIONES_MENU = ((TACCESOS_OPCIONES_MENUDataTable)(base.Tables["TACCESOS_OPCIONES_MENU"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_OPCIONES_MENU != null)) {
                    this.tableTACCESOS_OPCIONES_MENU.InitVars();
                }
            }
            this.tableTACCESOS_OPCIONES_X_ROLES = ((TACCESOS_OPCIONES_X_ROLESDataTable)(base.Tables["TACCESOS_OPCIONES_X_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_OPCIONES_X_ROLES != null)) {
                    this.tableTACCESOS_OPCIONES_X_ROLES.InitVars();
                }
            }
            this.tableTACCESOS_REPORTES_X_ROLES = ((TACCESOS_REPORTES_X_ROLESDataTable)(base.Tables["TACCESOS_REPORTES_X_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_REPORTES_X_ROLES != null)) {
                    this.tableTACCESOS_REPORTES_X_ROLES.InitVars();
                }
            }
            this.tableTACCESOS_ROLES = ((TACCESOS_ROLESDataTable)(base.Tables["TACCESOS_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_ROLES != null)) {
                    this.tableTACCESOS_ROLES.InitVars();
                }
            }
            this.tableTACCESOS_SESIONES = ((TACCESOS_SESIONESDataTable)(base.Tables["TACCESOS_SESIONES"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_SESIONES != null)) {
                    this.tableTACCESOS_SESIONES.InitVars();
                }
            }
            this.tableTACCESOS_USUARIOS = ((TACCESOS_USUARIOSDataTable)(base.Tables["TACCESOS_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_USUARIOS != null)) {
                    this.tableTACCESOS_USUARIOS.InitVars();
                }
            }
            this.tableTACCESOS_USUARIOS_X_OFICINAS = ((TACCESOS_USUARIOS_X_OFICINASDataTable)(base.Tables["TACCESOS_USUARIOS_X_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_USUARIOS_X_OFICINAS != null)) {
                    this.tableTACCESOS_USUARIOS_X_OFICINAS.InitVars();
                }
            }
            this.tableTACCESOS_USUARIOS_X_ROLES = ((TACCESOS_USUARIOS_X_ROLESDataTable)(base.Tables["TACCESOS_USUARIOS_X_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableTACCESOS_USUARIOS_X_ROLES != null)) {
                    this.tableTACCESOS_USUARIOS_X_ROLES.InitVars();
                }
            }
            this.tableTACTIVOS_FIJOS = ((TACTIVOS_FIJOSDataTable)(base.Tables["TACTIVOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableTACTIVOS_FIJOS != null)) {
                    this.tableTACTIVOS_FIJOS.InitVars();
                }
            }
            this.tableTACTIVOS_FIJOS_MOVIMIENTOS = ((TACTIVOS_FIJOS_MOVIMIENTOSDataTable)(base.Tables["TACTIVOS_FIJOS_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTACTIVOS_FIJOS_MOVIMIENTOS != null)) {
                    this.tableTACTIVOS_FIJOS_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTACTIVOS_FIJOS_TIPOS = ((TACTIVOS_FIJOS_TIPOSDataTable)(base.Tables["TACTIVOS_FIJOS_TIPOS"]));
            if ((initTable == true)) {
                if ((this.tableTACTIVOS_FIJOS_TIPOS != null)) {
                    this.tableTACTIVOS_FIJOS_TIPOS.InitVars();
                }
            }
            this.tableTACTIVOS_FIJOS_UBICACIONES = ((TACTIVOS_FIJOS_UBICACIONESDataTable)(base.Tables["TACTIVOS_FIJOS_UBICACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTACTIVOS_FIJOS_UBICACIONES != null)) {
                    this.tableTACTIVOS_FIJOS_UBICACIONES.InitVars();
                }
            }
            this.tableTBANCOS = ((TBANCOSDataTable)(base.Tables["TBANCOS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS != null)) {
                    this.tableTBANCOS.InitVars();
                }
            }
            this.tableTBANCOS_BALANCES = ((TBANCOS_BALANCESDataTable)(base.Tables["TBANCOS_BALANCES"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_BALANCES != null)) {
                    this.tableTBANCOS_BALANCES.InitVars();
                }
            }
            this.tableTBANCOS_CHEQUES_PREDEFINIDOS = ((TBANCOS_CHEQUES_PREDEFINIDOSDataTable)(base.Tables["TBANCOS_CHEQUES_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_CHEQUES_PREDEFINIDOS != null)) {
                    this.tableTBANCOS_CHEQUES_PREDEFINIDOS.InitVars();
                }
            }
            this.tableTBANCOS_CONCILIACIONES = ((TBANCOS_CONCILIACIONESDataTable)(base.Tables["TBANCOS_CONCILIACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_CONCILIACIONES != null)) {
                    this.tableTBANCOS_CONCILIACIONES.InitVars();
                }
            }
            this.tableTBANCOS_CONCILIACIONES_DETALLES = ((TBANCOS_CONCILIACIONES_DETALLESDataTable)(base.Tables["TBANCOS_CONCILIACIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_CONCILIACIONES_DETALLES != null)) {
                    this.tableTBANCOS_CONCILIACIONES_DETALLES.InitVars();
                }
            }
            this.tableTBANCOS_CUENTAS_BANCARIAS = ((TBANCOS_CUENTAS_BANCARIASDataTable)(base.Tables["TBANCOS_CUENTAS_BANCARIAS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_CUENTAS_BANCARIAS != null)) {
                    this.tableTBANCOS_CUENTAS_BANCARIAS.InitVars();
                }
            }
            this.tableTBANCOS_CUENTAS_BANCARIAS_SALDOS = ((TBANCOS_CUENTAS_BANCARIAS_SALDOSDataTable)(base.Tables["TBANCOS_CUENTAS_BANCARIAS_SALDOS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_CUENTAS_BANCARIAS_SALDOS != null)) {
                    this.tableTBANCOS_CUENTAS_BANCARIAS_SALDOS.InitVars();
                }
            }
            this.tableTBANCOS_SOLICITUD_PAGOS = ((TBANCOS_SOLICITUD_PAGOSDataTable)(base.Tables["TBANCOS_SOLICITUD_PAGOS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_SOLICITUD_PAGOS != null)) {
                    this.tableTBANCOS_SOLICITUD_PAGOS.InitVars();
                }
            }
            this.tableTBANCOS_TRANS = ((TBANCOS_TRANSDataTable)(base.Tables["TBANCOS_TRANS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_TRANS != null)) {
                    this.tableTBANCOS_TRANS.InitVars();
                }
            }
            this.tableTBANCOS_TRANS_DETALLES = ((TBANCOS_TRANS_DETALLESDataTable)(base.Tables["TBANCOS_TRANS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_TRANS_DETALLES != null)) {
                    this.tableTBANCOS_TRANS_DETALLES.InitVars();
                }
            }
            this.tableTBANCOS_TRANS_TIPOS = ((TBANCOS_TRANS_TIPOSDataTable)(base.Tables["TBANCOS_TRANS_TIPOS"]));
            if ((initTable == true)) {
                if ((this.tableTBANCOS_TRANS_TIPOS != null)) {
                    this.tableTBANCOS_TRANS_TIPOS.InitVars();
                }
            }
            this.tableTCAJAS = ((TCAJASDataTable)(base.Tables["TCAJAS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS != null)) {
                    this.tableTCAJAS.InitVars();
                }
            }
            this.tableTCAJAS_APERTURA_CIERRE = ((TCAJAS_APERTURA_CIERREDataTable)(base.Tables["TCAJAS_APERTURA_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_APERTURA_CIERRE != null)) {
                    this.tableTCAJAS_APERTURA_CIERRE.InitVars();
                }
            }
            this.tableTCAJAS_CHICAS = ((TCAJAS_CHICASDataTable)(base.Tables["TCAJAS_CHICAS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_CHICAS != null)) {
                    this.tableTCAJAS_CHICAS.InitVars();
                }
            }
            this.tableTCAJAS_CHICAS_TRANS = ((TCAJAS_CHICAS_TRANSDataTable)(base.Tables["TCAJAS_CHICAS_TRANS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_CHICAS_TRANS != null)) {
                    this.tableTCAJAS_CHICAS_TRANS.InitVars();
                }
            }
            this.tableTCAJAS_RECIBOS = ((TCAJAS_RECIBOSDataTable)(base.Tables["TCAJAS_RECIBOS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_RECIBOS != null)) {
                    this.tableTCAJAS_RECIBOS.InitVars();
                }
            }
            this.tableTCAJAS_RECIBOS_ANULADOS = ((TCAJAS_RECIBOS_ANULADOSDataTable)(base.Tables["TCAJAS_RECIBOS_ANULADOS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_RECIBOS_ANULADOS != null)) {
                    this.tableTCAJAS_RECIBOS_ANULADOS.InitVars();
                }
            }
            this.tableTCAJAS_RECIBOS_POR_GRUPO = ((TCAJAS_RECIBOS_POR_GRUPODataTable)(base.Tables["TCAJAS_RECIBOS_POR_GRUPO"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_RECIBOS_POR_GRUPO != null)) {
                    this.tableTCAJAS_RECIBOS_POR_GRUPO.InitVars();
                }
            }
            this.tableTCAJAS_TIPO_TRANS = ((TCAJAS_TIPO_TRANSDataTable)(base.Tables["TCAJAS_TIPO_TRANS"]));
            if ((initTable == true)) {
                if ((this.tableTCAJAS_TIPO_TRANS != null)) {
                    this.tableTCAJAS_TIPO_TRANS.InitVars();
                }
            }
            this.tableTCAPTACIONES = ((TCAPTACIONESDataTable)(base.Tables["TCAPTACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTCAPTACIONES != null)) {
                    this.tableTCAPTACIONES.InitVars();
                }
            }
            this.tableTCAPTACIONES_TIPO_CUENTAS = ((TCAPTACIONES_TIPO_CUENTASDataTable)(base.Tables["TCAPTACIONES_TIPO_CUENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTCAPTACIONES_TIPO_CUENTAS != null)) {
                    this.tableTCAPTACIONES_TIPO_CUENTAS.InitVars();
                }
            }
            this.tableTCAPTACIONES_TRANSACIONES = ((TCAPTACIONES_TRANSACIONESDataTable)(base.Tables["TCAPTACIONES_TRANSACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTCAPTACIONES_TRANSACIONES != null)) {
                    this.tableTCAPTACIONES_TRANSACIONES.InitVars();
                }
            }
            this.tableTCLASIFICADOR_DIAS_CREDITOS = ((TCLASIFICADOR_DIAS_CREDITOSDataTable)(base.Tables["TCLASIFICADOR_DIAS_CREDITOS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_DIAS_CREDITOS != null)) {
                    this.tableTCLASIFICADOR_DIAS_CREDITOS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_ENTIDADES = ((TCLASIFICADOR_ENTIDADESDataTable)(base.Tables["TCLASIFICADOR_ENTIDADES"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_ENTIDADES != null)) {
                    this.tableTCLASIFICADOR_ENTIDADES.InitVars();
                }
            }
            this.tableTCLASIFICADOR_ENTIDADES_DIRECCIONES = ((TCLASIFICADOR_ENTIDADES_DIRECCIONESDataTable)(base.Tables["TCLASIFICADOR_ENTIDADES_DIRECCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_ENTIDADES_DIRECCIONES != null)) {
                    this.tableTCLASIFICADOR_ENTIDADES_DIRECCIONES.InitVars();
                }
            }
            this.tableTCLASIFICADOR_MARCAS = ((TCLASIFICADOR_MARCASDataTable)(base.Tables["TCLASIFICADOR_MARCAS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_MARCAS != null)) {
                    this.tableTCLASIFICADOR_MARCAS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS = ((TCLASIFICADOR_PRODUCTOSDataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS_CATEGORIAS = ((TCLASIFICADOR_PRODUCTOS_CATEGORIASDataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS_CATEGORIAS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS_CATEGORIAS != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS_CATEGORIAS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS_EXISTENCIA = ((TCLASIFICADOR_PRODUCTOS_EXISTENCIADataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS_EXISTENCIA"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS_EXISTENCIA != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS_EXISTENCIA.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS_IMAGENES = ((TCLASIFICADOR_PRODUCTOS_IMAGENESDataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS_IMAGENES"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS_IMAGENES != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS_IMAGENES.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS_TIPOS_DGII = ((TCLASIFICADOR_PRODUCTOS_TIPOS_DGIIDataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS_TIPOS_DGII"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS_TIPOS_DGII != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS_TIPOS_DGII.InitVars();
                }
            }
            this.tableTCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS = ((TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASDataTable)(base.Tables["TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS != null)) {
                    this.tableTCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_TIPOS_EMPRESAS = ((TCLASIFICADOR_TIPOS_EMPRESASDataTable)(base.Tables["TCLASIFICADOR_TIPOS_EMPRESAS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_TIPOS_EMPRESAS != null)) {
                    this.tableTCLASIFICADOR_TIPOS_EMPRESAS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_TIPOS_EQUIPOS = ((TCLASIFICADOR_TIPOS_EQUIPOSDataTable)(base.Tables["TCLASIFICADOR_TIPOS_EQUIPOS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_TIPOS_EQUIPOS != null)) {
                    this.tableTCLASIFICADOR_TIPOS_EQUIPOS.InitVars();
                }
            }
            this.tableTCLASIFICADOR_VEHICULOS_MARCAS = ((TCLASIFICADOR_VEHICULOS_MARCASDataTable)(base.Tables["TCLASIFICADOR_VEHICULOS_MARCAS"]));
            if ((initTable == true)) {
                if ((this.tableTCLASIFICADOR_VEHICULOS_MARCAS != null)) {
                    this.tableTCLASIFICADOR_VEHICULOS_MARCAS.InitVars();
                }
            }
            this.tableTCONFIGURACION_DOC_TEMPLATES = ((TCONFIGURACION_DOC_TEMPLATESDataTable)(base.Tables["TCONFIGURACION_DOC_TEMPLATES"]));
            if ((initTable == true)) {
                if ((this.tableTCONFIGURACION_DOC_TEMPLATES != null)) {
                    this.tableTCONFIGURACION_DOC_TEMPLATES.InitVars();
                }
            }
            this.tableTCONFIGURACION_RETRINCIONES = ((TCONFIGURACION_RETRINCIONESDataTable)(base.Tables["TCONFIGURACION_RETRINCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTCONFIGURACION_RETRINCIONES != null)) {
                    this.tableTCONFIGURACION_RETRINCIONES.InitVars();
                }
            }
            this.tableTCONTA_ASIENTOS_PREDEFINIDOS = ((TCONTA_ASIENTOS_PREDEFINIDOSDataTable)(base.Tables["TCONTA_ASIENTOS_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ASIENTOS_PREDEFINIDOS != null)) {
                    this.tableTCONTA_ASIENTOS_PREDEFINIDOS.InitVars();
                }
            }
            this.tableTCONTA_AUXILIARES = ((TCONTA_AUXILIARESDataTable)(base.Tables["TCONTA_AUXILIARES"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_AUXILIARES != null)) {
                    this.tableTCONTA_AUXILIARES.InitVars();
                }
            }
            this.tableTCONTA_CARTERA_CREDITO_RESUMEN = ((TCONTA_CARTERA_CREDITO_RESUMENDataTable)(base.Tables["TCONTA_CARTERA_CREDITO_RESUMEN"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CARTERA_CREDITO_RESUMEN != null)) {
                    this.tableTCONTA_CARTERA_CREDITO_RESUMEN.InitVars();
                }
            }
            this.tableTCONTA_CATALOGO = ((TCONTA_CATALOGODataTable)(base.Tables["TCONTA_CATALOGO"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CATALOGO != null)) {
                    this.tableTCONTA_CATALOGO.InitVars();
                }
            }
            this.tableTCONTA_CATALOGO_AUXILIAR = ((TCONTA_CATALOGO_AUXILIARDataTable)(base.Tables["TCONTA_CATALOGO_AUXILIAR"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CATALOGO_AUXILIAR != null)) {
                    this.tableTCONTA_CATALOGO_AUXILIAR.InitVars();
                }
            }
            this.tableTCONTA_CATALOGO_SALDOS = ((TCONTA_CATALOGO_SALDOSDataTable)(base.Tables["TCONTA_CATALOGO_SALDOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CATALOGO_SALDOS != null)) {
                    this.tableTCONTA_CATALOGO_SALDOS.InitVars();
                }
            }
            this.tableTCONTA_CATALOGO_SALDOS_AUXILIAR = ((TCONTA_CATALOGO_SALDOS_AUXILIARDataTable)(base.Tables["TCONTA_CATALOGO_SALDOS_AUXILIAR"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CATALOGO_SALDOS_AUXILIAR != null)) {
                    this.tableTCONTA_CATALOGO_SALDOS_AUXILIAR.InitVars();
                }
            }
            this.tableTCONTA_CONCEPTOS = ((TCONTA_CONCEPTOSDataTable)(base.Tables["TCONTA_CONCEPTOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CONCEPTOS != null)) {
                    this.tableTCONTA_CONCEPTOS.InitVars();
                }
            }
            this.tableTCONTA_CONTROL_CIERRE = ((TCONTA_CONTROL_CIERREDataTable)(base.Tables["TCONTA_CONTROL_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_CONTROL_CIERRE != null)) {
                    this.tableTCONTA_CONTROL_CIERRE.InitVars();
                }
            }
            this.tableTCONTA_DIARIO = ((TCONTA_DIARIODataTable)(base.Tables["TCONTA_DIARIO"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_DIARIO != null)) {
                    this.tableTCONTA_DIARIO.InitVars();
                }
            }
            this.tableTCONTA_DIARIO_DETALLE = ((TCONTA_DIARIO_DETALLEDataTable)(base.Tables["TCONTA_DIARIO_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_DIARIO_DETALLE != null)) {
                    this.tableTCONTA_DIARIO_DETALLE.InitVars();
                }
            }
            this.tableTCONTA_ENLACES = ((TCONTA_ENLACESDataTable)(base.Tables["TCONTA_ENLACES"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ENLACES != null)) {
                    this.tableTCONTA_ENLACES.InitVars();
                }
            }
            this.tableTCONTA_ENLACES_CUENTAS = ((TCONTA_ENLACES_CUENTASDataTable)(base.Tables["TCONTA_ENLACES_CUENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ENLACES_CUENTAS != null)) {
                    this.tableTCONTA_ENLACES_CUENTAS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS = ((TCONTA_ESTADOSDataTable)(base.Tables["TCONTA_ESTADOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS != null)) {
                    this.tableTCONTA_ESTADOS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS_ANEXOS = ((TCONTA_ESTADOS_ANEXOSDataTable)(base.Tables["TCONTA_ESTADOS_ANEXOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS_ANEXOS != null)) {
                    this.tableTCONTA_ESTADOS_ANEXOS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS_CUENTAS = ((TCONTA_ESTADOS_CUENTASDataTable)(base.Tables["TCONTA_ESTADOS_CUENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS_CUENTAS != null)) {
                    this.tableTCONTA_ESTADOS_CUENTAS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS_FORMULAS = ((TCONTA_ESTADOS_FORMULASDataTable)(base.Tables["TCONTA_ESTADOS_FORMULAS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS_FORMULAS != null)) {
                    this.tableTCONTA_ESTADOS_FORMULAS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS_GENERADOS = ((TCONTA_ESTADOS_GENERADOSDataTable)(base.Tables["TCONTA_ESTADOS_GENERADOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS_GENERADOS != null)) {
                    this.tableTCONTA_ESTADOS_GENERADOS.InitVars();
                }
            }
            this.tableTCONTA_ESTADOS_GENERADOS_DETALLES = ((TCONTA_ESTADOS_GENERADOS_DETALLESDataTable)(base.Tables["TCONTA_ESTADOS_GENERADOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_ESTADOS_GENERADOS_DETALLES != null)) {
                    this.tableTCONTA_ESTADOS_GENERADOS_DETALLES.InitVars();
                }
            }
            this.tableTCONTA_SP_GENERA_ASIENTOS = ((TCONTA_SP_GENERA_ASIENTOSDataTable)(base.Tables["TCONTA_SP_GENERA_ASIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_SP_GENERA_ASIENTOS != null)) {
                    this.tableTCONTA_SP_GENERA_ASIENTOS.InitVars();
                }
            }
            this.tableTCONTA_TIPO_MOVIMIENTOS = ((TCONTA_TIPO_MOVIMIENTOSDataTable)(base.Tables["TCONTA_TIPO_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTCONTA_TIPO_MOVIMIENTOS != null)) {
                    this.tableTCONTA_TIPO_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTCXP = ((TCXPDataTable)(base.Tables["TCXP"]));
            if ((initTable == true)) {
                if ((this.tableTCXP != null)) {
                    this.tableTCXP.InitVars();
                }
            }
            this.tableTCXP_COMPRAS_ORDENES_DETALLES = ((TCXP_COMPRAS_ORDENES_DETALLESDataTable)(base.Tables["TCXP_COMPRAS_ORDENES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_COMPRAS_ORDENES_DETALLES != null)) {
                    this.tableTCXP_COMPRAS_ORDENES_DETALLES.InitVars();
                }
            }
            this.tableTCXP_COMRAS_ORDENES = ((TCXP_COMRAS_ORDENESDataTable)(base.Tables["TCXP_COMRAS_ORDENES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_COMRAS_ORDENES != null)) {
                    this.tableTCXP_COMRAS_ORDENES.InitVars();
                }
            }
            this.tableTCXP_DETALLES = ((TCXP_DETALLESDataTable)(base.Tables["TCXP_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_DETALLES != null)) {
                    this.tableTCXP_DETALLES.InitVars();
                }
            }
            this.tableTCXP_GASTOS_FIJOS = ((TCXP_GASTOS_FIJOSDataTable)(base.Tables["TCXP_GASTOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_GASTOS_FIJOS != null)) {
                    this.tableTCXP_GASTOS_FIJOS.InitVars();
                }
            }
            this.tableTCXP_GASTOS_FIJOS_DETALLES = ((TCXP_GASTOS_FIJOS_DETALLESDataTable)(base.Tables["TCXP_GASTOS_FIJOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_GASTOS_FIJOS_DETALLES != null)) {
                    this.tableTCXP_GASTOS_FIJOS_DETALLES.InitVars();
                }
            }
            this.tableTCXP_MOVIMIENTOS_CONTABLES = ((TCXP_MOVIMIENTOS_CONTABLESDataTable)(base.Tables["TCXP_MOVIMIENTOS_CONTABLES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_MOVIMIENTOS_CONTABLES != null)) {
                    this.tableTCXP_MOVIMIENTOS_CONTABLES.InitVars();
                }
            }
            this.tableTCXP_PAGOS = ((TCXP_PAGOSDataTable)(base.Tables["TCXP_PAGOS"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_PAGOS != null)) {
                    this.tableTCXP_PAGOS.InitVars();
                }
            }
            this.tableTCXP_PAGOS_DETALLES = ((TCXP_PAGOS_DETALLESDataTable)(base.Tables["TCXP_PAGOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_PAGOS_DETALLES != null)) {
                    this.tableTCXP_PAGOS_DETALLES.InitVars();
                }
            }
            this.tableTCXP_PENDIENTE_ENVIA_DGII = ((TCXP_PENDIENTE_ENVIA_DGIIDataTable)(base.Tables["TCXP_PENDIENTE_ENVIA_DGII"]));
            if ((initTable == true)) {
                if ((this.tableTCXP_PENDIENTE_ENVIA_DGII != null)) {
                    this.tableTCXP_PENDIENTE_ENVIA_DGII.InitVars();
                }
            }
            this.tableTEMPRESAS = ((TEMPRESASDataTable)(base.Tables["TEMPRESAS"]));
            if ((initTable == true)) {
                if ((this.tableTEMPRESAS != null)) {
                    this.tableTEMPRESAS.InitVars();
                }
            }
            this.tableTEMPRESAS_NCF_X_OFICINAS = ((TEMPRESAS_NCF_X_OFICINASDataTable)(base.Tables["TEMPRESAS_NCF_X_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableTEMPRESAS_NCF_X_OFICINAS != null)) {
                    this.tableTEMPRESAS_NCF_X_OFICINAS.InitVars();
                }
            }
            this.tableTEMPRESAS_OFICINAS = ((TEMPRESAS_OFICINASDataTable)(base.Tables["TEMPRESAS_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableTEMPRESAS_OFICINAS != null)) {
                    this.tableTEMPRESAS_OFICINAS.InitVars();
                }
            }
            this.tableTEMPRESAS_REPRESENTANTES = ((TEMPRESAS_REPRESENTANTESDataTable)(base.Tables["TEMPRESAS_REPRESENTANTES"]));
            if ((initTable == true)) {
                if ((this.tableTEMPRESAS_REPRESENTANTES != null)) {
                    this.tableTEMPRESAS_REPRESENTANTES.InitVars();
                }
            }
            this.tableTGASTOS = ((TGASTOSDataTable)(base.Tables["TGASTOS"]));
            if ((initTable == true)) {
                if ((this.tableTGASTOS != null)) {
                    this.tableTGASTOS.InitVars();
                }
            }
            this.tableTINVENTARIO_AJUSTES_DETALLES = ((TINVENTARIO_AJUSTES_DETALLESDataTable)(base.Tables["TINVENTARIO_AJUSTES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTINVENTARIO_AJUSTES_DETALLES != null)) {
                    this.tableTINVENTARIO_AJUSTES_DETALLES.InitVars();
                }
            }
            this.tableTLOG = ((TLOGDataTable)(base.Tables["TLOG"]));
            if ((initTable == true)) {
                if ((this.tableTLOG != null)) {
                    this.tableTLOG.InitVars();
                }
            }
            this.tableTMENU = ((TMENUDataTable)(base.Tables["TMENU"]));
            if ((initTable == true)) {
                if ((this.tableTMENU != null)) {
                    this.tableTMENU.InitVars();
                }
            }
            this.tableTMIGRA_CLIENTES = ((TMIGRA_CLIENTESDataTable)(base.Tables["TMIGRA_CLIENTES"]));
            if ((initTable == true)) {
                if ((this.tableTMIGRA_CLIENTES != null)) {
                    this.tableTMIGRA_CLIENTES.InitVars();
                }
            }
            this.tableTMIGRA_CLIENTES_DETALLES = ((TMIGRA_CLIENTES_DETALLESDataTable)(base.Tables["TMIGRA_CLIENTES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTMIGRA_CLIENTES_DETALLES != null)) {
                    this.tableTMIGRA_CLIENTES_DETALLES.InitVars();
                }
            }
            this.tableTMONEDAS = ((TMONEDASDataTable)(base.Tables["TMONEDAS"]));
            if ((initTable == true)) {
                if ((this.tableTMONEDAS != null)) {
                    this.tableTMONEDAS.InitVars();
                }
            }
            this.tableTMONEDAS_BILLETES = ((TMONEDAS_BILLETESDataTable)(base.Tables["TMONEDAS_BILLETES"]));
            if ((initTable == true)) {
                if ((this.tableTMONEDAS_BILLETES != null)) {
                    this.tableTMONEDAS_BILLETES.InitVars();
                }
            }
            this.tableTNOMINA_CONFIG = ((TNOMINA_CONFIGDataTable)(base.Tables["TNOMINA_CONFIG"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINA_CONFIG != null)) {
                    this.tableTNOMINA_CONFIG.InitVars();
                }
            }
            this.tableTNOMINA_TABLA_ISR = ((TNOMINA_TABLA_ISRDataTable)(base.Tables["TNOMINA_TABLA_ISR"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINA_TABLA_ISR != null)) {
                    this.tableTNOMINA_TABLA_ISR.InitVars();
                }
            }
            this.tableTNOMINAS = ((TNOMINASDataTable)(base.Tables["TNOMINAS"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINAS != null)) {
                    this.tableTNOMINAS.InitVars();
                }
            }
            this.tableTNOMINAS_DETALLE = ((TNOMINAS_DETALLEDataTable)(base.Tables["TNOMINAS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINAS_DETALLE != null)) {
                    this.tableTNOMINAS_DETALLE.InitVars();
                }
            }
            this.tableTNOMINAS_MOVIMIENTOS = ((TNOMINAS_MOVIMIENTOSDataTable)(base.Tables["TNOMINAS_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINAS_MOVIMIENTOS != null)) {
                    this.tableTNOMINAS_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTNOMINAS_TIPO_MOVIMIENTOS = ((TNOMINAS_TIPO_MOVIMIENTOSDataTable)(base.Tables["TNOMINAS_TIPO_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTNOMINAS_TIPO_MOVIMIENTOS != null)) {
                    this.tableTNOMINAS_TIPO_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTPRESTAMOS = ((TPRESTAMOSDataTable)(base.Tables["TPRESTAMOS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS != null)) {
                    this.tableTPRESTAMOS.InitVars();
                }
            }
            this.tableTPRESTAMOS_AMORTIZACION = ((TPRESTAMOS_AMORTIZACIONDataTable)(base.Tables["TPRESTAMOS_AMORTIZACION"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_AMORTIZACION != null)) {
                    this.tableTPRESTAMOS_AMORTIZACION.InitVars();
                }
            }
            this.tableTPRESTAMOS_AMORTIZACION_DETALLE = ((TPRESTAMOS_AMORTIZACION_DETALLEDataTable)(base.Tables["TPRESTAMOS_AMORTIZACION_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_AMORTIZACION_DETALLE != null)) {
                    this.tableTPRESTAMOS_AMORTIZACION_DETALLE.InitVars();
                }
            }
            this.tableTPRESTAMOS_BALANCE_CIERRE = ((TPRESTAMOS_BALANCE_CIERREDataTable)(base.Tables["TPRESTAMOS_BALANCE_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_BALANCE_CIERRE != null)) {
                    this.tableTPRESTAMOS_BALANCE_CIERRE.InitVars();
                }
            }
            this.tableTPRESTAMOS_CARGOS = ((TPRESTAMOS_CARGOSDataTable)(base.Tables["TPRESTAMOS_CARGOS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_CARGOS != null)) {
                    this.tableTPRESTAMOS_CARGOS.InitVars();
                }
            }
            this.tableTPRESTAMOS_DESCUENTOS = ((TPRESTAMOS_DESCUENTOSDataTable)(base.Tables["TPRESTAMOS_DESCUENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DESCUENTOS != null)) {
                    this.tableTPRESTAMOS_DESCUENTOS.InitVars();
                }
            }
            this.tableTPRESTAMOS_DESCUENTOS_DETALLES = ((TPRESTAMOS_DESCUENTOS_DETALLESDataTable)(base.Tables["TPRESTAMOS_DESCUENTOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DESCUENTOS_DETALLES != null)) {
                    this.tableTPRESTAMOS_DESCUENTOS_DETALLES.InitVars();
                }
            }
            this.tableTPRESTAMOS_DESEMBOLSO = ((TPRESTAMOS_DESEMBOLSODataTable)(base.Tables["TPRESTAMOS_DESEMBOLSO"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DESEMBOLSO != null)) {
                    this.tableTPRESTAMOS_DESEMBOLSO.InitVars();
                }
            }
            this.tableTPRESTAMOS_DETALLE = ((TPRESTAMOS_DETALLEDataTable)(base.Tables["TPRESTAMOS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DETALLE != null)) {
                    this.tableTPRESTAMOS_DETALLE.InitVars();
                }
            }
            this.tableTPRESTAMOS_DETALLE_COBRADO = ((TPRESTAMOS_DETALLE_COBRADODataTable)(base.Tables["TPRESTAMOS_DETALLE_COBRADO"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DETALLE_COBRADO != null)) {
                    this.tableTPRESTAMOS_DETALLE_COBRADO.InitVars();
                }
            }
            this.tableTPRESTAMOS_DEVENGO_DEMORA = ((TPRESTAMOS_DEVENGO_DEMORADataTable)(base.Tables["TPRESTAMOS_DEVENGO_DEMORA"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_DEVENGO_DEMORA != null)) {
                    this.tableTPRESTAMOS_DEVENGO_DEMORA.InitVars();
                }
            }
            this.tableTPRESTAMOS_LIMITES_POR_USUARIOS = ((TPRESTAMOS_LIMITES_POR_USUARIOSDataTable)(base.Tables["TPRESTAMOS_LIMITES_POR_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_LIMITES_POR_USUARIOS != null)) {
                    this.tableTPRESTAMOS_LIMITES_POR_USUARIOS.InitVars();
                }
            }
            this.tableTPRESTAMOS_PASES = ((TPRESTAMOS_PASESDataTable)(base.Tables["TPRESTAMOS_PASES"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_PASES != null)) {
                    this.tableTPRESTAMOS_PASES.InitVars();
                }
            }
            this.tableTPRESTAMOS_SOLICITUD = ((TPRESTAMOS_SOLICITUDDataTable)(base.Tables["TPRESTAMOS_SOLICITUD"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_SOLICITUD != null)) {
                    this.tableTPRESTAMOS_SOLICITUD.InitVars();
                }
            }
            this.tableTPRESTAMOS_SOLICITUD_DEUDORES = ((TPRESTAMOS_SOLICITUD_DEUDORESDataTable)(base.Tables["TPRESTAMOS_SOLICITUD_DEUDORES"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_SOLICITUD_DEUDORES != null)) {
                    this.tableTPRESTAMOS_SOLICITUD_DEUDORES.InitVars();
                }
            }
            this.tableTPRESTAMOS_SOLICITUD_GARANTIAS = ((TPRESTAMOS_SOLICITUD_GARANTIASDataTable)(base.Tables["TPRESTAMOS_SOLICITUD_GARANTIAS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_SOLICITUD_GARANTIAS != null)) {
                    this.tableTPRESTAMOS_SOLICITUD_GARANTIAS.InitVars();
                }
            }
            this.tableTPRESTAMOS_TASA_INTERES = ((TPRESTAMOS_TASA_INTERESDataTable)(base.Tables["TPRESTAMOS_TASA_INTERES"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_TASA_INTERES != null)) {
                    this.tableTPRESTAMOS_TASA_INTERES.InitVars();
                }
            }
            this.tableTPRESTAMOS_TIPO_GARANTIAS = ((TPRESTAMOS_TIPO_GARANTIASDataTable)(base.Tables["TPRESTAMOS_TIPO_GARANTIAS"]));
            if ((initTable == true)) {
                if ((this.tableTPRESTAMOS_TIPO_GARANTIAS != null)) {
                    this.tableTPRESTAMOS_TIPO_GARANTIAS.InitVars();
                }
            }
            this.tableTPRODUCTOS_FINANCIEROS = ((TPRODUCTOS_FINANCIEROSDataTable)(base.Tables["TPRODUCTOS_FINANCIEROS"]));
            if ((initTable == true)) {
                if ((this.tableTPRODUCTOS_FINANCIEROS != null)) {
                    this.tableTPRODUCTOS_FINANCIEROS.InitVars();
                }
            }
            this.tableTPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES = ((TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESDataTable)(base.Tables["TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES"]));
            if ((initTable == true)) {
                if ((this.tableTPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES != null)) {
                    this.tableTPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES.InitVars();
                }
            }
            this.tableTPRODUCTOS_FINANCIEROS_TARIFAS = ((TPRODUCTOS_FINANCIEROS_TARIFASDataTable)(base.Tables["TPRODUCTOS_FINANCIEROS_TARIFAS"]));
            if ((initTable == true)) {
                if ((this.tableTPRODUCTOS_FINANCIEROS_TARIFAS != null)) {
                    this.tableTPRODUCTOS_FINANCIEROS_TARIFAS.InitVars();
                }
            }
            this.tableTRRHH_CARGOS = ((TRRHH_CARGOSDataTable)(base.Tables["TRRHH_CARGOS"]));
            if ((initTable == true)) {
                if ((this.tableTRRHH_CARGOS != null)) {
                    this.tableTRRHH_CARGOS.InitVars();
                }
            }
            this.tableTRRHH_DEPARTAMENTOS = ((TRRHH_DEPARTAMENTOSDataTable)(base.Tables["TRRHH_DEPARTAMENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTRRHH_DEPARTAMENTOS != null)) {
                    this.tableTRRHH_DEPARTAMENTOS.InitVars();
                }
            }
            this.tableTRRHH_EMPLEADOS = ((TRRHH_EMPLEADOSDataTable)(base.Tables["TRRHH_EMPLEADOS"]));
            if ((initTable == true)) {
                if ((this.tableTRRHH_EMPLEADOS != null)) {
                    this.tableTRRHH_EMPLEADOS.InitVars();
                }
            }
            this.tableTRRHH_EMPLEADOS_HISTORICOS = ((TRRHH_EMPLEADOS_HISTORICOSDataTable)(base.Tables["TRRHH_EMPLEADOS_HISTORICOS"]));
            if ((initTable == true)) {
                if ((this.tableTRRHH_EMPLEADOS_HISTORICOS != null)) {
                    this.tableTRRHH_EMPLEADOS_HISTORICOS.InitVars();
                }
            }
            this.tableTSISTEMA_ACTIVIDADES_ECONOMICAS = ((TSISTEMA_ACTIVIDADES_ECONOMICASDataTable)(base.Tables["TSISTEMA_ACTIVIDADES_ECONOMICAS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_ACTIVIDADES_ECONOMICAS != null)) {
                    this.tableTSISTEMA_ACTIVIDADES_ECONOMICAS.InitVars();
                }
            }
            this.tableTSISTEMA_CONFIG = ((TSISTEMA_CONFIGDataTable)(base.Tables["TSISTEMA_CONFIG"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_CONFIG != null)) {
                    this.tableTSISTEMA_CONFIG.InitVars();
                }
            }
            this.tableTSISTEMA_CONTROL_BACKUP = ((TSISTEMA_CONTROL_BACKUPDataTable)(base.Tables["TSISTEMA_CONTROL_BACKUP"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_CONTROL_BACKUP != null)) {
                    this.tableTSISTEMA_CONTROL_BACKUP.InitVars();
                }
            }
            this.tableTSISTEMA_DIAS_NO_LABORABLES = ((TSISTEMA_DIAS_NO_LABORABLESDataTable)(base.Tables["TSISTEMA_DIAS_NO_LABORABLES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_DIAS_NO_LABORABLES != null)) {
                    this.tableTSISTEMA_DIAS_NO_LABORABLES.InitVars();
                }
            }
            this.tableTSISTEMA_DOCUMENTOS_CONTRACTOS = ((TSISTEMA_DOCUMENTOS_CONTRACTOSDataTable)(base.Tables["TSISTEMA_DOCUMENTOS_CONTRACTOS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_DOCUMENTOS_CONTRACTOS != null)) {
                    this.tableTSISTEMA_DOCUMENTOS_CONTRACTOS.InitVars();
                }
            }
            this.tableTSISTEMA_FORMA_PAGO_DGII = ((TSISTEMA_FORMA_PAGO_DGIIDataTable)(base.Tables["TSISTEMA_FORMA_PAGO_DGII"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_FORMA_PAGO_DGII != null)) {
                    this.tableTSISTEMA_FORMA_PAGO_DGII.InitVars();
                }
            }
            this.tableTSISTEMA_HISTORIAL_ERRORES = ((TSISTEMA_HISTORIAL_ERRORESDataTable)(base.Tables["TSISTEMA_HISTORIAL_ERRORES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_HISTORIAL_ERRORES != null)) {
                    this.tableTSISTEMA_HISTORIAL_ERRORES.InitVars();
                }
            }
            this.tableTSISTEMA_INDICADOR_FACTURACION = ((TSISTEMA_INDICADOR_FACTURACIONDataTable)(base.Tables["TSISTEMA_INDICADOR_FACTURACION"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_INDICADOR_FACTURACION != null)) {
                    this.tableTSISTEMA_INDICADOR_FACTURACION.InitVars();
                }
            }
            this.tableTSISTEMA_LICENCIAS = ((TSISTEMA_LICENCIASDataTable)(base.Tables["TSISTEMA_LICENCIAS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_LICENCIAS != null)) {
                    this.tableTSISTEMA_LICENCIAS.InitVars();
                }
            }
            this.tableTSISTEMA_LOG = ((TSISTEMA_LOGDataTable)(base.Tables["TSISTEMA_LOG"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_LOG != null)) {
                    this.tableTSISTEMA_LOG.InitVars();
                }
            }
            this.tableTSISTEMA_MENSAJES_ERRORES = ((TSISTEMA_MENSAJES_ERRORESDataTable)(base.Tables["TSISTEMA_MENSAJES_ERRORES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MENSAJES_ERRORES != null)) {
                    this.tableTSISTEMA_MENSAJES_ERRORES.InitVars();
                }
            }
            this.tableTSISTEMA_MODULOS = ((TSISTEMA_MODULOSDataTable)(base.Tables["TSISTEMA_MODULOS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MODULOS != null)) {
                    this.tableTSISTEMA_MODULOS.InitVars();
                }
            }
            this.tableTSISTEMA_MODULOS_REPORTES = ((TSISTEMA_MODULOS_REPORTESDataTable)(base.Tables["TSISTEMA_MODULOS_REPORTES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MODULOS_REPORTES != null)) {
                    this.tableTSISTEMA_MODULOS_REPORTES.InitVars();
                }
            }
            this.tableTSISTEMA_MODULOS_SUB_TRANSACCIONES = ((TSISTEMA_MODULOS_SUB_TRANSACCIONESDataTable)(base.Tables["TSISTEMA_MODULOS_SUB_TRANSACCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MODULOS_SUB_TRANSACCIONES != null)) {
                    this.tableTSISTEMA_MODULOS_SUB_TRANSACCIONES.InitVars();
                }
            }
            this.tableTSISTEMA_MODULOS_TRANSACCIONES = ((TSISTEMA_MODULOS_TRANSACCIONESDataTable)(base.Tables["TSISTEMA_MODULOS_TRANSACCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MODULOS_TRANSACCIONES != null)) {
                    this.tableTSISTEMA_MODULOS_TRANSACCIONES.InitVars();
                }
            }
            this.tableTSISTEMA_MONEDAS = ((TSISTEMA_MONEDASDataTable)(base.Tables["TSISTEMA_MONEDAS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MONEDAS != null)) {
                    this.tableTSISTEMA_MONEDAS.InitVars();
                }
            }
            this.tableTSISTEMA_MOTIVO_ANULACION = ((TSISTEMA_MOTIVO_ANULACIONDataTable)(base.Tables["TSISTEMA_MOTIVO_ANULACION"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_MOTIVO_ANULACION != null)) {
                    this.tableTSISTEMA_MOTIVO_ANULACION.InitVars();
                }
            }
            this.tableTSISTEMA_NOTIFICACIONES = ((TSISTEMA_NOTIFICACIONESDataTable)(base.Tables["TSISTEMA_NOTIFICACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_NOTIFICACIONES != null)) {
                    this.tableTSISTEMA_NOTIFICACIONES.InitVars();
                }
            }
            this.tableTSISTEMA_NOTIFICACIONES_TIPOS = ((TSISTEMA_NOTIFICACIONES_TIPOSDataTable)(base.Tables["TSISTEMA_NOTIFICACIONES_TIPOS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_NOTIFICACIONES_TIPOS != null)) {
                    this.tableTSISTEMA_NOTIFICACIONES_TIPOS.InitVars();
                }
            }
            this.tableTsistema_Padron_Juridico = ((Tsistema_Padron_JuridicoDataTable)(base.Tables["Tsistema_Padron_Juridico"]));
            if ((initTable == true)) {
                if ((this.tableTsistema_Padron_Juridico != null)) {
                    this.tableTsistema_Padron_Juridico.InitVars();
                }
            }
            this.tableTSISTEMA_PARAMETROS_SP = ((TSISTEMA_PARAMETROS_SPDataTable)(base.Tables["TSISTEMA_PARAMETROS_SP"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PARAMETROS_SP != null)) {
                    this.tableTSISTEMA_PARAMETROS_SP.InitVars();
                }
            }
            this.tableTSISTEMA_PROCESOS_COLA = ((TSISTEMA_PROCESOS_COLADataTable)(base.Tables["TSISTEMA_PROCESOS_COLA"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PROCESOS_COLA != null)) {
                    this.tableTSISTEMA_PROCESOS_COLA.InitVars();
                }
            }
            this.tableTSISTEMA_PROCESOS_CONTROL = ((TSISTEMA_PROCESOS_CONTROLDataTable)(base.Tables["TSISTEMA_PROCESOS_CONTROL"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PROCESOS_CONTROL != null)) {
                    this.tableTSISTEMA_PROCESOS_CONTROL.InitVars();
                }
            }
            this.tableTSISTEMA_PROCESOS_INTERNOS = ((TSISTEMA_PROCESOS_INTERNOSDataTable)(base.Tables["TSISTEMA_PROCESOS_INTERNOS"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PROCESOS_INTERNOS != null)) {
                    this.tableTSISTEMA_PROCESOS_INTERNOS.InitVars();
                }
            }
            this.tableTSISTEMA_PROCESOS_LOG = ((TSISTEMA_PROCESOS_LOGDataTable)(base.Tables["TSISTEMA_PROCESOS_LOG"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PROCESOS_LOG != null)) {
                    this.tableTSISTEMA_PROCESOS_LOG.InitVars();
                }
            }
            this.tableTSISTEMA_PROCESOS_SCHEDULE = ((TSISTEMA_PROCESOS_SCHEDULEDataTable)(base.Tables["TSISTEMA_PROCESOS_SCHEDULE"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_PROCESOS_SCHEDULE != null)) {
                    this.tableTSISTEMA_PROCESOS_SCHEDULE.InitVars();
                }
            }
            this.tableTSISTEMA_TABLA_AUXILIAR = ((TSISTEMA_TABLA_AUXILIARDataTable)(base.Tables["TSISTEMA_TABLA_AUXILIAR"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_TABLA_AUXILIAR != null)) {
                    this.tableTSISTEMA_TABLA_AUXILIAR.InitVars();
                }
            }
            this.tableTSISTEMA_TIPO_RETENCION_DGII = ((TSISTEMA_TIPO_RETENCION_DGIIDataTable)(base.Tables["TSISTEMA_TIPO_RETENCION_DGII"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_TIPO_RETENCION_DGII != null)) {
                    this.tableTSISTEMA_TIPO_RETENCION_DGII.InitVars();
                }
            }
            this.tableTSISTEMA_TIPOS_GASTOS_DGII = ((TSISTEMA_TIPOS_GASTOS_DGIIDataTable)(base.Tables["TSISTEMA_TIPOS_GASTOS_DGII"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_TIPOS_GASTOS_DGII != null)) {
                    this.tableTSISTEMA_TIPOS_GASTOS_DGII.InitVars();
                }
            }
            this.tableTSISTEMA_TIPOS_NCF = ((TSISTEMA_TIPOS_NCFDataTable)(base.Tables["TSISTEMA_TIPOS_NCF"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_TIPOS_NCF != null)) {
                    this.tableTSISTEMA_TIPOS_NCF.InitVars();
                }
            }
            this.tableTSISTEMA_VALIDACION_RESTRINCIONES = ((TSISTEMA_VALIDACION_RESTRINCIONESDataTable)(base.Tables["TSISTEMA_VALIDACION_RESTRINCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_VALIDACION_RESTRINCIONES != null)) {
                    this.tableTSISTEMA_VALIDACION_RESTRINCIONES.InitVars();
                }
            }
            this.tableTSISTEMA_VARIABLES = ((TSISTEMA_VARIABLESDataTable)(base.Tables["TSISTEMA_VARIABLES"]));
            if ((initTable == true)) {
                if ((this.tableTSISTEMA_VARIABLES != null)) {
                    this.tableTSISTEMA_VARIABLES.InitVars();
                }
            }
            this.tableTSMART_PHONES = ((TSMART_PHONESDataTable)(base.Tables["TSMART_PHONES"]));
            if ((initTable == true)) {
                if ((this.tableTSMART_PHONES != null)) {
                    this.tableTSMART_PHONES.InitVars();
                }
            }
            this.tableTSMART_PHONES_AUDIT = ((TSMART_PHONES_AUDITDataTable)(base.Tables["TSMART_PHONES_AUDIT"]));
            if ((initTable == true)) {
                if ((this.tableTSMART_PHONES_AUDIT != null)) {
                    this.tableTSMART_PHONES_AUDIT.InitVars();
                }
            }
            this.tableTTALLER_CATEGORIAS = ((TTALLER_CATEGORIASDataTable)(base.Tables["TTALLER_CATEGORIAS"]));
            if ((initTable == true)) {
                if ((this.tableTTALLER_CATEGORIAS != null)) {
                    this.tableTTALLER_CATEGORIAS.InitVars();
                }
            }
            this.tableTTALLER_DETALLES = ((TTALLER_DETALLESDataTable)(base.Tables["TTALLER_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTALLER_DETALLES != null)) {
                    this.tableTTALLER_DETALLES.InitVars();
                }
            }
            this.tableTTALLER_ESTATUS = ((TTALLER_ESTATUSDataTable)(base.Tables["TTALLER_ESTATUS"]));
            if ((initTable == true)) {
                if ((this.tableTTALLER_ESTATUS != null)) {
                    this.tableTTALLER_ESTATUS.InitVars();
                }
            }
            this.tableTTALLER_GASTOS = ((TTALLER_GASTOSDataTable)(base.Tables["TTALLER_GASTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTALLER_GASTOS != null)) {
                    this.tableTTALLER_GASTOS.InitVars();
                }
            }
            this.tableTTALLER_RECEPCION = ((TTALLER_RECEPCIONDataTable)(base.Tables["TTALLER_RECEPCION"]));
            if ((initTable == true)) {
                if ((this.tableTTALLER_RECEPCION != null)) {
                    this.tableTTALLER_RECEPCION.InitVars();
                }
            }
            this.tableTTEMPORAL_ACTIVOS_FIJOS = ((TTEMPORAL_ACTIVOS_FIJOSDataTable)(base.Tables["TTEMPORAL_ACTIVOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_ACTIVOS_FIJOS != null)) {
                    this.tableTTEMPORAL_ACTIVOS_FIJOS.InitVars();
                }
            }
            this.tableTTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS = ((TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSDataTable)(base.Tables["TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS != null)) {
                    this.tableTTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS = ((TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSDataTable)(base.Tables["TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS != null)) {
                    this.tableTTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS.InitVars();
                }
            }
            this.tableTTEMPORAL_BANCOS_CONCILIACIONES = ((TTEMPORAL_BANCOS_CONCILIACIONESDataTable)(base.Tables["TTEMPORAL_BANCOS_CONCILIACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_BANCOS_CONCILIACIONES != null)) {
                    this.tableTTEMPORAL_BANCOS_CONCILIACIONES.InitVars();
                }
            }
            this.tableTTEMPORAL_BANCOS_CONCILIACIONES_DETALLES = ((TTEMPORAL_BANCOS_CONCILIACIONES_DETALLESDataTable)(base.Tables["TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_BANCOS_CONCILIACIONES_DETALLES != null)) {
                    this.tableTTEMPORAL_BANCOS_CONCILIACIONES_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_BANCOS_TRANS = ((TTEMPORAL_BANCOS_TRANSDataTable)(base.Tables["TTEMPORAL_BANCOS_TRANS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_BANCOS_TRANS != null)) {
                    this.tableTTEMPORAL_BANCOS_TRANS.InitVars();
                }
            }
            this.tableTTEMPORAL_BANCOS_TRANS_DETALLES = ((TTEMPORAL_BANCOS_TRANS_DETALLESDataTable)(base.Tables["TTEMPORAL_BANCOS_TRANS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_BANCOS_TRANS_DETALLES != null)) {
                    this.tableTTEMPORAL_BANCOS_TRANS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_CAJAS_APERTURA_CIERRE = ((TTEMPORAL_CAJAS_APERTURA_CIERREDataTable)(base.Tables["TTEMPORAL_CAJAS_APERTURA_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CAJAS_APERTURA_CIERRE != null)) {
                    this.tableTTEMPORAL_CAJAS_APERTURA_CIERRE.InitVars();
                }
            }
            this.tableTTEMPORAL_CAJAS_RECIBOS = ((TTEMPORAL_CAJAS_RECIBOSDataTable)(base.Tables["TTEMPORAL_CAJAS_RECIBOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CAJAS_RECIBOS != null)) {
                    this.tableTTEMPORAL_CAJAS_RECIBOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CAJAS_RECIBOS_DETALLES = ((TTEMPORAL_CAJAS_RECIBOS_DETALLESDataTable)(base.Tables["TTEMPORAL_CAJAS_RECIBOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CAJAS_RECIBOS_DETALLES != null)) {
                    this.tableTTEMPORAL_CAJAS_RECIBOS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_CAJAS_RECIBOS_POR_GRUPO = ((TTEMPORAL_CAJAS_RECIBOS_POR_GRUPODataTable)(base.Tables["TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CAJAS_RECIBOS_POR_GRUPO != null)) {
                    this.tableTTEMPORAL_CAJAS_RECIBOS_POR_GRUPO.InitVars();
                }
            }
            this.tableTTEMPORAL_CHEQUES_PREDEFINIDOS = ((TTEMPORAL_CHEQUES_PREDEFINIDOSDataTable)(base.Tables["TTEMPORAL_CHEQUES_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CHEQUES_PREDEFINIDOS != null)) {
                    this.tableTTEMPORAL_CHEQUES_PREDEFINIDOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CLASIFICADOR_ENTIDADES = ((TTEMPORAL_CLASIFICADOR_ENTIDADESDataTable)(base.Tables["TTEMPORAL_CLASIFICADOR_ENTIDADES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CLASIFICADOR_ENTIDADES != null)) {
                    this.tableTTEMPORAL_CLASIFICADOR_ENTIDADES.InitVars();
                }
            }
            this.tableTTEMPORAL_CLASIFICADOR_PRODUCTOS = ((TTEMPORAL_CLASIFICADOR_PRODUCTOSDataTable)(base.Tables["TTEMPORAL_CLASIFICADOR_PRODUCTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CLASIFICADOR_PRODUCTOS != null)) {
                    this.tableTTEMPORAL_CLASIFICADOR_PRODUCTOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS = ((TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSDataTable)(base.Tables["TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS != null)) {
                    this.tableTTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_CATALOGO = ((TTEMPORAL_CONTA_CATALOGODataTable)(base.Tables["TTEMPORAL_CONTA_CATALOGO"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_CATALOGO != null)) {
                    this.tableTTEMPORAL_CONTA_CATALOGO.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_CIERRE_PERIODO = ((TTEMPORAL_CONTA_CIERRE_PERIODODataTable)(base.Tables["TTEMPORAL_CONTA_CIERRE_PERIODO"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_CIERRE_PERIODO != null)) {
                    this.tableTTEMPORAL_CONTA_CIERRE_PERIODO.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_DIARIO = ((TTEMPORAL_CONTA_DIARIODataTable)(base.Tables["TTEMPORAL_CONTA_DIARIO"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_DIARIO != null)) {
                    this.tableTTEMPORAL_CONTA_DIARIO.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_DIARIO_DETALLE = ((TTEMPORAL_CONTA_DIARIO_DETALLEDataTable)(base.Tables["TTEMPORAL_CONTA_DIARIO_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_DIARIO_DETALLE != null)) {
                    this.tableTTEMPORAL_CONTA_DIARIO_DETALLE.InitVars();
                }
            }
            this.tableTTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA = ((TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTADataTable)(base.Tables["TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA != null)) {
                    this.tableTTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA.InitVars();
                }
            }
            this.tableTTEMPORAL_CXP = ((TTEMPORAL_CXPDataTable)(base.Tables["TTEMPORAL_CXP"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CXP != null)) {
                    this.tableTTEMPORAL_CXP.InitVars();
                }
            }
            this.tableTTemporal_CXP_DETALLES = ((TTemporal_CXP_DETALLESDataTable)(base.Tables["TTemporal_CXP_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTemporal_CXP_DETALLES != null)) {
                    this.tableTTemporal_CXP_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_CXP_GASTOS_FIJOS = ((TTEMPORAL_CXP_GASTOS_FIJOSDataTable)(base.Tables["TTEMPORAL_CXP_GASTOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CXP_GASTOS_FIJOS != null)) {
                    this.tableTTEMPORAL_CXP_GASTOS_FIJOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CXP_GASTOS_FIJOS_DETALLES = ((TTEMPORAL_CXP_GASTOS_FIJOS_DETALLESDataTable)(base.Tables["TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CXP_GASTOS_FIJOS_DETALLES != null)) {
                    this.tableTTEMPORAL_CXP_GASTOS_FIJOS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_CXP_PAGOS = ((TTEMPORAL_CXP_PAGOSDataTable)(base.Tables["TTEMPORAL_CXP_PAGOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CXP_PAGOS != null)) {
                    this.tableTTEMPORAL_CXP_PAGOS.InitVars();
                }
            }
            this.tableTTEMPORAL_CXP_PAGOS_DETALLES = ((TTEMPORAL_CXP_PAGOS_DETALLESDataTable)(base.Tables["TTEMPORAL_CXP_PAGOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_CXP_PAGOS_DETALLES != null)) {
                    this.tableTTEMPORAL_CXP_PAGOS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_DASHBOARD_VENTAS = ((TTEMPORAL_DASHBOARD_VENTASDataTable)(base.Tables["TTEMPORAL_DASHBOARD_VENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DASHBOARD_VENTAS != null)) {
                    this.tableTTEMPORAL_DASHBOARD_VENTAS.InitVars();
                }
            }
            this.tableTTEMPORAL_DESGLOSE_PAGO_ENTIDAD = ((TTEMPORAL_DESGLOSE_PAGO_ENTIDADDataTable)(base.Tables["TTEMPORAL_DESGLOSE_PAGO_ENTIDAD"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DESGLOSE_PAGO_ENTIDAD != null)) {
                    this.tableTTEMPORAL_DESGLOSE_PAGO_ENTIDAD.InitVars();
                }
            }
            this.tableTTEMPORAL_DGII_606 = ((TTEMPORAL_DGII_606DataTable)(base.Tables["TTEMPORAL_DGII_606"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DGII_606 != null)) {
                    this.tableTTEMPORAL_DGII_606.InitVars();
                }
            }
            this.tableTTEMPORAL_DGII_607 = ((TTEMPORAL_DGII_607DataTable)(base.Tables["TTEMPORAL_DGII_607"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DGII_607 != null)) {
                    this.tableTTEMPORAL_DGII_607.InitVars();
                }
            }
            this.tableTTEMPORAL_DGII_607_RESUMEN_FC = ((TTEMPORAL_DGII_607_RESUMEN_FCDataTable)(base.Tables["TTEMPORAL_DGII_607_RESUMEN_FC"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DGII_607_RESUMEN_FC != null)) {
                    this.tableTTEMPORAL_DGII_607_RESUMEN_FC.InitVars();
                }
            }
            this.tableTTEMPORAL_DGII_608 = ((TTEMPORAL_DGII_608DataTable)(base.Tables["TTEMPORAL_DGII_608"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_DGII_608 != null)) {
                    this.tableTTEMPORAL_DGII_608.InitVars();
                }
            }
            this.tableTTEMPORAL_INVENTARIO_AJUSTES_DETALLES = ((TTEMPORAL_INVENTARIO_AJUSTES_DETALLESDataTable)(base.Tables["TTEMPORAL_INVENTARIO_AJUSTES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_INVENTARIO_AJUSTES_DETALLES != null)) {
                    this.tableTTEMPORAL_INVENTARIO_AJUSTES_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_LINEAS = ((TTEMPORAL_LINEASDataTable)(base.Tables["TTEMPORAL_LINEAS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_LINEAS != null)) {
                    this.tableTTEMPORAL_LINEAS.InitVars();
                }
            }
            this.tableTTEMPORAL_MIGRA_CLIENTES = ((TTEMPORAL_MIGRA_CLIENTESDataTable)(base.Tables["TTEMPORAL_MIGRA_CLIENTES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_MIGRA_CLIENTES != null)) {
                    this.tableTTEMPORAL_MIGRA_CLIENTES.InitVars();
                }
            }
            this.tableTTEMPORAL_MIGRA_CLIENTES_DETALLES = ((TTEMPORAL_MIGRA_CLIENTES_DETALLESDataTable)(base.Tables["TTEMPORAL_MIGRA_CLIENTES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_MIGRA_CLIENTES_DETALLES != null)) {
                    this.tableTTEMPORAL_MIGRA_CLIENTES_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_NOMINAS_DETALLE = ((TTEMPORAL_NOMINAS_DETALLEDataTable)(base.Tables["TTEMPORAL_NOMINAS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_NOMINAS_DETALLE != null)) {
                    this.tableTTEMPORAL_NOMINAS_DETALLE.InitVars();
                }
            }
            this.tableTTEMPORAL_NOMINAS_MOVIMIENTOS = ((TTEMPORAL_NOMINAS_MOVIMIENTOSDataTable)(base.Tables["TTEMPORAL_NOMINAS_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_NOMINAS_MOVIMIENTOS != null)) {
                    this.tableTTEMPORAL_NOMINAS_MOVIMIENTOS.InitVars();
                }
            }
            this.tableTTEMPORAL_OPCIONES_X_ROLES = ((TTEMPORAL_OPCIONES_X_ROLESDataTable)(base.Tables["TTEMPORAL_OPCIONES_X_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_OPCIONES_X_ROLES != null)) {
                    this.tableTTEMPORAL_OPCIONES_X_ROLES.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS = ((TTEMPORAL_PRESTAMOSDataTable)(base.Tables["TTEMPORAL_PRESTAMOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS != null)) {
                    this.tableTTEMPORAL_PRESTAMOS.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION = ((TTEMPORAL_PRESTAMOS_AMORTIZACIONDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE = ((TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLEDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_BALANCE_TOTAL = ((TTEMPORAL_PRESTAMOS_BALANCE_TOTALDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_BALANCE_TOTAL"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_BALANCE_TOTAL != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_BALANCE_TOTAL.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS = ((TTEMPORAL_PRESTAMOS_DESCUENTOSDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES = ((TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_DESEMBOLSO = ((TTEMPORAL_PRESTAMOS_DESEMBOLSODataTable)(base.Tables["TTEMPORAL_PRESTAMOS_DESEMBOLSO"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_DESEMBOLSO != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_DESEMBOLSO.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_DETALLE = ((TTEMPORAL_PRESTAMOS_DETALLEDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_DETALLE != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_DETALLE.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_SOLICITUD = ((TTEMPORAL_PRESTAMOS_SOLICITUDDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_SOLICITUD != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_SOLICITUD.InitVars();
                }
            }
            this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS = ((TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASDataTable)(base.Tables["TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS != null)) {
                    this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.InitVars();
                }
            }
            this.tableTTEMPORAL_ROLES_X_USUARIOS = ((TTEMPORAL_ROLES_X_USUARIOSDataTable)(base.Tables["TTEMPORAL_ROLES_X_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_ROLES_X_USUARIOS != null)) {
                    this.tableTTEMPORAL_ROLES_X_USUARIOS.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS = ((TTEMPORAL_VENTASDataTable)(base.Tables["TTEMPORAL_VENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS != null)) {
                    this.tableTTEMPORAL_VENTAS.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_COTIZACIONES = ((TTEMPORAL_VENTAS_COTIZACIONESDataTable)(base.Tables["TTEMPORAL_VENTAS_COTIZACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_COTIZACIONES != null)) {
                    this.tableTTEMPORAL_VENTAS_COTIZACIONES.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_COTIZACIONES_DETALLES = ((TTEMPORAL_VENTAS_COTIZACIONES_DETALLESDataTable)(base.Tables["TTEMPORAL_VENTAS_COTIZACIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_COTIZACIONES_DETALLES != null)) {
                    this.tableTTEMPORAL_VENTAS_COTIZACIONES_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_DETALLES = ((TTEMPORAL_VENTAS_DETALLESDataTable)(base.Tables["TTEMPORAL_VENTAS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_DETALLES != null)) {
                    this.tableTTEMPORAL_VENTAS_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_DEVOLUCIONES = ((TTEMPORAL_VENTAS_DEVOLUCIONESDataTable)(base.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_DEVOLUCIONES != null)) {
                    this.tableTTEMPORAL_VENTAS_DEVOLUCIONES.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES = ((TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESDataTable)(base.Tables["TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES != null)) {
                    this.tableTTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS = ((TTEMPORAL_VENTAS_OTROS_DOCUMENTOSDataTable)(base.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS != null)) {
                    this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS.InitVars();
                }
            }
            this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES = ((TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESDataTable)(base.Tables["TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES != null)) {
                    this.tableTTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES.InitVars();
                }
            }
            this.tableTUBICACIONES = ((TUBICACIONESDataTable)(base.Tables["TUBICACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTUBICACIONES != null)) {
                    this.tableTUBICACIONES.InitVars();
                }
            }
            this.tableTUBICACIONES_TRAMOS = ((TUBICACIONES_TRAMOSDataTable)(base.Tables["TUBICACIONES_TRAMOS"]));
            if ((initTable == true)) {
                if ((this.tableTUBICACIONES_TRAMOS != null)) {
                    this.tableTUBICACIONES_TRAMOS.InitVars();
                }
            }
            this.tableTUBICACIONES_TRAMOS_NIVELES = ((TUBICACIONES_TRAMOS_NIVELESDataTable)(base.Tables["TUBICACIONES_TRAMOS_NIVELES"]));
            if ((initTable == true)) {
                if ((this.tableTUBICACIONES_TRAMOS_NIVELES != null)) {
                    this.tableTUBICACIONES_TRAMOS_NIVELES.InitVars();
                }
            }
            this.tableTVENTAS = ((TVENTASDataTable)(base.Tables["TVENTAS"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS != null)) {
                    this.tableTVENTAS.InitVars();
                }
            }
            this.tableTVENTAS_COTIZACIONES = ((TVENTAS_COTIZACIONESDataTable)(base.Tables["TVENTAS_COTIZACIONES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_COTIZACIONES != null)) {
                    this.tableTVENTAS_COTIZACIONES.InitVars();
                }
            }
            this.tableTVENTAS_COTIZACIONES_DETALLES = ((TVENTAS_COTIZACIONES_DETALLESDataTable)(base.Tables["TVENTAS_COTIZACIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_COTIZACIONES_DETALLES != null)) {
                    this.tableTVENTAS_COTIZACIONES_DETALLES.InitVars();
                }
            }
            this.tableTVENTAS_DETALLES = ((TVENTAS_DETALLESDataTable)(base.Tables["TVENTAS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_DETALLES != null)) {
                    this.tableTVENTAS_DETALLES.InitVars();
                }
            }
            this.tableTVENTAS_DEVOLUCIONES = ((TVENTAS_DEVOLUCIONESDataTable)(base.Tables["TVENTAS_DEVOLUCIONES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_DEVOLUCIONES != null)) {
                    this.tableTVENTAS_DEVOLUCIONES.InitVars();
                }
            }
            this.tableTVENTAS_DEVOLUCIONES_DETALLES = ((TVENTAS_DEVOLUCIONES_DETALLESDataTable)(base.Tables["TVENTAS_DEVOLUCIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_DEVOLUCIONES_DETALLES != null)) {
                    this.tableTVENTAS_DEVOLUCIONES_DETALLES.InitVars();
                }
            }
            this.tableTVENTAS_OTROS_DOCUMENTOS = ((TVENTAS_OTROS_DOCUMENTOSDataTable)(base.Tables["TVENTAS_OTROS_DOCUMENTOS"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_OTROS_DOCUMENTOS != null)) {
                    this.tableTVENTAS_OTROS_DOCUMENTOS.InitVars();
                }
            }
            this.tableTVENTAS_OTROS_DOCUMENTOS_DETALLES = ((TVENTAS_OTROS_DOCUMENTOS_DETALLESDataTable)(base.Tables["TVENTAS_OTROS_DOCUMENTOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableTVENTAS_OTROS_DOCUMENTOS_DETALLES != null)) {
                    this.tableTVENTAS_OTROS_DOCUMENTOS_DETALLES.InitVars();
                }
            }
            this.tableTZONAS = ((TZONASDataTable)(base.Tables["TZONAS"]));
            if ((initTable == true)) {
                if ((this.tableTZONAS != null)) {
                    this.tableTZONAS.InitVars();
                }
            }
            this.tableTZONAS_MUNICIPIOS = ((TZONAS_MUNICIPIOSDataTable)(base.Tables["TZONAS_MUNICIPIOS"]));
            if ((initTable == true)) {
                if ((this.tableTZONAS_MUNICIPIOS != null)) {
                    this.tableTZONAS_MUNICIPIOS.InitVars();
                }
            }
            this.tableTZONAS_PAISES = ((TZONAS_PAISESDataTable)(base.Tables["TZONAS_PAISES"]));
            if ((initTable == true)) {
                if ((this.tableTZONAS_PAISES != null)) {
                    this.tableTZONAS_PAISES.InitVars();
                }
            }
            this.tableTZONAS_PROVINCIAS = ((TZONAS_PROVINCIASDataTable)(base.Tables["TZONAS_PROVINCIAS"]));
            if ((initTable == true)) {
                if ((this.tableTZONAS_PROVINCIAS != null)) {
                    this.tableTZONAS_PROVINCIAS.InitVars();
                }
            }
            this.tableTZONAS_SECTORES = ((TZONAS_SECTORESDataTable)(base.Tables["TZONAS_SECTORES"]));
            if ((initTable == true)) {
                if ((this.tableTZONAS_SECTORES != null)) {
                    this.tableTZONAS_SECTORES.InitVars();
                }
            }
            this.tableVACCESOS_OPCIONES_MENU = ((VACCESOS_OPCIONES_MENUDataTable)(base.Tables["VACCESOS_OPCIONES_MENU"]));
            if ((initTable == true)) {
                if ((this.tableVACCESOS_OPCIONES_MENU != null)) {
                    this.tableVACCESOS_OPCIONES_MENU.InitVars();
                }
            }
            this.tableVACCESOS_SESIONES_ACTIVAS = ((VACCESOS_SESIONES_ACTIVASDataTable)(base.Tables["VACCESOS_SESIONES_ACTIVAS"]));
            if ((initTable == true)) {
                if ((this.tableVACCESOS_SESIONES_ACTIVAS != null)) {
                    this.tableVACCESOS_SESIONES_ACTIVAS.InitVars();
                }
            }
            this.tableVACCESOS_USUARIOS = ((VACCESOS_USUARIOSDataTable)(base.Tables["VACCESOS_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableVACCESOS_USUARIOS != null)) {
                    this.tableVACCESOS_USUARIOS.InitVars();
                }
            }
            this.tableVACCESOS_USUARIOS_X_OFICINAS = ((VACCESOS_USUARIOS_X_OFICINASDataTable)(base.Tables["VACCESOS_USUARIOS_X_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableVACCESOS_USUARIOS_X_OFICINAS != null)) {
                    this.tableVACCESOS_USUARIOS_X_OFICINAS.InitVars();
                }
            }
            this.tableVACTIVOS_FIJOS = ((VACTIVOS_FIJOSDataTable)(base.Tables["VACTIVOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableVACTIVOS_FIJOS != null)) {
                    this.tableVACTIVOS_FIJOS.InitVars();
                }
            }
            this.tableVACTIVOS_FIJOS_MOVIMIENTOS = ((VACTIVOS_FIJOS_MOVIMIENTOSDataTable)(base.Tables["VACTIVOS_FIJOS_MOVIMIENTOS"]));
            if ((initTable == true)) {
                if ((this.tableVACTIVOS_FIJOS_MOVIMIENTOS != null)) {
                    this.tableVACTIVOS_FIJOS_MOVIMIENTOS.InitVars();
                }
            }
            this.tableVANTIGUEDAD_SALDO = ((VANTIGUEDAD_SALDODataTable)(base.Tables["VANTIGUEDAD_SALDO"]));
            if ((initTable == true)) {
                if ((this.tableVANTIGUEDAD_SALDO != null)) {
                    this.tableVANTIGUEDAD_SALDO.InitVars();
                }
            }
            this.tableVBANCOS_CHEQUES_PREDEFINIDOS = ((VBANCOS_CHEQUES_PREDEFINIDOSDataTable)(base.Tables["VBANCOS_CHEQUES_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableVBANCOS_CHEQUES_PREDEFINIDOS != null)) {
                    this.tableVBANCOS_CHEQUES_PREDEFINIDOS.InitVars();
                }
            }
            this.tableVBANCOS_CONCILIACIONES = ((VBANCOS_CONCILIACIONESDataTable)(base.Tables["VBANCOS_CONCILIACIONES"]));
            if ((initTable == true)) {
                if ((this.tableVBANCOS_CONCILIACIONES != null)) {
                    this.tableVBANCOS_CONCILIACIONES.InitVars();
                }
            }
            this.tableVBANCOS_CONCILIACIONES_DETALLES = ((VBANCOS_CONCILIACIONES_DETALLESDataTable)(base.Tables["VBANCOS_CONCILIACIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableVBANCOS_CONCILIACIONES_DETALLES != null)) {
                    this.tableVBANCOS_CONCILIACIONES_DETALLES.InitVars();
                }
            }
            this.tableVBANCOS_TRANS = ((VBANCOS_TRANSDataTable)(base.Tables["VBANCOS_TRANS"]));
            if ((initTable == true)) {
                if ((this.tableVBANCOS_TRANS != null)) {
                    this.tableVBANCOS_TRANS.InitVars();
                }
            }
            this.tableVCAJAS = ((VCAJASDataTable)(base.Tables["VCAJAS"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS != null)) {
                    this.tableVCAJAS.InitVars();
                }
            }
            this.tableVCAJAS_ABIERTAS = ((VCAJAS_ABIERTASDataTable)(base.Tables["VCAJAS_ABIERTAS"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS_ABIERTAS != null)) {
                    this.tableVCAJAS_ABIERTAS.InitVars();
                }
            }
            this.tableVCAJAS_APERTURA_CIERRE = ((VCAJAS_APERTURA_CIERREDataTable)(base.Tables["VCAJAS_APERTURA_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS_APERTURA_CIERRE != null)) {
                    this.tableVCAJAS_APERTURA_CIERRE.InitVars();
                }
            }
            this.tableVCAJAS_CARPETAS = ((VCAJAS_CARPETASDataTable)(base.Tables["VCAJAS_CARPETAS"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS_CARPETAS != null)) {
                    this.tableVCAJAS_CARPETAS.InitVars();
                }
            }
            this.tableVCAJAS_RECIBOS = ((VCAJAS_RECIBOSDataTable)(base.Tables["VCAJAS_RECIBOS"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS_RECIBOS != null)) {
                    this.tableVCAJAS_RECIBOS.InitVars();
                }
            }
            this.tableVCAJAS_TRANSACCIONES = ((VCAJAS_TRANSACCIONESDataTable)(base.Tables["VCAJAS_TRANSACCIONES"]));
            if ((initTable == true)) {
                if ((this.tableVCAJAS_TRANSACCIONES != null)) {
                    this.tableVCAJAS_TRANSACCIONES.InitVars();
                }
            }
            this.tableVCAPTACIONES = ((VCAPTACIONESDataTable)(base.Tables["VCAPTACIONES"]));
            if ((initTable == true)) {
                if ((this.tableVCAPTACIONES != null)) {
                    this.tableVCAPTACIONES.InitVars();
                }
            }
            this.tableVCATALOGO_SQL = ((VCATALOGO_SQLDataTable)(base.Tables["VCATALOGO_SQL"]));
            if ((initTable == true)) {
                if ((this.tableVCATALOGO_SQL != null)) {
                    this.tableVCATALOGO_SQL.InitVars();
                }
            }
            this.tableVCATEGORIA_PRODUCTOS = ((VCATEGORIA_PRODUCTOSDataTable)(base.Tables["VCATEGORIA_PRODUCTOS"]));
            if ((initTable == true)) {
                if ((this.tableVCATEGORIA_PRODUCTOS != null)) {
                    this.tableVCATEGORIA_PRODUCTOS.InitVars();
                }
            }
            this.tableVCOMISION_VENDEDOR = ((VCOMISION_VENDEDORDataTable)(base.Tables["VCOMISION_VENDEDOR"]));
            if ((initTable == true)) {
                if ((this.tableVCOMISION_VENDEDOR != null)) {
                    this.tableVCOMISION_VENDEDOR.InitVars();
                }
            }
            this.tableVCOMPRAS_REQUISICIONES = ((VCOMPRAS_REQUISICIONESDataTable)(base.Tables["VCOMPRAS_REQUISICIONES"]));
            if ((initTable == true)) {
                if ((this.tableVCOMPRAS_REQUISICIONES != null)) {
                    this.tableVCOMPRAS_REQUISICIONES.InitVars();
                }
            }
            this.tableVCONFIGURACION_DOC_TEMPLATES = ((VCONFIGURACION_DOC_TEMPLATESDataTable)(base.Tables["VCONFIGURACION_DOC_TEMPLATES"]));
            if ((initTable == true)) {
                if ((this.tableVCONFIGURACION_DOC_TEMPLATES != null)) {
                    this.tableVCONFIGURACION_DOC_TEMPLATES.InitVars();
                }
            }
            this.tableVCONFIGURACION_RETRINCIONES = ((VCONFIGURACION_RETRINCIONESDataTable)(base.Tables["VCONFIGURACION_RETRINCIONES"]));
            if ((initTable == true)) {
                if ((this.tableVCONFIGURACION_RETRINCIONES != null)) {
                    this.tableVCONFIGURACION_RETRINCIONES.InitVars();
                }
            }
            this.tableVCONTA_ASIENTOS_PREDEFINIDOS = ((VCONTA_ASIENTOS_PREDEFINIDOSDataTable)(base.Tables["VCONTA_ASIENTOS_PREDEFINIDOS"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ASIENTOS_PREDEFINIDOS != null)) {
                    this.tableVCONTA_ASIENTOS_PREDEFINIDOS.InitVars();
                }
            }
            this.tableVCONTA_AUXILIARES = ((VCONTA_AUXILIARESDataTable)(base.Tables["VCONTA_AUXILIARES"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_AUXILIARES != null)) {
                    this.tableVCONTA_AUXILIARES.InitVars();
                }
            }
            this.tableVCONTA_CARTERA_CREDITO_RESUMEN = ((VCONTA_CARTERA_CREDITO_RESUMENDataTable)(base.Tables["VCONTA_CARTERA_CREDITO_RESUMEN"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_CARTERA_CREDITO_RESUMEN != null)) {
                    this.tableVCONTA_CARTERA_CREDITO_RESUMEN.InitVars();
                }
            }
            this.tableVCONTA_CATALOGO = ((VCONTA_CATALOGODataTable)(base.Tables["VCONTA_CATALOGO"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_CATALOGO != null)) {
                    this.tableVCONTA_CATALOGO.InitVars();
                }
            }
            this.tableVCONTA_DIARIO = ((VCONTA_DIARIODataTable)(base.Tables["VCONTA_DIARIO"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_DIARIO != null)) {
                    this.tableVCONTA_DIARIO.InitVars();
                }
            }
            this.tableVCONTA_DIARIO_DETALLE = ((VCONTA_DIARIO_DETALLEDataTable)(base.Tables["VCONTA_DIARIO_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_DIARIO_DETALLE != null)) {
                    this.tableVCONTA_DIARIO_DETALLE.InitVars();
                }
            }
            this.tableVCONTA_ENLACES_CUENTAS = ((VCONTA_ENLACES_CUENTASDataTable)(base.Tables["VCONTA_ENLACES_CUENTAS"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ENLACES_CUENTAS != null)) {
                    this.tableVCONTA_ENLACES_CUENTAS.InitVars();
                }
            }
            this.tableVCONTA_ESTADOS_ANEXOS = ((VCONTA_ESTADOS_ANEXOSDataTable)(base.Tables["VCONTA_ESTADOS_ANEXOS"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ESTADOS_ANEXOS != null)) {
                    this.tableVCONTA_ESTADOS_ANEXOS.InitVars();
                }
            }
            this.tableVCONTA_ESTADOS_CUENTAS = ((VCONTA_ESTADOS_CUENTASDataTable)(base.Tables["VCONTA_ESTADOS_CUENTAS"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ESTADOS_CUENTAS != null)) {
                    this.tableVCONTA_ESTADOS_CUENTAS.InitVars();
                }
            }
            this.tableVCONTA_ESTADOS_GENERADOS = ((VCONTA_ESTADOS_GENERADOSDataTable)(base.Tables["VCONTA_ESTADOS_GENERADOS"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ESTADOS_GENERADOS != null)) {
                    this.tableVCONTA_ESTADOS_GENERADOS.InitVars();
                }
            }
            this.tableVCONTA_ESTADOS_GENERADOS_DETALLES = ((VCONTA_ESTADOS_GENERADOS_DETALLESDataTable)(base.Tables["VCONTA_ESTADOS_GENERADOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableVCONTA_ESTADOS_GENERADOS_DETALLES != null)) {
                    this.tableVCONTA_ESTADOS_GENERADOS_DETALLES.InitVars();
                }
            }
            this.tableVCREDITOS_OTORGADOS = ((VCREDITOS_OTORGADOSDataTable)(base.Tables["VCREDITOS_OTORGADOS"]));
            if ((initTable == true)) {
                if ((this.tableVCREDITOS_OTORGADOS != null)) {
                    this.tableVCREDITOS_OTORGADOS.InitVars();
                }
            }
            this.tableVCXC_ANTIGUEDAD_SALDO = ((VCXC_ANTIGUEDAD_SALDODataTable)(base.Tables["VCXC_ANTIGUEDAD_SALDO"]));
            if ((initTable == true)) {
                if ((this.tableVCXC_ANTIGUEDAD_SALDO != null)) {
                    this.tableVCXC_ANTIGUEDAD_SALDO.InitVars();
                }
            }
            this.tableVCXC_ANTIGUEDAD_SALDO2 = ((VCXC_ANTIGUEDAD_SALDO2DataTable)(base.Tables["VCXC_ANTIGUEDAD_SALDO2"]));
            if ((initTable == true)) {
                if ((this.tableVCXC_ANTIGUEDAD_SALDO2 != null)) {
                    this.tableVCXC_ANTIGUEDAD_SALDO2.InitVars();
                }
            }
            this.tableVCXP = ((VCXPDataTable)(base.Tables["VCXP"]));
            if ((initTable == true)) {
                if ((this.tableVCXP != null)) {
                    this.tableVCXP.InitVars();
                }
            }
            this.tableVCXP_ANTIGUEDAD_SALDO = ((VCXP_ANTIGUEDAD_SALDODataTable)(base.Tables["VCXP_ANTIGUEDAD_SALDO"]));
            if ((initTable == true)) {
                if ((this.tableVCXP_ANTIGUEDAD_SALDO != null)) {
                    this.tableVCXP_ANTIGUEDAD_SALDO.InitVars();
                }
            }
            this.tableVCXP_DETALLES = ((VCXP_DETALLESDataTable)(base.Tables["VCXP_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableVCXP_DETALLES != null)) {
                    this.tableVCXP_DETALLES.InitVars();
                }
            }
            this.tableVCXP_DIAS_ATRAZOS = ((VCXP_DIAS_ATRAZOSDataTable)(base.Tables["VCXP_DIAS_ATRAZOS"]));
            if ((initTable == true)) {
                if ((this.tableVCXP_DIAS_ATRAZOS != null)) {
                    this.tableVCXP_DIAS_ATRAZOS.InitVars();
                }
            }
            this.tableVCXP_GASTOS_FIJOS = ((VCXP_GASTOS_FIJOSDataTable)(base.Tables["VCXP_GASTOS_FIJOS"]));
            if ((initTable == true)) {
                if ((this.tableVCXP_GASTOS_FIJOS != null)) {
                    this.tableVCXP_GASTOS_FIJOS.InitVars();
                }
            }
            this.tableVCXP_PAGOS = ((VCXP_PAGOSDataTable)(base.Tables["VCXP_PAGOS"]));
            if ((initTable == true)) {
                if ((this.tableVCXP_PAGOS != null)) {
                    this.tableVCXP_PAGOS.InitVars();
                }
            }
            this.tableVDEVOLUCIONES_DETALLES = ((VDEVOLUCIONES_DETALLESDataTable)(base.Tables["VDEVOLUCIONES_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableVDEVOLUCIONES_DETALLES != null)) {
                    this.tableVDEVOLUCIONES_DETALLES.InitVars();
                }
            }
            this.tableVDOCUMENTOS_PENDIENTE_AMORTIZAR = ((VDOCUMENTOS_PENDIENTE_AMORTIZARDataTable)(base.Tables["VDOCUMENTOS_PENDIENTE_AMORTIZAR"]));
            if ((initTable == true)) {
                if ((this.tableVDOCUMENTOS_PENDIENTE_AMORTIZAR != null)) {
                    this.tableVDOCUMENTOS_PENDIENTE_AMORTIZAR.InitVars();
                }
            }
            this.tableVDOCUMENTOS_POR_COBRAR = ((VDOCUMENTOS_POR_COBRARDataTable)(base.Tables["VDOCUMENTOS_POR_COBRAR"]));
            if ((initTable == true)) {
                if ((this.tableVDOCUMENTOS_POR_COBRAR != null)) {
                    this.tableVDOCUMENTOS_POR_COBRAR.InitVars();
                }
            }
            this.tableVEMPLEADOS = ((VEMPLEADOSDataTable)(base.Tables["VEMPLEADOS"]));
            if ((initTable == true)) {
                if ((this.tableVEMPLEADOS != null)) {
                    this.tableVEMPLEADOS.InitVars();
                }
            }
            this.tableVEMPRESAS_NCF_X_OFICINAS = ((VEMPRESAS_NCF_X_OFICINASDataTable)(base.Tables["VEMPRESAS_NCF_X_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableVEMPRESAS_NCF_X_OFICINAS != null)) {
                    this.tableVEMPRESAS_NCF_X_OFICINAS.InitVars();
                }
            }
            this.tableVEMPRESAS_OFICINAS = ((VEMPRESAS_OFICINASDataTable)(base.Tables["VEMPRESAS_OFICINAS"]));
            if ((initTable == true)) {
                if ((this.tableVEMPRESAS_OFICINAS != null)) {
                    this.tableVEMPRESAS_OFICINAS.InitVars();
                }
            }
            this.tableVEMPRESAS_OFICINAS_TODAS = ((VEMPRESAS_OFICINAS_TODASDataTable)(base.Tables["VEMPRESAS_OFICINAS_TODAS"]));
            if ((initTable == true)) {
                if ((this.tableVEMPRESAS_OFICINAS_TODAS != null)) {
                    this.tableVEMPRESAS_OFICINAS_TODAS.InitVars();
                }
            }
            this.tableVEMPRESAS_REPRESENTANTES = ((VEMPRESAS_REPRESENTANTESDataTable)(base.Tables["VEMPRESAS_REPRESENTANTES"]));
            if ((initTable == true)) {
                if ((this.tableVEMPRESAS_REPRESENTANTES != null)) {
                    this.tableVEMPRESAS_REPRESENTANTES.InitVars();
                }
            }
            this.tableVENTIDAD_CXC = ((VENTIDAD_CXCDataTable)(base.Tables["VENTIDAD_CXC"]));
            if ((initTable == true)) {
                if ((this.tableVENTIDAD_CXC != null)) {
                    this.tableVENTIDAD_CXC.InitVars();
                }
            }
            this.tableVENTIDADES = ((VENTIDADESDataTable)(base.Tables["VENTIDADES"]));
            if ((initTable == true)) {
                if ((this.tableVENTIDADES != null)) {
                    this.tableVENTIDADES.InitVars();
                }
            }
            this.tableVENTIDADES_DEMORAS_PENDIENTES = ((VENTIDADES_DEMORAS_PENDIENTESDataTable)(base.Tables["VENTIDADES_DEMORAS_PENDIENTES"]));
            if ((initTable == true)) {
                if ((this.tableVENTIDADES_DEMORAS_PENDIENTES != null)) {
                    this.tableVENTIDADES_DEMORAS_PENDIENTES.InitVars();
                }
            }
            this.tableVF_DASHBOARD_VENTAS = ((VF_DASHBOARD_VENTASDataTable)(base.Tables["VF_DASHBOARD_VENTAS"]));
            if ((initTable == true)) {
                if ((this.tableVF_DASHBOARD_VENTAS != null)) {
                    this.tableVF_DASHBOARD_VENTAS.InitVars();
                }
            }
            this.tableVF_TOTAL_CARTERA_BALANCE_CIERRE = ((VF_TOTAL_CARTERA_BALANCE_CIERREDataTable)(base.Tables["VF_TOTAL_CARTERA_BALANCE_CIERRE"]));
            if ((initTable == true)) {
                if ((this.tableVF_TOTAL_CARTERA_BALANCE_CIERRE != null)) {
                    this.tableVF_TOTAL_CARTERA_BALANCE_CIERRE.InitVars();
                }
            }
            this.tableVMODULOS_REPORTES = ((VMODULOS_REPORTESDataTable)(base.Tables["VMODULOS_REPORTES"]));
            if ((initTable == true)) {
                if ((this.tableVMODULOS_REPORTES != null)) {
                    this.tableVMODULOS_REPORTES.InitVars();
                }
            }
            this.tableVMONEDAS_BILLETES = ((VMONEDAS_BILLETESDataTable)(base.Tables["VMONEDAS_BILLETES"]));
            if ((initTable == true)) {
                if ((this.tableVMONEDAS_BILLETES != null)) {
                    this.tableVMONEDAS_BILLETES.InitVars();
                }
            }
            this.tableVMUNICIPIOS = ((VMUNICIPIOSDataTable)(base.Tables["VMUNICIPIOS"]));
            if ((initTable == true)) {
                if ((this.tableVMUNICIPIOS != null)) {
                    this.tableVMUNICIPIOS.InitVars();
                }
            }
            this.tableVNOMINAS_DETALLE = ((VNOMINAS_DETALLEDataTable)(base.Tables["VNOMINAS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableVNOMINAS_DETALLE != null)) {
                    this.tableVNOMINAS_DETALLE.InitVars();
                }
            }
            this.tableVOPCIONES_X_MODULOS = ((VOPCIONES_X_MODULOSDataTable)(base.Tables["VOPCIONES_X_MODULOS"]));
            if ((initTable == true)) {
                if ((this.tableVOPCIONES_X_MODULOS != null)) {
                    this.tableVOPCIONES_X_MODULOS.InitVars();
                }
            }
            this.tableVOPCIONES_X_USUARIOS = ((VOPCIONES_X_USUARIOSDataTable)(base.Tables["VOPCIONES_X_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableVOPCIONES_X_USUARIOS != null)) {
                    this.tableVOPCIONES_X_USUARIOS.InitVars();
                }
            }
            this.tableVPRESTAMOS = ((VPRESTAMOSDataTable)(base.Tables["VPRESTAMOS"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS != null)) {
                    this.tableVPRESTAMOS.InitVars();
                }
            }
            this.tableVPRESTAMOS_AMORTIZACION = ((VPRESTAMOS_AMORTIZACIONDataTable)(base.Tables["VPRESTAMOS_AMORTIZACION"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_AMORTIZACION != null)) {
                    this.tableVPRESTAMOS_AMORTIZACION.InitVars();
                }
            }
            this.tableVPRESTAMOS_DEMORA_GENERADAS = ((VPRESTAMOS_DEMORA_GENERADASDataTable)(base.Tables["VPRESTAMOS_DEMORA_GENERADAS"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_DEMORA_GENERADAS != null)) {
                    this.tableVPRESTAMOS_DEMORA_GENERADAS.InitVars();
                }
            }
            this.tableVPRESTAMOS_DETALLE = ((VPRESTAMOS_DETALLEDataTable)(base.Tables["VPRESTAMOS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_DETALLE != null)) {
                    this.tableVPRESTAMOS_DETALLE.InitVars();
                }
            }
            this.tableVPRESTAMOS_DETALLE_PENDIENTE = ((VPRESTAMOS_DETALLE_PENDIENTEDataTable)(base.Tables["VPRESTAMOS_DETALLE_PENDIENTE"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_DETALLE_PENDIENTE != null)) {
                    this.tableVPRESTAMOS_DETALLE_PENDIENTE.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUD_DEUDORES = ((VPRESTAMOS_SOLICITUD_DEUDORESDataTable)(base.Tables["VPRESTAMOS_SOLICITUD_DEUDORES"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUD_DEUDORES != null)) {
                    this.tableVPRESTAMOS_SOLICITUD_DEUDORES.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUD_GARANTIAS = ((VPRESTAMOS_SOLICITUD_GARANTIASDataTable)(base.Tables["VPRESTAMOS_SOLICITUD_GARANTIAS"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUD_GARANTIAS != null)) {
                    this.tableVPRESTAMOS_SOLICITUD_GARANTIAS.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUDES = ((VPRESTAMOS_SOLICITUDESDataTable)(base.Tables["VPRESTAMOS_SOLICITUDES"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUDES != null)) {
                    this.tableVPRESTAMOS_SOLICITUDES.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS = ((VPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADASDataTable)(base.Tables["VPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS != null)) {
                    this.tableVPRESTAMOS_SOLICITUDES_NO_DESEMBOLSADAS.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES = ((VPRESTAMOS_SOLICITUDES_PENDIENTESDataTable)(base.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES != null)) {
                    this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES.InitVars();
                }
            }
            this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION = ((VPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACIONDataTable)(base.Tables["VPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION != null)) {
                    this.tableVPRESTAMOS_SOLICITUDES_PENDIENTES_AUTORIZACION.InitVars();
                }
            }
            this.tableVPRESTAMOS_TASA_INTERES = ((VPRESTAMOS_TASA_INTERESDataTable)(base.Tables["VPRESTAMOS_TASA_INTERES"]));
            if ((initTable == true)) {
                if ((this.tableVPRESTAMOS_TASA_INTERES != null)) {
                    this.tableVPRESTAMOS_TASA_INTERES.InitVars();
                }
            }
            this.tableVPRODUCTOS_FINANCIEROS_TARIFAS = ((VPRODUCTOS_FINANCIEROS_TARIFASDataTable)(base.Tables["VPRODUCTOS_FINANCIEROS_TARIFAS"]));
            if ((initTable == true)) {
                if ((this.tableVPRODUCTOS_FINANCIEROS_TARIFAS != null)) {
                    this.tableVPRODUCTOS_FINANCIEROS_TARIFAS.InitVars();
                }
            }
            this.tableVPROVINCIAS = ((VPROVINCIASDataTable)(base.Tables["VPROVINCIAS"]));
            if ((initTable == true)) {
                if ((this.tableVPROVINCIAS != null)) {
                    this.tableVPROVINCIAS.InitVars();
                }
            }
            this.tableVREPORTES_X_USUARIOS = ((VREPORTES_X_USUARIOSDataTable)(base.Tables["VREPORTES_X_USUARIOS"]));
            if ((initTable == true)) {
                if ((this.tableVREPORTES_X_USUARIOS != null)) {
                    this.tableVREPORTES_X_USUARIOS.InitVars();
                }
            }
            this.tableVRRHH_EMPLEADOS_HISTORICOS = ((VRRHH_EMPLEADOS_HISTORICOSDataTable)(base.Tables["VRRHH_EMPLEADOS_HISTORICOS"]));
            if ((initTable == true)) {
                if ((this.tableVRRHH_EMPLEADOS_HISTORICOS != null)) {
                    this.tableVRRHH_EMPLEADOS_HISTORICOS.InitVars();
                }
            }
            this.tableVSECTORES = ((VSECTORESDataTable)(base.Tables["VSECTORES"]));
            if ((initTable == true)) {
                if ((this.tableVSECTORES != null)) {
                    this.tableVSECTORES.InitVars();
                }
            }
            this.tableVSISTEMA_COLUMNAS = ((VSISTEMA_COLUMNASDataTable)(base.Tables["VSISTEMA_COLUMNAS"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_COLUMNAS != null)) {
                    this.tableVSISTEMA_COLUMNAS.InitVars();
                }
            }
            this.tableVSISTEMA_DIAS_NO_LABORABLES = ((VSISTEMA_DIAS_NO_LABORABLESDataTable)(base.Tables["VSISTEMA_DIAS_NO_LABORABLES"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_DIAS_NO_LABORABLES != null)) {
                    this.tableVSISTEMA_DIAS_NO_LABORABLES.InitVars();
                }
            }
            this.tableVSISTEMA_DOCUMENTOS_CONTRACTOS = ((VSISTEMA_DOCUMENTOS_CONTRACTOSDataTable)(base.Tables["VSISTEMA_DOCUMENTOS_CONTRACTOS"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_DOCUMENTOS_CONTRACTOS != null)) {
                    this.tableVSISTEMA_DOCUMENTOS_CONTRACTOS.InitVars();
                }
            }
            this.tableVSISTEMA_NOTIFICACIONES_TIPOS = ((VSISTEMA_NOTIFICACIONES_TIPOSDataTable)(base.Tables["VSISTEMA_NOTIFICACIONES_TIPOS"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_NOTIFICACIONES_TIPOS != null)) {
                    this.tableVSISTEMA_NOTIFICACIONES_TIPOS.InitVars();
                }
            }
            this.tableVSISTEMA_PROCESOS_CONTROL = ((VSISTEMA_PROCESOS_CONTROLDataTable)(base.Tables["VSISTEMA_PROCESOS_CONTROL"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_PROCESOS_CONTROL != null)) {
                    this.tableVSISTEMA_PROCESOS_CONTROL.InitVars();
                }
            }
            this.tableVSISTEMA_PROCESOS_SCHEDULE = ((VSISTEMA_PROCESOS_SCHEDULEDataTable)(base.Tables["VSISTEMA_PROCESOS_SCHEDULE"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_PROCESOS_SCHEDULE != null)) {
                    this.tableVSISTEMA_PROCESOS_SCHEDULE.InitVars();
                }
            }
            this.tableVSISTEMA_TIPOS_NCF = ((VSISTEMA_TIPOS_NCFDataTable)(base.Tables["VSISTEMA_TIPOS_NCF"]));
            if ((initTable == true)) {
                if ((this.tableVSISTEMA_TIPOS_NCF != null)) {
                    this.tableVSISTEMA_TIPOS_NCF.InitVars();
                }
            }
            this.tableVSMART_PHONES = ((VSMART_PHONESDataTable)(base.Tables["VSMART_PHONES"]));
            if ((initTable == true)) {
                if ((this.tableVSMART_PHONES != null)) {
                    this.tableVSMART_PHONES.InitVars();
                }
            }
            this.tableVTABLAS_COLUMNAS = ((VTABLAS_COLUMNASDataTable)(base.Tables["VTABLAS_COLUMNAS"]));
            if ((initTable == true)) {
                if ((this.tableVTABLAS_COLUMNAS != null)) {
                    this.tableVTABLAS_COLUMNAS.InitVars();
                }
            }
            this.tableVTALLER_RECEPCION = ((VTALLER_RECEPCIONDataTable)(base.Tables["VTALLER_RECEPCION"]));
            if ((initTable == true)) {
                if ((this.tableVTALLER_RECEPCION != null)) {
                    this.tableVTALLER_RECEPCION.InitVars();
                }
            }
            this.tableVUFTRAMOS = ((VUFTRAMOSDataTable)(base.Tables["VUFTRAMOS"]));
            if ((initTable == true)) {
                if ((this.tableVUFTRAMOS != null)) {
                    this.tableVUFTRAMOS.InitVars();
                }
            }
            this.tableVUFTRAMOS_NIVELES = ((VUFTRAMOS_NIVELESDataTable)(base.Tables["VUFTRAMOS_NIVELES"]));
            if ((initTable == true)) {
                if ((this.tableVUFTRAMOS_NIVELES != null)) {
                    this.tableVUFTRAMOS_NIVELES.InitVars();
                }
            }
            this.tableVUSUARIOS_X_ROLES = ((VUSUARIOS_X_ROLESDataTable)(base.Tables["VUSUARIOS_X_ROLES"]));
            if ((initTable == true)) {
                if ((this.tableVUSUARIOS_X_ROLES != null)) {
                    this.tableVUSUARIOS_X_ROLES.InitVars();
                }
            }
            this.tableVVENDEDORES = ((VVENDEDORESDataTable)(base.Tables["VVENDEDORES"]));
            if ((initTable == true)) {
                if ((this.tableVVENDEDORES != null)) {
                    this.tableVVENDEDORES.InitVars();
                }
            }
            this.tableVVENTAS = ((VVENTASDataTable)(base.Tables["VVENTAS"]));
            if ((initTable == true)) {
                if ((this.tableVVENTAS != null)) {
                    this.tableVVENTAS.InitVars();
                }
            }
            this.tableVVENTAS_DETALLE = ((VVENTAS_DETALLEDataTable)(base.Tables["VVENTAS_DETALLE"]));
            if ((initTable == true)) {
                if ((this.tableVVENTAS_DETALLE != null)) {
                    this.tableVVENTAS_DETALLE.InitVars();
                }
            }
            this.tableVVENTAS_OTROS_DOCUMENTOS_DETALLES = ((VVENTAS_OTROS_DOCUMENTOS_DETALLESDataTable)(base.Tables["VVENTAS_OTROS_DOCUMENTOS_DETALLES"]));
            if ((initTable == true)) {
                if ((this.tableVVENTAS_OTROS_DOCUMENTOS_DETALLES != null)) {
                    this.tableVVENTAS_OTROS_DOCUMENTOS_DETALLES.InitVars();
                }
            }
            this.tableVZONAS = ((VZONASDataTable)(base.Tables["VZONAS"]));
            if ((initTable == true)) {
                if ((this.tableVZONAS != null)) {
                    this.tableVZONAS.InitVars();
                }
            }
            this.tableVZONAS_SECTORES_ALL = ((VZONAS_SECTORES_ALLDataTable)(base.Tables["VZONAS_SECTORES_ALL"]));
            if ((initTable == true)) {
                if ((this.tableVZONAS_SECTORES_ALL != null)) {
                    this.tableVZONAS_SECTORES_ALL.InitVars();
                }
            }
            this.relationFK_REPORTESROLES_ROLES = this.Relations["FK_REPORTESROLES_ROLES"];
            this.relationFK_SESIONES_USUARIOS = this.Relations["FK_SESIONES_USUARIOS"];
            this.relationFK_USUARIOOFICINA_USUARIOS = this.Relations["FK_USUARIOOFICINA_USUARIOS"];
            this.relationFK_USUARIOROLES_ROLES = this.Relations["FK_USUARIOROLES_ROLES"];
            this.relationFK_USUARIOROLES_USUARIOS = this.Relations["FK_USUARIOROLES_USUARIOS"];
            this.relationFK_ACTIVOS_SUPLIDOR = this.Relations["FK_ACTIVOS_SUPLIDOR"];
            this.relationFK_ACTIVOS_TIPOS = this.Relations["FK_ACTIVOS_TIPOS"];
            this.relationFK_CUENTASB_BANCOS = this.Relations["FK_CUENTASB_BANCOS"];
            this.relationFK_BANCOSTRANS_CUENTAS = this.Relations["FK_BANCOSTRANS_CUENTAS"];
            this.relationFK_BANCOSTRANS_TIPOS = this.Relations["FK_BANCOSTRANS_TIPOS"];
            this.relationFK_EMPRESA_PRODUCTOS = this.Relations["FK_EMPRESA_PRODUCTOS"];
            this.relationFK_EMPLEADOS_CARGO = this.Relations["FK_EMPLEADOS_CARGO"];
            this.relationFK_EMPLEADOS_DEPARTAMENTO = this.Relations["FK_EMPLEADOS_DEPARTAMENTO"];
            this.relationFK_TTALLER_RECEPCION = this.Relations["FK_TTALLER_RECEPCION"];
            this.relationFK_TTALLER_GASTOS_RECEPCION = this.Relations["FK_TTALLER_GASTOS_RECEPCION"];
        }
    }
}

#pragma warning restore 1591
