/*
 * Writes the new rows of a typed DSData dataset to the database, one table at a time, in an order
 * fixed by the sequence of blocks in the method. For each table whose adapter field on the manager
 * is set, it selects the rows in the Added state, passes them to that adapter's Update, adds the
 * count Update reports to a running total, and appends the same rows to a list the caller
 * supplies. The adapter fields are the only manager state read, and a null field makes the method
 * skip that table. No relation in the dataset is consulted, so block position alone decides which
 * table's inserts reach the database first.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private int UpdateInsertedRows(DSData dataSet, global::System.Collections.Generic.List<global::System.Data.DataRow> allAddedRows) {
            // result is a plain int running total. A block adds to it only when it actually calls
            // Update, so a table with no new rows contributes 0.
            int result = 0;
            // Every block follows the same pattern: skip the table when its adapter field is null,
            // select its Added rows, and only when at least one exists, send them to Update and
            // record them. With a null adapter, the table's Added rows are neither written nor
            // listed. They keep their Added state, so a later call with the adapter set would
            // still find them.
            if ((this._tBANCOSTableAdapter != null)) {
                // Select with no filter, no sort and the Added state returns a new array holding
                // only the rows inserted since the table last accepted changes. Modified, Deleted
                // and Unchanged rows are left out, so this method never sends updates or deletes.
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                // DataTable.Select returns an empty array rather than null when nothing matches.
                // The length test is therefore what skips Update for a table with no new rows, and
                // result then stays as it was.
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // Update sends an insert for each row in the array and returns the count it
                    // reports as written. An exception here ends the whole method: earlier tables'
                    // inserts are already done and their rows are already listed, but this table's
                    // rows never reach allAddedRows.
                    result = (result + this._tBANCOSTableAdapter.Update(updatedRows));
                    // Rows are recorded only after Update returns. With the DataAdapter default of
                    // accepting changes after each successful row, these rows are no longer Added
                    // at this point. This list is then what still marks them as inserts for the
                    // caller.
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTALLER_RECEPCION goes second. Its count is added to whatever TBANCOS contributed,
            // and its rows follow the TBANCOS rows in allAddedRows, so list position reflects
            // block order, not any table relation.
            if ((this._tTALLER_RECEPCIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_RECEPCION.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_RECEPCIONTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_ROLES inserts start only after both earlier tables' Update calls have
            // returned. The calls are sequential, so this method never writes two tables at the
            // same time.
            if ((this._tACCESOS_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_ROLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_ROLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_TRANS_TIPOS is handled here, far ahead of TBANCOS_TRANS, whose block sits
            // much further down. Only block position decides which of the two reaches the database
            // first.
            if ((this._tBANCOS_TRANS_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANS_TIPOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_USUARIOS rows go out here. TACCESOS_USUARIOS_X_ROLES and
            // TACCESOS_USUARIOS_X_OFICINAS have their own blocks much later, so this table's
            // inserts always precede theirs within one call.
            if ((this._tACCESOS_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TEMPRESAS is written here, well ahead of TEMPRESAS_REPRESENTANTES,
            // TEMPRESAS_OFICINAS and TEMPRESAS_NCF_X_OFICINAS, which come in consecutive blocks
            // near the middle of the method.
            if ((this._tEMPRESASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // A null _tACTIVOS_FIJOS_TIPOSTableAdapter skips TACTIVOS_FIJOS_TIPOS completely. Its
            // Added rows stay Added and nothing is counted, and nothing signals to the caller that
            // they were left behind.
            if ((this._tACTIVOS_FIJOS_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_TIPOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_ENTIDADES comes long before TCLASIFICADOR_ENTIDADES_DIRECCIONES. It is
            // a separate table from TTEMPORAL_CLASIFICADOR_ENTIDADES, and each has its own adapter
            // field and block.
            if ((this._tCLASIFICADOR_ENTIDADESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_ENTIDADES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_ENTIDADESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_CUENTAS_BANCARIAS is sent here, while TBANCOS_CUENTAS_BANCARIAS_SALDOS waits
            // until much later, with many unrelated tables written in between.
            if ((this._tBANCOS_CUENTAS_BANCARIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CUENTAS_BANCARIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CUENTAS_BANCARIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TRRHH_DEPARTAMENTOS and TRRHH_CARGOS run back to back here. TRRHH_EMPLEADOS and
            // TRRHH_EMPLEADOS_HISTORICOS are handled near the end of the method.
            if ((this._tRRHH_DEPARTAMENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_DEPARTAMENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_DEPARTAMENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRRHH_CARGOSTableAdapter != null)) {
                // For TRRHH_CARGOS, as for every table, an empty selection costs only this Select
                // call. Nothing is sent, counted or appended.
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_CARGOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_CARGOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_DEVOLUCIONES_DETALLES is sent one block before TVENTAS_DEVOLUCIONES.
            // Swapping these two blocks would swap the order in which their inserts reach the
            // database.
            if ((this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DEVOLUCIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DEVOLUCIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_DEVOLUCIONES follows its detail table. If Update throws here, the detail
            // rows from the block above are already written and already in allAddedRows.
            if ((this._tVENTAS_DEVOLUCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DEVOLUCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DEVOLUCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_DETALLES is written here. TVENTAS itself is not reached until many blocks
            // later, after the return, quotation and several temporary tables.
            if ((this._tVENTAS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_COTIZACIONES_DETALLES precedes TVENTAS_COTIZACIONES, the same
            // detail-then-header order used for the returns pair just above.
            if ((this._tVENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_COTIZACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_COTIZACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tVENTAS_COTIZACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_COTIZACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // result takes the count Update reports, not updatedRows.Length. For
                    // TVENTAS_COTIZACIONES, as for any table, the two values are only equal when
                    // the adapter reports every row.
                    result = (result + this._tVENTAS_COTIZACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_OPCIONES_MENU sits between the sales quotation and other-documents tables.
            // Its position is independent of TMENU, which is handled far later.
            if ((this._tACCESOS_OPCIONES_MENUTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_OPCIONES_MENU.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_OPCIONES_MENUTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_OTROS_DOCUMENTOS is written here, and TVENTAS_OTROS_DOCUMENTOS_DETALLES only
            // after TVENTAS. For this pair the header goes first, unlike the returns and quotation
            // pairs above.
            if ((this._tVENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_OTROS_DOCUMENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_OTROS_DOCUMENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TUBICACIONES_TRAMOS_NIVELES, TUBICACIONES_TRAMOS and TUBICACIONES run in that order
            // over three consecutive blocks.
            if ((this._tUBICACIONES_TRAMOS_NIVELESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES_TRAMOS_NIVELES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONES_TRAMOS_NIVELESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tUBICACIONES_TRAMOSTableAdapter != null)) {
                // The array Select returns for TUBICACIONES_TRAMOS is a snapshot. A row added to
                // the table after this call is not part of this Update and is left for a later
                // call.
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES_TRAMOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONES_TRAMOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TUBICACIONES closes the three location blocks. TACTIVOS_FIJOS_UBICACIONES is a
            // separate table handled much later.
            if ((this._tUBICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TUBICACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tUBICACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // The temporary other-documents detail table is written just before its header table,
            // TTEMPORAL_VENTAS_OTROS_DOCUMENTOS, in the next block.
            if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter != null)) {
                // Rows of TTEMPORAL_VENTAS_OTROS_DOCUMENTOS join the list only after their Update
                // returns. A failure in that call leaves none of this table's rows in
                // allAddedRows, though the preceding detail rows remain.
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_OTROS_DOCUMENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_OTROS_DOCUMENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES and TTEMPORAL_VENTAS_DEVOLUCIONES follow the
            // same detail-then-header order as their non-temporary counterparts near the top.
            if ((this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DEVOLUCIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS_DEVOLUCIONES runs just before TVENTAS. Temporary and regular tables
            // are interleaved throughout the method, not grouped.
            if ((this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DEVOLUCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DEVOLUCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS is written here, after TVENTAS_DETALLES, TVENTAS_DEVOLUCIONES and
            // TVENTAS_COTIZACIONES have already had their inserts sent.
            if ((this._tVENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TVENTAS_OTROS_DOCUMENTOS_DETALLES comes right after TVENTAS and well after its own
            // header table from the earlier block.
            if ((this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TVENTAS_OTROS_DOCUMENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tVENTAS_OTROS_DOCUMENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TZONAS_SECTORES opens the zone tables, which run from sectors through
            // municipalities, provinces and countries to TZONAS, with one temporary sales table
            // placed among them.
            if ((this._tZONAS_SECTORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_SECTORES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_SECTORESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // The count for TZONAS_MUNICIPIOS is simply added to the running total. No per-table
            // count is kept, so the caller cannot tell from the return value which tables
            // contributed.
            if ((this._tZONAS_MUNICIPIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_MUNICIPIOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_MUNICIPIOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS_DETALLES is inserted here, in the middle of the zone tables and a
            // few blocks ahead of TTEMPORAL_VENTAS.
            if ((this._tTEMPORAL_VENTAS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // A null adapter for TZONAS_PROVINCIAS skips only this table. The zone blocks after it
            // still run, because each block tests its own adapter field.
            if ((this._tZONAS_PROVINCIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_PROVINCIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_PROVINCIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TZONAS_PAISES is written one block before TZONAS, the last of the zone tables.
            if ((this._tZONAS_PAISESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS_PAISES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONAS_PAISESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TZONAS closes the zone group. With its adapter set but no Added rows, it adds zero
            // to result and nothing to the list.
            if ((this._tZONASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TZONAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tZONASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS_COTIZACIONES_DETALLES is inserted here, while
            // TTEMPORAL_VENTAS_COTIZACIONES waits until much further down, after TTEMPORAL_VENTAS.
            if ((this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_COTIZACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_COTIZACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS comes well before
            // TTEMPORAL_PRESTAMOS_SOLICITUD, which has its own block among the temporary loan
            // tables below.
            if ((this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS is written after the temporary detail, return and other-document
            // tables above it, but before the temporary quotation header.
            if ((this._tTEMPORAL_VENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_DGII_606 is the first of several temporary DGII tables.
            // TTEMPORAL_DGII_607, its summary table and TTEMPORAL_DGII_608 follow at separate
            // positions below.
            if ((this._tTEMPORAL_DGII_606TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_606.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_606TableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DESGLOSE_PAGO_ENTIDAD.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // If Update throws for TTEMPORAL_DESGLOSE_PAGO_ENTIDAD, the method ends here.
                    // The caller receives no total and keeps only what allAddedRows already holds.
                    result = (result + this._tTEMPORAL_DESGLOSE_PAGO_ENTIDADTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_DASHBOARD_VENTAS adds its reported count to the same int total shared by
            // every earlier table.
            if ((this._tTEMPORAL_DASHBOARD_VENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DASHBOARD_VENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DASHBOARD_VENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CXP_PAGOS_DETALLES goes one block before TTEMPORAL_CXP_PAGOS, detail
            // before header.
            if ((this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_PAGOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_PAGOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CXP_PAGOS is written after its detail table. Both come before
            // TTEMPORAL_CXP, several blocks further down.
            if ((this._tTEMPORAL_CXP_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_PAGOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES precedes TTEMPORAL_CXP_GASTOS_FIJOS in the next
            // block.
            if ((this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_GASTOS_FIJOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXP_GASTOS_FIJOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP_GASTOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // All the new rows of TTEMPORAL_CXP_GASTOS_FIJOS go to the adapter as one
                    // array in a single Update call, not one call per row.
                    result = (result + this._tTEMPORAL_CXP_GASTOS_FIJOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_DGII_607 is handled here, apart from TTEMPORAL_DGII_607_RESUMEN_FC, which
            // comes after TTEMPORAL_CXP.
            if ((this._tTEMPORAL_DGII_607TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_607.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_607TableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTemporal_CXP_DETALLES has a mixed-case name in both the field and the table
            // property. It is written before TTEMPORAL_CXP below.
            if ((this._tTemporal_CXP_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTemporal_CXP_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTemporal_CXP_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA starts the run of temporary accounting tables
            // that continues through TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS.
            if ((this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTA.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_MOVIMIENTOS_POR_CUENTATableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CONTA_DIARIO_DETALLE is inserted one block before TTEMPORAL_CONTA_DIARIO.
            if ((this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_DIARIO_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_DIARIO_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CONTA_DIARIO follows its detail table. If this adapter is null, the detail
            // rows above are still written and listed, because the two blocks test separate
            // fields.
            if ((this._tTEMPORAL_CONTA_DIARIOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_DIARIO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_DIARIOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter != null)) {
                // Only Added rows of TTEMPORAL_CONTA_CIERRE_PERIODO are selected. Edits to rows
                // already in this table are not sent by this method.
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_CIERRE_PERIODO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_CIERRE_PERIODOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CONTA_CATALOGO is written here, independent of TCONTA_CATALOGO, whose
            // block is among the regular accounting tables later.
            if ((this._tTEMPORAL_CONTA_CATALOGOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_CATALOGO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_CATALOGOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS closes the temporary accounting run. Its
            // regular counterpart, TCONTA_ASIENTOS_PREDEFINIDOS, comes much later.
            if ((this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CLASIFICADOR_PRODUCTOS is handled here, long before
            // TCLASIFICADOR_PRODUCTOS and the product tables written just ahead of it.
            if ((this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CLASIFICADOR_PRODUCTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CLASIFICADOR_PRODUCTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CXP is written after its temporary payment, fixed-expense and detail
            // tables above have all been sent.
            if ((this._tTEMPORAL_CXPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CXP.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CXPTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_DGII_607_RESUMEN_FC comes after TTEMPORAL_DGII_607 and just before
            // TTEMPORAL_DGII_608.
            if ((this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_607_RESUMEN_FC.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_607_RESUMEN_FCTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_DGII_608 is the last temporary DGII table in the order.
            if ((this._tTEMPORAL_DGII_608TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_DGII_608.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_DGII_608TableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_INVENTARIO_AJUSTES_DETALLES is separate from TINVENTARIO_AJUSTES_DETALLES,
            // which has its own adapter field and a block later on.
            if ((this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_INVENTARIO_AJUSTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_INVENTARIO_AJUSTES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_ROLES_X_USUARIOS is written here, apart from the regular access tables
            // grouped near the middle of the method.
            if ((this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ROLES_X_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ROLES_X_USUARIOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_SOLICITUD starts the temporary loan tables, which continue
            // through TTEMPORAL_PRESTAMOS. The temporary guarantees table was already written
            // earlier.
            if ((this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_SOLICITUD.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_SOLICITUDTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_DETALLE is sent here, before TTEMPORAL_PRESTAMOS, which closes
            // this loan group.
            if ((this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // If TTEMPORAL_PRESTAMOS_DESEMBOLSO has pending inserts but a null adapter, it is
            // passed over silently and the total gives no hint of it.
            if ((this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESEMBOLSO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESEMBOLSOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES precedes TTEMPORAL_PRESTAMOS_DESCUENTOS in
            // the next block.
            if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_DESCUENTOS follows its detail table.
            if ((this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_DESCUENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_DESCUENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_BALANCE_TOTAL.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_BALANCE_TOTALTableAdapter.Update(updatedRows));
                    // The TTEMPORAL_PRESTAMOS_BALANCE_TOTAL rows land in the list after those of
                    // every earlier block, keeping allAddedRows in block order.
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE goes one block ahead of
            // TTEMPORAL_PRESTAMOS_AMORTIZACION.
            if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_AMORTIZACION_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS_AMORTIZACION runs right before TTEMPORAL_PRESTAMOS.
            if ((this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS_AMORTIZACION.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOS_AMORTIZACIONTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_PRESTAMOS closes the temporary loan group, after its detail, disbursement,
            // discount, balance and amortization tables.
            if ((this._tTEMPORAL_PRESTAMOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_PRESTAMOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_PRESTAMOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_OPCIONES_X_ROLES is separate from TACCESOS_OPCIONES_X_ROLES, which is
            // handled among the access tables later.
            if ((this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_OPCIONES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_OPCIONES_X_ROLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_NOMINAS_MOVIMIENTOS is written one block before TTEMPORAL_NOMINAS_DETALLE.
            if ((this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_NOMINAS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_NOMINAS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_NOMINAS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_NOMINAS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                // For TTEMPORAL_NOMINAS_DETALLE, as for every table, the selected array must hold
                // at least one row before Update is called.
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_NOMINAS_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_MIGRA_CLIENTES_DETALLES comes before TTEMPORAL_MIGRA_CLIENTES here. The
            // regular TMIGRA_CLIENTES pair further down is written header first.
            if ((this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_MIGRA_CLIENTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_MIGRA_CLIENTES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_MIGRA_CLIENTES follows its detail table.
            if ((this._tTEMPORAL_MIGRA_CLIENTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_MIGRA_CLIENTES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_MIGRA_CLIENTESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tTEMPORAL_LINEASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_LINEAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_LINEASTableAdapter.Update(updatedRows));
                    // The TTEMPORAL_LINEAS rows are appended only when Update returns normally.
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_VENTAS_COTIZACIONES comes long after its detail table and after
            // TTEMPORAL_VENTAS.
            if ((this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_VENTAS_COTIZACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_VENTAS_COTIZACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CLASIFICADOR_ENTIDADES is written here, far from TCLASIFICADOR_ENTIDADES
            // near the top.
            if ((this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CLASIFICADOR_ENTIDADES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CLASIFICADOR_ENTIDADESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CHEQUES_PREDEFINIDOS is distinct from
            // TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS and TBANCOS_CHEQUES_PREDEFINIDOS, which have
            // their own blocks later.
            if ((this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_BANCOS_TRANS is written here, while TTEMPORAL_BANCOS_TRANS_DETALLES comes
            // much later. This temporary pair therefore goes header first.
            if ((this._tTEMPORAL_BANCOS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_TRANSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CAJAS_RECIBOS_DETALLES is written here, long before
            // TTEMPORAL_CAJAS_RECIBOS, which comes much further down.
            if ((this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS_CUENTAS begins the regular accounting tables. TCONTA_ESTADOS_ANEXOS
            // and TCONTA_ESTADOS follow directly.
            if ((this._tCONTA_ESTADOS_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_CUENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS_ANEXOS sits between the statement accounts table and TCONTA_ESTADOS.
            if ((this._tCONTA_ESTADOS_ANEXOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_ANEXOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_ANEXOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS is written after its accounts and annexes tables, but before
            // TCONTA_ESTADOS_FORMULAS and the generated-statement tables.
            if ((this._tCONTA_ESTADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ENLACES_CUENTAS goes one block before TCONTA_ENLACES.
            if ((this._tCONTA_ENLACES_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ENLACES_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ENLACES_CUENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tCONTA_ENLACESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ENLACES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // If Update throws for TCONTA_ENLACES, the totals gathered for earlier tables
                    // are lost to the caller, because the method never reaches its return.
                    result = (result + this._tCONTA_ENLACESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_DIARIO_DETALLE is inserted one block before TCONTA_DIARIO.
            if ((this._tCONTA_DIARIO_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_DIARIO_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_DIARIO_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_DIARIO follows its detail rows. The two Update calls are separate, each with
            // its own selected array.
            if ((this._tCONTA_DIARIOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_DIARIO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_DIARIOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS_FORMULAS comes after TCONTA_ESTADOS, unlike the accounts and annexes
            // tables, which precede it.
            if ((this._tCONTA_ESTADOS_FORMULASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_FORMULAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_FORMULASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CONTROL_CIERRE is written on its own. Its count joins the same running total
            // as every other table.
            if ((this._tCONTA_CONTROL_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CONTROL_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CONTROL_CIERRETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CATALOGO_SALDOS_AUXILIAR, TCONTA_CATALOGO_SALDOS, TCONTA_CATALOGO_AUXILIAR
            // and TCONTA_CATALOGO run in that order over four consecutive blocks.
            if ((this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_SALDOS_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_SALDOS_AUXILIARTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CATALOGO_SALDOS follows the auxiliary balances table.
            if ((this._tCONTA_CATALOGO_SALDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_SALDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_SALDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CATALOGO_AUXILIAR is written just before TCONTA_CATALOGO.
            if ((this._tCONTA_CATALOGO_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGO_AUXILIARTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CATALOGO comes last of the four catalog tables.
            if ((this._tCONTA_CATALOGOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CATALOGO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CATALOGOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter != null)) {
                // Select for TCONTA_CARTERA_CREDITO_RESUMEN filters on row state alone. Every
                // Added row is sent, whatever its column values.
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CARTERA_CREDITO_RESUMEN.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CARTERA_CREDITO_RESUMENTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_AUXILIARES is written after the catalog tables.
            if ((this._tCONTA_AUXILIARESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_AUXILIARES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_AUXILIARESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ASIENTOS_PREDEFINIDOS is the regular counterpart of the temporary table
            // written earlier. The two use different adapter fields, so either can be skipped
            // alone.
            if ((this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ASIENTOS_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ASIENTOS_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_CONCEPTOS continues the accounting run.
            if ((this._tCONTA_CONCEPTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_CONCEPTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_CONCEPTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONFIGURACION_RETRINCIONES has the spelling used in its dataset property and field.
            // It sits among the accounting tables.
            if ((this._tCONFIGURACION_RETRINCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONFIGURACION_RETRINCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONFIGURACION_RETRINCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS_GENERADOS is written here, while TCONTA_ESTADOS_GENERADOS_DETALLES
            // comes later, after TCXP_PAGOS_DETALLES.
            if ((this._tCONTA_ESTADOS_GENERADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_GENERADOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_GENERADOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tCONTA_SP_GENERA_ASIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_SP_GENERA_ASIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // The Added rows of TCONTA_SP_GENERA_ASIENTOS go through its adapter's Update
                    // in the same way as any other table.
                    result = (result + this._tCONTA_SP_GENERA_ASIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TINVENTARIO_AJUSTES_DETALLES is the regular inventory adjustment detail table,
            // distinct from the temporary one above.
            if ((this._tINVENTARIO_AJUSTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TINVENTARIO_AJUSTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tINVENTARIO_AJUSTES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TGASTOS stands between the inventory table and the company tables.
            if ((this._tGASTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TGASTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tGASTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TEMPRESAS_REPRESENTANTES, TEMPRESAS_OFICINAS and TEMPRESAS_NCF_X_OFICINAS run
            // consecutively, all after TEMPRESAS near the top.
            if ((this._tEMPRESAS_REPRESENTANTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_REPRESENTANTES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_REPRESENTANTESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TEMPRESAS_OFICINAS is written before TEMPRESAS_NCF_X_OFICINAS and long before
            // TACCESOS_USUARIOS_X_OFICINAS.
            if ((this._tEMPRESAS_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_OFICINASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TEMPRESAS_NCF_X_OFICINAS follows the offices table.
            if ((this._tEMPRESAS_NCF_X_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMPRESAS_NCF_X_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tEMPRESAS_NCF_X_OFICINASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_PENDIENTE_ENVIA_DGII opens the regular CXP tables, which run through TCXP with
            // one accounting table mixed in.
            if ((this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PENDIENTE_ENVIA_DGII.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PENDIENTE_ENVIA_DGIITableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_PAGOS_DETALLES is written before TCXP_PAGOS, with
            // TCONTA_ESTADOS_GENERADOS_DETALLES placed between them.
            if ((this._tCXP_PAGOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PAGOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PAGOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_ESTADOS_GENERADOS_DETALLES comes after TCONTA_ESTADOS_GENERADOS from earlier,
            // so this pair goes header first.
            if ((this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_ESTADOS_GENERADOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_ESTADOS_GENERADOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_PAGOS follows both its detail table and the generated-statement detail table.
            if ((this._tCXP_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_PAGOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_GASTOS_FIJOS_DETALLES precedes TCXP_GASTOS_FIJOS in the next block.
            if ((this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_GASTOS_FIJOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_GASTOS_FIJOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_GASTOS_FIJOS is written after its detail table.
            if ((this._tCXP_GASTOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_GASTOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_GASTOS_FIJOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_DETALLES comes before TCXP, which is three blocks down.
            if ((this._tCXP_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_COMRAS_ORDENES is written one block before TCXP_COMPRAS_ORDENES_DETALLES. The
            // field and table names keep the spellings shown.
            if ((this._tCXP_COMRAS_ORDENESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_COMRAS_ORDENES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_COMRAS_ORDENESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP_COMPRAS_ORDENES_DETALLES follows its header table.
            if ((this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_COMPRAS_ORDENES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_COMPRAS_ORDENES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCXP is written after the regular CXP tables listed above it.
            if ((this._tCXPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXPTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONTA_TIPO_MOVIMIENTOS comes between TCXP and TCXP_MOVIMIENTOS_CONTABLES.
            if ((this._tCONTA_TIPO_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONTA_TIPO_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONTA_TIPO_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCXP_MOVIMIENTOS_CONTABLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCXP_MOVIMIENTOS_CONTABLESTableAdapter.Update(updatedRows));
                    // The TCXP_MOVIMIENTOS_CONTABLES rows follow the TCONTA_TIPO_MOVIMIENTOS rows
                    // in the list, matching the order of the two blocks.
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCONFIGURACION_DOC_TEMPLATES is handled here, apart from
            // TCONFIGURACION_RETRINCIONES.
            if ((this._tCONFIGURACION_DOC_TEMPLATESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCONFIGURACION_DOC_TEMPLATES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCONFIGURACION_DOC_TEMPLATESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_VEHICULOS_MARCAS and TCLASIFICADOR_TIPOS_EQUIPOS run back to back,
            // before the bank tables.
            if ((this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_VEHICULOS_MARCAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_VEHICULOS_MARCASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_TIPOS_EQUIPOS is written just before the bank transaction tables.
            if ((this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_TIPOS_EQUIPOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_TIPOS_EQUIPOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_TRANS_DETALLES precedes TBANCOS_TRANS in the next block, detail before
            // header.
            if ((this._tBANCOS_TRANS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_TRANS follows its detail table. TBANCOS_TRANS_TIPOS was written near the
            // top.
            if ((this._tBANCOS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_TRANSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_SOLICITUD_PAGOS continues the bank tables.
            if ((this._tBANCOS_SOLICITUD_PAGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_SOLICITUD_PAGOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_SOLICITUD_PAGOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_CUENTAS_BANCARIAS_SALDOS is written long after TBANCOS_CUENTAS_BANCARIAS.
            if ((this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CUENTAS_BANCARIAS_SALDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CUENTAS_BANCARIAS_SALDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_CONCILIACIONES_DETALLES goes one block before TBANCOS_CONCILIACIONES.
            if ((this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CONCILIACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CONCILIACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_CONCILIACIONES follows its detail table.
            if ((this._tBANCOS_CONCILIACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CONCILIACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CONCILIACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_CHEQUES_PREDEFINIDOS is written just before TCAJAS and TBANCOS_BALANCES.
            if ((this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS is placed between two bank tables. The other cash tables come later.
            if ((this._tCAJASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TBANCOS_BALANCES is written after TCAJAS.
            if ((this._tBANCOS_BALANCESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TBANCOS_BALANCES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tBANCOS_BALANCESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACTIVOS_FIJOS_MOVIMIENTOS precedes TACTIVOS_FIJOS in the next block.
            if ((this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACTIVOS_FIJOS follows its movements table. TACTIVOS_FIJOS_TIPOS was written near
            // the top.
            if ((this._tACTIVOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_USUARIOS_X_ROLES starts the five access tables that run through
            // TACCESOS_OPCIONES_X_ROLES.
            if ((this._tACCESOS_USUARIOS_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOS_X_ROLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_USUARIOS_X_OFICINAS is written after both TEMPRESAS_OFICINAS and
            // TACCESOS_USUARIOS, which were handled earlier.
            if ((this._tACCESOS_USUARIOS_X_OFICINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_USUARIOS_X_OFICINAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_USUARIOS_X_OFICINASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tACCESOS_SESIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_SESIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_SESIONESTableAdapter.Update(updatedRows));
                    // The TACCESOS_SESIONES rows enter the list before the report and option
                    // permission rows of the next two blocks.
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_REPORTES_X_ROLES is written long after TACCESOS_ROLES near the top.
            if ((this._tACCESOS_REPORTES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_REPORTES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_REPORTES_X_ROLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACCESOS_OPCIONES_X_ROLES is written after TACCESOS_OPCIONES_MENU and
            // TACCESOS_ROLES.
            if ((this._tACCESOS_OPCIONES_X_ROLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACCESOS_OPCIONES_X_ROLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACCESOS_OPCIONES_X_ROLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TACTIVOS_FIJOS_UBICACIONES comes after TACTIVOS_FIJOS.
            if ((this._tACTIVOS_FIJOS_UBICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TACTIVOS_FIJOS_UBICACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tACTIVOS_FIJOS_UBICACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_APERTURA_CIERRE is the first of several cash tables that follow TCAJAS.
            if ((this._tCAJAS_APERTURA_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_APERTURA_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_APERTURA_CIERRETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_CHICAS precedes TCAJAS_CHICAS_TRANS in the next block.
            if ((this._tCAJAS_CHICASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_CHICAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_CHICASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_CHICAS_TRANS follows its petty cash table.
            if ((this._tCAJAS_CHICAS_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_CHICAS_TRANS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_CHICAS_TRANSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_TIPOS_EMPRESAS starts a run of classifier tables.
            if ((this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_TIPOS_EMPRESAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_TIPOS_EMPRESASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS is the first of five product tables written
            // before TCLASIFICADOR_PRODUCTOS.
            if ((this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS_TIPOS_DGII continues the product tables.
            if ((this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_TIPOS_DGII.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_TIPOS_DGIITableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS_IMAGENES is written before TCLASIFICADOR_PRODUCTOS, like the
            // other product tables around it.
            if ((this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_IMAGENES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_IMAGENESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS_EXISTENCIA precedes the categories table.
            if ((this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_EXISTENCIA.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_EXISTENCIATableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS_CATEGORIAS is written one block before
            // TCLASIFICADOR_PRODUCTOS.
            if ((this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS_CATEGORIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOS_CATEGORIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_PRODUCTOS comes after all five product tables above it.
            if ((this._tCLASIFICADOR_PRODUCTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_PRODUCTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_PRODUCTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_MARCAS is separate from TCLASIFICADOR_VEHICULOS_MARCAS, which was
            // written earlier.
            if ((this._tCLASIFICADOR_MARCASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_MARCAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_MARCASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_ENTIDADES_DIRECCIONES is written long after TCLASIFICADOR_ENTIDADES.
            if ((this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_ENTIDADES_DIRECCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_ENTIDADES_DIRECCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCLASIFICADOR_DIAS_CREDITOS closes the classifier run.
            if ((this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCLASIFICADOR_DIAS_CREDITOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCLASIFICADOR_DIAS_CREDITOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAPTACIONES_TRANSACIONES is written before TCAPTACIONES_TIPO_CUENTAS and
            // TCAPTACIONES.
            if ((this._tCAPTACIONES_TRANSACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES_TRANSACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONES_TRANSACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAPTACIONES_TIPO_CUENTAS is written between the transactions table and
            // TCAPTACIONES.
            if ((this._tCAPTACIONES_TIPO_CUENTASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES_TIPO_CUENTAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONES_TIPO_CUENTASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAPTACIONES comes last of its three tables.
            if ((this._tCAPTACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAPTACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAPTACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_TIPO_TRANS begins four receipt and cash tables that end with TCAJAS_RECIBOS.
            if ((this._tCAJAS_TIPO_TRANSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_TIPO_TRANS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_TIPO_TRANSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_RECIBOS_POR_GRUPO is written two blocks before TCAJAS_RECIBOS.
            if ((this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS_POR_GRUPO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOS_POR_GRUPOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_RECIBOS_ANULADOS precedes TCAJAS_RECIBOS in the next block.
            if ((this._tCAJAS_RECIBOS_ANULADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS_ANULADOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOS_ANULADOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TCAJAS_RECIBOS follows its grouped and cancelled tables.
            if ((this._tCAJAS_RECIBOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TCAJAS_RECIBOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tCAJAS_RECIBOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TLOG is written here. TSISTEMA_LOG and TSISTEMA_PROCESOS_LOG are separate tables
            // with their own blocks.
            if ((this._tLOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TLOG.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tLOGTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TMENU is written here, long after TACCESOS_OPCIONES_MENU near the top.
            if ((this._tMENUTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMENU.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMENUTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TMIGRA_CLIENTES is written before TMIGRA_CLIENTES_DETALLES, header first.
            if ((this._tMIGRA_CLIENTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMIGRA_CLIENTES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMIGRA_CLIENTESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TMIGRA_CLIENTES_DETALLES follows its header table.
            if ((this._tMIGRA_CLIENTES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMIGRA_CLIENTES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMIGRA_CLIENTES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PROCESOS_SCHEDULE begins five process tables that run to
            // TSISTEMA_PROCESOS_COLA.
            if ((this._tSISTEMA_PROCESOS_SCHEDULETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_SCHEDULE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_SCHEDULETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PROCESOS_LOG continues the process tables.
            if ((this._tSISTEMA_PROCESOS_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_LOG.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_LOGTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PROCESOS_INTERNOS sits between the process log and control tables.
            if ((this._tSISTEMA_PROCESOS_INTERNOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_INTERNOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_INTERNOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PROCESOS_CONTROL is written just before TSISTEMA_PROCESOS_COLA.
            if ((this._tSISTEMA_PROCESOS_CONTROLTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_CONTROL.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_CONTROLTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PROCESOS_COLA closes the process tables.
            if ((this._tSISTEMA_PROCESOS_COLATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PROCESOS_COLA.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PROCESOS_COLATableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_PARAMETROS_SP is written just ahead of Tsistema_Padron_Juridico.
            if ((this._tSISTEMA_PARAMETROS_SPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_PARAMETROS_SP.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_PARAMETROS_SPTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // Tsistema_Padron_Juridico has a mixed-case name in both field and table property. Its
            // block works like every other.
            if ((this._tsistema_Padron_JuridicoTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.Tsistema_Padron_Juridico.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tsistema_Padron_JuridicoTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_TABLA_AUXILIAR continues the system tables.
            if ((this._tSISTEMA_TABLA_AUXILIARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TABLA_AUXILIAR.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TABLA_AUXILIARTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_NOTIFICACIONES_TIPOS is written well before TSISTEMA_NOTIFICACIONES.
            if ((this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_NOTIFICACIONES_TIPOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_NOTIFICACIONES_TIPOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            if ((this._tSISTEMA_MOTIVO_ANULACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MOTIVO_ANULACION.Select(null, null, global::System.Data.DataViewRowState.Added);
                // When TSISTEMA_MOTIVO_ANULACION has no Added rows, this length test skips Update
                // and result stays the same.
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MOTIVO_ANULACIONTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MONEDAS is separate from TMONEDAS and TMONEDAS_BILLETES, which are handled
            // near the end.
            if ((this._tSISTEMA_MONEDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MONEDAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MONEDASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MODULOS_TRANSACCIONES is the first of three module tables written before
            // TSISTEMA_MODULOS.
            if ((this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_TRANSACCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_TRANSACCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MODULOS_SUB_TRANSACCIONES follows the transactions table.
            if ((this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_SUB_TRANSACCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_SUB_TRANSACCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MODULOS_REPORTES is written one block before TSISTEMA_MODULOS.
            if ((this._tSISTEMA_MODULOS_REPORTESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS_REPORTES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOS_REPORTESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MODULOS comes after its three module tables.
            if ((this._tSISTEMA_MODULOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MODULOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MODULOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_MENSAJES_ERRORES is separate from TSISTEMA_HISTORIAL_ERRORES, which comes
            // later.
            if ((this._tSISTEMA_MENSAJES_ERRORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_MENSAJES_ERRORES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_MENSAJES_ERRORESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_NOTIFICACIONES is written after its types table.
            if ((this._tSISTEMA_NOTIFICACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_NOTIFICACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_NOTIFICACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_TIPO_RETENCION_DGII begins three DGII type tables.
            if ((this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPO_RETENCION_DGII.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPO_RETENCION_DGIITableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_TIPOS_GASTOS_DGII is the second of the three DGII type tables.
            if ((this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPOS_GASTOS_DGII.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPOS_GASTOS_DGIITableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_TIPOS_NCF closes the three DGII type tables.
            if ((this._tSISTEMA_TIPOS_NCFTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_TIPOS_NCF.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_TIPOS_NCFTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CAJAS_RECIBOS is written long after its temporary detail table from
            // earlier.
            if ((this._tTEMPORAL_CAJAS_RECIBOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CAJAS_APERTURA_CIERRE follows the temporary receipts table.
            if ((this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_APERTURA_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_APERTURA_CIERRETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_BANCOS_TRANS_DETALLES comes well after TTEMPORAL_BANCOS_TRANS.
            if ((this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_TRANS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_TRANS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES precedes TTEMPORAL_BANCOS_CONCILIACIONES in
            // the next block.
            if ((this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CONCILIACIONES_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CONCILIACIONES_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_BANCOS_CONCILIACIONES follows its detail table, mirroring the regular
            // reconciliation pair.
            if ((this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CONCILIACIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CONCILIACIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS is distinct from
            // TTEMPORAL_CHEQUES_PREDEFINIDOS, which was written earlier.
            if ((this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_BANCOS_CHEQUES_PREDEFINIDOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS precedes TTEMPORAL_ACTIVOS_FIJOS in the next
            // block.
            if ((this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ACTIVOS_FIJOS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_ACTIVOS_FIJOS follows its movements table, matching the order of the
            // regular fixed-asset pair.
            if ((this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_ACTIVOS_FIJOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_ACTIVOS_FIJOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTALLER_GASTOS begins four workshop tables. TTALLER_RECEPCION was written second of
            // all.
            if ((this._tTALLER_GASTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_GASTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_GASTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTALLER_ESTATUS continues the workshop tables.
            if ((this._tTALLER_ESTATUSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_ESTATUS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_ESTATUSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTALLER_DETALLES is written long after TTALLER_RECEPCION.
            if ((this._tTALLER_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTALLER_CATEGORIAS closes the workshop tables.
            if ((this._tTALLER_CATEGORIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTALLER_CATEGORIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTALLER_CATEGORIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSMART_PHONES_AUDIT is written one block before TSMART_PHONES.
            if ((this._tSMART_PHONES_AUDITTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSMART_PHONES_AUDIT.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSMART_PHONES_AUDITTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSMART_PHONES follows its audit table.
            if ((this._tSMART_PHONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSMART_PHONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSMART_PHONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_VARIABLES begins a short run of system tables.
            if ((this._tSISTEMA_VARIABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_VARIABLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_VARIABLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_VALIDACION_RESTRINCIONES has the spelling used in its dataset property and
            // field.
            if ((this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_VALIDACION_RESTRINCIONES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_VALIDACION_RESTRINCIONESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_LOG is separate from TLOG and TSISTEMA_PROCESOS_LOG, which were written
            // earlier.
            if ((this._tSISTEMA_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_LOG.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_LOGTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO is placed among the system tables, apart from the
            // other temporary cash tables.
            if ((this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tTEMPORAL_CAJAS_RECIBOS_POR_GRUPOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_LICENCIAS continues the system tables.
            if ((this._tSISTEMA_LICENCIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_LICENCIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_LICENCIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_HISTORIAL_ERRORES is written just before the regular loan tables.
            if ((this._tSISTEMA_HISTORIAL_ERRORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_HISTORIAL_ERRORES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_HISTORIAL_ERRORESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DESEMBOLSO starts the regular loan tables, which end with TPRESTAMOS.
            if ((this._tPRESTAMOS_DESEMBOLSOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESEMBOLSO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESEMBOLSOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DESCUENTOS_DETALLES precedes TPRESTAMOS_DESCUENTOS in the next block.
            if ((this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESCUENTOS_DETALLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESCUENTOS_DETALLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DESCUENTOS follows its detail table.
            if ((this._tPRESTAMOS_DESCUENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DESCUENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DESCUENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_CARGOS continues the loan tables.
            if ((this._tPRESTAMOS_CARGOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_CARGOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_CARGOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_BALANCE_CIERRE is written before the amortization tables.
            if ((this._tPRESTAMOS_BALANCE_CIERRETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_BALANCE_CIERRE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_BALANCE_CIERRETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_AMORTIZACION_DETALLE precedes TPRESTAMOS_AMORTIZACION.
            if ((this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_AMORTIZACION_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_AMORTIZACION_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_AMORTIZACION follows its detail table.
            if ((this._tPRESTAMOS_AMORTIZACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_AMORTIZACION.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_AMORTIZACIONTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DETALLE is written one block before TPRESTAMOS.
            if ((this._tPRESTAMOS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS closes this loan run. Several other loan tables still follow, starting a
            // few blocks down.
            if ((this._tPRESTAMOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINAS_MOVIMIENTOS begins the payroll tables.
            if ((this._tNOMINAS_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINAS_DETALLE precedes TNOMINAS in the next block.
            if ((this._tNOMINAS_DETALLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_DETALLE.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_DETALLETableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINAS follows its movement and detail tables.
            if ((this._tNOMINASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINA_TABLA_ISR is written after TNOMINAS.
            if ((this._tNOMINA_TABLA_ISRTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINA_TABLA_ISR.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINA_TABLA_ISRTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINA_CONFIG continues the payroll tables.
            if ((this._tNOMINA_CONFIGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINA_CONFIG.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINA_CONFIGTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TMONEDAS_BILLETES precedes TMONEDAS in the next block.
            if ((this._tMONEDAS_BILLETESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMONEDAS_BILLETES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMONEDAS_BILLETESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TMONEDAS follows its notes table.
            if ((this._tMONEDASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TMONEDAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tMONEDASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TNOMINAS_TIPO_MOVIMIENTOS is written long after TNOMINAS_MOVIMIENTOS.
            if ((this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TNOMINAS_TIPO_MOVIMIENTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tNOMINAS_TIPO_MOVIMIENTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DETALLE_COBRADO is written after TPRESTAMOS and TPRESTAMOS_DETALLE.
            if ((this._tPRESTAMOS_DETALLE_COBRADOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DETALLE_COBRADO.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DETALLE_COBRADOTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_DEVENGO_DEMORA continues the later loan tables.
            if ((this._tPRESTAMOS_DEVENGO_DEMORATableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_DEVENGO_DEMORA.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_DEVENGO_DEMORATableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_LIMITES_POR_USUARIOS is written before the system configuration tables.
            if ((this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_LIMITES_POR_USUARIOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_LIMITES_POR_USUARIOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_FORMA_PAGO_DGII begins another run of system tables.
            if ((this._tSISTEMA_FORMA_PAGO_DGIITableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_FORMA_PAGO_DGII.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_FORMA_PAGO_DGIITableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_DOCUMENTOS_CONTRACTOS has the spelling used in its dataset property and
            // field.
            if ((this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_DOCUMENTOS_CONTRACTOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_DOCUMENTOS_CONTRACTOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_DIAS_NO_LABORABLES continues the system tables.
            if ((this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_DIAS_NO_LABORABLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_DIAS_NO_LABORABLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_CONTROL_BACKUP is written before TSISTEMA_CONFIG.
            if ((this._tSISTEMA_CONTROL_BACKUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_CONTROL_BACKUP.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_CONTROL_BACKUPTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_CONFIG is written near the end, after most other tables.
            if ((this._tSISTEMA_CONFIGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_CONFIG.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_CONFIGTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_ACTIVIDADES_ECONOMICAS closes this system run.
            if ((this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_ACTIVIDADES_ECONOMICAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_ACTIVIDADES_ECONOMICASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TRRHH_EMPLEADOS_HISTORICOS precedes TRRHH_EMPLEADOS in the next block.
            if ((this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_EMPLEADOS_HISTORICOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_EMPLEADOS_HISTORICOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TRRHH_EMPLEADOS is written far later than TRRHH_DEPARTAMENTOS and TRRHH_CARGOS.
            if ((this._tRRHH_EMPLEADOSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRRHH_EMPLEADOS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tRRHH_EMPLEADOSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRODUCTOS_FINANCIEROS_TARIFAS begins three tables that end with
            // TPRODUCTOS_FINANCIEROS.
            if ((this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS_TARIFAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROS_TARIFASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES is written one block before
            // TPRODUCTOS_FINANCIEROS.
            if ((this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROS_CUENTAS_CONTABLESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRODUCTOS_FINANCIEROS follows its rates and accounts tables.
            if ((this._tPRODUCTOS_FINANCIEROSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRODUCTOS_FINANCIEROS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRODUCTOS_FINANCIEROSTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_TIPO_GARANTIAS is written long after TPRESTAMOS.
            if ((this._tPRESTAMOS_TIPO_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_TIPO_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_TIPO_GARANTIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_TASA_INTERES continues the late loan tables.
            if ((this._tPRESTAMOS_TASA_INTERESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_TASA_INTERES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_TASA_INTERESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_SOLICITUD_GARANTIAS precedes TPRESTAMOS_SOLICITUD, two blocks down.
            if ((this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD_GARANTIAS.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUD_GARANTIASTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_SOLICITUD_DEUDORES is written just before TPRESTAMOS_SOLICITUD.
            if ((this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD_DEUDORES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUD_DEUDORESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_SOLICITUD follows its guarantees and debtors tables.
            if ((this._tPRESTAMOS_SOLICITUDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_SOLICITUD.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_SOLICITUDTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TPRESTAMOS_PASES is the last loan table in the order.
            if ((this._tPRESTAMOS_PASESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TPRESTAMOS_PASES.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tPRESTAMOS_PASESTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // TSISTEMA_INDICADOR_FACTURACION is the final block. Its rows end allAddedRows, and
            // its count is the last one added to result.
            if ((this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TSISTEMA_INDICADOR_FACTURACION.Select(null, null, global::System.Data.DataViewRowState.Added);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tSISTEMA_INDICADOR_FACTURACIONTableAdapter.Update(updatedRows));
                    allAddedRows.AddRange(updatedRows);
                }
            }
            // The total is returned only when no Update threw. If it is 0, either no table had
            // Added rows or every table with such rows had a null adapter.
            return result;
        }
    }
}
