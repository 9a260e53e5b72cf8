using Microsoft.Data.SqlClient;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.Common;
using ReportesPrueba.DSDataTableAdapters;

namespace ReportesPrueba.DSDataTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [DataObject(true)]
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [HelpKeyword("vs.data.TableAdapter")]
    public class TPRESTAMOS_DESCUENTOSTableAdapter : Component
    {
        private SqlDataAdapter _adapter;

        private SqlConnection _connection;

        private SqlTransaction _transaction;

        private SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public TPRESTAMOS_DESCUENTOSTableAdapter()
        {
            ClearBeforeFill = true;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if ((_adapter == null))
                {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal SqlConnection Connection
        {
            get
            {
                if ((_connection == null))
                {
                    InitConnection();
                }
                return _connection;
            }
            set
            {
                _connection = value;
                if ((Adapter.InsertCommand != null))
                {
                    Adapter.InsertCommand.Connection = value;
                }
                if ((Adapter.DeleteCommand != null))
                {
                    Adapter.DeleteCommand.Connection = value;
                }
                if ((Adapter.UpdateCommand != null))
                {
                    Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < CommandCollection.Length); i++)
                {
                    if ((CommandCollection[i] != null))
                    {
                        CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        internal SqlTransaction Transaction
        {
            get => _transaction;
            set
            {
                _transaction = value;

                for (int i = 0; (i < CommandCollection.Length); i++)
                {
                    CommandCollection[i].Transaction = _transaction;
                }

                if (((Adapter != null) && (Adapter.DeleteCommand != null)))
                {
                    Adapter.DeleteCommand.Transaction = _transaction;
                }

                if (((Adapter != null) && (Adapter.InsertCommand != null)))
                {
                    Adapter.InsertCommand.Transaction = _transaction;
                }

                if (((Adapter != null) && (Adapter.UpdateCommand != null)))
                {
                    Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        protected SqlCommand[] CommandCollection
        {
            get
            {
                if ((_commandCollection == null))
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        public bool ClearBeforeFill
        {
            get => _clearBeforeFill;
            set => _clearBeforeFill = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitAdapter()
        {
            _adapter = new SqlDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TPRESTAMOS_DESCUENTOS";
            tableMapping.ColumnMappings.Add("Unico", "Unico");
            tableMapping.ColumnMappings.Add("Identificador_Id", "Identificador_Id");
            tableMapping.ColumnMappings.Add("Prestamo_Id", "Prestamo_Id");
            tableMapping.ColumnMappings.Add("Fecha", "Fecha");
            tableMapping.ColumnMappings.Add("Concepto", "Concepto");
            tableMapping.ColumnMappings.Add("Total_Interes", "Total_Interes");
            tableMapping.ColumnMappings.Add("Total_Demora", "Total_Demora");
            tableMapping.ColumnMappings.Add("Total_Otros", "Total_Otros");
            tableMapping.ColumnMappings.Add("Total", "Total");
            tableMapping.ColumnMappings.Add("EsNulo", "EsNulo");
            tableMapping.ColumnMappings.Add("Adicionado_Por", "Adicionado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Adicionado", "Fecha_Adicionado");
            tableMapping.ColumnMappings.Add("Modificado_Por", "Modificado_Por");
            tableMapping.ColumnMappings.Add("Fecha_Modificado", "Fecha_Modificado");
            tableMapping.ColumnMappings.Add("Empresa_Id", "Empresa_Id");
            _adapter.TableMappings.Add(tableMapping);
            _adapter.DeleteCommand = new SqlCommand();
            _adapter.DeleteCommand.Connection = Connection;
            _adapter.DeleteCommand.CommandText = @"DELETE FROM [dbo].[TPRESTAMOS_DESCUENTOS] WHERE (([Unico] = @Original_Unico) AND ([Identificador_Id] = @Original_Identificador_Id) AND ([Prestamo_Id] = @Original_Prestamo_Id) AND ([Fecha] = @Original_Fecha) AND ([Concepto] = @Original_Concepto) AND ([Total_Interes] = @Original_Total_Interes) AND ([Total_Demora] = @Original_Total_Demora) AND ([Total_Otros] = @Original_Total_Otros) AND ([Total] = @Original_Total) AND ([EsNulo] = @Original_EsNulo) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ([Empresa_Id] = @Original_Empresa_Id))";
            _adapter.DeleteCommand.CommandType = CommandType.Text;
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Unico", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Unico", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Identificador_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Identificador_Id", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Prestamo_Id", SqlDbType.BigInt, 0, ParameterDirection.Input, 0, 0, "Prestamo_Id", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Fecha", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Concepto", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Concepto", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Total_Interes", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Interes", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Total_Demora", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Demora", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Total_Otros", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Otros", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Total", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EsNulo", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EsNulo", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Adicionado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Adicionado_Por", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Fecha_Adicionado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Adicionado", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_Modificado_Por", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Modificado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@IsNull_Fecha_Modificado", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Fecha_Modificado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Empresa_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Empresa_Id", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.InsertCommand = new SqlCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[TPRESTAMOS_DESCUENTOS] ([Identificador_Id], [Prestamo_Id], [Fecha" +
                "], [Concepto], [Total_Interes], [Total_Demora], [Total_Otros], [Total], [EsNulo]" +
                ", [Adicionado_Por], [Fecha_Adicionado], [Modificado_Por], [Fecha_Modificado], [Em" +
                "presa_Id]) VALUES (@Identificador_Id, @Prestamo_Id, @Fecha, @Concepto, @Total_Int" +
                "eres, @Total_Demora, @Total_Otros, @Total, @EsNulo, @Adicionado_Por, @Fecha_Adici" +
                "onado, @Modificado_Por, @Fecha_Modificado, @Empresa_Id);\r\nSELECT Unico, Identifica" +
                "dor_Id, Prestamo_Id, Fecha, Concepto, Total_Interes, Total_Demora, Total_Otros, T" +
                "otal, EsNulo, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado," +
                " Empresa_Id FROM TPRESTAMOS_DESCUENTOS WHERE (Empresa_Id = @Empresa_Id) AND (Iden" +
                "tificador_Id = @Identificador_Id)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Identificador_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Identificador_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Prestamo_Id", SqlDbType.BigInt, 0, ParameterDirection.Input, 0, 0, "Prestamo_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Concepto", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Concepto", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total_Interes", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Interes", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total_Demora", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Demora", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total_Otros", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Otros", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@EsNulo", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EsNulo", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Adicionado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Adicionado_Por", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Adicionado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Adicionado", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Modificado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Modificado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.InsertCommand.Parameters.Add(new SqlParameter("@Empresa_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Empresa_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand = new SqlCommand();
            _adapter.UpdateCommand.Connection = Connection;
            _adapter.UpdateCommand.CommandText = @"UPDATE [dbo].[TPRESTAMOS_DESCUENTOS] SET [Identificador_Id] = @Identificador_Id, [Prestamo_Id] = @Prestamo_Id, [Fecha] = @Fecha, [Concepto] = @Concepto, [Total_Interes] = @Total_Interes, [Total_Demora] = @Total_Demora, [Total_Otros] = @Total_Otros, [Total] = @Total, [EsNulo] = @EsNulo, [Adicionado_Por] = @Adicionado_Por, [Fecha_Adicionado] = @Fecha_Adicionado, [Modificado_Por] = @Modificado_Por, [Fecha_Modificado] = @Fecha_Modificado, [Empresa_Id] = @Empresa_Id WHERE (([Unico] = @Original_Unico) AND ([Identificador_Id] = @Original_Identificador_Id) AND ([Prestamo_Id] = @Original_Prestamo_Id) AND ([Fecha] = @Original_Fecha) AND ([Concepto] = @Original_Concepto) AND ([Total_Interes] = @Original_Total_Interes) AND ([Total_Demora] = @Original_Total_Demora) AND ([Total_Otros] = @Original_Total_Otros) AND ([Total] = @Original_Total) AND ([EsNulo] = @Original_EsNulo) AND ([Adicionado_Por] = @Original_Adicionado_Por) AND ([Fecha_Adicionado] = @Original_Fecha_Adicionado) AND ((@IsNull_Modificado_Por = 1 AND [Modificado_Por] IS NULL) OR ([Modificado_Por] = @Original_Modificado_Por)) AND ((@IsNull_Fecha_Modificado = 1 AND [Fecha_Modificado] IS NULL) OR ([Fecha_Modificado] = @Original_Fecha_Modificado)) AND ([Empresa_Id] = @Original_Empresa_Id));
SELECT Unico, Identificador_Id, Prestamo_Id, Fecha, Concepto, Total_Interes, Total_Demora, Total_Otros, Total, EsNulo, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Empresa_Id FROM TPRESTAMOS_DESCUENTOS WHERE (Empresa_Id = @Empresa_Id) AND (Identificador_Id = @Identificador_Id)";
            _adapter.UpdateCommand.CommandType = CommandType.Text;
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Identificador_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Identificador_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Prestamo_Id", SqlDbType.BigInt, 0, ParameterDirection.Input, 0, 0, "Prestamo_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Fecha", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Concepto", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Concepto", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Total_Interes", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Interes", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Total_Demora", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Demora", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Total_Otros", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Otros", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Total", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@EsNulo", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EsNulo", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Adicionado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Adicionado_Por", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Fecha_Adicionado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Adicionado", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Modificado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Fecha_Modificado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Empresa_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Empresa_Id", DataRowVersion.Current, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Unico", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Unico", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Identificador_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Identificador_Id", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Prestamo_Id", SqlDbType.BigInt, 0, ParameterDirection.Input, 0, 0, "Prestamo_Id", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Fecha", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Concepto", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Concepto", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Total_Interes", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Interes", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Total_Demora", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Demora", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Total_Otros", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Otros", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Total", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EsNulo", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EsNulo", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Adicionado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Adicionado_Por", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Fecha_Adicionado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Adicionado", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@IsNull_Modificado_Por", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Modificado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@IsNull_Fecha_Modificado", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Original, true, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Fecha_Modificado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Original, false, null, "", "", ""));
            _adapter.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Empresa_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Empresa_Id", DataRowVersion.Original, false, null, "", "", ""));
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitConnection()
        {
            _connection = new SqlConnection();
            _connection.ConnectionString = global::ReportesPrueba.Properties.Settings.Default.DBConnectionString;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        private void InitCommandCollection()
        {
            _commandCollection = new SqlCommand[1]
            {
                new SqlCommand()
            };
            _commandCollection[0].Connection = Connection;
            _commandCollection[0].CommandText = "SELECT Unico, Identificador_Id, Prestamo_Id, Fecha, Concepto, Total_Interes, Total_" +
                "Demora, Total_Otros, Total, EsNulo, Adicionado_Por, Fecha_Adicionado, Modificado_" +
                "Por, Fecha_Modificado, Empresa_Id FROM dbo.TPRESTAMOS_DESCUENTOS";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(DSData.TPRESTAMOS_DESCUENTOSDataTable dataTable)
        {
            Adapter.SelectCommand = CommandCollection[0];
            if ((ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            return Adapter.Fill(dataTable);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual DSData.TPRESTAMOS_DESCUENTOSDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            DSData.TPRESTAMOS_DESCUENTOSDataTable dataTable = new DSData.TPRESTAMOS_DESCUENTOSDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DSData.TPRESTAMOS_DESCUENTOSDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DSData dataSet)
        {
            return Adapter.Update(dataSet, "TPRESTAMOS_DESCUENTOS");
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[]
            {
                dataRow
            });
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Unico, int Original_Identificador_Id, long Original_Prestamo_Id, System.DateTime Original_Fecha, string Original_Concepto, decimal Original_Total_Interes, decimal Original_Total_Demora, decimal Original_Total_Otros, decimal Original_Total, bool Original_EsNulo, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Empresa_Id)
        {
            Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_Unico));
            Adapter.DeleteCommand.Parameters[1].Value = ((int)(Original_Identificador_Id));
            Adapter.DeleteCommand.Parameters[2].Value = ((long)(Original_Prestamo_Id));
            Adapter.DeleteCommand.Parameters[3].Value = ((System.DateTime)(Original_Fecha));
            if ((Original_Concepto == null))
            {
                throw new System.ArgumentNullException("Original_Concepto");
            }
            else
            {
                Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_Concepto));
            }
            Adapter.DeleteCommand.Parameters[5].Value = ((decimal)(Original_Total_Interes));
            Adapter.DeleteCommand.Parameters[6].Value = ((decimal)(Original_Total_Demora));
            Adapter.DeleteCommand.Parameters[7].Value = ((decimal)(Original_Total_Otros));
            Adapter.DeleteCommand.Parameters[8].Value = ((decimal)(Original_Total));
            Adapter.DeleteCommand.Parameters[9].Value = ((bool)(Original_EsNulo));
            if ((Original_Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Original_Adicionado_Por");
            }
            else
            {
                Adapter.DeleteCommand.Parameters[10].Value = ((string)(Original_Adicionado_Por));
            }
            Adapter.DeleteCommand.Parameters[11].Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null))
            {
                Adapter.DeleteCommand.Parameters[12].Value = ((object)(1));
                Adapter.DeleteCommand.Parameters[13].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.DeleteCommand.Parameters[12].Value = ((object)(0));
                Adapter.DeleteCommand.Parameters[13].Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado == null))
            {
                Adapter.DeleteCommand.Parameters[14].Value = ((object)(1));
                Adapter.DeleteCommand.Parameters[15].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.DeleteCommand.Parameters[14].Value = ((object)(0));
                Adapter.DeleteCommand.Parameters[15].Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            Adapter.DeleteCommand.Parameters[16].Value = ((int)(Original_Empresa_Id));
            ConnectionState previousConnectionState = Adapter.DeleteCommand.Connection.State;
            if (((Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try
            {
                returnValue = Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Identificador_Id, long Prestamo_Id, System.DateTime Fecha, string Concepto, decimal Total_Interes, decimal Total_Demora, decimal Total_Otros, decimal Total, bool EsNulo, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, int Empresa_Id)
        {
            Adapter.InsertCommand.Parameters[0].Value = ((int)(Identificador_Id));
            Adapter.InsertCommand.Parameters[1].Value = ((long)(Prestamo_Id));
            Adapter.InsertCommand.Parameters[2].Value = ((System.DateTime)(Fecha));
            if ((Concepto == null))
            {
                throw new System.ArgumentNullException("Concepto");
            }
            else
            {
                Adapter.InsertCommand.Parameters[3].Value = ((string)(Concepto));
            }
            Adapter.InsertCommand.Parameters[4].Value = ((decimal)(Total_Interes));
            Adapter.InsertCommand.Parameters[5].Value = ((decimal)(Total_Demora));
            Adapter.InsertCommand.Parameters[6].Value = ((decimal)(Total_Otros));
            Adapter.InsertCommand.Parameters[7].Value = ((decimal)(Total));
            Adapter.InsertCommand.Parameters[8].Value = ((bool)(EsNulo));
            if ((Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Adicionado_Por");
            }
            else
            {
                Adapter.InsertCommand.Parameters[9].Value = ((string)(Adicionado_Por));
            }
            Adapter.InsertCommand.Parameters[10].Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null))
            {
                Adapter.InsertCommand.Parameters[11].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[11].Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado == null))
            {
                Adapter.InsertCommand.Parameters[12].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[12].Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            Adapter.InsertCommand.Parameters[13].Value = ((int)(Empresa_Id));
            ConnectionState previousConnectionState = Adapter.InsertCommand.Connection.State;
            if (((Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try
            {
                returnValue = Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(int Identificador_Id, long Prestamo_Id, System.DateTime Fecha, string Concepto, decimal Total_Interes, decimal Total_Demora, decimal Total_Otros, decimal Total, bool EsNulo, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, int Empresa_Id, int Original_Unico, int Original_Identificador_Id, long Original_Prestamo_Id, System.DateTime Original_Fecha, string Original_Concepto, decimal Original_Total_Interes, decimal Original_Total_Demora, decimal Original_Total_Otros, decimal Original_Total, bool Original_EsNulo, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Empresa_Id)
        {
            Adapter.UpdateCommand.Parameters[0].Value = ((int)(Identificador_Id));
            Adapter.UpdateCommand.Parameters[1].Value = ((long)(Prestamo_Id));
            Adapter.UpdateCommand.Parameters[2].Value = ((System.DateTime)(Fecha));
            if ((Concepto == null))
            {
                throw new System.ArgumentNullException("Concepto");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[3].Value = ((string)(Concepto));
            }
            Adapter.UpdateCommand.Parameters[4].Value = ((decimal)(Total_Interes));
            Adapter.UpdateCommand.Parameters[5].Value = ((decimal)(Total_Demora));
            Adapter.UpdateCommand.Parameters[6].Value = ((decimal)(Total_Otros));
            Adapter.UpdateCommand.Parameters[7].Value = ((decimal)(Total));
            Adapter.UpdateCommand.Parameters[8].Value = ((bool)(EsNulo));
            if ((Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Adicionado_Por");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[9].Value = ((string)(Adicionado_Por));
            }
            Adapter.UpdateCommand.Parameters[10].Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null))
            {
                Adapter.UpdateCommand.Parameters[11].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.UpdateCommand.Parameters[11].Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado == null))
            {
                Adapter.UpdateCommand.Parameters[12].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.UpdateCommand.Parameters[12].Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            Adapter.UpdateCommand.Parameters[13].Value = ((int)(Empresa_Id));
            Adapter.UpdateCommand.Parameters[14].Value = ((int)(Original_Unico));
            Adapter.UpdateCommand.Parameters[15].Value = ((int)(Original_Identificador_Id));
            Adapter.UpdateCommand.Parameters[16].Value = ((long)(Original_Prestamo_Id));
            Adapter.UpdateCommand.Parameters[17].Value = ((System.DateTime)(Original_Fecha));
            if ((Original_Concepto == null))
            {
                throw new System.ArgumentNullException("Original_Concepto");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[18].Value = ((string)(Original_Concepto));
            }
            Adapter.UpdateCommand.Parameters[19].Value = ((decimal)(Original_Total_Interes));
            Adapter.UpdateCommand.Parameters[20].Value = ((decimal)(Original_Total_Demora));
            Adapter.UpdateCommand.Parameters[21].Value = ((decimal)(Original_Total_Otros));
            Adapter.UpdateCommand.Parameters[22].Value = ((decimal)(Original_Total));
            Adapter.UpdateCommand.Parameters[23].Value = ((bool)(Original_EsNulo));
            if ((Original_Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Original_Adicionado_Por");
            }
            else
            {
                Adapter.UpdateCommand.Parameters[24].Value = ((string)(Original_Adicionado_Por));
            }
            Adapter.UpdateCommand.Parameters[25].Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null))
            {
                Adapter.UpdateCommand.Parameters[26].Value = ((object)(1));
                Adapter.UpdateCommand.Parameters[27].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.UpdateCommand.Parameters[26].Value = ((object)(0));
                Adapter.UpdateCommand.Parameters[27].Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado == null))
            {
                Adapter.UpdateCommand.Parameters[28].Value = ((object)(1));
                Adapter.UpdateCommand.Parameters[29].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.UpdateCommand.Parameters[28].Value = ((object)(0));
                Adapter.UpdateCommand.Parameters[29].Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            Adapter.UpdateCommand.Parameters[30].Value = ((int)(Original_Empresa_Id));
            ConnectionState previousConnectionState = Adapter.UpdateCommand.Connection.State;
            if (((Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try
            {
                returnValue = Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(long Prestamo_Id, System.DateTime Fecha, string Concepto, decimal Total_Interes, decimal Total_Demora, decimal Total_Otros, decimal Total, bool EsNulo, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, System.Nullable<System.DateTime> Fecha_Modificado, int Original_Unico, int Original_Identificador_Id, long Original_Prestamo_Id, System.DateTime Original_Fecha, string Original_Concepto, decimal Original_Total_Interes, decimal Original_Total_Demora, decimal Original_Total_Otros, decimal Original_Total, bool Original_EsNulo, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, System.Nullable<System.DateTime> Original_Fecha_Modificado, int Original_Empresa_Id)
        {
            return this.Update(Original_Identificador_Id, Prestamo_Id, Fecha, Concepto, Total_Interes, Total_Demora, Total_Otros, Total, EsNulo, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Original_Empresa_Id, Original_Unico, Original_Identificador_Id, Original_Prestamo_Id, Original_Fecha, Original_Concepto, Original_Total_Interes, Original_Total_Demora, Original_Total_Otros, Original_Total, Original_EsNulo, Original_Adicionado_Por, Original_Fecha_Adicionado, Original_Modificado_Por, Original_Fecha_Modificado, Original_Empresa_Id);
        }
    }
}
