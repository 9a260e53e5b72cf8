/*
 * Reads and writes rows of the dbo.TPRESTAMOS_DESEMBOLSO table for the typed DSData data set. It
 * uses one lazily built SqlDataAdapter, one shared SqlConnection and an optional caller-owned
 * SqlTransaction. Fill and GetData run the single SELECT in the command collection, and the batch
 * Update overloads let the adapter pick INSERT, UPDATE or DELETE by each row's state. Insert,
 * Delete and the parameter-list Update overloads fill those same commands by index and run them
 * directly. Every UPDATE and DELETE matches on all twenty columns as first read, so a row changed
 * elsewhere since then is left alone.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class TPRESTAMOS_DESEMBOLSOTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Built on the first read of Adapter by InitAdapter and kept for the component's lifetime.
        /// It owns the INSERT, UPDATE and DELETE commands and their parameter lists. Its
        /// SelectCommand is pointed at the command collection's query only when Fill or GetData
        /// runs, so before that the adapter has no select command at all.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is first read or set. Every command built here takes this one
        /// connection, so assigning Connection is how all of them are pointed at another database
        /// at once.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;

        /// <summary>
        /// Kept only so the getter can hand it back; the setter copies it onto every command.
        /// Nothing in this class begins, commits or rolls back the transaction, so its whole
        /// lifetime stays with the caller.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// Holds the SELECT queries, built lazily by InitCommandCollection. It has a single entry,
        /// the unfiltered read of all twenty columns that Fill and GetData use.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;

        /// <summary>
        /// When true, Fill empties the target table first, so afterwards the table holds exactly
        /// the rows now in the database rather than old rows plus new ones.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// Only turns ClearBeforeFill on. No connection, adapter or command exists until a property
        /// or method first needs it, so creating the component reads no settings and opens nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public TPRESTAMOS_DESEMBOLSOTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Lazy access point used by every method in this class. The first read runs InitAdapter,
        /// which reads Connection for each write command and so may also build the default
        /// connection from settings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // A null field means not yet built; the field is never reset afterwards, so the
                // commands and their parameter objects persist and are reused, with values
                // overwritten, by every later call.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reading returns the current connection and creates one from the application settings if
        /// none exists yet. Setting it rewires every command, including those the setter itself
        /// forces into existence by touching Adapter and CommandCollection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlConnection Connection {
            get {
                // After the first read the same object is returned each time, which is why all
                // commands end up sharing one connection and one open or closed state.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is touched on purpose. Reading Adapter may
                // run InitAdapter, which reads Connection for each command; with the field already
                // set those new commands start on the value being assigned instead of a default
                // connection built from settings.
                this._connection = value;
                // The three write commands are set one by one because Insert, Update and Delete
                // open, run and close through their own Connection property; the null checks cover
                // commands the adapter does not have.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection builds the SELECT if needed, so Fill and GetData also
                // run on the new connection. Once Fill has run, the adapter's SelectCommand is
                // this same entry, so it needs no separate assignment.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::Microsoft.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Enlists every command in a caller-owned transaction, or with null takes them out of it.
        /// SqlClient will not run a command whose transaction belongs to a different connection, so
        /// set Connection to the transaction's connection first. Insert, Update and Delete leave an
        /// already open connection open, which lets the transaction span several calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                // Reading CommandCollection builds the SELECT if it is missing, so the query used
                // by Fill and GetData joins the transaction along with the write commands.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // The Adapter getter builds the adapter when needed, so in practice only the
                // command checks decide; afterwards each write command runs in the same
                // transaction as the SELECT.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        /// <summary>
        /// Lazily built array of SELECT commands, read by Fill, GetData and both setters; index 0
        /// is the only query.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected global::Microsoft.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                // Built on first read using whatever connection is current at that moment; later
                // Connection assignments reach it through the setter's loop.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Read only by Fill. GetData always starts from a new, empty table, so the flag makes no
        /// difference there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Creates the adapter, its table mapping and the three write commands with their parameter
        /// lists. The order of the Parameters.Add calls fixes the indexes that Insert, Delete and
        /// the parameter-list Update assign by number, so adding, removing or reordering a
        /// parameter here means renumbering every matching Parameters[n] further down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            // SqlDataAdapter calls the first result set Table by default; this mapping ties that
            // name to the data set table TPRESTAMOS_DESEMBOLSO so that the column mappings below
            // apply on Fill and on Update.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TPRESTAMOS_DESEMBOLSO";
            // Twenty column mappings, each to the same name. A column renamed in the data table or
            // in the SQL needs its pair changed here so source and data table names still line up.
            tableMapping.ColumnMappings.Add("Unico", "Unico");
            tableMapping.ColumnMappings.Add("Desembolso_Id", "Desembolso_Id");
            tableMapping.ColumnMappings.Add("Empresa_Id", "Empresa_Id");
            tableMapping.ColumnMappings.Add("Oficina_Id", "Oficina_Id");
            tableMapping.ColumnMappings.Add("Solicitud_Id", "Solicitud_Id");
            tableMapping.ColumnMappings.Add("Entidad_Id", "Entidad_Id");
            tableMapping.ColumnMappings.Add("ANombre", "ANombre");
            tableMapping.ColumnMappings.Add("Forma_Pago", "Forma_Pago");
            tableMapping.ColumnMappings.Add("Monto", "Monto");
            tableMapping.ColumnMappings.Add("Beneficiario", "Beneficiario");
            tableMapping.ColumnMappings.Add("Concepto", "Concepto");
            tableMapping.ColumnMappings.Add("EsNulo", "EsNulo");
            tableMapping.ColumnMappings.Add("ReferenciaNo", "ReferenciaNo");
            tableMapping.ColumnMappings.Add("Trans_Banco_Id", "Trans_Banco_Id");
            tableMapping.ColumnMappings.Add("Trans_Numero", "Trans_Numero");
            tableMapping.ColumnMappings.Add("Prestamo_Id", "Prestamo_Id");
            tableMapping.ColumnMappings.Add("Adicionado_Por", "Adicionado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Adicionado", "Fecha_Adicionado");
            tableMapping.ColumnMappings.Add("Modificado_Por", "Modificado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Modificado", "Fecha_Modificado");
            this._adapter.TableMappings.Add(tableMapping);
            // The DELETE command, run by Adapter.Update for rows marked Deleted and by Delete
            // directly. It takes its connection from Connection, which may build the default one.
            this._adapter.DeleteCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Optimistic concurrency: the row is removed only if all twenty columns still hold the
            // values first read. Each of the nine nullable columns is tested as (@IsNull_X = 1 AND
            // [X] IS NULL) OR ([X] = @Original_X), because a NULL compared with = is never true in
            // SQL. With an original ANombre of null the flag is 1 and only a stored NULL matches;
            // with abc the flag is 0 and only abc matches.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [dbo].[TPRESTAMOS_DESEMBOLSO] WHERE (([Unico] = @Original_Unico) AND (" +
                "[Desembolso_Id] = @Original_Desembolso_Id) AND ([Empresa_Id] = @Original_Empresa" +
                "_Id) AND ([Oficina_Id] = @Original_Oficina_Id) AND ([Solicitud_Id] = @Original_S" +
                "olicitud_Id) AND ([Entidad_Id] = @Original_Entidad_Id) AND ((@IsNull_ANombre = 1" +
                " AND [ANombre] IS NULL) OR ([ANombre] = @Original_ANombre)) AND ((@IsNull_Forma_P" +
                "ago = 1 AND [Forma_Pago] IS NULL) OR ([Forma_Pago] = @Original_Forma_Pago)) AND (" +
                "(@IsNull_Monto = 1 AND [Monto] IS NULL) OR ([Monto] = @Original_Monto)) AND ([Ben" +
                "eficiario] = @Original_Beneficiario) AND ([Concepto] = @Original_Concepto) AND ([" +
                "EsNulo] = @Original_EsNulo) AND ((@IsNull_ReferenciaNo = 1 AND [ReferenciaNo] IS" +
                " NULL) OR ([ReferenciaNo] = @Original_ReferenciaNo)) AND ((@IsNull_Trans_Banco_Id" +
                " = 1 AND [Trans_Banco_Id] IS NULL) OR ([Trans_Banco_Id] = @Original_Trans_Banco_I" +
                "d)) AND ((@IsNull_Trans_Numero = 1 AND [Trans_Numero] IS NULL) OR ([Trans_Numero]" +
                " = @Original_Trans_Numero)) AND ((@IsNull_Prestamo_Id = 1 AND [Prestamo_Id] IS NU" +
                "LL) OR ([Prestamo_Id] = @Original_Prestamo_Id)) AND ([Adicionado_Por] = @Original" +
                "_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsN" +
                "ull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Orig" +
                "inal_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] I" +
                "S NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Each Original_ parameter reads its column's Original row version, so when
            // Adapter.Update deletes a row it matches on the values as loaded, not on edits made
            // to the row before it was deleted.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Desembolso_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Desembolso_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Solicitud_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Solicitud_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Entidad_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Entidad_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The true argument marks a source-column null mapping: for rows passed through
            // Adapter.Update the adapter sets this flag to 1 when the original ANombre is DBNull
            // and to 0 otherwise, which selects the IS NULL branch of the WHERE clause. The direct
            // Delete method sets the same flags by hand.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_ANombre", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_ANombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Forma_Pago", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Forma_Pago", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Monto", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            // Declared as decimal with precision 18 and scale 2, so up to 16 digits before the
            // point and 2 after are sent for the equality test against the stored Monto.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Monto", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Beneficiario", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Beneficiario", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Concepto", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Concepto", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsNulo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNulo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The pattern repeats for every nullable column: an Int flag marked as a null mapping
            // sits directly before its Original_ value parameter, whatever the value's own type
            // is.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_ReferenciaNo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_ReferenciaNo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // SqlDbType.DateTime maps to SQL Server datetime, whose range starts in 1753; a
            // DateTime earlier than that, such as DateTime.MinValue, makes SqlClient fail when the
            // command runs. Values loaded by Fill come from that type and so compare equal when
            // sent back.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The INSERT command, run by Adapter.Update for rows in Added state and by Insert
            // directly.
            this._adapter.InsertCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Unico is absent from the column list, so the database supplies it. The trailing
            // SELECT re-reads the new row by Desembolso_Id and Empresa_Id; when Adapter.Update
            // runs this command it copies that result back into the DataRow, which is how the row
            // learns its Unico. When Insert runs it through ExecuteNonQuery the SELECT result is
            // discarded.
            this._adapter.InsertCommand.CommandText = @"INSERT INTO [dbo].[TPRESTAMOS_DESEMBOLSO] ([Desembolso_Id], [Empresa_Id], [Oficina_Id], [Solicitud_Id], [Entidad_Id], [ANombre], [Forma_Pago], [Monto], [Beneficiario], [Concepto], [EsNulo], [ReferenciaNo], [Trans_Banco_Id], [Trans_Numero], [Prestamo_Id], [Adicionado_Por], [Fecha_Adicionado], [Modificado_Por], [Fecha_Modificado]) VALUES (@Desembolso_Id, @Empresa_Id, @Oficina_Id, @Solicitud_Id, @Entidad_Id, @ANombre, @Forma_Pago, @Monto, @Beneficiario, @Concepto, @EsNulo, @ReferenciaNo, @Trans_Banco_Id, @Trans_Numero, @Prestamo_Id, @Adicionado_Por, @Fecha_Adicionado, @Modificado_Por, @Fecha_Modificado);
SELECT Unico, Desembolso_Id, Empresa_Id, Oficina_Id, Solicitud_Id, Entidad_Id, ANombre, Forma_Pago, Monto, Beneficiario, Concepto, EsNulo, ReferenciaNo, Trans_Banco_Id, Trans_Numero, Prestamo_Id, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado FROM TPRESTAMOS_DESEMBOLSO WHERE (Desembolso_Id = @Desembolso_Id) AND (Empresa_Id = @Empresa_Id)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Nineteen parameters in column order, all reading the Current row version, since a
            // new row has no original values to match.
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Desembolso_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Desembolso_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Solicitud_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Solicitud_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Entidad_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Entidad_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@ANombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Forma_Pago", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Monto", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Beneficiario", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Beneficiario", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Concepto", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Concepto", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsNulo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNulo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@ReferenciaNo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The UPDATE command, run by Adapter.Update for Modified rows and by the
            // parameter-list Update overloads.
            this._adapter.UpdateCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Writes every column except Unico from the current values, but only where all twenty
            // columns still equal their originals, the same guard as the DELETE, nullable columns
            // included. The SELECT afterwards looks the row up by the new Desembolso_Id and
            // Empresa_Id so Adapter.Update can refresh the DataRow with what the database now
            // stores.
            this._adapter.UpdateCommand.CommandText = "UPDATE [dbo].[TPRESTAMOS_DESEMBOLSO] SET [Desembolso_Id] = @Desembolso_Id, [Empres" +
                "a_Id] = @Empresa_Id, [Oficina_Id] = @Oficina_Id, [Solicitud_Id] = @Solicitud_Id," +
                " [Entidad_Id] = @Entidad_Id, [ANombre] = @ANombre, [Forma_Pago] = @Forma_Pago, [" +
                "Monto] = @Monto, [Beneficiario] = @Beneficiario, [Concepto] = @Concepto, [EsNulo]" +
                " = @EsNulo, [ReferenciaNo] = @ReferenciaNo, [Trans_Banco_Id] = @Trans_Banco_Id, [" +
                "Trans_Numero] = @Trans_Numero, [Prestamo_Id] = @Prestamo_Id, [Adicionado_Por] = @" +
                "Adicionado_Por, [Fecha_Adicionado] = @Fecha_Adicionado, [Modificado_Por] = @Modif" +
                "icado_Por, [Fecha_Modificado] = @Fecha_Modificado WHERE (([Unico] = @Original_Uni" +
                "co) AND ([Desembolso_Id] = @Original_Desembolso_Id) AND ([Empresa_Id] = @Original" +
                "_Empresa_Id) AND ([Oficina_Id] = @Original_Oficina_Id) AND ([Solicitud_Id] = @Ori" +
                "ginal_Solicitud_Id) AND ([Entidad_Id] = @Original_Entidad_Id) AND ((@IsNull_ANomb" +
                "re = 1 AND [ANombre] IS NULL) OR ([ANombre] = @Original_ANombre)) AND ((@IsNull_F" +
                "orma_Pago = 1 AND [Forma_Pago] IS NULL) OR ([Forma_Pago] = @Original_Forma_Pago))" +
                " AND ((@IsNull_Monto = 1 AND [Monto] IS NULL) OR ([Monto] = @Original_Monto)) AN" +
                "D ([Beneficiario] = @Original_Beneficiario) AND ([Concepto] = @Original_Concepto)" +
                " AND ([EsNulo] = @Original_EsNulo) AND ((@IsNull_ReferenciaNo = 1 AND [ReferenciaN" +
                "o] IS NULL) OR ([ReferenciaNo] = @Original_ReferenciaNo)) AND ((@IsNull_Trans_Banco" +
                "_Id = 1 AND [Trans_Banco_Id] IS NULL) OR ([Trans_Banco_Id] = @Original_Trans_Banco" +
                "_Id)) AND ((@IsNull_Trans_Numero = 1 AND [Trans_Numero] IS NULL) OR ([Trans_Numer" +
                "o] = @Original_Trans_Numero)) AND ((@IsNull_Prestamo_Id = 1 AND [Prestamo_Id] IS N" +
                "ULL) OR ([Prestamo_Id] = @Original_Prestamo_Id)) AND ([Adicionado_Por] = @Origina" +
                "l_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@Is" +
                "Null_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Ori" +
                "ginal_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] " +
                "IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)));\r\nSELECT Unico," +
                " Desembolso_Id, Empresa_Id, Oficina_Id, Solicitud_Id, Entidad_Id, ANombre, Forma" +
                "_Pago, Monto, Beneficiario, Concepto, EsNulo, ReferenciaNo, Trans_Banco_Id, Trans" +
                "_Numero, Prestamo_Id, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Mod" +
                "ificado FROM TPRESTAMOS_DESEMBOLSO WHERE (Desembolso_Id = @Desembolso_Id) AND (Em" +
                "presa_Id = @Empresa_Id)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Indexes 0 to 18 carry the new values from the Current row version, in the same order
            // as the SET list.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Desembolso_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Desembolso_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Solicitud_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Solicitud_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Entidad_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Entidad_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@ANombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Forma_Pago", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Monto", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Beneficiario", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Beneficiario", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Concepto", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Concepto", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsNulo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNulo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@ReferenciaNo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Indexes 19 to 47 carry the Original versions and IsNull flags in exactly the
            // DELETE's order, so index n here is index n minus 19 there; for example
            // @IsNull_ANombre is 25 here and 6 in the DELETE.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Desembolso_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Desembolso_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Solicitud_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Solicitud_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Entidad_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Entidad_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_ANombre", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_ANombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ANombre", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Forma_Pago", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Forma_Pago", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Forma_Pago", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Monto", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Monto", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Beneficiario", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Beneficiario", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Concepto", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Concepto", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsNulo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNulo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_ReferenciaNo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_ReferenciaNo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReferenciaNo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Trans_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Banco_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Trans_Numero", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Trans_Numero", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Prestamo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Prestamo_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        /// <summary>
        /// Creates the connection without opening it; opening happens per call in Insert, Update
        /// and Delete, or inside the adapter for Fill. The connection string comes from the
        /// DBConnectionString application setting, so pointing at another database means changing
        /// that setting or assigning Connection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::ReportesPrueba.Properties.Settings.Default.DBConnectionString;
        }
        
        /// <summary>
        /// Builds the single SELECT command. It reads Connection, so it shares whatever connection
        /// the adapter's write commands use.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitCommandCollection() {
            // Length 1; both setters loop over this array, so any query added here would be wired
            // to the current connection and transaction too.
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            // No WHERE clause: every row of the table is read, with the same twenty columns the
            // table mapping and the write commands name.
            this._commandCollection[0].CommandText = "SELECT Unico, Desembolso_Id, Empresa_Id, Oficina_Id, Solicitud_Id, Entidad_Id, AN" +
                "ombre, Forma_Pago, Monto, Beneficiario, Concepto, EsNulo, ReferenciaNo, Trans_Ba" +
                "nco_Id, Trans_Numero, Prestamo_Id, Adicionado_Por, Fecha_Adicionado, Modificado_P" +
                "or, Fecha_Modificado FROM dbo.TPRESTAMOS_DESEMBOLSO";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads all rows into a table the caller owns and returns the count SqlDataAdapter.Fill
        /// reports for rows added or refreshed. The adapter opens the connection itself if it is
        /// closed and closes it again afterwards, while an open connection is left open.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DSData.TPRESTAMOS_DESEMBOLSODataTable dataTable) {
            // SelectCommand is assigned on each call rather than in InitAdapter, so the adapter
            // has no select command until Fill or GetData first runs.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Without the clear, rows already in the table stay; whether a loaded row refreshes an
            // existing one or is appended beside it depends on whether the table has a primary key
            // matching that row.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // An empty database table gives 0 here and, with the clear above, leaves the data
            // table empty.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Same query as Fill but into a new table that is returned; ClearBeforeFill is not
        /// consulted because the table starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DSData.TPRESTAMOS_DESEMBOLSODataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DSData.TPRESTAMOS_DESEMBOLSODataTable dataTable = new DSData.TPRESTAMOS_DESEMBOLSODataTable();
            // The row count Fill returns is dropped; callers can read Rows.Count on the result
            // instead.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table: SqlDataAdapter runs the INSERT, UPDATE or
        /// DELETE command for each row by its RowState and returns the total rows affected. If a
        /// guarded UPDATE or DELETE affects zero rows the adapter throws DBConcurrencyException
        /// and, by default, stops at that row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData.TPRESTAMOS_DESEMBOLSODataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Same as the table overload, applied to the TPRESTAMOS_DESEMBOLSO table inside the given
        /// data set; other tables in the set are not touched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData dataSet) {
            return this.Adapter.Update(dataSet, "TPRESTAMOS_DESEMBOLSO");
        }
        
        /// <summary>
        /// Wraps one row in an array and sends only that row's pending change; an Unchanged row
        /// runs no command and returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Sends only the given rows, in array order; an empty array runs nothing and returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Deletes one row from twenty plain original values, without a DataRow. It fills the
        /// DELETE command's parameters by index, opens the connection if needed, runs the command
        /// and returns the rows affected, which is 0 when no row holds exactly these values any
        /// more. No DBConcurrencyException is raised on this path, so the caller must check the
        /// count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Unico, int Original_Desembolso_Id, int Original_Empresa_Id, int Original_Oficina_Id, int Original_Solicitud_Id, int Original_Entidad_Id, string Original_ANombre, string Original_Forma_Pago, global::System.Nullable<decimal> Original_Monto, string Original_Beneficiario, string Original_Concepto, bool Original_EsNulo, string Original_ReferenciaNo, global::System.Nullable<int> Original_Trans_Banco_Id, global::System.Nullable<int> Original_Trans_Numero, global::System.Nullable<int> Original_Prestamo_Id, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((int)(Original_Desembolso_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_Empresa_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((int)(Original_Oficina_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((int)(Original_Solicitud_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((int)(Original_Entidad_Id));
            // Reference-type nullable columns use two parameters: a null argument sets the flag to
            // 1 and the value to DBNull, selecting the IS NULL branch; any other string sets the
            // flag to 0 and is compared by equality. An empty string counts as a value, not a
            // null, and matches only a stored empty string.
            if ((Original_ANombre == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_ANombre));
            }
            if ((Original_Forma_Pago == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_Forma_Pago));
            }
            // Nullable value columns follow the same pair rule with the test turned round:
            // HasValue gives flag 0 plus the value, and no value gives flag 1 plus DBNull.
            if ((Original_Monto.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((decimal)(Original_Monto.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            // Beneficiario, Concepto and Adicionado_Por have no IsNull flag in the SQL, so a null
            // argument is rejected with ArgumentNullException before the connection is touched and
            // nothing is deleted.
            if ((Original_Beneficiario == null)) {
                throw new global::System.ArgumentNullException("Original_Beneficiario");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((string)(Original_Beneficiario));
            }
            if ((Original_Concepto == null)) {
                throw new global::System.ArgumentNullException("Original_Concepto");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((string)(Original_Concepto));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((bool)(Original_EsNulo));
            // ReferenciaNo is a nullable string and uses its flag and value at indexes 15 and 16.
            if ((Original_ReferenciaNo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((string)(Original_ReferenciaNo));
            }
            // Trans_Banco_Id, Trans_Numero and Prestamo_Id are nullable ints; for example
            // Original_Prestamo_Id of 42 gives index 21 = 0 and 22 = 42, while null gives 21 = 1
            // and 22 = DBNull.
            if ((Original_Trans_Banco_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((int)(Original_Trans_Banco_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            if ((Original_Trans_Numero.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((int)(Original_Trans_Numero.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            if ((Original_Prestamo_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((int)(Original_Prestamo_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            // The third required string; the DateTime right after it at index 24 is a plain value
            // type, so it is always sent and compared by equality.
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            // Modificado_Por and Fecha_Modificado close the list at indexes 25 to 28, the last of
            // the 29 DELETE parameters.
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // The state is captured before opening so the finally block can restore it: only a
            // connection this method opened is closed again.
            global::System.Data.ConnectionState previousConnectionState = ((global::System.Data.ConnectionState)(this.Adapter.DeleteCommand.Connection.State));
            // ConnectionState is a flags value, so the bitwise test checks for the Open bit; any
            // other state, Closed included, makes the method open the connection, which throws if
            // the server cannot be reached.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            // ExecuteNonQuery returns the rows the DELETE affected, which is the method's result;
            // a SQL error propagates to the caller after the finally block has run.
            try {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // A connection that was already open, such as one carrying the caller's
                // transaction, stays open; one opened here is closed even when the command throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        
        /// <summary>
        /// Inserts one row from plain arguments instead of a DataRow. Nulls for nullable columns
        /// become DBNull, the three required strings reject null, and the INSERT runs with the same
        /// open-then-restore connection handling as Delete. Unico is not an argument because the
        /// database assigns it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Desembolso_Id, int Empresa_Id, int Oficina_Id, int Solicitud_Id, int Entidad_Id, string ANombre, string Forma_Pago, global::System.Nullable<decimal> Monto, string Beneficiario, string Concepto, bool EsNulo, string ReferenciaNo, global::System.Nullable<int> Trans_Banco_Id, global::System.Nullable<int> Trans_Numero, global::System.Nullable<int> Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Desembolso_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Oficina_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(Solicitud_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((int)(Entidad_Id));
            // Insert needs no IsNull flags because it compares nothing; a null string is simply
            // stored as SQL NULL through DBNull.Value.
            if ((ANombre == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(ANombre));
            }
            if ((Forma_Pago == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(Forma_Pago));
            }
            // For nullable value types the absent case maps to DBNull; for example a null Monto
            // stores NULL, while 12.50m is sent as decimal(18,2) and stored as 12.50.
            if ((Monto.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // Null rejection happens before any database call, so the ArgumentNullException names
            // the offending argument and nothing is written.
            if ((Beneficiario == null)) {
                throw new global::System.ArgumentNullException("Beneficiario");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(Beneficiario));
            }
            if ((Concepto == null)) {
                throw new global::System.ArgumentNullException("Concepto");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(Concepto));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((bool)(EsNulo));
            // ReferenciaNo at index 11 follows the same null-to-DBNull rule, as do the nullable
            // ints at 12 to 14 and Modificado_Por and Fecha_Modificado at 17 and 18.
            if ((ReferenciaNo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(ReferenciaNo));
            }
            if ((Trans_Banco_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((int)(Trans_Banco_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            if ((Trans_Numero.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((int)(Trans_Numero.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            if ((Prestamo_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((int)(Prestamo_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Adicionado_Por is the last required string; Fecha_Adicionado at index 16 is a plain
            // DateTime, so it is always sent and must lie within the SQL datetime range.
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            // Same connection pattern as Delete: open only if not open, close afterwards only if
            // it started out Closed.
            global::System.Data.ConnectionState previousConnectionState = ((global::System.Data.ConnectionState)(this.Adapter.InsertCommand.Connection.State));
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // Returns the rows the INSERT affected; the trailing SELECT in the batch yields
                // rows that ExecuteNonQuery neither returns nor counts.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
        
        /// <summary>
        /// Updates one row from plain arguments: indexes 0 to 18 take the new values, handled as in
        /// Insert, and indexes 19 to 47 take the originals, handled as in Delete. The row changes
        /// only if every original still matches, so the result is 0 when another writer changed it
        /// first; no exception is raised, so the caller must check the count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Desembolso_Id, int Empresa_Id, int Oficina_Id, int Solicitud_Id, int Entidad_Id, string ANombre, string Forma_Pago, global::System.Nullable<decimal> Monto, string Beneficiario, string Concepto, bool EsNulo, string ReferenciaNo, global::System.Nullable<int> Trans_Banco_Id, global::System.Nullable<int> Trans_Numero, global::System.Nullable<int> Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, int Original_Unico, int Original_Desembolso_Id, int Original_Empresa_Id, int Original_Oficina_Id, int Original_Solicitud_Id, int Original_Entidad_Id, string Original_ANombre, string Original_Forma_Pago, global::System.Nullable<decimal> Original_Monto, string Original_Beneficiario, string Original_Concepto, bool Original_EsNulo, string Original_ReferenciaNo, global::System.Nullable<int> Original_Trans_Banco_Id, global::System.Nullable<int> Original_Trans_Numero, global::System.Nullable<int> Original_Prestamo_Id, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Desembolso_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Oficina_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(Solicitud_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((int)(Entidad_Id));
            // New values: null strings become DBNull with no flag, because the SET list only
            // stores them.
            if ((ANombre == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(ANombre));
            }
            if ((Forma_Pago == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(Forma_Pago));
            }
            // A null Monto writes NULL, otherwise the decimal goes out with precision 18 and scale
            // 2.
            if ((Monto.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // A null new Beneficiario or Concepto is rejected before anything is sent, since these
            // columns have no null branch anywhere in the SQL.
            if ((Beneficiario == null)) {
                throw new global::System.ArgumentNullException("Beneficiario");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(Beneficiario));
            }
            if ((Concepto == null)) {
                throw new global::System.ArgumentNullException("Concepto");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(Concepto));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((bool)(EsNulo));
            if ((ReferenciaNo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(ReferenciaNo));
            }
            if ((Trans_Banco_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((int)(Trans_Banco_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            if ((Trans_Numero.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((int)(Trans_Numero.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            if ((Prestamo_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((int)(Prestamo_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Adicionado_Por must be present; the Fecha_Adicionado at index 16 is always sent.
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((int)(Original_Desembolso_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((int)(Original_Empresa_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((int)(Original_Oficina_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((int)(Original_Solicitud_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((int)(Original_Entidad_Id));
            // Original values from here on: each nullable original again gets a flag and value
            // pair, for example a null Original_ANombre gives index 25 = 1 and 26 = DBNull.
            if ((Original_ANombre == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Original_ANombre));
            }
            if ((Original_Forma_Pago == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((string)(Original_Forma_Pago));
            }
            if ((Original_Monto.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((decimal)(Original_Monto.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Null originals for the three required strings are rejected just like the new values,
            // since the WHERE clause tests them with = only.
            if ((Original_Beneficiario == null)) {
                throw new global::System.ArgumentNullException("Original_Beneficiario");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((string)(Original_Beneficiario));
            }
            if ((Original_Concepto == null)) {
                throw new global::System.ArgumentNullException("Original_Concepto");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((string)(Original_Concepto));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((bool)(Original_EsNulo));
            // ReferenciaNo originals use indexes 34 and 35, and the nullable ints follow at 36 to
            // 41, each flag just before its value.
            if ((Original_ReferenciaNo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((string)(Original_ReferenciaNo));
            }
            if ((Original_Trans_Banco_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((int)(Original_Trans_Banco_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            if ((Original_Trans_Numero.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((int)(Original_Trans_Numero.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            if ((Original_Prestamo_Id.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((int)(Original_Prestamo_Id.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            // Original_Adicionado_Por at 42 is required; Original_Fecha_Adicionado at 43 is always
            // sent for the equality test.
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            // The last pairs, at 44 to 47, cover Modificado_Por and Fecha_Modificado and complete
            // the 48 UPDATE parameters.
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            // The connection is touched only now; every argument check above finishes first, so a
            // rejected argument never opens it.
            global::System.Data.ConnectionState previousConnectionState = ((global::System.Data.ConnectionState)(this.Adapter.UpdateCommand.Connection.State));
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                // Rows affected by the UPDATE; 0 means the WHERE guard found no row whose twenty
                // columns all still hold the originals.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Variant without new Desembolso_Id and Empresa_Id arguments: it forwards to the full
        /// Update with Original_Desembolso_Id and Original_Empresa_Id passed as the new values, so
        /// those two columns keep their contents and the trailing SELECT finds the row by them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Oficina_Id, int Solicitud_Id, int Entidad_Id, string ANombre, string Forma_Pago, global::System.Nullable<decimal> Monto, string Beneficiario, string Concepto, bool EsNulo, string ReferenciaNo, global::System.Nullable<int> Trans_Banco_Id, global::System.Nullable<int> Trans_Numero, global::System.Nullable<int> Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, int Original_Unico, int Original_Desembolso_Id, int Original_Empresa_Id, int Original_Oficina_Id, int Original_Solicitud_Id, int Original_Entidad_Id, string Original_ANombre, string Original_Forma_Pago, global::System.Nullable<decimal> Original_Monto, string Original_Beneficiario, string Original_Concepto, bool Original_EsNulo, string Original_ReferenciaNo, global::System.Nullable<int> Original_Trans_Banco_Id, global::System.Nullable<int> Original_Trans_Numero, global::System.Nullable<int> Original_Prestamo_Id, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado) {
            // Argument order must match the full overload's signature; Oficina_Id onward pass
            // straight through, and for example an Original_Desembolso_Id of 7 is both the value
            // written and the value the WHERE clause requires.
            return this.Update(Original_Desembolso_Id, Original_Empresa_Id, Oficina_Id, Solicitud_Id, Entidad_Id, ANombre, Forma_Pago, Monto, Beneficiario, Concepto, EsNulo, ReferenciaNo, Trans_Banco_Id, Trans_Numero, Prestamo_Id, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Original_Unico, Original_Desembolso_Id, Original_Empresa_Id, Original_Oficina_Id, Original_Solicitud_Id, Original_Entidad_Id, Original_ANombre, Original_Forma_Pago, Original_Monto, Original_Beneficiario, Original_Concepto, Original_EsNulo, Original_ReferenciaNo, Original_Trans_Banco_Id, Original_Trans_Numero, Original_Prestamo_Id, Original_Adicionado_Por, Original_Fecha_Adicionado, Original_Modificado_Por, Original_Fecha_Modificado);
        }
    }
}
