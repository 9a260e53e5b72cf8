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
    public class TBANCOS_CUENTAS_BANCARIASTableAdapter : global::System.ComponentModel.Component {
        
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;
        
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public TBANCOS_CUENTAS_BANCARIASTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::Microsoft.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TBANCOS_CUENTAS_BANCARIAS";
            tableMapping.ColumnMappings.Add("Unico", "Unico");
            tableMapping.ColumnMappings.Add("Cuenta_Id", "Cuenta_Id");
            tableMapping.ColumnMappings.Add("Banco_Id", "Banco_Id");
            tableMapping.ColumnMappings.Add("Empresa_Id", "Empresa_Id");
            tableMapping.ColumnMappings.Add("Numero", "Numero");
            tableMapping.ColumnMappings.Add("Nombre", "Nombre");
            tableMapping.ColumnMappings.Add("Oficina_Id", "Oficina_Id");
            tableMapping.ColumnMappings.Add("Cuenta_Contable", "Cuenta_Contable");
            tableMapping.ColumnMappings.Add("EsActivo", "EsActivo");
            tableMapping.ColumnMappings.Add("EsCheques", "EsCheques");
            tableMapping.ColumnMappings.Add("Adicionado_Por", "Adicionado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Adicionado", "Fecha_Adicionado");
            tableMapping.ColumnMappings.Add("Modificado_Por", "Modificado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Modificado", "Fecha_Modificado");
            tableMapping.ColumnMappings.Add("Fecha_PosY", "Fecha_PosY");
            tableMapping.ColumnMappings.Add("Dias_PosX", "Dias_PosX");
            tableMapping.ColumnMappings.Add("Mes_PosX", "Mes_PosX");
            tableMapping.ColumnMappings.Add("Anio_PosX", "Anio_PosX");
            tableMapping.ColumnMappings.Add("Nombre_PosY", "Nombre_PosY");
            tableMapping.ColumnMappings.Add("Nombre_PosX", "Nombre_PosX");
            tableMapping.ColumnMappings.Add("Nombre_MaxCar", "Nombre_MaxCar");
            tableMapping.ColumnMappings.Add("Monto_PosY", "Monto_PosY");
            tableMapping.ColumnMappings.Add("Monto_PosX", "Monto_PosX");
            tableMapping.ColumnMappings.Add("Monto_Letra_PosY", "Monto_Letra_PosY");
            tableMapping.ColumnMappings.Add("Monto_Letra_PosX", "Monto_Letra_PosX");
            tableMapping.ColumnMappings.Add("Monto_Letra_MaxCar", "Monto_Letra_MaxCar");
            tableMapping.ColumnMappings.Add("Coletilla_PosY", "Coletilla_PosY");
            tableMapping.ColumnMappings.Add("Coletilla_PosX", "Coletilla_PosX");
            tableMapping.ColumnMappings.Add("Codigo_Completo", "Codigo_Completo");
            tableMapping.ColumnMappings.Add("EsNomina", "EsNomina");
            tableMapping.ColumnMappings.Add("Secuencia_Cheques", "Secuencia_Cheques");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [dbo].[TBANCOS_CUENTAS_BANCARIAS] WHERE (([Unico] = @Original_Unico) AND ([Cuenta_Id] = @Original_Cuenta_Id) AND ([Banco_Id] = @Original_Banco_Id) AND ([Empresa_Id] = @Original_Empresa_Id) AND ([Numero] = @Original_Numero) AND ([Nombre] = @Original_Nombre) AND ([Oficina_Id] = @Original_Oficina_Id) AND ((@IsNull_Cuenta_Contable = 1 AND [Cuenta_Contable] IS NULL) OR ([Cuenta_Contable] = @Original_Cuenta_Contable)) AND ([EsActivo] = @Original_EsActivo) AND ([EsCheques] = @Original_EsCheques) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ([Fecha_PosY] = @Original_Fecha_PosY) AND ([Dias_PosX] = @Original_Dias_PosX) AND ([Mes_PosX] = @Original_Mes_PosX) AND ([Anio_PosX] = @Original_Anio_PosX) AND ([Nombre_PosY] = @Original_Nombre_PosY) AND ([Nombre_PosX] = @Original_Nombre_PosX) AND ([Nombre_MaxCar] = @Original_Nombre_MaxCar) AND ([Monto_PosY] = @Original_Monto_PosY) AND ([Monto_PosX] = @Original_Monto_PosX) AND ([Monto_Letra_PosY] = @Original_Monto_Letra_PosY) AND ([Monto_Letra_PosX] = @Original_Monto_Letra_PosX) AND ([Monto_Letra_MaxCar] = @Original_Monto_Letra_MaxCar) AND ([Coletilla_PosY] = @Original_Coletilla_PosY) AND ([Coletilla_PosX] = @Original_Coletilla_PosX) AND ((@IsNull_Codigo_Completo = 1 AND [Codigo_Completo] IS NULL) OR ([Codigo_Completo] = @Original_Codigo_Completo)) AND ((@IsNull_EsNomina = 1 AND [EsNomina] IS NULL) OR ([EsNomina] = @Original_EsNomina)) AND ((@IsNull_Secuencia_Cheques = 1 AND [Secuencia_Cheques] IS NULL) OR ([Secuencia_Cheques] = @Original_Secuencia_Cheques)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Banco_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Numero", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Numero", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsActivo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsActivo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsCheques", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsCheques", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Dias_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Dias_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Mes_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Mes_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Anio_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Anio_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_MaxCar", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_MaxCar", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Coletilla_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Coletilla_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Codigo_Completo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Codigo_Completo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_EsNomina", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsNomina", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.InsertCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = @"INSERT INTO [dbo].[TBANCOS_CUENTAS_BANCARIAS] ([Cuenta_Id], [Banco_Id], [Empresa_Id], [Numero], [Nombre], [Oficina_Id], [Cuenta_Contable], [EsActivo], [EsCheques], [Adicionado_Por], [Fecha_Adicionado], [Modificado_Por], [Fecha_Modificado], [Fecha_PosY], [Dias_PosX], [Mes_PosX], [Anio_PosX], [Nombre_PosY], [Nombre_PosX], [Nombre_MaxCar], [Monto_PosY], [Monto_PosX], [Monto_Letra_PosY], [Monto_Letra_PosX], [Monto_Letra_MaxCar], [Coletilla_PosY], [Coletilla_PosX], [Codigo_Completo], [EsNomina], [Secuencia_Cheques]) VALUES (@Cuenta_Id, @Banco_Id, @Empresa_Id, @Numero, @Nombre, @Oficina_Id, @Cuenta_Contable, @EsActivo, @EsCheques, @Adicionado_Por, @Fecha_Adicionado, @Modificado_Por, @Fecha_Modificado, @Fecha_PosY, @Dias_PosX, @Mes_PosX, @Anio_PosX, @Nombre_PosY, @Nombre_PosX, @Nombre_MaxCar, @Monto_PosY, @Monto_PosX, @Monto_Letra_PosY, @Monto_Letra_PosX, @Monto_Letra_MaxCar, @Coletilla_PosY, @Coletilla_PosX, @Codigo_Completo, @EsNomina, @Secuencia_Cheques);
SELECT Unico, Cuenta_Id, Banco_Id, Empresa_Id, Numero, Nombre, Oficina_Id, Cuenta_Contable, EsActivo, EsCheques, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Fecha_PosY, Dias_PosX, Mes_PosX, Anio_PosX, Nombre_PosY, Nombre_PosX, Nombre_MaxCar, Monto_PosY, Monto_PosX, Monto_Letra_PosY, Monto_Letra_PosX, Monto_Letra_MaxCar, Coletilla_PosY, Coletilla_PosX, Codigo_Completo, EsNomina, Secuencia_Cheques FROM TBANCOS_CUENTAS_BANCARIAS WHERE (Cuenta_Id = @Cuenta_Id) AND (Empresa_Id = @Empresa_Id)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Banco_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Numero", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Numero", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsActivo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsActivo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsCheques", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsCheques", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Dias_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Dias_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Mes_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Mes_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Anio_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Anio_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_MaxCar", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_MaxCar", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Coletilla_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Coletilla_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Codigo_Completo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsNomina", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE [dbo].[TBANCOS_CUENTAS_BANCARIAS] SET [Cuenta_Id] = @Cuenta_Id, [Banco_Id] = @Banco_Id, [Empresa_Id] = @Empresa_Id, [Numero] = @Numero, [Nombre] = @Nombre, [Oficina_Id] = @Oficina_Id, [Cuenta_Contable] = @Cuenta_Contable, [EsActivo] = @EsActivo, [EsCheques] = @EsCheques, [Adicionado_Por] = @Adicionado_Por, [Fecha_Adicionado] = @Fecha_Adicionado, [Modificado_Por] = @Modificado_Por, [Fecha_Modificado] = @Fecha_Modificado, [Fecha_PosY] = @Fecha_PosY, [Dias_PosX] = @Dias_PosX, [Mes_PosX] = @Mes_PosX, [Anio_PosX] = @Anio_PosX, [Nombre_PosY] = @Nombre_PosY, [Nombre_PosX] = @Nombre_PosX, [Nombre_MaxCar] = @Nombre_MaxCar, [Monto_PosY] = @Monto_PosY, [Monto_PosX] = @Monto_PosX, [Monto_Letra_PosY] = @Monto_Letra_PosY, [Monto_Letra_PosX] = @Monto_Letra_PosX, [Monto_Letra_MaxCar] = @Monto_Letra_MaxCar, [Coletilla_PosY] = @Coletilla_PosY, [Coletilla_PosX] = @Coletilla_PosX, [Codigo_Completo] = @Codigo_Completo, [EsNomina] = @EsNomina, [Secuencia_Cheques] = @Secuencia_Cheques WHERE (([Unico] = @Original_Unico) AND ([Cuenta_Id] = @Original_Cuenta_Id) AND ([Banco_Id] = @Original_Banco_Id) AND ([Empresa_Id] = @Original_Empresa_Id) AND ([Numero] = @Original_Numero) AND ([Nombre] = @Original_Nombre) AND ([Oficina_Id] = @Original_Oficina_Id) AND ((@IsNull_Cuenta_Contable = 1 AND [Cuenta_Contable] IS NULL) OR ([Cuenta_Contable] = @Original_Cuenta_Contable)) AND ([EsActivo] = @Original_EsActivo) AND ([EsCheques] = @Original_EsCheques) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ([Fecha_PosY] = @Original_Fecha_PosY) AND ([Dias_PosX] = @Original_Dias_PosX) AND ([Mes_PosX] = @Original_Mes_PosX) AND ([Anio_PosX] = @Original_Anio_PosX) AND ([Nombre_PosY] = @Original_Nombre_PosY) AND ([Nombre_PosX] = @Original_Nombre_PosX) AND ([Nombre_MaxCar] = @Original_Nombre_MaxCar) AND ([Monto_PosY] = @Original_Monto_PosY) AND ([Monto_PosX] = @Original_Monto_PosX) AND ([Monto_Letra_PosY] = @Original_Monto_Letra_PosY) AND ([Monto_Letra_PosX] = @Original_Monto_Letra_PosX) AND ([Monto_Letra_MaxCar] = @Original_Monto_Letra_MaxCar) AND ([Coletilla_PosY] = @Original_Coletilla_PosY) AND ([Coletilla_PosX] = @Original_Coletilla_PosX) AND ((@IsNull_Codigo_Completo = 1 AND [Codigo_Completo] IS NULL) OR ([Codigo_Completo] = @Original_Codigo_Completo)) AND ((@IsNull_EsNomina = 1 AND [EsNomina] IS NULL) OR ([EsNomina] = @Original_EsNomina)) AND ((@IsNull_Secuencia_Cheques = 1 AND [Secuencia_Cheques] IS NULL) OR ([Secuencia_Cheques] = @Original_Secuencia_Cheques)));
SELECT Unico, Cuenta_Id, Banco_Id, Empresa_Id, Numero, Nombre, Oficina_Id, Cuenta_Contable, EsActivo, EsCheques, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Fecha_PosY, Dias_PosX, Mes_PosX, Anio_PosX, Nombre_PosY, Nombre_PosX, Nombre_MaxCar, Monto_PosY, Monto_PosX, Monto_Letra_PosY, Monto_Letra_PosX, Monto_Letra_MaxCar, Coletilla_PosY, Coletilla_PosX, Codigo_Completo, EsNomina, Secuencia_Cheques FROM TBANCOS_CUENTAS_BANCARIAS WHERE (Cuenta_Id = @Cuenta_Id) AND (Empresa_Id = @Empresa_Id)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Banco_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Numero", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Numero", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsActivo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsActivo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsCheques", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsCheques", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Fecha_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Dias_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Dias_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Mes_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Mes_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Anio_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Anio_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Nombre_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_MaxCar", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Monto_Letra_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_MaxCar", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Coletilla_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosY", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Coletilla_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosX", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Codigo_Completo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@EsNomina", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Unico", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Unico", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Banco_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Banco_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Empresa_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Empresa_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Numero", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Numero", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Oficina_Id", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Oficina_Id", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Cuenta_Contable", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Cuenta_Contable", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Cuenta_Contable", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsActivo", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsActivo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsCheques", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsCheques", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Adicionado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Adicionado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Adicionado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Adicionado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Modificado_Por", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Modificado_Por", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Modificado_Por", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Fecha_Modificado", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_Modificado", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_Modificado", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Fecha_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Fecha_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Dias_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Dias_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Mes_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Mes_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Anio_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Anio_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Nombre_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Nombre_MaxCar", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Monto_Letra_MaxCar", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Monto_Letra_MaxCar", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Coletilla_PosY", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosY", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Coletilla_PosX", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Coletilla_PosX", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Codigo_Completo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Codigo_Completo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Codigo_Completo", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_EsNomina", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_EsNomina", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EsNomina", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@IsNull_Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::Microsoft.Data.SqlClient.SqlParameter("@Original_Secuencia_Cheques", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Secuencia_Cheques", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::ReportesPrueba.Properties.Settings.Default.DBConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT Unico, Cuenta_Id, Banco_Id, Empresa_Id, Numero, Nombre, Oficina_Id, Cuenta" +
                "_Contable, EsActivo, EsCheques, Adicionado_Por, Fecha_Adicionado, Modificado_Por" +
                ", Fecha_Modificado, Fecha_PosY, Dias_PosX, Mes_PosX, Anio_PosX, Nombre_PosY, Nom" +
                "bre_PosX, Nombre_MaxCar, Monto_PosY, Monto_PosX, Monto_Letra_PosY, Monto_Letra_Po" +
                "sX, Monto_Letra_MaxCar, Coletilla_PosY, Coletilla_PosX, Codigo_Completo, EsNomina" +
                ", Secuencia_Cheques FROM dbo.TBANCOS_CUENTAS_BANCARIAS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DSData.TBANCOS_CUENTAS_BANCARIASDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DSData.TBANCOS_CUENTAS_BANCARIASDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            DSData.TBANCOS_CUENTAS_BANCARIASDataTable dataTable = new DSData.TBANCOS_CUENTAS_BANCARIASDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData.TBANCOS_CUENTAS_BANCARIASDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DSData dataSet) {
            return this.Adapter.Update(dataSet, "TBANCOS_CUENTAS_BANCARIAS");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Unico, int Original_Cuenta_Id, int Original_Banco_Id, int Original_Empresa_Id, string Original_Numero, string Original_Nombre, int Original_Oficina_Id, string Original_Cuenta_Contable, bool Original_EsActivo, bool Original_EsCheques, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Fecha_PosY, int Original_Dias_PosX, int Original_Mes_PosX, int Original_Anio_PosX, int Original_Nombre_PosY, int Original_Nombre_PosX, int Original_Nombre_MaxCar, int Original_Monto_PosY, int Original_Monto_PosX, int Original_Monto_Letra_PosY, int Original_Monto_Letra_PosX, int Original_Monto_Letra_MaxCar, int Original_Coletilla_PosY, int Original_Coletilla_PosX, string Original_Codigo_Completo, global::System.Nullable<bool> Original_EsNomina, global::System.Nullable<int> Original_Secuencia_Cheques) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((int)(Original_Cuenta_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_Banco_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((int)(Original_Empresa_Id));
            if ((Original_Numero == null)) {
                throw new global::System.ArgumentNullException("Original_Numero");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((string)(Original_Numero));
            }
            if ((Original_Nombre == null)) {
                throw new global::System.ArgumentNullException("Original_Nombre");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((string)(Original_Nombre));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((int)(Original_Oficina_Id));
            if ((Original_Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((string)(Original_Cuenta_Contable));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((bool)(Original_EsActivo));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((bool)(Original_EsCheques));
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((int)(Original_Fecha_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((int)(Original_Dias_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((int)(Original_Mes_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((int)(Original_Anio_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((int)(Original_Nombre_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((int)(Original_Nombre_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((int)(Original_Nombre_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[24])).Value = ((int)(Original_Monto_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[25])).Value = ((int)(Original_Monto_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[26])).Value = ((int)(Original_Monto_Letra_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[27])).Value = ((int)(Original_Monto_Letra_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[28])).Value = ((int)(Original_Monto_Letra_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[29])).Value = ((int)(Original_Coletilla_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[30])).Value = ((int)(Original_Coletilla_PosX));
            if ((Original_Codigo_Completo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[31])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[32])).Value = ((string)(Original_Codigo_Completo));
            }
            if ((Original_EsNomina.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = ((bool)(Original_EsNomina.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[33])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            if ((Original_Secuencia_Cheques.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = ((int)(Original_Secuencia_Cheques.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[35])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.DeleteCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Cuenta_Id, int Banco_Id, int Empresa_Id, string Numero, string Nombre, int Oficina_Id, string Cuenta_Contable, bool EsActivo, bool EsCheques, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, int Fecha_PosY, int Dias_PosX, int Mes_PosX, int Anio_PosX, int Nombre_PosY, int Nombre_PosX, int Nombre_MaxCar, int Monto_PosY, int Monto_PosX, int Monto_Letra_PosY, int Monto_Letra_PosX, int Monto_Letra_MaxCar, int Coletilla_PosY, int Coletilla_PosX, string Codigo_Completo, global::System.Nullable<bool> EsNomina, global::System.Nullable<int> Secuencia_Cheques) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Cuenta_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Banco_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Empresa_Id));
            if ((Numero == null)) {
                throw new global::System.ArgumentNullException("Numero");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(Numero));
            }
            if ((Nombre == null)) {
                throw new global::System.ArgumentNullException("Nombre");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(Nombre));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((int)(Oficina_Id));
            if ((Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(Cuenta_Contable));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((bool)(EsActivo));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((bool)(EsCheques));
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((int)(Fecha_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((int)(Dias_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((int)(Mes_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((int)(Anio_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((int)(Nombre_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((int)(Nombre_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((int)(Nombre_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((int)(Monto_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((int)(Monto_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((int)(Monto_Letra_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((int)(Monto_Letra_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((int)(Monto_Letra_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((int)(Coletilla_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((int)(Coletilla_PosX));
            if ((Codigo_Completo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((string)(Codigo_Completo));
            }
            if ((EsNomina.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((bool)(EsNomina.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            if ((Secuencia_Cheques.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((int)(Secuencia_Cheques.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Cuenta_Id, int Banco_Id, int Empresa_Id, string Numero, string Nombre, int Oficina_Id, string Cuenta_Contable, bool EsActivo, bool EsCheques, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, int Fecha_PosY, int Dias_PosX, int Mes_PosX, int Anio_PosX, int Nombre_PosY, int Nombre_PosX, int Nombre_MaxCar, int Monto_PosY, int Monto_PosX, int Monto_Letra_PosY, int Monto_Letra_PosX, int Monto_Letra_MaxCar, int Coletilla_PosY, int Coletilla_PosX, string Codigo_Completo, global::System.Nullable<bool> EsNomina, global::System.Nullable<int> Secuencia_Cheques, int Original_Unico, int Original_Cuenta_Id, int Original_Banco_Id, int Original_Empresa_Id, string Original_Numero, string Original_Nombre, int Original_Oficina_Id, string Original_Cuenta_Contable, bool Original_EsActivo, bool Original_EsCheques, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Fecha_PosY, int Original_Dias_PosX, int Original_Mes_PosX, int Original_Anio_PosX, int Original_Nombre_PosY, int Original_Nombre_PosX, int Original_Nombre_MaxCar, int Original_Monto_PosY, int Original_Monto_PosX, int Original_Monto_Letra_PosY, int Original_Monto_Letra_PosX, int Original_Monto_Letra_MaxCar, int Original_Coletilla_PosY, int Original_Coletilla_PosX, string Original_Codigo_Completo, global::System.Nullable<bool> Original_EsNomina, global::System.Nullable<int> Original_Secuencia_Cheques) {
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Cuenta_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(Banco_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Empresa_Id));
            if ((Numero == null)) {
                throw new global::System.ArgumentNullException("Numero");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(Numero));
            }
            if ((Nombre == null)) {
                throw new global::System.ArgumentNullException("Nombre");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(Nombre));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((int)(Oficina_Id));
            if ((Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(Cuenta_Contable));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((bool)(EsActivo));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((bool)(EsCheques));
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((int)(Fecha_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((int)(Dias_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((int)(Mes_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((int)(Anio_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(Nombre_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((int)(Nombre_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((int)(Nombre_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((int)(Monto_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((int)(Monto_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((int)(Monto_Letra_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((int)(Monto_Letra_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((int)(Monto_Letra_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((int)(Coletilla_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((int)(Coletilla_PosX));
            if ((Codigo_Completo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((string)(Codigo_Completo));
            }
            if ((EsNomina.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((bool)(EsNomina.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            if ((Secuencia_Cheques.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((int)(Secuencia_Cheques.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((int)(Original_Unico));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((int)(Original_Cuenta_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((int)(Original_Banco_Id));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((int)(Original_Empresa_Id));
            if ((Original_Numero == null)) {
                throw new global::System.ArgumentNullException("Original_Numero");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Original_Numero));
            }
            if ((Original_Nombre == null)) {
                throw new global::System.ArgumentNullException("Original_Nombre");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((string)(Original_Nombre));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((int)(Original_Oficina_Id));
            if ((Original_Cuenta_Contable == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((string)(Original_Cuenta_Contable));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((bool)(Original_EsActivo));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((bool)(Original_EsCheques));
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((string)(Original_Adicionado_Por));
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((int)(Original_Fecha_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = ((int)(Original_Dias_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = ((int)(Original_Mes_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = ((int)(Original_Anio_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = ((int)(Original_Nombre_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = ((int)(Original_Nombre_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = ((int)(Original_Nombre_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = ((int)(Original_Monto_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = ((int)(Original_Monto_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = ((int)(Original_Monto_Letra_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = ((int)(Original_Monto_Letra_PosX));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = ((int)(Original_Monto_Letra_MaxCar));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = ((int)(Original_Coletilla_PosY));
            ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = ((int)(Original_Coletilla_PosX));
            if ((Original_Codigo_Completo == null)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = ((string)(Original_Codigo_Completo));
            }
            if ((Original_EsNomina.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = ((bool)(Original_EsNomina.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            if ((Original_Secuencia_Cheques.HasValue == true)) {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((object)(0));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = ((int)(Original_Secuencia_Cheques.Value));
            }
            else {
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((object)(1));
                ((global::Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Banco_Id, string Numero, string Nombre, int Oficina_Id, string Cuenta_Contable, bool EsActivo, bool EsCheques, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, int Fecha_PosY, int Dias_PosX, int Mes_PosX, int Anio_PosX, int Nombre_PosY, int Nombre_PosX, int Nombre_MaxCar, int Monto_PosY, int Monto_PosX, int Monto_Letra_PosY, int Monto_Letra_PosX, int Monto_Letra_MaxCar, int Coletilla_PosY, int Coletilla_PosX, string Codigo_Completo, global::System.Nullable<bool> EsNomina, global::System.Nullable<int> Secuencia_Cheques, int Original_Unico, int Original_Cuenta_Id, int Original_Banco_Id, int Original_Empresa_Id, string Original_Numero, string Original_Nombre, int Original_Oficina_Id, string Original_Cuenta_Contable, bool Original_EsActivo, bool Original_EsCheques, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Fecha_PosY, int Original_Dias_PosX, int Original_Mes_PosX, int Original_Anio_PosX, int Original_Nombre_PosY, int Original_Nombre_PosX, int Original_Nombre_MaxCar, int Original_Monto_PosY, int Original_Monto_PosX, int Original_Monto_Letra_PosY, int Original_Monto_Letra_PosX, int Original_Monto_Letra_MaxCar, int Original_Coletilla_PosY, int Original_Coletilla_PosX, string Original_Codigo_Completo, global::System.Nullable<bool> Original_EsNomina, global::System.Nullable<int> Original_Secuencia_Cheques) {
            return this.Update(Original_Cuenta_Id, Banco_Id, Original_Empresa_Id, Numero, Nombre, Oficina_Id, Cuenta_Contable, EsActivo, EsCheques, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Fecha_PosY, Dias_PosX, Mes_PosX, Anio_PosX, Nombre_PosY, Nombre_PosX, Nombre_MaxCar, Monto_PosY, Monto_PosX, Monto_Letra_PosY, Monto_Letra_PosX, Monto_Letra_MaxCar, Coletilla_PosY, Coletilla_PosX, Codigo_Completo, EsNomina, Secuencia_Cheques, Original_Unico, Original_Cuenta_Id, Original_Banco_Id, Original_Empresa_Id, Original_Numero, Original_Nombre, Original_Oficina_Id, Original_Cuenta_Contable, Original_EsActivo, Original_EsCheques, Original_Adicionado_Por, Original_Fecha_Adicionado, Original_Modificado_Por, Original_Fecha_Modificado, Original_Fecha_PosY, Original_Dias_PosX, Original_Mes_PosX, Original_Anio_PosX, Original_Nombre_PosY, Original_Nombre_PosX, Original_Nombre_MaxCar, Original_Monto_PosY, Original_Monto_PosX, Original_Monto_Letra_PosY, Original_Monto_Letra_PosX, Original_Monto_Letra_MaxCar, Original_Coletilla_PosY, Original_Coletilla_PosX, Original_Codigo_Completo, Original_EsNomina, Original_Secuencia_Cheques);
        }
    }
}

#pragma warning restore 1591
