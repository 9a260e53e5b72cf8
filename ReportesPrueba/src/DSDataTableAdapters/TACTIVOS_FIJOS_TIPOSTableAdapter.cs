/*
 * Moves rows of the TACTIVOS_FIJOS_TIPOS table between the database and the typed
 * DSData.TACTIVOS_FIJOS_TIPOSDataTable through one SqlDataAdapter. The adapter, the connection and
 * the one-entry SELECT array are each built lazily by their getters, and every command shares that
 * connection, so Connection and Transaction can retarget all of them together. Fill and GetData
 * run the unfiltered SELECT. The row-based Update overloads let the adapter choose INSERT, UPDATE
 * or DELETE per row state, while Insert, Delete and the value-list Update fill those same commands
 * by parameter index and run them directly. UPDATE and DELETE match every original column value.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    using System;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class TACTIVOS_FIJOS_TIPOSTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter by InitAdapter and then kept for the life of the
        /// instance. It holds the table mapping and the INSERT, UPDATE and DELETE commands. Its
        /// SelectCommand stays empty until Fill or GetData assigns CommandCollection[0] to it.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        /// <summary>
        /// Created by InitConnection from the DBConnectionString setting unless a caller assigns
        /// Connection first. The methods here open it only for the length of one call when they
        /// find it closed, and they leave an already open connection open.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;
        
        /// <summary>
        /// Null until a caller assigns Transaction. Nothing in this class begins, commits or rolls
        /// back the transaction, so the caller owns its whole lifetime.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// Holds the query commands. InitCommandCollection puts exactly one SELECT at index 0, and
        /// Fill and GetData install that command as the adapter's SelectCommand on every call.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;

        /// <summary>
        /// Backing field for ClearBeforeFill. When it is true, Fill empties the target table before
        /// loading, so a repeated Fill replaces the rows instead of adding to them.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// The constructor sets only ClearBeforeFill. The adapter, connection and commands are not
        /// built until a member first reads them, so creating an instance touches neither the
        /// settings nor the database.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public TACTIVOS_FIJOS_TIPOSTableAdapter() {
            // Defaults to true, so calling Fill twice on the same table leaves one copy of the
            // rows rather than two.
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Apart from InitAdapter itself, members reach the adapter only through this getter, so
        /// the INSERT, UPDATE and DELETE commands exist before any parameter is written. The first
        /// read also builds the connection, because InitAdapter reads Connection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // The field is null only before the first read. After that the same adapter and
                // command objects are reused, so parameter values written by one call stay on the
                // commands until the next call overwrites them.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reading the property builds a default connection on demand. Assigning it pushes the new
        /// connection into the INSERT, DELETE and UPDATE commands and into every query command, so
        /// all later calls run on it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlConnection Connection {
            get {
                // The null test also passes after a caller has assigned null, so the next read
                // builds a fresh default connection from settings.
                if ((this._connection == null)) {
                    // InitAdapter and InitCommandCollection both obtain their connection through
                    // this getter, which is why building either one also builds the connection.
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is read. If the adapter does not exist yet,
                // InitAdapter then reads Connection and picks up this new value, so the freshly
                // built commands already carry it.
                this._connection = value;
                // Each command is retargeted only when it is present. InitAdapter creates all
                // three, so these tests pass unless a command has since been set to null on the
                // adapter.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The adapter's SelectCommand is not touched here. Fill and GetData always install
                // CommandCollection[0] as that command, so retargeting this array is enough to
                // move reads onto the new connection. Reading CommandCollection may also build the
                // array at this point.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::Microsoft.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Assigning a transaction enlists every query command and the INSERT, DELETE and UPDATE
        /// commands in the same SqlTransaction, so Fill, Update, Insert and Delete all run inside
        /// it. The property does not change Connection. SqlClient refuses to run a command whose
        /// transaction belongs to another connection, so callers assign the transaction's
        /// connection to Connection as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                // Assigning null takes every command back out of the transaction, because each one
                // receives the same field value.
                this._transaction = value;
                // InitCommandCollection fills its single slot, so each entry this loop reaches is
                // a command that can take the transaction.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // Reading Adapter here builds the adapter, and with it the connection, if neither
                // exists yet. The test therefore comes down to whether DeleteCommand is set.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                // The INSERT command receives the same transaction so that rows added by Update or
                // Insert belong to it.
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                // The UPDATE command is handled like the other two. After this all four commands
                // share one transaction, or none.
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        /// <summary>
        /// Protected, so only this class and its subclasses see the query commands. The array is
        /// built on the first read and reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected global::Microsoft.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Read only by Fill. GetData always loads into a new, empty table, so the flag has no
        /// effect there.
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
        /// Builds the adapter once. It maps the default result set onto the DSData table, then
        /// creates the DELETE, INSERT and UPDATE commands with their parameters. Delete, Insert and
        /// the value-list Update write these parameters by index, so adding, removing or reordering
        /// one here must be matched in those methods, or values land on the wrong placeholder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name DbDataAdapter.Fill gives the first result set when no source
            // table is named. This mapping therefore sends Fill's rows into the
            // TACTIVOS_FIJOS_TIPOS table of the data set.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TACTIVOS_FIJOS_TIPOS";
            // All 18 columns map to DataColumns of the same name, so the mapping renames nothing.
            // It lists exactly the columns that the SELECT returns and that the typed table holds.
            tableMapping.ColumnMappings.Add("Unico", "Unico");
            tableMapping.ColumnMappings.Add("Tipo_Id", "Tipo_Id");
            tableMapping.ColumnMappings.Add("Descripcion", "Descripcion");
            tableMapping.ColumnMappings.Add("Vida_Util", "Vida_Util");
            tableMapping.ColumnMappings.Add("Valor_Residual", "Valor_Residual");
            tableMapping.ColumnMappings.Add("EsDepreciacion", "EsDepreciacion");
            tableMapping.ColumnMappings.Add("Adicionado_Por", "Adicionado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Adicionado", "Fecha_Adicionado");
            tableMapping.ColumnMappings.Add("Modificado_Por", "Modificado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Modificado", "Fecha_Modificado");
            tableMapping.ColumnMappings.Add("Depre_Primer_Anio", "Depre_Primer_Anio");
            tableMapping.ColumnMappings.Add("Depre_Despues_Anio", "Depre_Despues_Anio");
            tableMapping.ColumnMappings.Add("Cuenta_Contable", "Cuenta_Contable");
            tableMapping.ColumnMappings.Add("Cuenta_Contable_Depre_Debito", "Cuenta_Contable_Depre_Debito");
            tableMapping.ColumnMappings.Add("Cuenta_Contable_Depre_Credito", "Cuenta_Contable_Depre_Credito");
            tableMapping.ColumnMappings.Add("Cuenta_Contable_Ganancia", "Cuenta_Contable_Ganancia");
            tableMapping.ColumnMappings.Add("Cuenta_Contable_Perdida", "Cuenta_Contable_Perdida");
            tableMapping.ColumnMappings.Add("Empresa_Id", "Empresa_Id");
            // Registered on the adapter, so Fill and the row-based Update overloads resolve their
            // source table through the same mapping.
            this._adapter.TableMappings.Add(tableMapping);
            // The DELETE runs when the adapter meets a row in the Deleted state, and when
            // Delete(...) is called. It takes its values from the Original row version, since a
            // deleted row has no current values.
            this._adapter.DeleteCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            // Taken through the Connection getter, so building the adapter also builds the default
            // connection when none has been assigned.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // The WHERE clause requires a match on every original value, not only on Unico, so the
            // row is removed only if it is unchanged since it was read. Zero affected rows makes
            // the adapter raise DBConcurrencyException during Update. Nullable columns use
            // (@IsNull_X = 1 AND X IS NULL) OR (X = @Original_X), because X = NULL is never true
            // in SQL.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [dbo].[TACTIVOS_FIJOS_TIPOS] WHERE (([Unico] = @Original_Unico) AND ([Tipo_Id] = @Original_Tipo_Id) AND ([Descripcion] = @Original_Descripcion) AND ([Vida_Util] = @Original_Vida_Util) AND ([Valor_Residual] = @Original_Valor_Residual) AND ([EsDepreciacion] = @Original_EsDepreciacion) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ((@IsNull_Depre_Primer_Anio = 1 AND [Depre_Primer_Anio] IS NULL) OR ([Depre_Primer_Anio] = @Original_Depre_Primer_Anio)) AND ((@IsNull_Depre_Despues_Anio = 1 AND [Depre_Despues_Anio] IS NULL) OR ([Depre_Despues_Anio] = @Original_Depre_Despues_Anio)) AND ((@IsNull_Cuenta_Contable = 1 AND [Cuenta_Contable] IS NULL) OR ([Cuenta_Contable] = @Original_Cuenta_Contable)) AND ((@IsNull_Cuenta_Contable_Depre_Debito = 1 AND [Cuenta_Contable_Depre_Debito] IS NULL) OR ([Cuenta_Contable_Depre_Debito] = @Original_Cuenta_Contable_Depre_Debito)) AND ((@IsNull_Cuenta_Contable_Depre_Credito = 1 AND [Cuenta_Contable_Depre_Credito] IS NULL) OR ([Cuenta_Contable_Depre_Credito] = @Original_Cuenta_Contable_Depre_Credito)) AND ((@IsNull_Cuenta_Contable_Ganancia = 1 AND [Cuenta_Contable_Ganancia] IS NULL) OR ([Cuenta_Contable_Ganancia] = @Original_Cuenta_Contable_Ganancia)) AND ((@IsNull_Cuenta_Contable_Perdida = 1 AND [Cuenta_Contable_Perdida] IS NULL) OR ([Cuenta_Contable_Perdida] = @Original_Cuenta_Contable_Perdida)) AND ([Empresa_Id] = @Original_Empresa_Id))";
            // Text means the string is sent as a SQL statement rather than as a procedure name.
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Each parameter names its source column and the Original row version, so the adapter
            // can fill it from the row itself. The three trailing empty strings matter only for
            // xml-typed parameters.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Tipo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Tipo_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // VarChar with size 0: for input parameters SqlClient takes the length from the value
            // at execution, so strings of any length are sent whole.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Descripcion", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Descripcion", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Vida_Util", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vida_Util", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Valor_Residual travels as a decimal with precision 18 and scale 2, so the stored
            // values carry two decimal places, such as 1234.50.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Valor_Residual", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Valor_Residual", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Bit parameter: a bool true reaches the server as 1 and false as 0.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsDepreciacion", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsDepreciacion", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The original Fecha_Adicionado must equal the stored value exactly for this term to
            // match.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The ninth argument true marks this as a null-mapping parameter. During Update the
            // adapter sets it to 1 when the original Modificado_Por is DBNull and to 0 otherwise,
            // which drives the IS NULL branch of the WHERE clause. It is typed Int because it
            // carries that flag, not the column's value.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            // This is the value half of the pair. When the original is null it is sent as DBNull,
            // so the equality branch fails and the IS NULL branch decides the match.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The same flag-and-value pair for Fecha_Modificado, whose original may be NULL.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Depre_Primer_Anio", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            // Precision 5 and scale 2 allow at most three digits before the decimal point, so
            // 100.25 fits while 1000.00 does not.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Depre_Primer_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Depre_Despues_Anio", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Depre_Despues_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The five account columns from Cuenta_Contable to Cuenta_Contable_Perdida each get a
            // flag parameter and a value parameter, in the same order as in the WHERE clause.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Perdida", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Perdida", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Empresa_Id is compared by plain equality with no null branch, like the other
            // non-nullable originals, so the row must still carry the same Empresa_Id for the
            // delete to hit.
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The INSERT runs for rows in the Added state and for Insert(...). Its parameters read
            // the Current row version.
            this._adapter.InsertCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Unico is absent from the column list, so the database supplies it. The trailing
            // SELECT reads the row back by Empresa_Id and Tipo_Id, and during Update the command's
            // default UpdatedRowSource copies the first returned record, including the new Unico,
            // into the DataRow. For example, a row with Empresa_Id 3 and Tipo_Id 7 is read back
            // with WHERE Empresa_Id = 3 AND Tipo_Id = 7.
            this._adapter.InsertCommand.CommandText = @"INSERT INTO [dbo].[TACTIVOS_FIJOS_TIPOS] ([Tipo_Id], [Descripcion], [Vida_Util], [Valor_Residual], [EsDepreciacion], [Adicionado_Por], [Fecha_Adicionado], [Modificado_Por], [Fecha_Modificado], [Depre_Primer_Anio], [Depre_Despues_Anio], [Cuenta_Contable], [Cuenta_Contable_Depre_Debito], [Cuenta_Contable_Depre_Credito], [Cuenta_Contable_Ganancia], [Cuenta_Contable_Perdida], [Empresa_Id]) VALUES (@Tipo_Id, @Descripcion, @Vida_Util, @Valor_Residual, @EsDepreciacion, @Adicionado_Por, @Fecha_Adicionado, @Modificado_Por, @Fecha_Modificado, @Depre_Primer_Anio, @Depre_Despues_Anio, @Cuenta_Contable, @Cuenta_Contable_Depre_Debito, @Cuenta_Contable_Depre_Credito, @Cuenta_Contable_Ganancia, @Cuenta_Contable_Perdida, @Empresa_Id);
SELECT Unico, Tipo_Id, Descripcion, Vida_Util, Valor_Residual, EsDepreciacion, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Depre_Primer_Anio, Depre_Despues_Anio, Cuenta_Contable, Cuenta_Contable_Depre_Debito, Cuenta_Contable_Depre_Credito, Cuenta_Contable_Ganancia, Cuenta_Contable_Perdida, Empresa_Id FROM TACTIVOS_FIJOS_TIPOS WHERE (Empresa_Id = @Empresa_Id) AND (Tipo_Id = @Tipo_Id)";
            // Text sends both statements as one batch: the INSERT, then the SELECT.
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // The parameters follow the INSERT column list, from 0 for Tipo_Id to 16 for
            // Empresa_Id, which is the order Insert(...) uses by index. @Tipo_Id and @Empresa_Id
            // also serve the trailing SELECT.
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Tipo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Tipo_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Descripcion", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Descripcion", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Vida_Util", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vida_Util", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Valor_Residual", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Valor_Residual", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsDepreciacion", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsDepreciacion", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Modificado_Por has no IsNull companion on insert. A null value is sent as DBNull and
            // the column stores NULL.
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Both percentage-style decimals are limited by precision 5, scale 2, for example
            // 12.50.
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Depre_Primer_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Depre_Despues_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Perdida", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Empresa_Id is the last parameter, at index 16. It also restricts the read-back
            // SELECT.
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The UPDATE runs for rows in the Modified state and for the value-list Update
            // overloads. It writes Current values and matches the row on Original ones.
            this._adapter.UpdateCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            // It shares the same connection as the other commands, through the Connection getter.
            this._adapter.UpdateCommand.Connection = this.Connection;
            // SET rewrites every column except Unico, including Tipo_Id and Empresa_Id. WHERE
            // repeats the DELETE's full original-value match, so a row changed since it was read
            // is not overwritten and zero rows are reported. The trailing SELECT refreshes the row
            // using the new @Empresa_Id and @Tipo_Id, so after Tipo_Id changes from 7 to 8 the row
            // is read back under 8.
            this._adapter.UpdateCommand.CommandText = @"UPDATE [dbo].[TACTIVOS_FIJOS_TIPOS] SET [Tipo_Id] = @Tipo_Id, [Descripcion] = @Descripcion, [Vida_Util] = @Vida_Util, [Valor_Residual] = @Valor_Residual, [EsDepreciacion] = @EsDepreciacion, [Adicionado_Por] = @Adicionado_Por, [Fecha_Adicionado] = @Fecha_Adicionado, [Modificado_Por] = @Modificado_Por, [Fecha_Modificado] = @Fecha_Modificado, [Depre_Primer_Anio] = @Depre_Primer_Anio, [Depre_Despues_Anio] = @Depre_Despues_Anio, [Cuenta_Contable] = @Cuenta_Contable, [Cuenta_Contable_Depre_Debito] = @Cuenta_Contable_Depre_Debito, [Cuenta_Contable_Depre_Credito] = @Cuenta_Contable_Depre_Credito, [Cuenta_Contable_Ganancia] = @Cuenta_Contable_Ganancia, [Cuenta_Contable_Perdida] = @Cuenta_Contable_Perdida, [Empresa_Id] = @Empresa_Id WHERE (([Unico] = @Original_Unico) AND ([Tipo_Id] = @Original_Tipo_Id) AND ([Descripcion] = @Original_Descripcion) AND ([Vida_Util] = @Original_Vida_Util) AND ([Valor_Residual] = @Original_Valor_Residual) AND ([EsDepreciacion] = @Original_EsDepreciacion) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ((@IsNull_Depre_Primer_Anio = 1 AND [Depre_Primer_Anio] IS NULL) OR ([Depre_Primer_Anio] = @Original_Depre_Primer_Anio)) AND ((@IsNull_Depre_Despues_Anio = 1 AND [Depre_Despues_Anio] IS NULL) OR ([Depre_Despues_Anio] = @Original_Depre_Despues_Anio)) AND ((@IsNull_Cuenta_Contable = 1 AND [Cuenta_Contable] IS NULL) OR ([Cuenta_Contable] = @Original_Cuenta_Contable)) AND ((@IsNull_Cuenta_Contable_Depre_Debito = 1 AND [Cuenta_Contable_Depre_Debito] IS NULL) OR ([Cuenta_Contable_Depre_Debito] = @Original_Cuenta_Contable_Depre_Debito)) AND ((@IsNull_Cuenta_Contable_Depre_Credito = 1 AND [Cuenta_Contable_Depre_Credito] IS NULL) OR ([Cuenta_Contable_Depre_Credito] = @Original_Cuenta_Contable_Depre_Credito)) AND ((@IsNull_Cuenta_Contable_Ganancia = 1 AND [Cuenta_Contable_Ganancia] IS NULL) OR ([Cuenta_Contable_Ganancia] = @Original_Cuenta_Contable_Ganancia)) AND ((@IsNull_Cuenta_Contable_Perdida = 1 AND [Cuenta_Contable_Perdida] IS NULL) OR ([Cuenta_Contable_Perdida] = @Original_Cuenta_Contable_Perdida)) AND ([Empresa_Id] = @Original_Empresa_Id));
SELECT Unico, Tipo_Id, Descripcion, Vida_Util, Valor_Residual, EsDepreciacion, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Depre_Primer_Anio, Depre_Despues_Anio, Cuenta_Contable, Cuenta_Contable_Depre_Debito, Cuenta_Contable_Depre_Credito, Cuenta_Contable_Ganancia, Cuenta_Contable_Perdida, Empresa_Id FROM TACTIVOS_FIJOS_TIPOS WHERE (Empresa_Id = @Empresa_Id) AND (Tipo_Id = @Tipo_Id)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Indices 0 to 16 carry the new values in SET order. Indices 17 to 43 carry the
            // originals in the same order as the DELETE command's 27 parameters. Update(...)
            // relies on both ranges by position.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Tipo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Tipo_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Descripcion", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Descripcion", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Vida_Util", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vida_Util", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Valor_Residual", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Valor_Residual", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsDepreciacion", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsDepreciacion", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Depre_Primer_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Depre_Despues_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable_Perdida", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Index 16 is the last Current-version parameter. Everything after it reads the
            // Original version.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // From here the adapter reads the Original row version, so the comparison uses the
            // values loaded from the database rather than the edited ones.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Tipo_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Tipo_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Descripcion", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Descripcion", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Vida_Util", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Vida_Util", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Valor_Residual", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 18, 2, "Valor_Residual", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsDepreciacion", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsDepreciacion", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // This flag works as in the DELETE: the adapter sets 1 for a DBNull original and 0 for
            // a value.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Depre_Primer_Anio", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Depre_Primer_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Primer_Anio", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Depre_Despues_Anio", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Depre_Despues_Anio", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 5, 2, "Depre_Despues_Anio", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Depre_Debito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Debito", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Depre_Credito", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Depre_Credito", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Ganancia", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Ganancia", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable_Perdida", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable_Perdida", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable_Perdida", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Index 43 closes the list, giving 44 parameters in all, the count that the full
            // Update overload fills.
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        /// <summary>
        /// Creates the connection without opening it. The connection string is copied from the
        /// DBConnectionString application setting once, so this instance does not see later changes
        /// to the setting.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitConnection() {
            // The connection starts closed. Fill and the direct-call methods open it only while
            // they need it.
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::ReportesPrueba.Properties.Settings.Default.DBConnectionString;
        }
        
        /// <summary>
        /// Builds the single query command used by Fill and GetData. It obtains its connection
        /// through Connection, so that connection is built too if needed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitCommandCollection() {
            // Size 1: index 0 is the only query. Fill, GetData and both setters all read this
            // array.
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            // The query shares the connection used by the INSERT, UPDATE and DELETE commands.
            this._commandCollection[0].Connection = this.Connection;
            // There is no WHERE clause, so the query returns every row of dbo.TACTIVOS_FIJOS_TIPOS
            // for all Empresa_Id values. Its column list matches the 18 mapped columns in the same
            // order.
            this._commandCollection[0].CommandText = "SELECT Unico, Tipo_Id, Descripcion, Vida_Util, Valor_Residual, EsDepreciacion, Ad" +
                "icionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Depre_Primer_A" +
                "nio, Depre_Despues_Anio, Cuenta_Contable, Cuenta_Contable_Depre_Debito, Cuenta_C" +
                "ontable_Depre_Credito, Cuenta_Contable_Ganancia, Cuenta_Contable_Perdida, Empres" +
                "a_Id FROM dbo.TACTIVOS_FIJOS_TIPOS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads every row of the table into the caller's DataTable and returns the number of rows
        /// added or refreshed. DbDataAdapter.Fill opens a closed connection and closes it again
        /// afterwards, so no explicit open is needed here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DSData.TACTIVOS_FIJOS_TIPOSDataTable dataTable) {
            // The adapter has no SelectCommand until the first Fill or GetData, so the query is
            // installed on every call.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // When ClearBeforeFill is false, existing rows stay. Fetched rows are appended, or
            // merged into matching rows when the DataTable has a primary key.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // On an empty database table this is 0 and the DataTable is left empty, or cleared if
            // the flag was set.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Runs the same query as Fill, but into a new table that is returned. The table starts
        /// empty, so ClearBeforeFill plays no part.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DSData.TACTIVOS_FIJOS_TIPOSDataTable GetData() {
            // The query is installed on each call, as in Fill, because nothing earlier sets it.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DSData.TACTIVOS_FIJOS_TIPOSDataTable dataTable = new DSData.TACTIVOS_FIJOS_TIPOSDataTable();
            // The row count that Fill returns is dropped. The caller reads the rows from the
            // returned table.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table. Added rows go through InsertCommand, Modified
        /// rows through UpdateCommand and Deleted rows through DeleteCommand, while Unchanged rows
        /// are skipped. Returns the total rows affected. An UPDATE or DELETE that matches no row
        /// makes the adapter raise DBConcurrencyException, and rows already sent before that keep
        /// their accepted state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData.TACTIVOS_FIJOS_TIPOSDataTable dataTable) {
            // After each successful row the adapter accepts its changes, so a second call with no
            // new edits sends nothing and returns 0.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Picks the TACTIVOS_FIJOS_TIPOS table out of the data set by name and sends its changes
        /// in the same way as the table overload. Other tables in the set are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData dataSet) {
            return this.Adapter.Update(dataSet, "TACTIVOS_FIJOS_TIPOS");
        }
        
        /// <summary>
        /// Wraps the single row in an array, so the adapter applies the same state-based choice of
        /// command. An Unchanged row sends nothing and returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Only the given rows are sent, in array order, each by its own row state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Removes a row by direct call, without a DataTable. Each argument fills the DELETE
        /// parameter at the same position, so every value must equal what is stored for the row to
        /// be removed. Returns the rows affected, which is 0 when no stored row matches. Unlike the
        /// adapter path, a result of 0 raises no exception.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Unico, int Original_Tipo_Id, string Original_Descripcion, int Original_Vida_Util, decimal Original_Valor_Residual, bool Original_EsDepreciacion, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, System.Nullable<decimal> Original_Depre_Primer_Anio, System.Nullable<decimal> Original_Depre_Despues_Anio, string Original_Cuenta_Contable, string Original_Cuenta_Contable_Depre_Debito, string Original_Cuenta_Contable_Depre_Credito, string Original_Cuenta_Contable_Ganancia, string Original_Cuenta_Contable_Perdida, int Original_Empresa_Id) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((int)(Original_Tipo_Id));
            // Original_Descripcion and Original_Adicionado_Por have no IS NULL branch in the WHERE
            // clause, so null is refused. The throw comes before the connection is opened, but
            // parameters 0 and 1 already hold the new values.
            if ((Original_Descripcion == null)) {
                throw new global::System.ArgumentNullException("Original_Descripcion");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((string)(Original_Descripcion));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((int)(Original_Vida_Util));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((decimal)(Original_Valor_Residual));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((bool)(Original_EsDepreciacion));
            // Same rule as for Original_Descripcion. Parameters 0 to 5 have already been written
            // when this throws.
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            // A null original becomes flag 1 and DBNull; a value becomes flag 0 and the value.
            // With null the clause reads (1 = 1 AND Modificado_Por IS NULL) OR (Modificado_Por =
            // NULL), which matches only stored NULLs. With a value the first half is false, so
            // only equality can match.
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_Modificado_Por));
            }
            // Nullable value types are tested with HasValue rather than against null, so the
            // branches are mirrored: HasValue true sends flag 0 and the DateTime.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            // The same pair for Depre_Primer_Anio at positions 12 and 13. A value with more than
            // three whole digits does not fit precision 5, scale 2.
            if ((Original_Depre_Primer_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((decimal)(Original_Depre_Primer_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            // The same pair for Depre_Despues_Anio at positions 14 and 15.
            if ((Original_Depre_Despues_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((decimal)(Original_Depre_Despues_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            // The five account strings follow, each taking a flag-and-value pair from position 16
            // to position 25, starting with Cuenta_Contable here.
            if ((Original_Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((string)(Original_Cuenta_Contable));
            }
            // Cuenta_Contable_Depre_Debito uses positions 18 and 19.
            if ((Original_Cuenta_Contable_Depre_Debito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((string)(Original_Cuenta_Contable_Depre_Debito));
            }
            // Cuenta_Contable_Depre_Credito uses positions 20 and 21.
            if ((Original_Cuenta_Contable_Depre_Credito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((string)(Original_Cuenta_Contable_Depre_Credito));
            }
            // Cuenta_Contable_Ganancia uses positions 22 and 23.
            if ((Original_Cuenta_Contable_Ganancia == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((string)(Original_Cuenta_Contable_Ganancia));
            }
            // Cuenta_Contable_Perdida uses positions 24 and 25. Empresa_Id then takes the last
            // position, 26.
            if ((Original_Cuenta_Contable_Perdida == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((string)(Original_Cuenta_Contable_Perdida));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((int)(Original_Empresa_Id));
            // The starting state is saved so that the finally block can restore it. A connection
            // the caller opened, for example to run under Transaction, stays open after this call.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // The bitwise test checks only the Open flag. Any state that lacks it leads to Open()
            // before executing.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            // The try covers only the execution, so a connection opened here is closed again even
            // when the DELETE throws, for example on a timeout or a constraint conflict.
            try {
                // ExecuteNonQuery reports the rows the DELETE removed.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection this method opened is closed. One the caller opened stays
                // open.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // 0 means no stored row matched all the originals. The caller decides whether that
            // counts as a conflict.
            return returnValue;
        }
        
        /// <summary>
        /// Adds one row by direct call, without a DataTable. The argument order matches
        /// InsertCommand's parameters 0 to 16. Returns the count that ExecuteNonQuery reports. The
        /// trailing SELECT's result is read by nothing here, so the new Unico is not returned to
        /// the caller.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Tipo_Id, string Descripcion, int Vida_Util, decimal Valor_Residual, bool EsDepreciacion, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, System.Nullable<decimal> Depre_Primer_Anio, System.Nullable<decimal> Depre_Despues_Anio, string Cuenta_Contable, string Cuenta_Contable_Depre_Debito, string Cuenta_Contable_Depre_Credito, string Cuenta_Contable_Ganancia, string Cuenta_Contable_Perdida, int Empresa_Id) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Tipo_Id));
            // Descripcion and Adicionado_Por are refused when null before anything runs. Every
            // other reference or nullable argument becomes DBNull instead.
            if ((Descripcion == null)) {
                throw new global::System.ArgumentNullException("Descripcion");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(Descripcion));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Vida_Util));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((decimal)(Valor_Residual));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((bool)(EsDepreciacion));
            // Parameters 0 to 4 are already set when this throws, but nothing is executed.
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((System.DateTime)(Fecha_Adicionado));
            // Null turns into DBNull.Value, which SqlClient sends as SQL NULL. A parameter whose
            // Value is a null reference counts as not supplied, and the command would fail.
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(Modificado_Por));
            }
            // Without a value, NULL is sent. The parameter keeps its DateTime type either way.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // A supplied value must fit precision 5, scale 2, for example 12.50.
            if ((Depre_Primer_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((decimal)(Depre_Primer_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Same handling for Depre_Despues_Anio at index 10.
            if ((Depre_Despues_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((decimal)(Depre_Despues_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // The five account columns follow the same null-to-DBNull rule, at positions 11 to 15.
            if ((Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Cuenta_Contable));
            }
            if ((Cuenta_Contable_Depre_Debito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(Cuenta_Contable_Depre_Debito));
            }
            if ((Cuenta_Contable_Depre_Credito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(Cuenta_Contable_Depre_Credito));
            }
            if ((Cuenta_Contable_Ganancia == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((string)(Cuenta_Contable_Ganancia));
            }
            if ((Cuenta_Contable_Perdida == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((string)(Cuenta_Contable_Perdida));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((int)(Empresa_Id));
            // The connection handling matches Delete: remember the state, open only if needed, and
            // restore it afterwards.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Constraint violations, such as a duplicate key, surface here as a SqlException
                // after the finally block runs.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection this call opened.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The row count from the INSERT. A caller that needs the new Unico has to read the row
            // again.
            return returnValue;
        }
        
        /// <summary>
        /// Rewrites one row by direct call. The first 17 arguments are the new values, at parameter
        /// positions 0 to 16. The remaining 18 are the originals, at positions 17 to 43, where each
        /// nullable original takes two slots. Returns the rows affected, which is 0 when the stored
        /// row no longer matches every original.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Tipo_Id, string Descripcion, int Vida_Util, decimal Valor_Residual, bool EsDepreciacion, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, System.Nullable<decimal> Depre_Primer_Anio, System.Nullable<decimal> Depre_Despues_Anio, string Cuenta_Contable, string Cuenta_Contable_Depre_Debito, string Cuenta_Contable_Depre_Credito, string Cuenta_Contable_Ganancia, string Cuenta_Contable_Perdida, int Empresa_Id, int Original_Unico, int Original_Tipo_Id, string Original_Descripcion, int Original_Vida_Util, decimal Original_Valor_Residual, bool Original_EsDepreciacion, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, System.Nullable<decimal> Original_Depre_Primer_Anio, System.Nullable<decimal> Original_Depre_Despues_Anio, string Original_Cuenta_Contable, string Original_Cuenta_Contable_Depre_Debito, string Original_Cuenta_Contable_Depre_Credito, string Original_Cuenta_Contable_Ganancia, string Original_Cuenta_Contable_Perdida, int Original_Empresa_Id) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Tipo_Id));
            // New Descripcion and Adicionado_Por may not be null. The throw leaves the earlier
            // parameters set but executes nothing.
            if ((Descripcion == null)) {
                throw new global::System.ArgumentNullException("Descripcion");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(Descripcion));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Vida_Util));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((decimal)(Valor_Residual));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((bool)(EsDepreciacion));
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((System.DateTime)(Fecha_Adicionado));
            // Nullable new values simply become DBNull. Unlike the originals below, they need no
            // flag, because SET accepts NULL directly.
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(Modificado_Por));
            }
            // A missing Fecha_Modificado writes NULL into the column.
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // New decimals for Depre_Primer_Anio and Depre_Despues_Anio must fit precision 5,
            // scale 2.
            if ((Depre_Primer_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((decimal)(Depre_Primer_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            if ((Depre_Despues_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((decimal)(Depre_Despues_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // The new account strings take positions 11 to 15, with null written as NULL.
            if ((Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Cuenta_Contable));
            }
            if ((Cuenta_Contable_Depre_Debito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Cuenta_Contable_Depre_Debito));
            }
            if ((Cuenta_Contable_Depre_Credito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Cuenta_Contable_Depre_Credito));
            }
            if ((Cuenta_Contable_Ganancia == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Cuenta_Contable_Ganancia));
            }
            if ((Cuenta_Contable_Perdida == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Cuenta_Contable_Perdida));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((int)(Empresa_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((int)(Original_Tipo_Id));
            // Original Descripcion and Adicionado_Por are checked separately from the new ones, so
            // both sets must be non-null.
            if ((Original_Descripcion == null)) {
                throw new global::System.ArgumentNullException("Original_Descripcion");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((string)(Original_Descripcion));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((int)(Original_Vida_Util));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((decimal)(Original_Valor_Residual));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((bool)(Original_EsDepreciacion));
            // A throw here comes after the new values and the first originals have already been
            // written to the parameters.
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            // From here the originals use flag-and-value pairs at positions 25 to 42. This is the
            // same scheme as in Delete, shifted by 17: Delete's position 8 becomes 25 here.
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Original_Modificado_Por));
            }
            // Fecha_Modificado uses positions 27 and 28. HasValue true sends flag 0 and the date.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            // Depre_Primer_Anio uses positions 29 and 30.
            if ((Original_Depre_Primer_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((decimal)(Original_Depre_Primer_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            // Depre_Despues_Anio uses positions 31 and 32.
            if ((Original_Depre_Despues_Anio.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((decimal)(Original_Depre_Despues_Anio.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            // Cuenta_Contable uses positions 33 and 34.
            if ((Original_Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Original_Cuenta_Contable));
            }
            // Cuenta_Contable_Depre_Debito uses positions 35 and 36.
            if ((Original_Cuenta_Contable_Depre_Debito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((string)(Original_Cuenta_Contable_Depre_Debito));
            }
            // Cuenta_Contable_Depre_Credito uses positions 37 and 38.
            if ((Original_Cuenta_Contable_Depre_Credito == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((string)(Original_Cuenta_Contable_Depre_Credito));
            }
            // Cuenta_Contable_Ganancia uses positions 39 and 40.
            if ((Original_Cuenta_Contable_Ganancia == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((string)(Original_Cuenta_Contable_Ganancia));
            }
            // Cuenta_Contable_Perdida uses positions 41 and 42. Original_Empresa_Id follows at 43.
            if ((Original_Cuenta_Contable_Perdida == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((string)(Original_Cuenta_Contable_Perdida));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((int)(Original_Empresa_Id));
            // Same open-and-restore pattern as Delete and Insert, applied to the UPDATE command's
            // connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // The affected count covers the UPDATE only. The refresh SELECT's rows are not
                // read.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection this call opened.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // 0 means the stored row differed from at least one original value, or no longer
            // exists.
            return returnValue;
        }
        
        /// <summary>
        /// This overload takes no new Tipo_Id or Empresa_Id. It forwards to the full overload,
        /// passing Original_Tipo_Id and Original_Empresa_Id as the new values, so those two columns
        /// keep their stored values and the refresh SELECT finds the row by them. For example,
        /// Original_Tipo_Id 7 is written back as 7.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string Descripcion, int Vida_Util, decimal Valor_Residual, bool EsDepreciacion, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, System.Nullable<decimal> Depre_Primer_Anio, System.Nullable<decimal> Depre_Despues_Anio, string Cuenta_Contable, string Cuenta_Contable_Depre_Debito, string Cuenta_Contable_Depre_Credito, string Cuenta_Contable_Ganancia, string Cuenta_Contable_Perdida, int Original_Unico, int Original_Tipo_Id, string Original_Descripcion, int Original_Vida_Util, decimal Original_Valor_Residual, bool Original_EsDepreciacion, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, System.Nullable<decimal> Original_Depre_Primer_Anio, System.Nullable<decimal> Original_Depre_Despues_Anio, string Original_Cuenta_Contable, string Original_Cuenta_Contable_Depre_Debito, string Original_Cuenta_Contable_Depre_Credito, string Original_Cuenta_Contable_Ganancia, string Original_Cuenta_Contable_Perdida, int Original_Empresa_Id) {
            // Original_Tipo_Id fills the first slot and Original_Empresa_Id the seventeenth, where
            // the full overload expects the new Tipo_Id and Empresa_Id. All other values pass
            // through unchanged.
            return this.Update(Original_Tipo_Id, Descripcion, Vida_Util, Valor_Residual, EsDepreciacion, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Depre_Primer_Anio, Depre_Despues_Anio, Cuenta_Contable, Cuenta_Contable_Depre_Debito, Cuenta_Contable_Depre_Credito, Cuenta_Contable_Ganancia, Cuenta_Contable_Perdida, Original_Empresa_Id, Original_Unico, Original_Tipo_Id, Original_Descripcion, Original_Vida_Util, Original_Valor_Residual, Original_EsDepreciacion, Original_Adicionado_Por, Original_Fecha_Adicionado, Original_Modificado_Por, Original_Fecha_Modificado, Original_Depre_Primer_Anio, Original_Depre_Despues_Anio, Original_Cuenta_Contable, Original_Cuenta_Contable_Depre_Debito, Original_Cuenta_Contable_Depre_Credito, Original_Cuenta_Contable_Ganancia, Original_Cuenta_Contable_Perdida, Original_Empresa_Id);
        }
    }
}
#pragma warning restore 1591
