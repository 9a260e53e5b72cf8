/*
 * Adds per-column null helpers to the TTEMPORAL_CXP row type of the DSData data set, mostly as
 * pairs: an Is…Null check that asks DataRow.IsNull whether a column holds DBNull, and a Set…Null
 * method that writes Convert.DBNull through the row indexer. Each method gets its column object
 * from the row's typed table, reached through the tableTTEMPORAL_CXP field, and touches only that
 * one column. The methods share no state beyond the row itself. A Set…Null call behaves like any
 * other indexer write: it raises the table's column-change events and may change RowState. A later
 * Is…Null call on the same row reports the result.
 */
namespace ReportesPrueba;

public partial class DSData : global::System.Data.DataSet {
    public partial class TTEMPORAL_CXPRow : global::System.Data.DataRow {
        /// <summary>
        /// Writes Convert.DBNull, the same object as DBNull.Value, into Suplidor_Id. If the row was
        /// Unchanged, the write moves its RowState to Modified, and RejectChanges would restore the
        /// earlier value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetSuplidor_IdNull() {
            // If the column disallows nulls the assignment throws NoNullAllowedException, and on a
            // deleted row it throws DeletedRowInaccessibleException.
            this[this.tableTTEMPORAL_CXP.Suplidor_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true only when CedulaRNC holds DBNull. A zero-length text still counts as
        /// present, so callers that treat blank as missing must test that separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsCedulaRNCNull() {
            // Passing the column object rather than its name means no lookup by name runs on each
            // call.
            return this.IsNull(this.tableTTEMPORAL_CXP.CedulaRNCColumn);
        }
        
        /// <summary>
        /// Storing DBNull here raises the table's ColumnChanging and ColumnChanged events for
        /// CedulaRNC, so handlers on the table see the change before and after it is kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetCedulaRNCNull() {
            // Only this column is written; every other field of the row keeps its value.
            this[this.tableTTEMPORAL_CXP.CedulaRNCColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Example: a row loaded with a Nombre text returns false here. After SetNombreNull it
        /// returns true, and after AcceptChanges it still returns true because DBNull becomes the
        /// accepted value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsNombreNull() {
            // On a deleted row this check throws DeletedRowInaccessibleException rather than
            // returning false, since the row no longer has readable current data.
            return this.IsNull(this.tableTTEMPORAL_CXP.NombreColumn);
        }
        
        /// <summary>
        /// Inside a BeginEdit block the DBNull is only proposed. CancelEdit discards it, and
        /// IsNombreNull then reports the value held before the edit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetNombreNull() {
            this[this.tableTTEMPORAL_CXP.NombreColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// The check reads nothing but the DBNull marker, so the stored address text is never
        /// converted or copied out to answer it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsDireccionNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.DireccionColumn);
        }
        
        /// <summary>
        /// A row still in the Added state stays Added after this write; only an Unchanged row moves
        /// to Modified.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetDireccionNull() {
            this[this.tableTTEMPORAL_CXP.DireccionColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// A row made by NewRow but not yet added to the table still answers this check from its
        /// pending values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTelefonoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.TelefonoColumn);
        }
        
        /// <summary>
        /// On a detached row this changes only the pending value; RowState stays Detached until the
        /// row is added to a table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTelefonoNull() {
            this[this.tableTTEMPORAL_CXP.TelefonoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tells whether Tipo_NCF holds DBNull, independent of the NCF column checked further down.
        /// The two are separate columns and can be null on their own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTipo_NCFNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Tipo_NCFColumn);
        }
        
        /// <summary>
        /// Clearing Tipo_NCF does not clear NCF or any other column; callers that want both empty
        /// must call both setters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTipo_NCFNull() {
            this[this.tableTTEMPORAL_CXP.Tipo_NCFColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true for DBNull only, so a Factura_Numero stored as zero or as any other value
        /// answers false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFactura_NumeroNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Factura_NumeroColumn);
        }
        
        /// <summary>
        /// The write goes through the same indexer as an ordinary value assignment, so column
        /// constraints on Factura_Numero are applied to the DBNull too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFactura_NumeroNull() {
            this[this.tableTTEMPORAL_CXP.Factura_NumeroColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// During an edit this reads the proposed Factura_Fecha. Example: BeginEdit,
        /// SetFactura_FechaNull, and then this returns true before EndEdit is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFactura_FechaNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Factura_FechaColumn);
        }
        
        /// <summary>
        /// Clears Factura_Fecha alone. Factura_Fecha_Vence and Factura_Dias_Credito keep whatever
        /// they held, because this method writes no other column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFactura_FechaNull() {
            this[this.tableTTEMPORAL_CXP.Factura_FechaColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// A credit-days value of zero is a stored value, not DBNull, so this returns false for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFactura_Dias_CreditoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Factura_Dias_CreditoColumn);
        }
        
        /// <summary>
        /// Nothing here recalculates Factura_Fecha_Vence when the credit days are cleared; any
        /// dependent value must be handled by the caller.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFactura_Dias_CreditoNull() {
            this[this.tableTTEMPORAL_CXP.Factura_Dias_CreditoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports DBNull in Factura_Fecha_Vence. The answer comes from the row's default version:
        /// the proposed value while editing, otherwise the current one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFactura_Fecha_VenceNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Factura_Fecha_VenceColumn);
        }
        
        /// <summary>
        /// A second call on a row whose Factura_Fecha_Vence is already DBNull stores DBNull again.
        /// The column events are still raised for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFactura_Fecha_VenceNull() {
            this[this.tableTTEMPORAL_CXP.Factura_Fecha_VenceColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks NCF only; whether Tipo_NCF is null has no bearing on the result.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsNCFNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.NCFColumn);
        }
        
        /// <summary>
        /// Fails with ReadOnlyException if the NCF column has been made read-only, and the row
        /// keeps its previous value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetNCFNull() {
            this[this.tableTTEMPORAL_CXP.NCFColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true when Tipo_Gastos_DGII holds DBNull, and false for any stored code,
        /// including zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTipo_Gastos_DGIINull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Tipo_Gastos_DGIIColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Tipo_Gastos_DGII through the indexer, so RowChanging and RowChanged
        /// fire for the row when it is not being edited.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTipo_Gastos_DGIINull() {
            this[this.tableTTEMPORAL_CXP.Tipo_Gastos_DGIIColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tells whether Orden_Id is DBNull on this row; it does not look at any other table or
        /// row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsOrden_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Orden_IdColumn);
        }
        
        /// <summary>
        /// Clearing Orden_Id does not remove or alter other rows; only this row's field becomes
        /// DBNull.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetOrden_IdNull() {
            this[this.tableTTEMPORAL_CXP.Orden_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// A Concepto holding a zero-length text answers false here; only DBNull answers true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsConceptoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.ConceptoColumn);
        }
        
        /// <summary>
        /// If the row was already Modified, it stays Modified, and its original version still holds
        /// the Concepto loaded before any change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetConceptoNull() {
            this[this.tableTTEMPORAL_CXP.ConceptoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Sub_Total for DBNull. A stored amount of 0 answers false, so zero and missing
        /// stay distinguishable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsSub_TotalNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Sub_TotalColumn);
        }
        
        /// <summary>
        /// Example: with Sub_Total 100 and Descuento 10 stored, this method writes only Sub_Total,
        /// leaving Descuento at 10. It recomputes no other amount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetSub_TotalNull() {
            this[this.tableTTEMPORAL_CXP.Sub_TotalColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true only for DBNull in Descuento; a discount of 0 is a stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsDescuentoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.DescuentoColumn);
        }
        
        /// <summary>
        /// Clears Descuento alone; Sub_Total, Neto and the other amounts are not touched by this
        /// method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetDescuentoNull() {
            this[this.tableTTEMPORAL_CXP.DescuentoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reads Neto's null marker only, never its amount, so no numeric conversion runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsNetoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.NetoColumn);
        }
        
        /// <summary>
        /// After this call and AcceptChanges, both the original and current versions of Neto are
        /// DBNull, so RejectChanges can no longer restore the old amount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetNetoNull() {
            this[this.tableTTEMPORAL_CXP.NetoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Answers for Itbis alone; Retencion_Itbis is a separate column checked by its own method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsItbisNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.ItbisColumn);
        }
        
        /// <summary>
        /// Clearing Itbis leaves Retencion_Itbis and Total unchanged, since only this one column is
        /// written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetItbisNull() {
            this[this.tableTTEMPORAL_CXP.ItbisColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Otros_Tipo and Otros are separate columns; this checks the first only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsOtros_TipoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Otros_TipoColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Otros_Tipo only, so Otros can still hold an amount after this call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetOtros_TipoNull() {
            this[this.tableTTEMPORAL_CXP.Otros_TipoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns false for a stored Otros of 0; only DBNull makes it true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsOtrosNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.OtrosColumn);
        }
        
        /// <summary>
        /// This method does not clear Otros_Tipo along with Otros; callers clearing both need both
        /// setters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetOtrosNull() {
            this[this.tableTTEMPORAL_CXP.OtrosColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Total for DBNull without summing or comparing it against the other amounts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTotalNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.TotalColumn);
        }
        
        /// <summary>
        /// Example: a row with Total 118 becomes DBNull in Total only. IsTotalNull then returns
        /// true, while IsNetoNull keeps its earlier answer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTotalNull() {
            this[this.tableTTEMPORAL_CXP.TotalColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports whether Retencion_Itbis is DBNull, independently of Itbis.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsRetencion_ItbisNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Retencion_ItbisColumn);
        }
        
        /// <summary>
        /// On a deleted row the write throws DeletedRowInaccessibleException, and no column event
        /// is raised.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetRetencion_ItbisNull() {
            this[this.tableTTEMPORAL_CXP.Retencion_ItbisColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// True only when Retencion_Neto holds DBNull; a retention of 0 is a stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsRetencion_NetoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Retencion_NetoColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Retencion_Neto and no other column, so Neto keeps its amount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetRetencion_NetoNull() {
            this[this.tableTTEMPORAL_CXP.Retencion_NetoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Monto_APagar alone; nothing here derives it from the totals or retentions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsMonto_APagarNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Monto_APagarColumn);
        }
        
        /// <summary>
        /// Clearing Monto_APagar does not clear Monto_Pendiente; the two columns are written by
        /// separate methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetMonto_APagarNull() {
            this[this.tableTTEMPORAL_CXP.Monto_APagarColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Tells whether Entidad_ReEmbolsar_Id holds DBNull on this row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsEntidad_ReEmbolsar_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Entidad_ReEmbolsar_IdColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Entidad_ReEmbolsar_Id; if the column disallows nulls, this throws
        /// NoNullAllowedException instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetEntidad_ReEmbolsar_IdNull() {
            this[this.tableTTEMPORAL_CXP.Entidad_ReEmbolsar_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Total_Debitado and Total_ACreditado are checked separately; this answers for the first
        /// only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTotal_DebitadoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Total_DebitadoColumn);
        }
        
        /// <summary>
        /// Clears Total_Debitado only; Monto_Pendiente is not adjusted here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTotal_DebitadoNull() {
            this[this.tableTTEMPORAL_CXP.Total_DebitadoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true for DBNull in Total_ACreditado and false for any stored amount, including
        /// 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTotal_ACreditadoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Total_ACreditadoColumn);
        }
        
        /// <summary>
        /// Writes only Total_ACreditado, so the other running amounts on the row stay as stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTotal_ACreditadoNull() {
            this[this.tableTTEMPORAL_CXP.Total_ACreditadoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// A pending amount of 0 answers false here; only DBNull answers true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsMonto_PendienteNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Monto_PendienteColumn);
        }
        
        /// <summary>
        /// Clearing Monto_Pendiente changes RowState like any indexer write: Unchanged becomes
        /// Modified, and Added stays Added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetMonto_PendienteNull() {
            this[this.tableTTEMPORAL_CXP.Monto_PendienteColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Fecha_Ultimo_Abono only; Forma_Ultimo_Pago and Referencia_Ultimo_Pago have their
        /// own checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFecha_Ultimo_AbonoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Fecha_Ultimo_AbonoColumn);
        }
        
        /// <summary>
        /// Clears the date of the last payment without touching its form or reference, which must
        /// be cleared through their own setters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFecha_Ultimo_AbonoNull() {
            this[this.tableTTEMPORAL_CXP.Fecha_Ultimo_AbonoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports DBNull in Forma_Ultimo_Pago from the row's default version.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsForma_Ultimo_PagoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Forma_Ultimo_PagoColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Forma_Ultimo_Pago alone.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetForma_Ultimo_PagoNull() {
            this[this.tableTTEMPORAL_CXP.Forma_Ultimo_PagoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns false for a zero-length Referencia_Ultimo_Pago; only DBNull returns true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsReferencia_Ultimo_PagoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Referencia_Ultimo_PagoColumn);
        }
        
        /// <summary>
        /// Clears Referencia_Ultimo_Pago; the other last-payment columns keep their values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetReferencia_Ultimo_PagoNull() {
            this[this.tableTTEMPORAL_CXP.Referencia_Ultimo_PagoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Estatus_Id and Estatus are separate columns; this checks only Estatus_Id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsEstatus_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Estatus_IdColumn);
        }
        
        /// <summary>
        /// Clearing Estatus_Id does not clear Estatus, so the two can disagree after this call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetEstatus_IdNull() {
            this[this.tableTTEMPORAL_CXP.Estatus_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks the Estatus column only, regardless of what Estatus_Id holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsEstatusNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.EstatusColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Estatus; Estatus_Id is left as stored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetEstatusNull() {
            this[this.tableTTEMPORAL_CXP.EstatusColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns true when Adicionado_Por holds DBNull.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsAdicionado_PorNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Adicionado_PorColumn);
        }
        
        /// <summary>
        /// Clears Adicionado_Por only. Nothing here stamps Modificado_Por or Fecha_Modificado as a
        /// side effect.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetAdicionado_PorNull() {
            this[this.tableTTEMPORAL_CXP.Adicionado_PorColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Fecha_Adicionado for DBNull without reading the date itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFecha_AdicionadoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Fecha_AdicionadoColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Fecha_Adicionado alone; Adicionado_Por is not cleared with it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFecha_AdicionadoNull() {
            this[this.tableTTEMPORAL_CXP.Fecha_AdicionadoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports whether Modificado_Por holds DBNull on this row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsModificado_PorNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Modificado_PorColumn);
        }
        
        /// <summary>
        /// Clears Modificado_Por through the indexer, so the column events fire as for any other
        /// write.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetModificado_PorNull() {
            this[this.tableTTEMPORAL_CXP.Modificado_PorColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// During BeginEdit this reads the proposed Fecha_Modificado, otherwise the current one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFecha_ModificadoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Fecha_ModificadoColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Fecha_Modificado only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFecha_ModificadoNull() {
            this[this.tableTTEMPORAL_CXP.Fecha_ModificadoColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// True when Gastos_Fijo_Id holds DBNull, false for any stored identifier.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsGastos_Fijo_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Gastos_Fijo_IdColumn);
        }
        
        /// <summary>
        /// Clears Gastos_Fijo_Id on this row only; no other rows or tables are changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetGastos_Fijo_IdNull() {
            this[this.tableTTEMPORAL_CXP.Gastos_Fijo_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Asiento_Id for DBNull.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsAsiento_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Asiento_IdColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Asiento_Id; NoNullAllowedException results if that column disallows
        /// nulls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetAsiento_IdNull() {
            this[this.tableTTEMPORAL_CXP.Asiento_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports whether CXP_OrigenId is DBNull; it does not check that any row with that
        /// identifier exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsCXP_OrigenIdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.CXP_OrigenIdColumn);
        }
        
        /// <summary>
        /// Clears CXP_OrigenId only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetCXP_OrigenIdNull() {
            this[this.tableTTEMPORAL_CXP.CXP_OrigenIdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Moneda and Tasa_Cambio are separate columns; this checks only Moneda.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsMonedaNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.MonedaColumn);
        }
        
        /// <summary>
        /// Clearing Moneda leaves Tasa_Cambio in place, so a rate can remain without a currency.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetMonedaNull() {
            this[this.tableTTEMPORAL_CXP.MonedaColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// A stored rate of 0 answers false here; only DBNull answers true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsTasa_CambioNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Tasa_CambioColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Tasa_Cambio alone; no amount is reconverted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetTasa_CambioNull() {
            this[this.tableTTEMPORAL_CXP.Tasa_CambioColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Fecha_Requerida for DBNull from the row's default version.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFecha_RequeridaNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Fecha_RequeridaColumn);
        }
        
        /// <summary>
        /// Clears Fecha_Requerida only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetFecha_RequeridaNull() {
            this[this.tableTTEMPORAL_CXP.Fecha_RequeridaColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// True when Empleado_Id holds DBNull.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsEmpleado_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Empleado_IdColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Empleado_Id; Departamento_Id is not cleared with it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetEmpleado_IdNull() {
            this[this.tableTTEMPORAL_CXP.Empleado_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Departamento_Id alone.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsDepartamento_IdNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Departamento_IdColumn);
        }
        
        /// <summary>
        /// Clears Departamento_Id through the indexer, so RowState and the column events follow the
        /// usual rules.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetDepartamento_IdNull() {
            this[this.tableTTEMPORAL_CXP.Departamento_IdColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Returns false for a stored Cantidad_Pendiente of 0; only DBNull returns true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsCantidad_PendienteNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Cantidad_PendienteColumn);
        }
        
        /// <summary>
        /// Writes DBNull into Cantidad_Pendiente only; Monto_Pendiente is unaffected.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetCantidad_PendienteNull() {
            this[this.tableTTEMPORAL_CXP.Cantidad_PendienteColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Reports whether Aprobado_Por holds DBNull, independently of Fecha_Aprobado.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsAprobado_PorNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Aprobado_PorColumn);
        }
        
        /// <summary>
        /// Clears Aprobado_Por without clearing Fecha_Aprobado, so an approval date can remain
        /// without an approver.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public void SetAprobado_PorNull() {
            this[this.tableTTEMPORAL_CXP.Aprobado_PorColumn] = global::System.Convert.DBNull;
        }
        
        /// <summary>
        /// Checks Fecha_Aprobado for DBNull. On a deleted row it throws
        /// DeletedRowInaccessibleException, like the other checks here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode(
            "System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool IsFecha_AprobadoNull() {
            return this.IsNull(this.tableTTEMPORAL_CXP.Fecha_AprobadoColumn);
        }
    }
}
