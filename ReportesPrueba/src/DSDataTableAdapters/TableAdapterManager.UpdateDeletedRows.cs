#pragma warning disable 1591

namespace ReportesPrueba.DSDataTableAdapters {
    
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSD" +
        "esigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        /// <summary>
        /// With Just My Code on, the debugger steps over this method rather than into it, so
        /// stepping through a save skips this long sequence.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private int UpdateDeletedRows(DSData dataSet, global::System.Collections.Generic.List<global::System.Data.DataRow> allChangedRows) {
            // Running total of the counts returned by each adapter's Update. It starts at zero, so
            // a call with no deleted rows anywhere returns 0. Example: if the first table's
            // adapter reports 3, one later table's adapter reports 2 and every other table is
            // skipped, the method returns 0 + 3 + 2 = 5.
            int result = 0;
            // Step 1 of 236. A null adapter field leaves this table out of the pass entirely: its
            // deleted rows are neither sent nor listed, and they stay in the Deleted state in the
            // DataSet. TSISTEMA_INDICADOR_FACTURACION is first, so its deletes go out before any
            // other table's.
            if ((this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter != null)) {
                // Select with no filter and no sort, restricted to DataViewRowState.Deleted,
                // returns only rows whose RowState is Deleted, so added, modified and unchanged
                // rows are ignored here. The variable is called updatedRows but holds only these
                // deleted rows.
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_INDICADOR_FACTURACION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                // Select returns an empty array when nothing matches, so the length test is what
                // skips the call. A table with nothing deleted costs no database round trip and
                // adds nothing to the list or the total.
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // The adapter receives the rows as an array, and whatever count its Update
                    // returns is added here. That count may differ from updatedRows.Length, while
                    // the list below always grows by exactly updatedRows.Length.
                    result = (result + this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter.Update(updatedRows));
                    // Rows are recorded only after Update returns, so if Update throws, this
                    // table's rows never reach allChangedRows. AddRange appends without checking,
                    // so a row already in the caller's list would appear there twice.
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 2 of 236. TPRESTAMOS_PASES deletes go out only after the
            // TSISTEMA_INDICADOR_FACTURACION pass has returned, because a throw there ends the
            // method before this check runs.
            if ((this._tPRESTAMOS_PASESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_PASES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_PASESTableAdapter.Update(updatedRows));
                    // The listed rows are still in the Deleted state as far as this method goes.
                    // Reading a column of such a row without asking for DataRowVersion.Original
                    // throws, so code that walks allChangedRows must allow for that.
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 3. TPRESTAMOS_SOLICITUD comes ahead of TPRESTAMOS_SOLICITUD_DEUDORES and
            // TPRESTAMOS_SOLICITUD_GARANTIAS, so its deleted rows reach the database before theirs
            // do.
            if ((this._tPRESTAMOS_SOLICITUDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 4. TPRESTAMOS_SOLICITUD_DEUDORES deletes follow those of TPRESTAMOS_SOLICITUD.
            // Moving this block above that one would reverse the order in which the two tables'
            // deletes are sent.
            if ((this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD_DEUDORES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 5. TPRESTAMOS_SOLICITUD_GARANTIAS comes right after
            // TPRESTAMOS_SOLICITUD_DEUDORES. TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS, at step 202,
            // is a separate table with its own adapter field.
            if ((this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 6. TPRESTAMOS_TASA_INTERES is checked whether or not any earlier table had
            // deletes. An empty or skipped earlier table never stops the walk; only an exception
            // does.
            if ((this._tPRESTAMOS_TASA_INTERESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_TASA_INTERES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_TASA_INTERESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 7. TPRESTAMOS_TIPO_GARANTIAS deletes are sent two steps after those of
            // TPRESTAMOS_SOLICITUD_GARANTIAS. Nothing but the position of this block fixes that
            // order.
            if ((this._tPRESTAMOS_TIPO_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_TIPO_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_TIPO_GARANTIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 8. TPRODUCTOS_FINANCIEROS is handled before
            // TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES and TPRODUCTOS_FINANCIEROS_TARIFAS, the
            // next two steps, so its deletes reach the database first.
            if ((this._tPRODUCTOS_FINANCIEROSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 9. TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES. Select reads the dataset property
            // with the same stem as the adapter field, so each adapter field is paired with
            // exactly one table property.
            if ((this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 10. TPRODUCTOS_FINANCIEROS_TARIFAS. As at every step, a table whose adapter is
            // set but which has zero deleted rows adds 0 to result and nothing to the list.
            if ((this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS_TARIFAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 11. TRRHH_EMPLEADOS deletes go out before TRRHH_EMPLEADOS_HISTORICOS, the next
            // step, and long before TRRHH_CARGOS and TRRHH_DEPARTAMENTOS near the end of the walk.
            if ((this._tRRHH_EMPLEADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_EMPLEADOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_EMPLEADOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 12. TRRHH_EMPLEADOS_HISTORICOS follows TRRHH_EMPLEADOS. If the TRRHH_EMPLEADOS
            // adapter throws, these deletes stay pending in the DataSet because this check is
            // never reached.
            if ((this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_EMPLEADOS_HISTORICOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 13. TSISTEMA_ACTIVIDADES_ECONOMICAS starts a run of TSISTEMA_ tables. The
            // TSISTEMA_ tables are not grouped in one place: more appear from step 39 on, mostly
            // between steps 59 and 78.
            if ((this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_ACTIVIDADES_ECONOMICAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 14. TSISTEMA_CONFIG. A null adapter field here quietly leaves its deleted rows
            // unsent, and nothing in the method reports that the table was skipped.
            if ((this._tSISTEMA_CONFIGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_CONFIG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_CONFIGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 15. TSISTEMA_CONTROL_BACKUP. Its rows join allChangedRows after the rows of
            // every earlier table that was sent, so the list follows the walk order.
            if ((this._tSISTEMA_CONTROL_BACKUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_CONTROL_BACKUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_CONTROL_BACKUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 16. TSISTEMA_DIAS_NO_LABORABLES. Select builds a new array on each call, so the
            // rows handed to Update are a snapshot taken just before the call.
            if ((this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_DIAS_NO_LABORABLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 17. TSISTEMA_DOCUMENTOS_CONTRACTOS deletes are sent between those of
            // TSISTEMA_DIAS_NO_LABORABLES and TSISTEMA_FORMA_PAGO_DGII.
            if ((this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_DOCUMENTOS_CONTRACTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 18. TSISTEMA_FORMA_PAGO_DGII closes the first run of TSISTEMA_ tables. The walk
            // then turns back to TPRESTAMOS_ tables for three steps.
            if ((this._tSISTEMA_FORMA_PAGO_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_FORMA_PAGO_DGII.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_FORMA_PAGO_DGIITableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 19. TPRESTAMOS_LIMITES_POR_USUARIOS comes well before TACCESOS_USUARIOS at step
            // 232, so its deletes are sent first when both tables have any.
            if ((this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_LIMITES_POR_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 20. TPRESTAMOS_DEVENGO_DEMORA. Its count is added to result at once, but if a
            // later adapter throws, that partial sum is lost because the method never reaches its
            // return.
            if ((this._tPRESTAMOS_DEVENGO_DEMORATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DEVENGO_DEMORA.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DEVENGO_DEMORATableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 21. TPRESTAMOS_DETALLE_COBRADO deletes go out nine steps before TPRESTAMOS at
            // step 30 and ten steps before TPRESTAMOS_DETALLE at step 31.
            if ((this._tPRESTAMOS_DETALLE_COBRADOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DETALLE_COBRADO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DETALLE_COBRADOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 22. TNOMINAS_TIPO_MOVIMIENTOS is handled five steps before TNOMINAS and seven
            // steps before TNOMINAS_MOVIMIENTOS.
            if ((this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_TIPO_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 23. TMONEDAS deletes go out before TMONEDAS_BILLETES, the next step, and long
            // before TSISTEMA_MONEDAS at step 68, which is a different table.
            if ((this._tMONEDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMONEDAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMONEDASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 24. TMONEDAS_BILLETES follows TMONEDAS. The two have separate adapter fields,
            // so either can be skipped without the other.
            if ((this._tMONEDAS_BILLETESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMONEDAS_BILLETES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMONEDAS_BILLETESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 25. TNOMINA_CONFIG and TNOMINA_TABLA_ISR, the next step, come just before the
            // TNOMINAS tables at steps 27 to 29.
            if ((this._tNOMINA_CONFIGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINA_CONFIG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINA_CONFIGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 26. TNOMINA_TABLA_ISR. At this point result holds the sum of the counts from
            // those of the first 26 tables that had an adapter and deleted rows.
            if ((this._tNOMINA_TABLA_ISRTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINA_TABLA_ISR.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINA_TABLA_ISRTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 27. TNOMINAS deletes go out after TNOMINAS_TIPO_MOVIMIENTOS at step 22 and
            // before TNOMINAS_DETALLE and TNOMINAS_MOVIMIENTOS, the next two steps.
            if ((this._tNOMINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 28. TNOMINAS_DETALLE. TTEMPORAL_NOMINAS_DETALLE, at step 168, is a separate
            // table handled through its own adapter field.
            if ((this._tNOMINAS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 29. TNOMINAS_MOVIMIENTOS closes the TNOMINAS group, and the walk moves on to
            // TPRESTAMOS and the TPRESTAMOS_ tables that follow it.
            if ((this._tNOMINAS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 30. TPRESTAMOS deletes are sent after those of the TPRESTAMOS_ tables handled
            // at earlier steps and before those of TPRESTAMOS_DETALLE and the tables after it.
            if ((this._tPRESTAMOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 31. TPRESTAMOS_DETALLE directly follows TPRESTAMOS, so the TPRESTAMOS deletes
            // have already been sent when these go out.
            if ((this._tPRESTAMOS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 32. TPRESTAMOS_AMORTIZACION comes before TPRESTAMOS_AMORTIZACION_DETALLE at
            // step 33, the same relative order as TPRESTAMOS and TPRESTAMOS_DETALLE.
            if ((this._tPRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_AMORTIZACION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_AMORTIZACIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 33. TPRESTAMOS_AMORTIZACION_DETALLE. Its adapter gets only rows from its own
            // table, never rows from TPRESTAMOS_AMORTIZACION, because each Select reads one table.
            if ((this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_AMORTIZACION_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 34. TPRESTAMOS_BALANCE_CIERRE. A table with no rows at all gives an empty array
            // from Select and is skipped by the length check like any table without deletes.
            if ((this._tPRESTAMOS_BALANCE_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_BALANCE_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_BALANCE_CIERRETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 35. TPRESTAMOS_CARGOS is a different table from TRRHH_CARGOS at step 226; each
            // is reached through its own dataset property and adapter field.
            if ((this._tPRESTAMOS_CARGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_CARGOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_CARGOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 36. TPRESTAMOS_DESCUENTOS deletes go out before those of
            // TPRESTAMOS_DESCUENTOS_DETALLES at step 37.
            if ((this._tPRESTAMOS_DESCUENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESCUENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESCUENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 37. TPRESTAMOS_DESCUENTOS_DETALLES follows TPRESTAMOS_DESCUENTOS. The
            // TTEMPORAL_ tables with matching names are handled much later, at steps 175 and 176.
            if ((this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESCUENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 38. TPRESTAMOS_DESEMBOLSO ends this TPRESTAMOS_ run.
            // TTEMPORAL_PRESTAMOS_DESEMBOLSO, a separate table, comes at step 177.
            if ((this._tPRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESEMBOLSO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESEMBOLSOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 39. TSISTEMA_HISTORIAL_ERRORES. Once its Update returns, its rows are appended
            // after the rows from any of steps 1 to 38 that were sent.
            if ((this._tSISTEMA_HISTORIAL_ERRORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_HISTORIAL_ERRORES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_HISTORIAL_ERRORESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 40. TSISTEMA_LICENCIAS. As at every step, when the adapter field is set but the
            // table has no deleted rows, that adapter is never called.
            if ((this._tSISTEMA_LICENCIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_LICENCIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_LICENCIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 41. TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO sits among TSISTEMA_ tables and comes far
            // ahead of TCAJAS_RECIBOS_POR_GRUPO at step 85.
            if ((this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 42. TSISTEMA_LOG is a separate table from TLOG at step 82 and from
            // TSISTEMA_PROCESOS_LOG at step 77.
            if ((this._tSISTEMA_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 43. TSISTEMA_VALIDACION_RESTRINCIONES. The caller's list keeps growing across
            // steps, so after the call it holds rows from every table that was actually sent.
            if ((this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_VALIDACION_RESTRINCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 44. TSISTEMA_VARIABLES. An exception from its adapter would leave the deleted
            // rows of steps 45 to 236 in the Deleted state, unsent.
            if ((this._tSISTEMA_VARIABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_VARIABLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_VARIABLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 45. TSMART_PHONES deletes go out before those of TSMART_PHONES_AUDIT at step
            // 46.
            if ((this._tSMART_PHONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSMART_PHONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSMART_PHONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 46. TSMART_PHONES_AUDIT follows TSMART_PHONES. If only this adapter field is
            // set, the TSMART_PHONES step is skipped and only this table's deletes are sent.
            if ((this._tSMART_PHONES_AUDITTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSMART_PHONES_AUDIT.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSMART_PHONES_AUDITTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 47. TTALLER_CATEGORIAS begins the TTALLER_ group of steps 47 to 50.
            // TTALLER_RECEPCION is not in that group; it comes second to last, at step 235.
            if ((this._tTALLER_CATEGORIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_CATEGORIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_CATEGORIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 48. TTALLER_DETALLES deletes go out after those of TTALLER_CATEGORIAS and far
            // ahead of those of TTALLER_RECEPCION.
            if ((this._tTALLER_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 49. TTALLER_ESTATUS. The filter passed to Select is null, so no row-level
            // condition narrows the deleted rows sent: all of them go in one call.
            if ((this._tTALLER_ESTATUSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_ESTATUS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_ESTATUSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 50. TTALLER_GASTOS is a different table from TGASTOS at step 138 and from
            // TCXP_GASTOS_FIJOS at step 129.
            if ((this._tTALLER_GASTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_GASTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_GASTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 51. TTEMPORAL_ACTIVOS_FIJOS is handled long before TACTIVOS_FIJOS at step 109,
            // and each has its own adapter field.
            if ((this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ACTIVOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 52. TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS follows TTEMPORAL_ACTIVOS_FIJOS, the
            // same relative order used later for TACTIVOS_FIJOS and TACTIVOS_FIJOS_MOVIMIENTOS.
            if ((this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 53. TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS. TBANCOS_CHEQUES_PREDEFINIDOS at step
            // 113 and TTEMPORAL_CHEQUES_PREDEFINIDOS at step 162 are distinct tables.
            if ((this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 54. TTEMPORAL_BANCOS_CONCILIACIONES goes before
            // TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES at step 55.
            if ((this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CONCILIACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 55. TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES. Its count and rows are added only
            // after its own Update returns.
            if ((this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 56. TTEMPORAL_BANCOS_TRANS_DETALLES comes here, well before
            // TTEMPORAL_BANCOS_TRANS at step 161, so its deletes are sent first.
            if ((this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_TRANS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 57. TTEMPORAL_CAJAS_APERTURA_CIERRE comes before TCAJAS_APERTURA_CIERRE at step
            // 102.
            if ((this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_APERTURA_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 58. TTEMPORAL_CAJAS_RECIBOS comes after TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO at
            // step 41 and before TTEMPORAL_CAJAS_RECIBOS_DETALLES at step 160.
            if ((this._tTEMPORAL_CAJAS_RECIBOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 59. TSISTEMA_TIPOS_NCF opens the second run of TSISTEMA_ tables, which lasts
            // through step 78.
            if ((this._tSISTEMA_TIPOS_NCFTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPOS_NCF.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPOS_NCFTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 60. TSISTEMA_TIPOS_GASTOS_DGII. The Deleted filter only sees rows still held in
            // the table, so rows whose deletion was already accepted and removed are not sent
            // again.
            if ((this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPOS_GASTOS_DGII.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 61. TSISTEMA_TIPO_RETENCION_DGII. If the adapter reports 0, result stays the
            // same while the rows are still appended to the list.
            if ((this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPO_RETENCION_DGII.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 62. TSISTEMA_NOTIFICACIONES is handled eight steps before
            // TSISTEMA_NOTIFICACIONES_TIPOS at step 70.
            if ((this._tSISTEMA_NOTIFICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_NOTIFICACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_NOTIFICACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 63. TSISTEMA_MENSAJES_ERRORES is separate from TSISTEMA_HISTORIAL_ERRORES at
            // step 39.
            if ((this._tSISTEMA_MENSAJES_ERRORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MENSAJES_ERRORES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MENSAJES_ERRORESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 64. TSISTEMA_MODULOS deletes go out before those of the three TSISTEMA_MODULOS_
            // tables at steps 65 to 67.
            if ((this._tSISTEMA_MODULOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 65. TSISTEMA_MODULOS_REPORTES follows TSISTEMA_MODULOS. The adapter receives
            // only the deleted rows, never the whole table, so the table's other rows are not
            // passed here.
            if ((this._tSISTEMA_MODULOS_REPORTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_REPORTES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_REPORTESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 66. TSISTEMA_MODULOS_SUB_TRANSACCIONES is sent before
            // TSISTEMA_MODULOS_TRANSACCIONES at step 67.
            if ((this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_SUB_TRANSACCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 67. TSISTEMA_MODULOS_TRANSACCIONES comes after
            // TSISTEMA_MODULOS_SUB_TRANSACCIONES. Swapping the two blocks would swap the order in
            // which their deletes are sent.
            if ((this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_TRANSACCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 68. TSISTEMA_MONEDAS is a table of its own, apart from TMONEDAS at step 23,
            // with its own dataset property and adapter field.
            if ((this._tSISTEMA_MONEDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MONEDAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MONEDASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 69. TSISTEMA_MOTIVO_ANULACION. Deleted rows from any table with a null adapter
            // never reach allChangedRows, so the list can be shorter than the set of deleted rows
            // in the dataset.
            if ((this._tSISTEMA_MOTIVO_ANULACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MOTIVO_ANULACION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MOTIVO_ANULACIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 70. TSISTEMA_NOTIFICACIONES_TIPOS follows TSISTEMA_NOTIFICACIONES, eight steps
            // earlier.
            if ((this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_NOTIFICACIONES_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 71. TSISTEMA_TABLA_AUXILIAR. Each step reads only its own table, so the order
            // of steps has no effect on which rows Select returns, only on when they are sent.
            if ((this._tSISTEMA_TABLA_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TABLA_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TABLA_AUXILIARTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 72. Tsistema_Padron_Juridico is reached through
            // _tsistema_Padron_JuridicoTableAdapter and the Tsistema_Padron_Juridico property,
            // with this exact casing, since C# names are case sensitive.
            if ((this._tsistema_Padron_JuridicoTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.Tsistema_Padron_Juridico.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tsistema_Padron_JuridicoTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 73. TSISTEMA_PARAMETROS_SP. The count its adapter reports is added as is, with
            // no check that it matches updatedRows.Length.
            if ((this._tSISTEMA_PARAMETROS_SPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PARAMETROS_SP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PARAMETROS_SPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 74. TSISTEMA_PROCESOS_COLA begins the TSISTEMA_PROCESOS_ group of steps 74 to
            // 78.
            if ((this._tSISTEMA_PROCESOS_COLATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_COLA.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_COLATableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 75. TSISTEMA_PROCESOS_CONTROL comes after TSISTEMA_PROCESOS_COLA and before
            // TSISTEMA_PROCESOS_INTERNOS.
            if ((this._tSISTEMA_PROCESOS_CONTROLTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_CONTROL.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_CONTROLTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 76. TSISTEMA_PROCESOS_INTERNOS. If this adapter throws, TSISTEMA_PROCESOS_LOG
            // and TSISTEMA_PROCESOS_SCHEDULE are never reached.
            if ((this._tSISTEMA_PROCESOS_INTERNOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_INTERNOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_INTERNOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 77. TSISTEMA_PROCESOS_LOG is a separate table from TSISTEMA_LOG at step 42 and
            // TLOG at step 82.
            if ((this._tSISTEMA_PROCESOS_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 78. TSISTEMA_PROCESOS_SCHEDULE closes the second run of TSISTEMA_ tables.
            if ((this._tSISTEMA_PROCESOS_SCHEDULETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_SCHEDULE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_SCHEDULETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 79. TMIGRA_CLIENTES_DETALLES comes before TMIGRA_CLIENTES at step 80, so here
            // the _DETALLES table's deletes are sent first, unlike the TPRESTAMOS and
            // TPRESTAMOS_DETALLE pair.
            if ((this._tMIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMIGRA_CLIENTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMIGRA_CLIENTES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 80. TMIGRA_CLIENTES follows TMIGRA_CLIENTES_DETALLES, while the
            // TTEMPORAL_MIGRA_CLIENTES pair at steps 166 and 167 runs in the opposite order.
            if ((this._tMIGRA_CLIENTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMIGRA_CLIENTES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMIGRA_CLIENTESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 81. TMENU is separate from TACCESOS_OPCIONES_MENU at step 220.
            if ((this._tMENUTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMENU.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMENUTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 82. TLOG. Rows reach allChangedRows in step order, so when both tables are
            // sent, TLOG rows always follow TSISTEMA_LOG rows.
            if ((this._tLOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TLOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tLOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 83. TCAJAS_RECIBOS opens the TCAJAS_RECIBOS group of steps 83 to 85, well ahead
            // of TCAJAS at step 112.
            if ((this._tCAJAS_RECIBOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 84. TCAJAS_RECIBOS_ANULADOS comes after TCAJAS_RECIBOS. A throw from either
            // adapter stops the walk before the next step.
            if ((this._tCAJAS_RECIBOS_ANULADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS_ANULADOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOS_ANULADOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 85. TCAJAS_RECIBOS_POR_GRUPO is sent long after
            // TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO at step 41.
            if ((this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS_POR_GRUPO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 86. TCAJAS_TIPO_TRANS is separate from TBANCOS_TRANS_TIPOS at step 233.
            if ((this._tCAJAS_TIPO_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_TIPO_TRANS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_TIPO_TRANSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 87. TCAPTACIONES goes before TCAPTACIONES_TIPO_CUENTAS and
            // TCAPTACIONES_TRANSACIONES, the next two steps.
            if ((this._tCAPTACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 88. TCAPTACIONES_TIPO_CUENTAS follows TCAPTACIONES, so the TCAPTACIONES deletes
            // are already sent when these go out.
            if ((this._tCAPTACIONES_TIPO_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES_TIPO_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONES_TIPO_CUENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 89. TCAPTACIONES_TRANSACIONES closes the TCAPTACIONES group. Its count is added
            // only when this table actually had deleted rows.
            if ((this._tCAPTACIONES_TRANSACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES_TRANSACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONES_TRANSACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 90. TCLASIFICADOR_DIAS_CREDITOS opens the TCLASIFICADOR_ group of steps 90 to
            // 99. TCLASIFICADOR_TIPOS_EQUIPOS, TCLASIFICADOR_VEHICULOS_MARCAS and
            // TCLASIFICADOR_ENTIDADES come later.
            if ((this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_DIAS_CREDITOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 91. TCLASIFICADOR_ENTIDADES_DIRECCIONES is sent long before
            // TCLASIFICADOR_ENTIDADES at step 229.
            if ((this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_ENTIDADES_DIRECCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 92. TCLASIFICADOR_MARCAS is separate from TCLASIFICADOR_VEHICULOS_MARCAS at
            // step 121.
            if ((this._tCLASIFICADOR_MARCASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_MARCAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_MARCASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 93. TCLASIFICADOR_PRODUCTOS comes before the five TCLASIFICADOR_PRODUCTOS_
            // tables at steps 94 to 98.
            if ((this._tCLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 94. TCLASIFICADOR_PRODUCTOS_CATEGORIAS follows TCLASIFICADOR_PRODUCTOS.
            if ((this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_CATEGORIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 95. TCLASIFICADOR_PRODUCTOS_EXISTENCIA. A skipped table earlier in this group
            // does not stop this one from being sent.
            if ((this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_EXISTENCIA.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 96. TCLASIFICADOR_PRODUCTOS_IMAGENES. The rows are handed over in a single
            // array, so the adapter receives them all in one Update call.
            if ((this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_IMAGENES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 97. TCLASIFICADOR_PRODUCTOS_TIPOS_DGII is one of several tables with DGII in
            // the name, and each is handled on its own at a different step.
            if ((this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_TIPOS_DGII.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 98. TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS ends the TCLASIFICADOR_PRODUCTOS_
            // tables.
            if ((this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 99. TCLASIFICADOR_TIPOS_EMPRESAS is sent long before TEMPRESAS at step 231.
            if ((this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_TIPOS_EMPRESAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 100. TCAJAS_CHICAS_TRANS comes before TCAJAS_CHICAS at step 101, so the _TRANS
            // table's deletes go first.
            if ((this._tCAJAS_CHICAS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_CHICAS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_CHICAS_TRANSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 101. TCAJAS_CHICAS follows TCAJAS_CHICAS_TRANS. By here, result holds the
            // counts from up to 100 earlier tables.
            if ((this._tCAJAS_CHICASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_CHICAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_CHICASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 102. TCAJAS_APERTURA_CIERRE comes after TTEMPORAL_CAJAS_APERTURA_CIERRE at step
            // 57 and before TCAJAS at step 112.
            if ((this._tCAJAS_APERTURA_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_APERTURA_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_APERTURA_CIERRETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 103. TACTIVOS_FIJOS_UBICACIONES is sent before TACTIVOS_FIJOS at step 109 and
            // separately from TUBICACIONES at step 216.
            if ((this._tACTIVOS_FIJOS_UBICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_UBICACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_UBICACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 104. TACCESOS_OPCIONES_X_ROLES opens the TACCESOS_ group of steps 104 to 108.
            // TACCESOS_OPCIONES_MENU, TACCESOS_USUARIOS and TACCESOS_ROLES come much later.
            if ((this._tACCESOS_OPCIONES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_OPCIONES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_OPCIONES_X_ROLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 105. TACCESOS_REPORTES_X_ROLES deletes go out well before those of
            // TACCESOS_ROLES at step 234.
            if ((this._tACCESOS_REPORTES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_REPORTES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_REPORTES_X_ROLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 106. TACCESOS_SESIONES is sent before TACCESOS_USUARIOS at step 232.
            if ((this._tACCESOS_SESIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_SESIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_SESIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 107. TACCESOS_USUARIOS_X_OFICINAS comes before TEMPRESAS_OFICINAS at step 136
            // and TACCESOS_USUARIOS at step 232.
            if ((this._tACCESOS_USUARIOS_X_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS_X_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOS_X_OFICINASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 108. TACCESOS_USUARIOS_X_ROLES is separate from TTEMPORAL_ROLES_X_USUARIOS at
            // step 180.
            if ((this._tACCESOS_USUARIOS_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOS_X_ROLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 109. TACTIVOS_FIJOS comes after TACTIVOS_FIJOS_UBICACIONES and before
            // TACTIVOS_FIJOS_MOVIMIENTOS; TACTIVOS_FIJOS_TIPOS waits until step 230.
            if ((this._tACTIVOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 110. TACTIVOS_FIJOS_MOVIMIENTOS follows TACTIVOS_FIJOS, so the TACTIVOS_FIJOS
            // deletes are already sent when these go out.
            if ((this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 111. TBANCOS_BALANCES opens a run of TBANCOS_ tables, broken by TCAJAS at step
            // 112. TBANCOS itself is the very last step.
            if ((this._tBANCOS_BALANCESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_BALANCES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_BALANCESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 112. TCAJAS is sent after TCAJAS_RECIBOS, TCAJAS_CHICAS and
            // TCAJAS_APERTURA_CIERRE.
            if ((this._tCAJASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 113. TBANCOS_CHEQUES_PREDEFINIDOS is separate from
            // TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS at step 53.
            if ((this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 114. TBANCOS_CONCILIACIONES goes before TBANCOS_CONCILIACIONES_DETALLES, the
            // same relative order as the TTEMPORAL_ pair at steps 54 and 55.
            if ((this._tBANCOS_CONCILIACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CONCILIACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CONCILIACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 115. TBANCOS_CONCILIACIONES_DETALLES follows TBANCOS_CONCILIACIONES.
            if ((this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CONCILIACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 116. TBANCOS_CUENTAS_BANCARIAS_SALDOS is sent long before
            // TBANCOS_CUENTAS_BANCARIAS at step 228.
            if ((this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CUENTAS_BANCARIAS_SALDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 117. TBANCOS_SOLICITUD_PAGOS. An exception from this adapter would leave the
            // TBANCOS_TRANS tables at steps 118 and 119 unsent.
            if ((this._tBANCOS_SOLICITUD_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_SOLICITUD_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_SOLICITUD_PAGOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 118. TBANCOS_TRANS goes before TBANCOS_TRANS_DETALLES. In the TTEMPORAL_ pair
            // the order is reversed: TTEMPORAL_BANCOS_TRANS_DETALLES at step 56 precedes
            // TTEMPORAL_BANCOS_TRANS at step 161.
            if ((this._tBANCOS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 119. TBANCOS_TRANS_DETALLES follows TBANCOS_TRANS and comes long before
            // TBANCOS_TRANS_TIPOS at step 233.
            if ((this._tBANCOS_TRANS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 120. TCLASIFICADOR_TIPOS_EQUIPOS sits outside the main TCLASIFICADOR_ group of
            // steps 90 to 99.
            if ((this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_TIPOS_EQUIPOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 121. TCLASIFICADOR_VEHICULOS_MARCAS is separate from TCLASIFICADOR_MARCAS at
            // step 92.
            if ((this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_VEHICULOS_MARCAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 122. TCONFIGURACION_DOC_TEMPLATES is separate from TCONFIGURACION_RETRINCIONES
            // at step 142.
            if ((this._tCONFIGURACION_DOC_TEMPLATESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONFIGURACION_DOC_TEMPLATES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONFIGURACION_DOC_TEMPLATESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 123. TCXP_MOVIMIENTOS_CONTABLES comes before TCONTA_TIPO_MOVIMIENTOS at step
            // 124 and before TCXP at step 125.
            if ((this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_MOVIMIENTOS_CONTABLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 124. TCONTA_TIPO_MOVIMIENTOS is the first TCONTA_ table. Most other TCONTA_
            // tables follow between steps 140 and 159.
            if ((this._tCONTA_TIPO_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_TIPO_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_TIPO_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 125. TCXP goes out after TCXP_MOVIMIENTOS_CONTABLES but before
            // TCXP_COMPRAS_ORDENES_DETALLES and the other TCXP_ tables that follow it.
            if ((this._tCXPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 126. TCXP_COMPRAS_ORDENES_DETALLES comes before TCXP_COMRAS_ORDENES at step
            // 127, so its deletes are sent first.
            if ((this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_COMPRAS_ORDENES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 127. TCXP_COMRAS_ORDENES is reached through _tCXP_COMRAS_ORDENESTableAdapter
            // and the TCXP_COMRAS_ORDENES property, and both names must match for this block to
            // compile.
            if ((this._tCXP_COMRAS_ORDENESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_COMRAS_ORDENES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_COMRAS_ORDENESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 128. TCXP_DETALLES is separate from TTemporal_CXP_DETALLES at step 192.
            if ((this._tCXP_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 129. TCXP_GASTOS_FIJOS comes before TCXP_GASTOS_FIJOS_DETALLES at step 130.
            if ((this._tCXP_GASTOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_GASTOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_GASTOS_FIJOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 130. TCXP_GASTOS_FIJOS_DETALLES follows TCXP_GASTOS_FIJOS; the TTEMPORAL_ pair
            // at steps 194 and 195 keeps the same order.
            if ((this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_GASTOS_FIJOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 131. TCXP_PAGOS. TCXP_PAGOS_DETALLES is not the next step but step 133, with
            // TCONTA_ESTADOS_GENERADOS_DETALLES between them.
            if ((this._tCXP_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PAGOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 132. TCONTA_ESTADOS_GENERADOS_DETALLES comes nine steps before
            // TCONTA_ESTADOS_GENERADOS at step 141.
            if ((this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_GENERADOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 133. TCXP_PAGOS_DETALLES deletes go out after those of TCXP_PAGOS and
            // TCONTA_ESTADOS_GENERADOS_DETALLES.
            if ((this._tCXP_PAGOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PAGOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PAGOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 134. TCXP_PENDIENTE_ENVIA_DGII closes the TCXP_ tables of this stretch.
            if ((this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PENDIENTE_ENVIA_DGII.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 135. TEMPRESAS_NCF_X_OFICINAS comes before TEMPRESAS_OFICINAS at step 136.
            if ((this._tEMPRESAS_NCF_X_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_NCF_X_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_NCF_X_OFICINASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 136. TEMPRESAS_OFICINAS and TEMPRESAS_REPRESENTANTES, the next step, go out
            // long before TEMPRESAS at step 231.
            if ((this._tEMPRESAS_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_OFICINASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 137. TEMPRESAS_REPRESENTANTES follows TEMPRESAS_OFICINAS.
            if ((this._tEMPRESAS_REPRESENTANTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_REPRESENTANTES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_REPRESENTANTESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 138. TGASTOS is separate from TTALLER_GASTOS at step 50 and from the
            // TCXP_GASTOS_FIJOS tables.
            if ((this._tGASTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TGASTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tGASTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 139. TINVENTARIO_AJUSTES_DETALLES. TTEMPORAL_INVENTARIO_AJUSTES_DETALLES, at
            // step 181, is a separate table.
            if ((this._tINVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TINVENTARIO_AJUSTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tINVENTARIO_AJUSTES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 140. TCONTA_SP_GENERA_ASIENTOS. This method passes only rows to the adapter, so
            // which database commands run for them is decided by the adapter, not here.
            if ((this._tCONTA_SP_GENERA_ASIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_SP_GENERA_ASIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_SP_GENERA_ASIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 141. TCONTA_ESTADOS_GENERADOS comes after TCONTA_ESTADOS_GENERADOS_DETALLES at
            // step 132.
            if ((this._tCONTA_ESTADOS_GENERADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_GENERADOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_GENERADOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 142. TCONFIGURACION_RETRINCIONES sits between TCONTA_ESTADOS_GENERADOS and
            // TCONTA_CONCEPTOS; its place in the list is its only link to them in this method.
            if ((this._tCONFIGURACION_RETRINCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONFIGURACION_RETRINCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONFIGURACION_RETRINCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 143. TCONTA_CONCEPTOS. When this table has no deleted rows, result passes
            // through this step unchanged.
            if ((this._tCONTA_CONCEPTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CONCEPTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CONCEPTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 144. TCONTA_ASIENTOS_PREDEFINIDOS. TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS, at
            // step 186, is a separate table.
            if ((this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ASIENTOS_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 145. TCONTA_AUXILIARES comes before TCONTA_CATALOGO_AUXILIAR at step 148.
            if ((this._tCONTA_AUXILIARESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_AUXILIARES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_AUXILIARESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 146. TCONTA_CARTERA_CREDITO_RESUMEN. As everywhere, its rows are recorded in
            // the caller's list right after its own Update returns.
            if ((this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CARTERA_CREDITO_RESUMEN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 147. TCONTA_CATALOGO opens the TCONTA_CATALOGO_ group of steps 147 to 150.
            if ((this._tCONTA_CATALOGOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 148. TCONTA_CATALOGO_AUXILIAR follows TCONTA_CATALOGO.
            if ((this._tCONTA_CATALOGO_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_AUXILIARTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 149. TCONTA_CATALOGO_SALDOS comes before TCONTA_CATALOGO_SALDOS_AUXILIAR.
            if ((this._tCONTA_CATALOGO_SALDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_SALDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_SALDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 150. TCONTA_CATALOGO_SALDOS_AUXILIAR closes the TCONTA_CATALOGO_ group.
            if ((this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_SALDOS_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 151. TCONTA_CONTROL_CIERRE is separate from TTEMPORAL_CONTA_CIERRE_PERIODO at
            // step 188.
            if ((this._tCONTA_CONTROL_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CONTROL_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CONTROL_CIERRETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 152. TCONTA_ESTADOS_FORMULAS comes five steps before TCONTA_ESTADOS at step
            // 157.
            if ((this._tCONTA_ESTADOS_FORMULASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_FORMULAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_FORMULASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 153. TCONTA_DIARIO comes before TCONTA_DIARIO_DETALLE at step 154.
            if ((this._tCONTA_DIARIOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_DIARIO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_DIARIOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 154. TCONTA_DIARIO_DETALLE follows TCONTA_DIARIO; the TTEMPORAL_ pair at steps
            // 189 and 190 keeps that order.
            if ((this._tCONTA_DIARIO_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_DIARIO_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_DIARIO_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 155. TCONTA_ENLACES comes before TCONTA_ENLACES_CUENTAS at step 156.
            if ((this._tCONTA_ENLACESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ENLACES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ENLACESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 156. TCONTA_ENLACES_CUENTAS follows TCONTA_ENLACES, so the TCONTA_ENLACES
            // deletes are already sent when these go out.
            if ((this._tCONTA_ENLACES_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ENLACES_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ENLACES_CUENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 157. TCONTA_ESTADOS is sent after TCONTA_ESTADOS_FORMULAS and
            // TCONTA_ESTADOS_GENERADOS but before TCONTA_ESTADOS_ANEXOS and
            // TCONTA_ESTADOS_CUENTAS.
            if ((this._tCONTA_ESTADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 158. TCONTA_ESTADOS_ANEXOS follows TCONTA_ESTADOS.
            if ((this._tCONTA_ESTADOS_ANEXOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_ANEXOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_ANEXOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 159. TCONTA_ESTADOS_CUENTAS closes the TCONTA_ tables. From here the walk turns
            // to a long run of TTEMPORAL_ tables.
            if ((this._tCONTA_ESTADOS_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_CUENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 160. TTEMPORAL_CAJAS_RECIBOS_DETALLES opens an unbroken run of TTEMPORAL_
            // tables that lasts through step 203.
            if ((this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 161. TTEMPORAL_BANCOS_TRANS comes after TTEMPORAL_BANCOS_TRANS_DETALLES at step
            // 56.
            if ((this._tTEMPORAL_BANCOS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_TRANSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 162. TTEMPORAL_CHEQUES_PREDEFINIDOS is separate from
            // TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS at step 53.
            if ((this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 163. TTEMPORAL_CLASIFICADOR_ENTIDADES comes long before TCLASIFICADOR_ENTIDADES
            // at step 229.
            if ((this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CLASIFICADOR_ENTIDADES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 164. TTEMPORAL_VENTAS_COTIZACIONES comes before
            // TTEMPORAL_VENTAS_COTIZACIONES_DETALLES at step 203.
            if ((this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_COTIZACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 165. TTEMPORAL_LINEAS. A null adapter here skips the table without ever reading
            // dataSet.TTEMPORAL_LINEAS.
            if ((this._tTEMPORAL_LINEASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_LINEAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_LINEASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 166. TTEMPORAL_MIGRA_CLIENTES comes before TTEMPORAL_MIGRA_CLIENTES_DETALLES,
            // the opposite of TMIGRA_CLIENTES, which follows its _DETALLES table at step 80.
            if ((this._tTEMPORAL_MIGRA_CLIENTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_MIGRA_CLIENTES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_MIGRA_CLIENTESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 167. TTEMPORAL_MIGRA_CLIENTES_DETALLES follows TTEMPORAL_MIGRA_CLIENTES.
            if ((this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_MIGRA_CLIENTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 168. TTEMPORAL_NOMINAS_DETALLE comes before TTEMPORAL_NOMINAS_MOVIMIENTOS at
            // step 169.
            if ((this._tTEMPORAL_NOMINAS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_NOMINAS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_NOMINAS_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 169. TTEMPORAL_NOMINAS_MOVIMIENTOS. No step handles a table named
            // TTEMPORAL_NOMINAS, so only these two TTEMPORAL_NOMINAS_ tables are sent.
            if ((this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_NOMINAS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 170. TTEMPORAL_OPCIONES_X_ROLES is separate from TACCESOS_OPCIONES_X_ROLES at
            // step 104.
            if ((this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_OPCIONES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 171. TTEMPORAL_PRESTAMOS opens the TTEMPORAL_PRESTAMOS_ group of steps 171 to
            // 179.
            if ((this._tTEMPORAL_PRESTAMOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 172. TTEMPORAL_PRESTAMOS_AMORTIZACION comes before
            // TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE.
            if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_AMORTIZACION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 173. TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE follows
            // TTEMPORAL_PRESTAMOS_AMORTIZACION, matching the order of steps 32 and 33.
            if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 174. TTEMPORAL_PRESTAMOS_BALANCE_TOTAL. No table of the same name without the
            // TTEMPORAL_ prefix is handled in this walk.
            if ((this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_BALANCE_TOTAL.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 175. TTEMPORAL_PRESTAMOS_DESCUENTOS comes before
            // TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES.
            if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESCUENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 176. TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES follows
            // TTEMPORAL_PRESTAMOS_DESCUENTOS.
            if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 177. TTEMPORAL_PRESTAMOS_DESEMBOLSO is separate from TPRESTAMOS_DESEMBOLSO at
            // step 38.
            if ((this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESEMBOLSO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 178. TTEMPORAL_PRESTAMOS_DETALLE comes seven steps after TTEMPORAL_PRESTAMOS.
            if ((this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 179. TTEMPORAL_PRESTAMOS_SOLICITUD comes before
            // TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS at step 202.
            if ((this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_SOLICITUD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 180. TTEMPORAL_ROLES_X_USUARIOS is separate from TACCESOS_USUARIOS_X_ROLES at
            // step 108.
            if ((this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ROLES_X_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 181. TTEMPORAL_INVENTARIO_AJUSTES_DETALLES is separate from
            // TINVENTARIO_AJUSTES_DETALLES at step 139.
            if ((this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_INVENTARIO_AJUSTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 182. TTEMPORAL_DGII_608 begins a scattered set of TTEMPORAL_DGII_ tables:
            // 607_RESUMEN_FC at step 183, 607 at step 193 and 606 at step 200.
            if ((this._tTEMPORAL_DGII_608TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_608.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_608TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 183. TTEMPORAL_DGII_607_RESUMEN_FC is sent ten steps before TTEMPORAL_DGII_607.
            if ((this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_607_RESUMEN_FC.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 184. TTEMPORAL_CXP comes before TTemporal_CXP_DETALLES at step 192 and the
            // TTEMPORAL_CXP_ tables at steps 194 to 197.
            if ((this._tTEMPORAL_CXPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 185. TTEMPORAL_CLASIFICADOR_PRODUCTOS is separate from TCLASIFICADOR_PRODUCTOS
            // at step 93.
            if ((this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CLASIFICADOR_PRODUCTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 186. TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS opens the TTEMPORAL_CONTA_ group of
            // steps 186 to 191.
            if ((this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 187. TTEMPORAL_CONTA_CATALOGO is separate from TCONTA_CATALOGO at step 147.
            if ((this._tTEMPORAL_CONTA_CATALOGOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_CATALOGO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_CATALOGOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 188. TTEMPORAL_CONTA_CIERRE_PERIODO. Its place between TTEMPORAL_CONTA_CATALOGO
            // and TTEMPORAL_CONTA_DIARIO fixes when its deletes go out.
            if ((this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_CIERRE_PERIODO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 189. TTEMPORAL_CONTA_DIARIO comes before TTEMPORAL_CONTA_DIARIO_DETALLE at step
            // 190.
            if ((this._tTEMPORAL_CONTA_DIARIOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_DIARIO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_DIARIOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 190. TTEMPORAL_CONTA_DIARIO_DETALLE follows TTEMPORAL_CONTA_DIARIO.
            if ((this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_DIARIO_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 191. TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA closes the TTEMPORAL_CONTA_ group.
            if ((this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 192. TTemporal_CXP_DETALLES is reached through
            // _tTemporal_CXP_DETALLESTableAdapter and the TTemporal_CXP_DETALLES property, with
            // this mixed casing in both.
            if ((this._tTemporal_CXP_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTemporal_CXP_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTemporal_CXP_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 193. TTEMPORAL_DGII_607 follows TTEMPORAL_DGII_607_RESUMEN_FC.
            if ((this._tTEMPORAL_DGII_607TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_607.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_607TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 194. TTEMPORAL_CXP_GASTOS_FIJOS comes before
            // TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES.
            if ((this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_GASTOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 195. TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES follows TTEMPORAL_CXP_GASTOS_FIJOS.
            if ((this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 196. TTEMPORAL_CXP_PAGOS comes directly before TTEMPORAL_CXP_PAGOS_DETALLES,
            // unlike the TCXP_PAGOS pair at steps 131 and 133, which has a table between them.
            if ((this._tTEMPORAL_CXP_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_PAGOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 197. TTEMPORAL_CXP_PAGOS_DETALLES follows TTEMPORAL_CXP_PAGOS.
            if ((this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_PAGOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 198. TTEMPORAL_DASHBOARD_VENTAS comes before TTEMPORAL_VENTAS at step 201.
            if ((this._tTEMPORAL_DASHBOARD_VENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DASHBOARD_VENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DASHBOARD_VENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 199. TTEMPORAL_DESGLOSE_PAGO_ENTIDAD. Like every table, it adds to result only
            // when its adapter is set and Select finds deleted rows.
            if ((this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DESGLOSE_PAGO_ENTIDAD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 200. TTEMPORAL_DGII_606 is the last TTEMPORAL_DGII_ table in the walk.
            if ((this._tTEMPORAL_DGII_606TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_606.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_606TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 201. TTEMPORAL_VENTAS comes before TTEMPORAL_VENTAS_DETALLES at step 207 and
            // the TTEMPORAL_VENTAS_DEVOLUCIONES tables at steps 212 and 213.
            if ((this._tTEMPORAL_VENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 202. TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS is sent well after
            // TTEMPORAL_PRESTAMOS_SOLICITUD at step 179.
            if ((this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 203. TTEMPORAL_VENTAS_COTIZACIONES_DETALLES follows
            // TTEMPORAL_VENTAS_COTIZACIONES at step 164 and closes the long TTEMPORAL_ run.
            if ((this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_COTIZACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 204. TZONAS comes before TZONAS_PAISES, TZONAS_PROVINCIAS, TZONAS_MUNICIPIOS
            // and TZONAS_SECTORES.
            if ((this._tZONASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 205. TZONAS_PAISES comes before TZONAS_PROVINCIAS.
            if ((this._tZONAS_PAISESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_PAISES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_PAISESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 206. TZONAS_PROVINCIAS comes before TZONAS_MUNICIPIOS at step 208, with
            // TTEMPORAL_VENTAS_DETALLES between them.
            if ((this._tZONAS_PROVINCIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_PROVINCIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_PROVINCIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 207. TTEMPORAL_VENTAS_DETALLES sits inside the TZONAS_ group, and its position
            // alone places its deletes between those of TZONAS_PROVINCIAS and TZONAS_MUNICIPIOS.
            if ((this._tTEMPORAL_VENTAS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 208. TZONAS_MUNICIPIOS comes before TZONAS_SECTORES.
            if ((this._tZONAS_MUNICIPIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_MUNICIPIOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_MUNICIPIOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 209. TZONAS_SECTORES closes the TZONAS_ group.
            if ((this._tZONAS_SECTORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_SECTORES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_SECTORESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 210. TVENTAS_OTROS_DOCUMENTOS_DETALLES comes well before
            // TVENTAS_OTROS_DOCUMENTOS at step 219.
            if ((this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_OTROS_DOCUMENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 211. TVENTAS is sent before TVENTAS_DETALLES at step 223 and the
            // TVENTAS_DEVOLUCIONES tables at steps 224 and 225.
            if ((this._tVENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 212. TTEMPORAL_VENTAS_DEVOLUCIONES comes before
            // TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES.
            if ((this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DEVOLUCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 213. TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES follows
            // TTEMPORAL_VENTAS_DEVOLUCIONES.
            if ((this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 214. TTEMPORAL_VENTAS_OTROS_DOCUMENTOS comes before its _DETALLES table at step
            // 215, the reverse of the TVENTAS_OTROS_DOCUMENTOS pair at steps 210 and 219.
            if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_OTROS_DOCUMENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 215. TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES follows
            // TTEMPORAL_VENTAS_OTROS_DOCUMENTOS.
            if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 216. TUBICACIONES comes before TUBICACIONES_TRAMOS and
            // TUBICACIONES_TRAMOS_NIVELES.
            if ((this._tUBICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 217. TUBICACIONES_TRAMOS comes before TUBICACIONES_TRAMOS_NIVELES.
            if ((this._tUBICACIONES_TRAMOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES_TRAMOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONES_TRAMOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 218. TUBICACIONES_TRAMOS_NIVELES closes the TUBICACIONES group.
            if ((this._tUBICACIONES_TRAMOS_NIVELESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES_TRAMOS_NIVELES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONES_TRAMOS_NIVELESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 219. TVENTAS_OTROS_DOCUMENTOS follows TVENTAS_OTROS_DOCUMENTOS_DETALLES at step
            // 210.
            if ((this._tVENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_OTROS_DOCUMENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_OTROS_DOCUMENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 220. TACCESOS_OPCIONES_MENU is separate from TMENU at step 81 and is sent after
            // TACCESOS_OPCIONES_X_ROLES at step 104.
            if ((this._tACCESOS_OPCIONES_MENUTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_OPCIONES_MENU.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_OPCIONES_MENUTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 221. TVENTAS_COTIZACIONES comes before TVENTAS_COTIZACIONES_DETALLES.
            if ((this._tVENTAS_COTIZACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_COTIZACIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_COTIZACIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 222. TVENTAS_COTIZACIONES_DETALLES follows TVENTAS_COTIZACIONES.
            if ((this._tVENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_COTIZACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_COTIZACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 223. TVENTAS_DETALLES comes twelve steps after TVENTAS.
            if ((this._tVENTAS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 224. TVENTAS_DEVOLUCIONES comes before TVENTAS_DEVOLUCIONES_DETALLES.
            if ((this._tVENTAS_DEVOLUCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DEVOLUCIONES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DEVOLUCIONESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 225. TVENTAS_DEVOLUCIONES_DETALLES follows TVENTAS_DEVOLUCIONES.
            if ((this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DEVOLUCIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 226. TRRHH_CARGOS comes long after TRRHH_EMPLEADOS at step 11.
            if ((this._tRRHH_CARGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_CARGOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_CARGOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 227. TRRHH_DEPARTAMENTOS follows TRRHH_CARGOS.
            if ((this._tRRHH_DEPARTAMENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_DEPARTAMENTOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_DEPARTAMENTOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 228. TBANCOS_CUENTAS_BANCARIAS comes after TBANCOS_CUENTAS_BANCARIAS_SALDOS at
            // step 116.
            if ((this._tBANCOS_CUENTAS_BANCARIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CUENTAS_BANCARIAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CUENTAS_BANCARIASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 229. TCLASIFICADOR_ENTIDADES follows TCLASIFICADOR_ENTIDADES_DIRECCIONES at
            // step 91 and TTEMPORAL_CLASIFICADOR_ENTIDADES at step 163.
            if ((this._tCLASIFICADOR_ENTIDADESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_ENTIDADES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_ENTIDADESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 230. TACTIVOS_FIJOS_TIPOS follows TACTIVOS_FIJOS at step 109.
            if ((this._tACTIVOS_FIJOS_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_TIPOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 231. TEMPRESAS comes after every TEMPRESAS_ table and after
            // TCLASIFICADOR_TIPOS_EMPRESAS.
            if ((this._tEMPRESASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESASTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 232. TACCESOS_USUARIOS follows the TACCESOS_USUARIOS_X_ tables at steps 107 and
            // 108.
            if ((this._tACCESOS_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 233. TBANCOS_TRANS_TIPOS follows TBANCOS_TRANS at step 118.
            if ((this._tBANCOS_TRANS_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANS_TIPOSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 234. TACCESOS_ROLES follows every TACCESOS_ table whose name ends in _X_ROLES.
            if ((this._tACCESOS_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_ROLES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_ROLESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 235. TTALLER_RECEPCION comes long after the other TTALLER_ tables at steps 47
            // to 50.
            if ((this._tTALLER_RECEPCIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_RECEPCION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_RECEPCIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Step 236. TBANCOS is the final table, and the deletes of every other TBANCOS_ table
            // are sent before it.
            if ((this._tBANCOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOSTableAdapter.Update(updatedRows));
                    // These are the last rows the method can add, so after a normal return
                    // allChangedRows holds every deleted row that was handed to an adapter, in
                    // walk order.
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Only the summed counts leave through the return value. Which rows were sent is
            // visible to the caller only through allChangedRows, and the total can be 0 even when
            // the list grew, if every adapter reported zero.
            return result;
        }
    }
}

#pragma warning restore 1591
