/*
 * Reports how many of the manager's table-adapter fields currently hold an object, exposed as a
 * read-only integer property on this Component-derived class. The getter starts a local tally at
 * zero and tests 236 fields in a fixed sequence, adding one for each reference that is not null,
 * so the result always lies between 0 and 236. Nothing is cached between reads, so each access
 * re-tests every field and reflects exactly what the fields hold at that moment. The test is by
 * reference only; whether an adapter is configured, connected or has ever been used plays no part
 * in the total.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
namespace ReportesPrueba.DSDataTableAdapters {
    public partial class TableAdapterManager : global::System.ComponentModel.Component {

        /// <summary>
        /// Declares the computed count. DebuggerNonUserCode makes the debugger step over this
        /// getter by default, and Browsable(false) keeps the property out of the designer's
        /// property grid, so it is read only from code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public int TableAdapterInstanceCount {
            // There is no setter and no backing field: each read recomputes the value with 236
            // null comparisons and no allocation, so two reads can differ if any field is assigned
            // in between.
            get {
                // Starting at zero means a manager whose fields are all null reports 0 rather than
                // failing; an int cannot overflow here because at most 236 increments follow.
                int count = 0;
                // Each block tests one field and adds exactly one when it holds any object. The
                // blocks do not depend on each other, so their order has no effect on the total.
                // Worked example: with only _tACCESOS_ROLESTableAdapter and _tBANCOSTableAdapter
                // set, count stays 0 until the fourth check in this group raises it to 1, then the
                // _tBANCOSTableAdapter check raises it to 2, and 2 is returned.
                if ((this._tACCESOS_OPCIONES_MENUTableAdapter != null)) {
                    // The increment sits inside its own null test, so a given field can contribute
                    // at most one no matter what object it holds.
                    count = (count + 1);
                }
                if ((this._tACCESOS_OPCIONES_X_ROLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACCESOS_REPORTES_X_ROLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACCESOS_ROLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACCESOS_SESIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACCESOS_USUARIOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACCESOS_USUARIOS_X_OFICINASTableAdapter != null)) {
                    count = (count + 1);
                }
                // This is the eighth _tACCESOS_ check, so at this point the running count can be
                // at most 8.
                if ((this._tACCESOS_USUARIOS_X_ROLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // The four _tACTIVOS_FIJOS_ checks that start here raise the largest possible
                // running count to 12.
                if ((this._tACTIVOS_FIJOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACTIVOS_FIJOS_TIPOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tACTIVOS_FIJOS_UBICACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Eleven checks on _tBANCOS fields start here; once the last of them has run,
                // count can be at most 23.
                if ((this._tBANCOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_BALANCESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_CONCILIACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_CUENTAS_BANCARIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_SOLICITUD_PAGOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_TRANSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_TRANS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tBANCOS_TRANS_TIPOSTableAdapter != null)) {
                    count = (count + 1);
                }
                // Eight _tCAJAS checks follow, lifting the ceiling to 31. Only the field reference
                // is tested, so an adapter that exists but has never filled or updated anything
                // still counts.
                if ((this._tCAJASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_APERTURA_CIERRETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_CHICASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_CHICAS_TRANSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_RECIBOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_RECIBOS_ANULADOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAJAS_TIPO_TRANSTableAdapter != null)) {
                    count = (count + 1);
                }
                // Three _tCAPTACIONES checks follow, for a possible maximum of 34 once they
                // finish.
                if ((this._tCAPTACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAPTACIONES_TIPO_CUENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCAPTACIONES_TRANSACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                // The thirteen _tCLASIFICADOR_ checks beginning here take the maximum to 47.
                if ((this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_ENTIDADESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_MARCASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter != null)) {
                    count = (count + 1);
                }
                // Two _tCONFIGURACION_ checks follow, bringing the ceiling to 49.
                if ((this._tCONFIGURACION_DOC_TEMPLATESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONFIGURACION_RETRINCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Twenty-one _tCONTA_ checks start here, the longest run before the _tSISTEMA_ and
                // _tTEMPORAL_ groups; after the last of them the count can be at most 70.
                if ((this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_AUXILIARESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CATALOGOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CATALOGO_AUXILIARTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CATALOGO_SALDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CONCEPTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_CONTROL_CIERRETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_DIARIOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_DIARIO_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ENLACESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ENLACES_CUENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOS_ANEXOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOS_CUENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOS_FORMULASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOS_GENERADOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_SP_GENERA_ASIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCONTA_TIPO_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                // _tCXPTableAdapter and each _tCXP_ field below it are separate fields tested
                // separately, so setting the base field and one detail field adds two. The ten
                // checks in this group lift the maximum to 80.
                if ((this._tCXPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_COMRAS_ORDENESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_GASTOS_FIJOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_PAGOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_PAGOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter != null)) {
                    count = (count + 1);
                }
                // Four _tEMPRESAS checks follow, for a ceiling of 84.
                if ((this._tEMPRESASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMPRESAS_NCF_X_OFICINASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMPRESAS_OFICINASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMPRESAS_REPRESENTANTESTableAdapter != null)) {
                    count = (count + 1);
                }
                // The _tGASTOS, _tINVENTARIO_AJUSTES_DETALLES, _tLOG and _tMENU fields each get a
                // single check, so together they can add at most four, bringing the ceiling to 88.
                if ((this._tGASTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tINVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tLOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tMENUTableAdapter != null)) {
                    count = (count + 1);
                }
                // Two _tMIGRA_ checks follow, taking the maximum to 90.
                if ((this._tMIGRA_CLIENTESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tMIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Two _tMONEDAS checks follow, for a ceiling of 92.
                if ((this._tMONEDASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tMONEDAS_BILLETESTableAdapter != null)) {
                    count = (count + 1);
                }
                // The six _tNOMINA checks starting here bring the maximum to 98.
                if ((this._tNOMINA_CONFIGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tNOMINA_TABLA_ISRTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tNOMINASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tNOMINAS_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tNOMINAS_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                // Eighteen _tPRESTAMOS checks start here; once they finish, the running count can
                // be at most 116.
                if ((this._tPRESTAMOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_BALANCE_CIERRETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_CARGOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DESCUENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DETALLE_COBRADOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_DEVENGO_DEMORATableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_PASESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_SOLICITUDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_TASA_INTERESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRESTAMOS_TIPO_GARANTIASTableAdapter != null)) {
                    count = (count + 1);
                }
                // Three _tPRODUCTOS_FINANCIEROS checks follow, for a ceiling of 119.
                if ((this._tPRODUCTOS_FINANCIEROSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter != null)) {
                    count = (count + 1);
                }
                // Four _tRRHH_ checks follow, bringing the maximum to 123.
                if ((this._tRRHH_CARGOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRRHH_DEPARTAMENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRRHH_EMPLEADOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter != null)) {
                    count = (count + 1);
                }
                // Thirty-two _tSISTEMA_ checks start here, counting the lowercase
                // _tsistema_Padron_Juridico one among them; after the last, the count can be at
                // most 155.
                if ((this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_CONFIGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_CONTROL_BACKUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_FORMA_PAGO_DGIITableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_HISTORIAL_ERRORESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_LICENCIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MENSAJES_ERRORESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MODULOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MODULOS_REPORTESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MONEDASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_MOTIVO_ANULACIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_NOTIFICACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter != null)) {
                    count = (count + 1);
                }
                // C# identifiers are case-sensitive, so this check reads exactly
                // _tsistema_Padron_JuridicoTableAdapter; any field spelled with different casing
                // would be a different member and would not be tested here.
                if ((this._tsistema_Padron_JuridicoTableAdapter != null)) {
                    // Like every other increment, this one adds one whenever the field is
                    // non-null, regardless of its unusual casing.
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PARAMETROS_SPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PROCESOS_COLATableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PROCESOS_CONTROLTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PROCESOS_INTERNOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PROCESOS_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_PROCESOS_SCHEDULETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_TABLA_AUXILIARTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_TIPOS_NCFTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSISTEMA_VARIABLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Two _tSMART_PHONES checks follow, for a ceiling of 157.
                if ((this._tSMART_PHONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tSMART_PHONES_AUDITTableAdapter != null)) {
                    count = (count + 1);
                }
                // Five _tTALLER_ checks follow, raising the maximum to 162.
                if ((this._tTALLER_CATEGORIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTALLER_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTALLER_ESTATUSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTALLER_GASTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTALLER_RECEPCIONTableAdapter != null)) {
                    count = (count + 1);
                }
                // Fifty-eight _tTEMPORAL_ checks start here, the longest group; after the last of
                // them the count can be at most 220.
                if ((this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_BANCOS_TRANSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CAJAS_RECIBOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_CATALOGOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_DIARIOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CXPTableAdapter != null)) {
                    count = (count + 1);
                }
                // This check reads _tTemporal_CXP_DETALLESTableAdapter with exactly this casing.
                // It is separate from _tCXP_DETALLESTableAdapter, which is tested earlier, so each
                // adds its own one when set.
                if ((this._tTemporal_CXP_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Each _tTEMPORAL_ field is separate from the similarly named field tested
                // earlier. For example, _tTEMPORAL_CXP_PAGOSTableAdapter and
                // _tCXP_PAGOSTableAdapter are both counted, so setting both adds two.
                if ((this._tTEMPORAL_CXP_PAGOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DASHBOARD_VENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DGII_606TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DGII_607TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_DGII_608TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_LINEASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_MIGRA_CLIENTESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_NOMINAS_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Three _tUBICACIONES checks follow, for a ceiling of 223.
                if ((this._tUBICACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tUBICACIONES_TRAMOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tUBICACIONES_TRAMOS_NIVELESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Eight _tVENTAS checks follow, lifting the maximum to 231.
                if ((this._tVENTASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_COTIZACIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_DEVOLUCIONESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                    count = (count + 1);
                }
                // The five _tZONAS checks here close the scan. Worked example: if only the eight
                // _tACCESOS_ fields and these five were set, count would be 8 after the first
                // group, hold at 8 through every group in between, and end at 13.
                if ((this._tZONASTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tZONAS_MUNICIPIOSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tZONAS_PAISESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tZONAS_PROVINCIASTableAdapter != null)) {
                    count = (count + 1);
                }
                // This is the 236th and last check; only when every tested field holds an object
                // does count reach 236 here.
                if ((this._tZONAS_SECTORESTableAdapter != null)) {
                    count = (count + 1);
                }
                // Returns the tally as computed. A result of zero means no tested field holds an
                // adapter, but a nonzero result does not say which fields are set. No two fields
                // are compared with each other, so the same object stored in two fields would be
                // counted twice.
                return count;
            }
        }
    }
}
