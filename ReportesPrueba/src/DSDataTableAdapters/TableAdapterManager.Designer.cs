#pragma warning disable 1591

namespace ReportesPrueba.DSDataTableAdapters {
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.IDbConnection Connection {
            get {
                if ((this._connection != null)) {
                    return this._connection;
                }
                if (((this._tACCESOS_OPCIONES_MENUTableAdapter != null) 
                            && (this._tACCESOS_OPCIONES_MENUTableAdapter.Connection != null))) {
                    return this._tACCESOS_OPCIONES_MENUTableAdapter.Connection;
                }
                if (((this._tACCESOS_OPCIONES_X_ROLESTableAdapter != null) 
                            && (this._tACCESOS_OPCIONES_X_ROLESTableAdapter.Connection != null))) {
                    return this._tACCESOS_OPCIONES_X_ROLESTableAdapter.Connection;
                }
                if (((this._tACCESOS_REPORTES_X_ROLESTableAdapter != null) 
                            && (this._tACCESOS_REPORTES_X_ROLESTableAdapter.Connection != null))) {
                    return this._tACCESOS_REPORTES_X_ROLESTableAdapter.Connection;
                }
                if (((this._tACCESOS_ROLESTableAdapter != null) 
                            && (this._tACCESOS_ROLESTableAdapter.Connection != null))) {
                    return this._tACCESOS_ROLESTableAdapter.Connection;
                }
                if (((this._tACCESOS_SESIONESTableAdapter != null) 
                            && (this._tACCESOS_SESIONESTableAdapter.Connection != null))) {
                    return this._tACCESOS_SESIONESTableAdapter.Connection;
                }
                if (((this._tACCESOS_USUARIOSTableAdapter != null) 
                            && (this._tACCESOS_USUARIOSTableAdapter.Connection != null))) {
                    return this._tACCESOS_USUARIOSTableAdapter.Connection;
                }
                if (((this._tACCESOS_USUARIOS_X_OFICINASTableAdapter != null) 
                            && (this._tACCESOS_USUARIOS_X_OFICINASTableAdapter.Connection != null))) {
                    return this._tACCESOS_USUARIOS_X_OFICINASTableAdapter.Connection;
                }
                if (((this._tACCESOS_USUARIOS_X_ROLESTableAdapter != null) 
                            && (this._tACCESOS_USUARIOS_X_ROLESTableAdapter.Connection != null))) {
                    return this._tACCESOS_USUARIOS_X_ROLESTableAdapter.Connection;
                }
                if (((this._tACTIVOS_FIJOSTableAdapter != null) 
                            && (this._tACTIVOS_FIJOSTableAdapter.Connection != null))) {
                    return this._tACTIVOS_FIJOSTableAdapter.Connection;
                }
                if (((this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null) 
                            && (this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tACTIVOS_FIJOS_TIPOSTableAdapter != null) 
                            && (this._tACTIVOS_FIJOS_TIPOSTableAdapter.Connection != null))) {
                    return this._tACTIVOS_FIJOS_TIPOSTableAdapter.Connection;
                }
                if (((this._tACTIVOS_FIJOS_UBICACIONESTableAdapter != null) 
                            && (this._tACTIVOS_FIJOS_UBICACIONESTableAdapter.Connection != null))) {
                    return this._tACTIVOS_FIJOS_UBICACIONESTableAdapter.Connection;
                }
                if (((this._tBANCOSTableAdapter != null) 
                            && (this._tBANCOSTableAdapter.Connection != null))) {
                    return this._tBANCOSTableAdapter.Connection;
                }
                if (((this._tBANCOS_BALANCESTableAdapter != null) 
                            && (this._tBANCOS_BALANCESTableAdapter.Connection != null))) {
                    return this._tBANCOS_BALANCESTableAdapter.Connection;
                }
                if (((this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null) 
                            && (this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Connection != null))) {
                    return this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Connection;
                }
                if (((this._tBANCOS_CONCILIACIONESTableAdapter != null) 
                            && (this._tBANCOS_CONCILIACIONESTableAdapter.Connection != null))) {
                    return this._tBANCOS_CONCILIACIONESTableAdapter.Connection;
                }
                if (((this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter != null) 
                            && (this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tBANCOS_CUENTAS_BANCARIASTableAdapter != null) 
                            && (this._tBANCOS_CUENTAS_BANCARIASTableAdapter.Connection != null))) {
                    return this._tBANCOS_CUENTAS_BANCARIASTableAdapter.Connection;
                }
                if (((this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter != null) 
                            && (this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter.Connection != null))) {
                    return this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter.Connection;
                }
                if (((this._tBANCOS_SOLICITUD_PAGOSTableAdapter != null) 
                            && (this._tBANCOS_SOLICITUD_PAGOSTableAdapter.Connection != null))) {
                    return this._tBANCOS_SOLICITUD_PAGOSTableAdapter.Connection;
                }
                if (((this._tBANCOS_TRANSTableAdapter != null) 
                            && (this._tBANCOS_TRANSTableAdapter.Connection != null))) {
                    return this._tBANCOS_TRANSTableAdapter.Connection;
                }
                if (((this._tBANCOS_TRANS_DETALLESTableAdapter != null) 
                            && (this._tBANCOS_TRANS_DETALLESTableAdapter.Connection != null))) {
                    return this._tBANCOS_TRANS_DETALLESTableAdapter.Connection;
                }
                if (((this._tBANCOS_TRANS_TIPOSTableAdapter != null) 
                            && (this._tBANCOS_TRANS_TIPOSTableAdapter.Connection != null))) {
                    return this._tBANCOS_TRANS_TIPOSTableAdapter.Connection;
                }
                if (((this._tCAJASTableAdapter != null) 
                            && (this._tCAJASTableAdapter.Connection != null))) {
                    return this._tCAJASTableAdapter.Connection;
                }
                if (((this._tCAJAS_APERTURA_CIERRETableAdapter != null) 
                            && (this._tCAJAS_APERTURA_CIERRETableAdapter.Connection != null))) {
                    return this._tCAJAS_APERTURA_CIERRETableAdapter.Connection;
                }
                if (((this._tCAJAS_CHICASTableAdapter != null) 
                            && (this._tCAJAS_CHICASTableAdapter.Connection != null))) {
                    return this._tCAJAS_CHICASTableAdapter.Connection;
                }
                if (((this._tCAJAS_CHICAS_TRANSTableAdapter != null) 
                            && (this._tCAJAS_CHICAS_TRANSTableAdapter.Connection != null))) {
                    return this._tCAJAS_CHICAS_TRANSTableAdapter.Connection;
                }
                if (((this._tCAJAS_RECIBOSTableAdapter != null) 
                            && (this._tCAJAS_RECIBOSTableAdapter.Connection != null))) {
                    return this._tCAJAS_RECIBOSTableAdapter.Connection;
                }
                if (((this._tCAJAS_RECIBOS_ANULADOSTableAdapter != null) 
                            && (this._tCAJAS_RECIBOS_ANULADOSTableAdapter.Connection != null))) {
                    return this._tCAJAS_RECIBOS_ANULADOSTableAdapter.Connection;
                }
                if (((this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter != null) 
                            && (this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter.Connection != null))) {
                    return this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter.Connection;
                }
                if (((this._tCAJAS_TIPO_TRANSTableAdapter != null) 
                            && (this._tCAJAS_TIPO_TRANSTableAdapter.Connection != null))) {
                    return this._tCAJAS_TIPO_TRANSTableAdapter.Connection;
                }
                if (((this._tCAPTACIONESTableAdapter != null) 
                            && (this._tCAPTACIONESTableAdapter.Connection != null))) {
                    return this._tCAPTACIONESTableAdapter.Connection;
                }
                if (((this._tCAPTACIONES_TIPO_CUENTASTableAdapter != null) 
                            && (this._tCAPTACIONES_TIPO_CUENTASTableAdapter.Connection != null))) {
                    return this._tCAPTACIONES_TIPO_CUENTASTableAdapter.Connection;
                }
                if (((this._tCAPTACIONES_TRANSACIONESTableAdapter != null) 
                            && (this._tCAPTACIONES_TRANSACIONESTableAdapter.Connection != null))) {
                    return this._tCAPTACIONES_TRANSACIONESTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter != null) 
                            && (this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_ENTIDADESTableAdapter != null) 
                            && (this._tCLASIFICADOR_ENTIDADESTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_ENTIDADESTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter != null) 
                            && (this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_MARCASTableAdapter != null) 
                            && (this._tCLASIFICADOR_MARCASTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_MARCASTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOSTableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOSTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOSTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter != null) 
                            && (this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter != null) 
                            && (this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter != null) 
                            && (this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter.Connection;
                }
                if (((this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter != null) 
                            && (this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter.Connection != null))) {
                    return this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter.Connection;
                }
                if (((this._tCONFIGURACION_DOC_TEMPLATESTableAdapter != null) 
                            && (this._tCONFIGURACION_DOC_TEMPLATESTableAdapter.Connection != null))) {
                    return this._tCONFIGURACION_DOC_TEMPLATESTableAdapter.Connection;
                }
                if (((this._tCONFIGURACION_RETRINCIONESTableAdapter != null) 
                            && (this._tCONFIGURACION_RETRINCIONESTableAdapter.Connection != null))) {
                    return this._tCONFIGURACION_RETRINCIONESTableAdapter.Connection;
                }
                if (((this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null) 
                            && (this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Connection != null))) {
                    return this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Connection;
                }
                if (((this._tCONTA_AUXILIARESTableAdapter != null) 
                            && (this._tCONTA_AUXILIARESTableAdapter.Connection != null))) {
                    return this._tCONTA_AUXILIARESTableAdapter.Connection;
                }
                if (((this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter != null) 
                            && (this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter.Connection != null))) {
                    return this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter.Connection;
                }
                if (((this._tCONTA_CATALOGOTableAdapter != null) 
                            && (this._tCONTA_CATALOGOTableAdapter.Connection != null))) {
                    return this._tCONTA_CATALOGOTableAdapter.Connection;
                }
                if (((this._tCONTA_CATALOGO_AUXILIARTableAdapter != null) 
                            && (this._tCONTA_CATALOGO_AUXILIARTableAdapter.Connection != null))) {
                    return this._tCONTA_CATALOGO_AUXILIARTableAdapter.Connection;
                }
                if (((this._tCONTA_CATALOGO_SALDOSTableAdapter != null) 
                            && (this._tCONTA_CATALOGO_SALDOSTableAdapter.Connection != null))) {
                    return this._tCONTA_CATALOGO_SALDOSTableAdapter.Connection;
                }
                if (((this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter != null) 
                            && (this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter.Connection != null))) {
                    return this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter.Connection;
                }
                if (((this._tCONTA_CONCEPTOSTableAdapter != null) 
                            && (this._tCONTA_CONCEPTOSTableAdapter.Connection != null))) {
                    return this._tCONTA_CONCEPTOSTableAdapter.Connection;
                }
                if (((this._tCONTA_CONTROL_CIERRETableAdapter != null) 
                            && (this._tCONTA_CONTROL_CIERRETableAdapter.Connection != null))) {
                    return this._tCONTA_CONTROL_CIERRETableAdapter.Connection;
                }
                if (((this._tCONTA_DIARIOTableAdapter != null) 
                            && (this._tCONTA_DIARIOTableAdapter.Connection != null))) {
                    return this._tCONTA_DIARIOTableAdapter.Connection;
                }
                if (((this._tCONTA_DIARIO_DETALLETableAdapter != null) 
                            && (this._tCONTA_DIARIO_DETALLETableAdapter.Connection != null))) {
                    return this._tCONTA_DIARIO_DETALLETableAdapter.Connection;
                }
                if (((this._tCONTA_ENLACESTableAdapter != null) 
                            && (this._tCONTA_ENLACESTableAdapter.Connection != null))) {
                    return this._tCONTA_ENLACESTableAdapter.Connection;
                }
                if (((this._tCONTA_ENLACES_CUENTASTableAdapter != null) 
                            && (this._tCONTA_ENLACES_CUENTASTableAdapter.Connection != null))) {
                    return this._tCONTA_ENLACES_CUENTASTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOSTableAdapter != null) 
                            && (this._tCONTA_ESTADOSTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOSTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOS_ANEXOSTableAdapter != null) 
                            && (this._tCONTA_ESTADOS_ANEXOSTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOS_ANEXOSTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOS_CUENTASTableAdapter != null) 
                            && (this._tCONTA_ESTADOS_CUENTASTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOS_CUENTASTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOS_FORMULASTableAdapter != null) 
                            && (this._tCONTA_ESTADOS_FORMULASTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOS_FORMULASTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOS_GENERADOSTableAdapter != null) 
                            && (this._tCONTA_ESTADOS_GENERADOSTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOS_GENERADOSTableAdapter.Connection;
                }
                if (((this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter != null) 
                            && (this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tCONTA_SP_GENERA_ASIENTOSTableAdapter != null) 
                            && (this._tCONTA_SP_GENERA_ASIENTOSTableAdapter.Connection != null))) {
                    return this._tCONTA_SP_GENERA_ASIENTOSTableAdapter.Connection;
                }
                if (((this._tCONTA_TIPO_MOVIMIENTOSTableAdapter != null) 
                            && (this._tCONTA_TIPO_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tCONTA_TIPO_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tCXPTableAdapter != null) 
                            && (this._tCXPTableAdapter.Connection != null))) {
                    return this._tCXPTableAdapter.Connection;
                }
                if (((this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter != null) 
                            && (this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter.Connection != null))) {
                    return this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter.Connection;
                }
                if (((this._tCXP_COMRAS_ORDENESTableAdapter != null) 
                            && (this._tCXP_COMRAS_ORDENESTableAdapter.Connection != null))) {
                    return this._tCXP_COMRAS_ORDENESTableAdapter.Connection;
                }
                if (((this._tCXP_DETALLESTableAdapter != null) 
                            && (this._tCXP_DETALLESTableAdapter.Connection != null))) {
                    return this._tCXP_DETALLESTableAdapter.Connection;
                }
                if (((this._tCXP_GASTOS_FIJOSTableAdapter != null) 
                            && (this._tCXP_GASTOS_FIJOSTableAdapter.Connection != null))) {
                    return this._tCXP_GASTOS_FIJOSTableAdapter.Connection;
                }
                if (((this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter != null) 
                            && (this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter != null) 
                            && (this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter.Connection != null))) {
                    return this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter.Connection;
                }
                if (((this._tCXP_PAGOSTableAdapter != null) 
                            && (this._tCXP_PAGOSTableAdapter.Connection != null))) {
                    return this._tCXP_PAGOSTableAdapter.Connection;
                }
                if (((this._tCXP_PAGOS_DETALLESTableAdapter != null) 
                            && (this._tCXP_PAGOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tCXP_PAGOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter != null) 
                            && (this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter.Connection != null))) {
                    return this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter.Connection;
                }
                if (((this._tEMPRESASTableAdapter != null) 
                            && (this._tEMPRESASTableAdapter.Connection != null))) {
                    return this._tEMPRESASTableAdapter.Connection;
                }
                if (((this._tEMPRESAS_NCF_X_OFICINASTableAdapter != null) 
                            && (this._tEMPRESAS_NCF_X_OFICINASTableAdapter.Connection != null))) {
                    return this._tEMPRESAS_NCF_X_OFICINASTableAdapter.Connection;
                }
                if (((this._tEMPRESAS_OFICINASTableAdapter != null) 
                            && (this._tEMPRESAS_OFICINASTableAdapter.Connection != null))) {
                    return this._tEMPRESAS_OFICINASTableAdapter.Connection;
                }
                if (((this._tEMPRESAS_REPRESENTANTESTableAdapter != null) 
                            && (this._tEMPRESAS_REPRESENTANTESTableAdapter.Connection != null))) {
                    return this._tEMPRESAS_REPRESENTANTESTableAdapter.Connection;
                }
                if (((this._tGASTOSTableAdapter != null) 
                            && (this._tGASTOSTableAdapter.Connection != null))) {
                    return this._tGASTOSTableAdapter.Connection;
                }
                if (((this._tINVENTARIO_AJUSTES_DETALLESTableAdapter != null) 
                            && (this._tINVENTARIO_AJUSTES_DETALLESTableAdapter.Connection != null))) {
                    return this._tINVENTARIO_AJUSTES_DETALLESTableAdapter.Connection;
                }
                if (((this._tLOGTableAdapter != null) 
                            && (this._tLOGTableAdapter.Connection != null))) {
                    return this._tLOGTableAdapter.Connection;
                }
                if (((this._tMENUTableAdapter != null) 
                            && (this._tMENUTableAdapter.Connection != null))) {
                    return this._tMENUTableAdapter.Connection;
                }
                if (((this._tMIGRA_CLIENTESTableAdapter != null) 
                            && (this._tMIGRA_CLIENTESTableAdapter.Connection != null))) {
                    return this._tMIGRA_CLIENTESTableAdapter.Connection;
                }
                if (((this._tMIGRA_CLIENTES_DETALLESTableAdapter != null) 
                            && (this._tMIGRA_CLIENTES_DETALLESTableAdapter.Connection != null))) {
                    return this._tMIGRA_CLIENTES_DETALLESTableAdapter.Connection;
                }
                if (((this._tMONEDASTableAdapter != null) 
                            && (this._tMONEDASTableAdapter.Connection != null))) {
                    return this._tMONEDASTableAdapter.Connection;
                }
                if (((this._tMONEDAS_BILLETESTableAdapter != null) 
                            && (this._tMONEDAS_BILLETESTableAdapter.Connection != null))) {
                    return this._tMONEDAS_BILLETESTableAdapter.Connection;
                }
                if (((this._tNOMINA_CONFIGTableAdapter != null) 
                            && (this._tNOMINA_CONFIGTableAdapter.Connection != null))) {
                    return this._tNOMINA_CONFIGTableAdapter.Connection;
                }
                if (((this._tNOMINA_TABLA_ISRTableAdapter != null) 
                            && (this._tNOMINA_TABLA_ISRTableAdapter.Connection != null))) {
                    return this._tNOMINA_TABLA_ISRTableAdapter.Connection;
                }
                if (((this._tNOMINASTableAdapter != null) 
                            && (this._tNOMINASTableAdapter.Connection != null))) {
                    return this._tNOMINASTableAdapter.Connection;
                }
                if (((this._tNOMINAS_DETALLETableAdapter != null) 
                            && (this._tNOMINAS_DETALLETableAdapter.Connection != null))) {
                    return this._tNOMINAS_DETALLETableAdapter.Connection;
                }
                if (((this._tNOMINAS_MOVIMIENTOSTableAdapter != null) 
                            && (this._tNOMINAS_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tNOMINAS_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter != null) 
                            && (this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tPRESTAMOSTableAdapter != null) 
                            && (this._tPRESTAMOSTableAdapter.Connection != null))) {
                    return this._tPRESTAMOSTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_AMORTIZACIONTableAdapter != null) 
                            && (this._tPRESTAMOS_AMORTIZACIONTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_AMORTIZACIONTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter != null) 
                            && (this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_BALANCE_CIERRETableAdapter != null) 
                            && (this._tPRESTAMOS_BALANCE_CIERRETableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_BALANCE_CIERRETableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_CARGOSTableAdapter != null) 
                            && (this._tPRESTAMOS_CARGOSTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_CARGOSTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DESCUENTOSTableAdapter != null) 
                            && (this._tPRESTAMOS_DESCUENTOSTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DESCUENTOSTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null) 
                            && (this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DESEMBOLSOTableAdapter != null) 
                            && (this._tPRESTAMOS_DESEMBOLSOTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DESEMBOLSOTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DETALLETableAdapter != null) 
                            && (this._tPRESTAMOS_DETALLETableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DETALLETableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DETALLE_COBRADOTableAdapter != null) 
                            && (this._tPRESTAMOS_DETALLE_COBRADOTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DETALLE_COBRADOTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_DEVENGO_DEMORATableAdapter != null) 
                            && (this._tPRESTAMOS_DEVENGO_DEMORATableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_DEVENGO_DEMORATableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter != null) 
                            && (this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_PASESTableAdapter != null) 
                            && (this._tPRESTAMOS_PASESTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_PASESTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_SOLICITUDTableAdapter != null) 
                            && (this._tPRESTAMOS_SOLICITUDTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_SOLICITUDTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter != null) 
                            && (this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null) 
                            && (this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_TASA_INTERESTableAdapter != null) 
                            && (this._tPRESTAMOS_TASA_INTERESTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_TASA_INTERESTableAdapter.Connection;
                }
                if (((this._tPRESTAMOS_TIPO_GARANTIASTableAdapter != null) 
                            && (this._tPRESTAMOS_TIPO_GARANTIASTableAdapter.Connection != null))) {
                    return this._tPRESTAMOS_TIPO_GARANTIASTableAdapter.Connection;
                }
                if (((this._tPRODUCTOS_FINANCIEROSTableAdapter != null) 
                            && (this._tPRODUCTOS_FINANCIEROSTableAdapter.Connection != null))) {
                    return this._tPRODUCTOS_FINANCIEROSTableAdapter.Connection;
                }
                if (((this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter != null) 
                            && (this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter.Connection != null))) {
                    return this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter.Connection;
                }
                if (((this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter != null) 
                            && (this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter.Connection != null))) {
                    return this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter.Connection;
                }
                if (((this._tRRHH_CARGOSTableAdapter != null) 
                            && (this._tRRHH_CARGOSTableAdapter.Connection != null))) {
                    return this._tRRHH_CARGOSTableAdapter.Connection;
                }
                if (((this._tRRHH_DEPARTAMENTOSTableAdapter != null) 
                            && (this._tRRHH_DEPARTAMENTOSTableAdapter.Connection != null))) {
                    return this._tRRHH_DEPARTAMENTOSTableAdapter.Connection;
                }
                if (((this._tRRHH_EMPLEADOSTableAdapter != null) 
                            && (this._tRRHH_EMPLEADOSTableAdapter.Connection != null))) {
                    return this._tRRHH_EMPLEADOSTableAdapter.Connection;
                }
                if (((this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter != null) 
                            && (this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter.Connection != null))) {
                    return this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter.Connection;
                }
                if (((this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter != null) 
                            && (this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter.Connection != null))) {
                    return this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter.Connection;
                }
                if (((this._tSISTEMA_CONFIGTableAdapter != null) 
                            && (this._tSISTEMA_CONFIGTableAdapter.Connection != null))) {
                    return this._tSISTEMA_CONFIGTableAdapter.Connection;
                }
                if (((this._tSISTEMA_CONTROL_BACKUPTableAdapter != null) 
                            && (this._tSISTEMA_CONTROL_BACKUPTableAdapter.Connection != null))) {
                    return this._tSISTEMA_CONTROL_BACKUPTableAdapter.Connection;
                }
                if (((this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter != null) 
                            && (this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter != null) 
                            && (this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter.Connection != null))) {
                    return this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter.Connection;
                }
                if (((this._tSISTEMA_FORMA_PAGO_DGIITableAdapter != null) 
                            && (this._tSISTEMA_FORMA_PAGO_DGIITableAdapter.Connection != null))) {
                    return this._tSISTEMA_FORMA_PAGO_DGIITableAdapter.Connection;
                }
                if (((this._tSISTEMA_HISTORIAL_ERRORESTableAdapter != null) 
                            && (this._tSISTEMA_HISTORIAL_ERRORESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_HISTORIAL_ERRORESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter != null) 
                            && (this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter.Connection != null))) {
                    return this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter.Connection;
                }
                if (((this._tSISTEMA_LICENCIASTableAdapter != null) 
                            && (this._tSISTEMA_LICENCIASTableAdapter.Connection != null))) {
                    return this._tSISTEMA_LICENCIASTableAdapter.Connection;
                }
                if (((this._tSISTEMA_LOGTableAdapter != null) 
                            && (this._tSISTEMA_LOGTableAdapter.Connection != null))) {
                    return this._tSISTEMA_LOGTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MENSAJES_ERRORESTableAdapter != null) 
                            && (this._tSISTEMA_MENSAJES_ERRORESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MENSAJES_ERRORESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MODULOSTableAdapter != null) 
                            && (this._tSISTEMA_MODULOSTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MODULOSTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MODULOS_REPORTESTableAdapter != null) 
                            && (this._tSISTEMA_MODULOS_REPORTESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MODULOS_REPORTESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter != null) 
                            && (this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter != null) 
                            && (this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MONEDASTableAdapter != null) 
                            && (this._tSISTEMA_MONEDASTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MONEDASTableAdapter.Connection;
                }
                if (((this._tSISTEMA_MOTIVO_ANULACIONTableAdapter != null) 
                            && (this._tSISTEMA_MOTIVO_ANULACIONTableAdapter.Connection != null))) {
                    return this._tSISTEMA_MOTIVO_ANULACIONTableAdapter.Connection;
                }
                if (((this._tSISTEMA_NOTIFICACIONESTableAdapter != null) 
                            && (this._tSISTEMA_NOTIFICACIONESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_NOTIFICACIONESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter != null) 
                            && (this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter.Connection != null))) {
                    return this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter.Connection;
                }
                if (((this._tsistema_Padron_JuridicoTableAdapter != null) 
                            && (this._tsistema_Padron_JuridicoTableAdapter.Connection != null))) {
                    return this._tsistema_Padron_JuridicoTableAdapter.Connection;
                }
                if (((this._tSISTEMA_PARAMETROS_SPTableAdapter != null) 
                            && (this._tSISTEMA_PARAMETROS_SPTableAdapter.Connection != null))) {
                    return this._tSISTEMA_PARAMETROS_SPTableAdapter.Connection;
                }
                if (((this._tSISTEMA_PROCESOS_COLATableAdapter != null) 
                            && (this._tSISTEMA_PROCESOS_COLATableAdapter.Connection != null))) {
                    return this._tSISTEMA_PROCESOS_COLATableAdapter.Connection;
                }
                if (((this._tSISTEMA_PROCESOS_CONTROLTableAdapter != null) 
                            && (this._tSISTEMA_PROCESOS_CONTROLTableAdapter.Connection != null))) {
                    return this._tSISTEMA_PROCESOS_CONTROLTableAdapter.Connection;
                }
                if (((this._tSISTEMA_PROCESOS_INTERNOSTableAdapter != null) 
                            && (this._tSISTEMA_PROCESOS_INTERNOSTableAdapter.Connection != null))) {
                    return this._tSISTEMA_PROCESOS_INTERNOSTableAdapter.Connection;
                }
                if (((this._tSISTEMA_PROCESOS_LOGTableAdapter != null) 
                            && (this._tSISTEMA_PROCESOS_LOGTableAdapter.Connection != null))) {
                    return this._tSISTEMA_PROCESOS_LOGTableAdapter.Connection;
                }
                if (((this._tSISTEMA_PROCESOS_SCHEDULETableAdapter != null) 
                            && (this._tSISTEMA_PROCESOS_SCHEDULETableAdapter.Connection != null))) {
                    return this._tSISTEMA_PROCESOS_SCHEDULETableAdapter.Connection;
                }
                if (((this._tSISTEMA_TABLA_AUXILIARTableAdapter != null) 
                            && (this._tSISTEMA_TABLA_AUXILIARTableAdapter.Connection != null))) {
                    return this._tSISTEMA_TABLA_AUXILIARTableAdapter.Connection;
                }
                if (((this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter != null) 
                            && (this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter.Connection != null))) {
                    return this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter.Connection;
                }
                if (((this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter != null) 
                            && (this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter.Connection != null))) {
                    return this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter.Connection;
                }
                if (((this._tSISTEMA_TIPOS_NCFTableAdapter != null) 
                            && (this._tSISTEMA_TIPOS_NCFTableAdapter.Connection != null))) {
                    return this._tSISTEMA_TIPOS_NCFTableAdapter.Connection;
                }
                if (((this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter != null) 
                            && (this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter.Connection;
                }
                if (((this._tSISTEMA_VARIABLESTableAdapter != null) 
                            && (this._tSISTEMA_VARIABLESTableAdapter.Connection != null))) {
                    return this._tSISTEMA_VARIABLESTableAdapter.Connection;
                }
                if (((this._tSMART_PHONESTableAdapter != null) 
                            && (this._tSMART_PHONESTableAdapter.Connection != null))) {
                    return this._tSMART_PHONESTableAdapter.Connection;
                }
                if (((this._tSMART_PHONES_AUDITTableAdapter != null) 
                            && (this._tSMART_PHONES_AUDITTableAdapter.Connection != null))) {
                    return this._tSMART_PHONES_AUDITTableAdapter.Connection;
                }
                if (((this._tTALLER_CATEGORIASTableAdapter != null) 
                            && (this._tTALLER_CATEGORIASTableAdapter.Connection != null))) {
                    return this._tTALLER_CATEGORIASTableAdapter.Connection;
                }
                if (((this._tTALLER_DETALLESTableAdapter != null) 
                            && (this._tTALLER_DETALLESTableAdapter.Connection != null))) {
                    return this._tTALLER_DETALLESTableAdapter.Connection;
                }
                if (((this._tTALLER_ESTATUSTableAdapter != null) 
                            && (this._tTALLER_ESTATUSTableAdapter.Connection != null))) {
                    return this._tTALLER_ESTATUSTableAdapter.Connection;
                }
                if (((this._tTALLER_GASTOSTableAdapter != null) 
                            && (this._tTALLER_GASTOSTableAdapter.Connection != null))) {
                    return this._tTALLER_GASTOSTableAdapter.Connection;
                }
                if (((this._tTALLER_RECEPCIONTableAdapter != null) 
                            && (this._tTALLER_RECEPCIONTableAdapter.Connection != null))) {
                    return this._tTALLER_RECEPCIONTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter != null) 
                            && (this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null) 
                            && (this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null) 
                            && (this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter != null) 
                            && (this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_BANCOS_TRANSTableAdapter != null) 
                            && (this._tTEMPORAL_BANCOS_TRANSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_BANCOS_TRANSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter != null) 
                            && (this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CAJAS_RECIBOSTableAdapter != null) 
                            && (this._tTEMPORAL_CAJAS_RECIBOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CAJAS_RECIBOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter != null) 
                            && (this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter != null) 
                            && (this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter != null) 
                            && (this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter != null) 
                            && (this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_CATALOGOTableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_CATALOGOTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_CATALOGOTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_DIARIOTableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_DIARIOTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_DIARIOTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter != null) 
                            && (this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CXPTableAdapter != null) 
                            && (this._tTEMPORAL_CXPTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CXPTableAdapter.Connection;
                }
                if (((this._tTemporal_CXP_DETALLESTableAdapter != null) 
                            && (this._tTemporal_CXP_DETALLESTableAdapter.Connection != null))) {
                    return this._tTemporal_CXP_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter != null) 
                            && (this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CXP_PAGOSTableAdapter != null) 
                            && (this._tTEMPORAL_CXP_PAGOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CXP_PAGOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DASHBOARD_VENTASTableAdapter != null) 
                            && (this._tTEMPORAL_DASHBOARD_VENTASTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DASHBOARD_VENTASTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter != null) 
                            && (this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DGII_606TableAdapter != null) 
                            && (this._tTEMPORAL_DGII_606TableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DGII_606TableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DGII_607TableAdapter != null) 
                            && (this._tTEMPORAL_DGII_607TableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DGII_607TableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter != null) 
                            && (this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_DGII_608TableAdapter != null) 
                            && (this._tTEMPORAL_DGII_608TableAdapter.Connection != null))) {
                    return this._tTEMPORAL_DGII_608TableAdapter.Connection;
                }
                if (((this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_LINEASTableAdapter != null) 
                            && (this._tTEMPORAL_LINEASTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_LINEASTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_MIGRA_CLIENTESTableAdapter != null) 
                            && (this._tTEMPORAL_MIGRA_CLIENTESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_MIGRA_CLIENTESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_NOMINAS_DETALLETableAdapter != null) 
                            && (this._tTEMPORAL_NOMINAS_DETALLETableAdapter.Connection != null))) {
                    return this._tTEMPORAL_NOMINAS_DETALLETableAdapter.Connection;
                }
                if (((this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter != null) 
                            && (this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter != null) 
                            && (this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOSTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null) 
                            && (this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter != null) 
                            && (this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTASTableAdapter != null) 
                            && (this._tTEMPORAL_VENTASTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTASTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter.Connection;
                }
                if (((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null) 
                            && (this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tUBICACIONESTableAdapter != null) 
                            && (this._tUBICACIONESTableAdapter.Connection != null))) {
                    return this._tUBICACIONESTableAdapter.Connection;
                }
                if (((this._tUBICACIONES_TRAMOSTableAdapter != null) 
                            && (this._tUBICACIONES_TRAMOSTableAdapter.Connection != null))) {
                    return this._tUBICACIONES_TRAMOSTableAdapter.Connection;
                }
                if (((this._tUBICACIONES_TRAMOS_NIVELESTableAdapter != null) 
                            && (this._tUBICACIONES_TRAMOS_NIVELESTableAdapter.Connection != null))) {
                    return this._tUBICACIONES_TRAMOS_NIVELESTableAdapter.Connection;
                }
                if (((this._tVENTASTableAdapter != null) 
                            && (this._tVENTASTableAdapter.Connection != null))) {
                    return this._tVENTASTableAdapter.Connection;
                }
                if (((this._tVENTAS_COTIZACIONESTableAdapter != null) 
                            && (this._tVENTAS_COTIZACIONESTableAdapter.Connection != null))) {
                    return this._tVENTAS_COTIZACIONESTableAdapter.Connection;
                }
                if (((this._tVENTAS_COTIZACIONES_DETALLESTableAdapter != null) 
                            && (this._tVENTAS_COTIZACIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tVENTAS_COTIZACIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tVENTAS_DETALLESTableAdapter != null) 
                            && (this._tVENTAS_DETALLESTableAdapter.Connection != null))) {
                    return this._tVENTAS_DETALLESTableAdapter.Connection;
                }
                if (((this._tVENTAS_DEVOLUCIONESTableAdapter != null) 
                            && (this._tVENTAS_DEVOLUCIONESTableAdapter.Connection != null))) {
                    return this._tVENTAS_DEVOLUCIONESTableAdapter.Connection;
                }
                if (((this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter != null) 
                            && (this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter.Connection != null))) {
                    return this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter.Connection;
                }
                if (((this._tVENTAS_OTROS_DOCUMENTOSTableAdapter != null) 
                            && (this._tVENTAS_OTROS_DOCUMENTOSTableAdapter.Connection != null))) {
                    return this._tVENTAS_OTROS_DOCUMENTOSTableAdapter.Connection;
                }
                if (((this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null) 
                            && (this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Connection != null))) {
                    return this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Connection;
                }
                if (((this._tZONASTableAdapter != null) 
                            && (this._tZONASTableAdapter.Connection != null))) {
                    return this._tZONASTableAdapter.Connection;
                }
                if (((this._tZONAS_MUNICIPIOSTableAdapter != null) 
                            && (this._tZONAS_MUNICIPIOSTableAdapter.Connection != null))) {
                    return this._tZONAS_MUNICIPIOSTableAdapter.Connection;
                }
                if (((this._tZONAS_PAISESTableAdapter != null) 
                            && (this._tZONAS_PAISESTableAdapter.Connection != null))) {
                    return this._tZONAS_PAISESTableAdapter.Connection;
                }
                if (((this._tZONAS_PROVINCIASTableAdapter != null) 
                            && (this._tZONAS_PROVINCIASTableAdapter.Connection != null))) {
                    return this._tZONAS_PROVINCIASTableAdapter.Connection;
                }
                if (((this._tZONAS_SECTORESTableAdapter != null) 
                            && (this._tZONAS_SECTORESTableAdapter.Connection != null))) {
                    return this._tZONAS_SECTORESTableAdapter.Connection;
                }
                return null;
            }
            set {
                this._connection = value;
            }
        }
    }
}

#pragma warning restore 1591
