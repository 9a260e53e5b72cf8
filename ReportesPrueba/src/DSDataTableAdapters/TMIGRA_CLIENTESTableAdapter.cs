/*
 * Reads every row of dbo.TMIGRA_CLIENTES into a typed table and sends new rows back through a
 * SqlDataAdapter. The connection, the adapter and the one-element command array are each built
 * lazily the first time their property is read, and they share one connection. The Connection and
 * Transaction setters copy the new value onto the commands already built. Fill and GetData point
 * the adapter's SelectCommand at the SELECT command before reading. The Update overloads and
 * Insert run the adapter's only configured write command, the INSERT.
 */
using Microsoft.Data.SqlClient;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;

namespace ReportesPrueba.DSDataTableAdapters
{
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DataObject(true)]
	[Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[HelpKeyword("vs.data.TableAdapter")]
	public class TMIGRA_CLIENTESTableAdapter: global::System.ComponentModel.Component
	{
		/// <summary>
		/// Built by InitAdapter on the first read of Adapter. It carries the table mapping and the
		/// INSERT command; its SelectCommand is set on each Fill or GetData call.
		/// </summary>
		private SqlDataAdapter _adapter;

		/// <summary>
		/// Shared by the INSERT command and the SELECT command. It is created without being opened;
		/// Insert opens it, and adapter calls open it when needed.
		/// </summary>
		private SqlConnection _connection;

		/// <summary>
		/// Only stored here. Its value reaches the commands through the Transaction setter.
		/// </summary>
		private SqlTransaction _transaction;

		/// <summary>
		/// Holds one command, the SELECT at index 0, which both Fill and GetData use.
		/// </summary>
		private SqlCommand[] _commandCollection;

		/// <summary>
		/// When true, Fill empties the target table before loading rows.
		/// </summary>
		private bool _clearBeforeFill;

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		public TMIGRA_CLIENTESTableAdapter()
		{
			// With this default, calling Fill twice on the same table replaces its rows instead of
			// adding to them.
			ClearBeforeFill = true;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		protected internal SqlDataAdapter Adapter
		{
			get
			{
				// Lazy creation. The first caller pays for building the mapping and the INSERT
				// command.
				if (_adapter == null)
				{
					InitAdapter();
				}
				return _adapter;
			}
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		internal SqlConnection Connection
		{
			get
			{
				// Lazy creation from the settings connection string. The connection is not opened
				// here.
				if (_connection == null)
				{
					InitConnection();
				}
				return _connection;
			}
			set
			{
				// This assignment must come first. If reading Adapter below triggers InitAdapter,
				// InitAdapter reads Connection and so hands the new value to the fresh INSERT
				// command.
				_connection = value;
				if (Adapter.InsertCommand != null)
				{
					Adapter.InsertCommand.Connection = value;
				}
				if (Adapter.DeleteCommand != null)
				{
					Adapter.DeleteCommand.Connection = value;
				}
				if (Adapter.UpdateCommand != null)
				{
					Adapter.UpdateCommand.Connection = value;
				}
				// Reading CommandCollection can build the SELECT command, which takes the new
				// connection from the getter. The loop then sets it again.
				for (int i = 0; i < CommandCollection.Length; i++)
				{
					if (CommandCollection[i] != null)
					{
						CommandCollection[i].Connection = value;
					}
				}
			}
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		internal SqlTransaction Transaction
		{
			get
			{
				return _transaction;
			}
			set
			{
				_transaction = value;
				// Reading CommandCollection and Adapter builds them if they do not exist yet. So
				// after this setter runs, the SELECT and INSERT commands exist and carry the
				// transaction. InitAdapter and InitCommandCollection never read _transaction
				// themselves.
				for (int i = 0; i < CommandCollection.Length; i++)
				{
					CommandCollection[i].Transaction = _transaction;
				}
				// Adapter is never null at this point, because its getter builds it. Only the
				// write commands that are set receive the transaction, and InitAdapter sets only
				// InsertCommand.
				if (Adapter != null && Adapter.DeleteCommand != null)
				{
					Adapter.DeleteCommand.Transaction = _transaction;
				}
				if (Adapter != null && Adapter.InsertCommand != null)
				{
					Adapter.InsertCommand.Transaction = _transaction;
				}
				if (Adapter != null && Adapter.UpdateCommand != null)
				{
					Adapter.UpdateCommand.Transaction = _transaction;
				}
			}
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		protected SqlCommand[] CommandCollection
		{
			get
			{
				// Lazy creation, the same pattern as Adapter and Connection.
				if (_commandCollection == null)
				{
					InitCommandCollection();
				}
				return _commandCollection;
			}
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		public bool ClearBeforeFill
		{
			get
			{
				return _clearBeforeFill;
			}
			set
			{
				_clearBeforeFill = value;
			}
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		private void InitAdapter()
		{
			_adapter = new SqlDataAdapter();
			// SqlDataAdapter names the first result set "Table". This mapping sends that set into
			// the TMIGRA_CLIENTES table, column for column under the same names.
			var dataTableMapping = new global::System.Data.Common.DataTableMapping();
			dataTableMapping.SourceTable = "Table";
			dataTableMapping.DataSetTable = "TMIGRA_CLIENTES";
			dataTableMapping.ColumnMappings.Add("Unico", "Unico");
			dataTableMapping.ColumnMappings.Add("Nombres", "Nombres");
			dataTableMapping.ColumnMappings.Add("Telefonos", "Telefonos");
			dataTableMapping.ColumnMappings.Add("Direccion", "Direccion");
			dataTableMapping.ColumnMappings.Add("Municipio", "Municipio");
			dataTableMapping.ColumnMappings.Add("Codigo_Anterior", "Codigo_Anterior");
			dataTableMapping.ColumnMappings.Add("Factura_No", "Factura_No");
			dataTableMapping.ColumnMappings.Add("Factura_Monto", "Factura_Monto");
			dataTableMapping.ColumnMappings.Add("Fecha_Inicial", "Fecha_Inicial");
			dataTableMapping.ColumnMappings.Add("Total_Debito", "Total_Debito");
			dataTableMapping.ColumnMappings.Add("Total_Credito", "Total_Credito");
			dataTableMapping.ColumnMappings.Add("Total", "Total");
			dataTableMapping.ColumnMappings.Add("Fecha_Final", "Fecha_Final");
			dataTableMapping.ColumnMappings.Add("Entidad_Id", "Entidad_Id");
			dataTableMapping.ColumnMappings.Add("Adicionado_Por", "Adicionado_Por");
			dataTableMapping.ColumnMappings.Add("Fecha_Adicionado", "Fecha_Adicionado");
			dataTableMapping.ColumnMappings.Add("Modificado_Por", "Modificado_Por");
			dataTableMapping.ColumnMappings.Add("Fecha_Modificado", "Fecha_Modificado");
			dataTableMapping.ColumnMappings.Add("Empresa_Id", "Empresa_Id");
			_adapter.TableMappings.Add(dataTableMapping);
			// Unico is mapped for reading but is absent from the INSERT column list. Its value in
			// a row is never sent, and the database supplies whatever the column holds.
			_adapter.InsertCommand = new SqlCommand();
			_adapter.InsertCommand.Connection = Connection;
			_adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[TMIGRA_CLIENTES] ([Nombres], [Telefonos], [Direccion], [Municipio], [Codigo_Anterior], [Factura_No], [Factura_Monto], [Fecha_Inicial], [Total_Debito], [Total_Credito], [Total], [Fecha_Final], [Entidad_Id], [Adicionado_Por], [Fecha_Adicionado], [Modificado_Por], [Fecha_Modificado], [Empresa_Id]) VALUES (@Nombres, @Telefonos, @Direccion, @Municipio, @Codigo_Anterior, @Factura_No, @Factura_Monto, @Fecha_Inicial, @Total_Debito, @Total_Credito, @Total, @Fecha_Final, @Entidad_Id, @Adicionado_Por, @Fecha_Adicionado, @Modificado_Por, @Fecha_Modificado, @Empresa_Id)";
			_adapter.InsertCommand.CommandType = CommandType.Text;
			// The order of these parameters is a contract. Insert sets values by position 0
			// through 17, so index 0 is @Nombres and index 17 is @Empresa_Id. Reordering the list
			// here without changing Insert would put values in the wrong columns. SourceColumn
			// with DataRowVersion.Current lets Adapter.Update read each value from a row's current
			// data.
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Nombres", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Nombres", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Telefonos", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Telefonos", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Direccion", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Direccion", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Municipio", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Municipio", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Codigo_Anterior", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Codigo_Anterior", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Factura_No", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Factura_No", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			// The money columns are Decimal with precision 18 and scale 2. The other parameters
			// use size 0 and leave length to the value.
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Factura_Monto", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Factura_Monto", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Inicial", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Inicial", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total_Debito", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Debito", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total_Credito", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total_Credito", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Total", SqlDbType.Decimal, 0, ParameterDirection.Input, 18, 2, "Total", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Final", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Final", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			// Entidad_Id and Empresa_Id are the only Int parameters.
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Entidad_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Entidad_Id", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Adicionado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Adicionado_Por", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Adicionado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Adicionado", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Modificado_Por", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Modificado_Por", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Fecha_Modificado", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "Fecha_Modificado", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
			_adapter.InsertCommand.Parameters.Add(new SqlParameter("@Empresa_Id", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "Empresa_Id", DataRowVersion.Current, sourceColumnNullMapping: false, null, "", "", ""));
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		private void InitConnection()
		{
			// The connection string comes from the application settings, and nothing here opens
			// the connection.
			_connection = new Microsoft.Data.SqlClient.SqlConnection();
			((global::System.Data.Common.DbConnection)(_connection)).ConnectionString = global::ReportesPrueba.Properties.Settings.Default.DBConnectionString;
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		private void InitCommandCollection()
		{
			// A single SELECT command with no parameters and no WHERE clause, so every Fill or
			// GetData reads the whole table.
			_commandCollection = new SqlCommand[1]
			{
				new SqlCommand()
			};
			// Reading the Connection getter here may create the shared connection, so this command
			// and the INSERT command use the same object.
			_commandCollection[0].Connection = Connection;
			_commandCollection[0].CommandText = "SELECT Unico, Nombres, Telefonos, Direccion, Municipio, Codigo_Anterior, Factura_No, Factura_Monto, Fecha_Inicial, Total_Debito, Total_Credito, Total, Fecha_Final, Entidad_Id, Adicionado_Por, Fecha_Adicionado, Modificado_Por, Fecha_Modificado, Empresa_Id FROM dbo.TMIGRA_CLIENTES";
			_commandCollection[0].CommandType = CommandType.Text;
		}

		[HelpKeyword("vs.data.TableAdapter")]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[DebuggerNonUserCode]
		[DataObjectMethod(DataObjectMethodType.Fill, true)]
		public virtual int Fill(global::ReportesPrueba.DSData.TMIGRA_CLIENTESDataTable dataTable)
		{
			// SelectCommand is assigned on every call rather than once in InitAdapter. This keeps
			// it current after CommandCollection has been built.
			Adapter.SelectCommand = CommandCollection[0];
			// When ClearBeforeFill is false, loaded rows are added to the existing ones. If the
			// table has a primary key, matching rows are refreshed instead.
			if (ClearBeforeFill)
			{
				dataTable.Clear();
			}
			// Returns the count of rows the adapter added or refreshed. An empty source table
			// returns 0 and leaves dataTable empty, or cleared.
			return Adapter.Fill(dataTable);
		}

		[DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[HelpKeyword("vs.data.TableAdapter")]
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public virtual global::ReportesPrueba.DSData.TMIGRA_CLIENTESDataTable GetData()
		{
			Adapter.SelectCommand = CommandCollection[0];
			// GetData always starts from a new table, so ClearBeforeFill has no effect here.
			var dSData = new global::ReportesPrueba.DSData.TMIGRA_CLIENTESDataTable();
			Adapter.Fill(dSData);
			return dSData;
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[HelpKeyword("vs.data.TableAdapter")]
		[DebuggerNonUserCode]
		public virtual int Update(ReportesPrueba.DSData.TMIGRA_CLIENTESDataTable dataTable)
		{
			// The adapter runs the INSERT for each row in the Added state and returns the number
			// of rows affected. Only InsertCommand is configured, so added rows are the ones with
			// a command to run. If the connection is closed, the adapter opens it and then closes
			// it again.
			return Adapter.Update(dataTable);
		}

		[HelpKeyword("vs.data.TableAdapter")]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[DebuggerNonUserCode]
		public virtual int Update(ReportesPrueba.DSData dataSet)
		{
			// The table name selects which table of the data set is written, through the same
			// TMIGRA_CLIENTES mapping used for reads.
			return Adapter.Update(dataSet, "TMIGRA_CLIENTES");
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[HelpKeyword("vs.data.TableAdapter")]
		[DebuggerNonUserCode]
		public virtual int Update(DataRow dataRow)
		{
			// Wraps the single row in a one-element array so that the array overload of
			// Adapter.Update handles it.
			return Adapter.Update(new global::System.Data.DataRow[1]{ dataRow });
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[HelpKeyword("vs.data.TableAdapter")]
		[DebuggerNonUserCode]
		public virtual int Update(DataRow[] dataRows)
		{
			return Adapter.Update(dataRows);
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
		[HelpKeyword("vs.data.TableAdapter")]
		[DebuggerNonUserCode]
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public virtual int Insert(string Nombres, string Telefonos, string Direccion, string Municipio, string Codigo_Anterior, string Factura_No, decimal? Factura_Monto, DateTime? Fecha_Inicial, decimal? Total_Debito, decimal? Total_Credito, decimal? Total, DateTime? Fecha_Final, int? Entidad_Id, string Adicionado_Por, DateTime? Fecha_Adicionado, string Modificado_Por, DateTime? Fecha_Modificado, int Empresa_Id)
		{
			// Null reference-type arguments become DBNull.Value, which ADO.NET sends as SQL NULL.
			// A plain null Value would not be sent as NULL.
			if (Nombres == null)
			{
				Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[0].Value = Nombres;
			}
			if (Telefonos == null)
			{
				Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[1].Value = Telefonos;
			}
			if (Direccion == null)
			{
				Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[2].Value = Direccion;
			}
			if (Municipio == null)
			{
				Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[3].Value = Municipio;
			}
			if (Codigo_Anterior == null)
			{
				Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[4].Value = Codigo_Anterior;
			}
			if (Factura_No == null)
			{
				Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[5].Value = Factura_No;
			}
			// Nullable value-type arguments follow the same rule through HasValue. For example,
			// Factura_Monto = null stores NULL, and Factura_Monto = 12.50m stores 12.50.
			if (Factura_Monto.HasValue)
			{
				Adapter.InsertCommand.Parameters[6].Value = Factura_Monto.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			if (Fecha_Inicial.HasValue)
			{
				Adapter.InsertCommand.Parameters[7].Value = Fecha_Inicial.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			if (Total_Debito.HasValue)
			{
				Adapter.InsertCommand.Parameters[8].Value = Total_Debito.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
			}
			if (Total_Credito.HasValue)
			{
				Adapter.InsertCommand.Parameters[9].Value = Total_Credito.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
			}
			if (Total.HasValue)
			{
				Adapter.InsertCommand.Parameters[10].Value = Total.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
			}
			if (Fecha_Final.HasValue)
			{
				Adapter.InsertCommand.Parameters[11].Value = Fecha_Final.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
			}
			if (Entidad_Id.HasValue)
			{
				Adapter.InsertCommand.Parameters[12].Value = Entidad_Id.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
			}
			if (Adicionado_Por == null)
			{
				Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[13].Value = Adicionado_Por;
			}
			if (Fecha_Adicionado.HasValue)
			{
				Adapter.InsertCommand.Parameters[14].Value = Fecha_Adicionado.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
			}
			if (Modificado_Por == null)
			{
				Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[15].Value = Modificado_Por;
			}
			if (Fecha_Modificado.HasValue)
			{
				Adapter.InsertCommand.Parameters[16].Value = Fecha_Modificado.Value;
			}
			else
			{
				Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
			}
			// Empresa_Id is the only non-nullable argument, so its value is always sent as given.
			Adapter.InsertCommand.Parameters[17].Value = Empresa_Id;
			// The connection state is captured before opening so that the finally block restores
			// it. If the caller had already opened the connection, for example for a transaction,
			// it stays open. If it was Closed, Insert opens it and closes it again after running.
			ConnectionState state = Adapter.InsertCommand.Connection.State;
			// The state is tested as flags, so only the Open bit decides whether to call Open.
			if ((Adapter.InsertCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)
			{
				Adapter.InsertCommand.Connection.Open();
			}
			try
			{
				// Returns the rows affected reported by the server. The parameter values set above
				// stay on the shared INSERT command until the next call overwrites all 18 of them.
				return Adapter.InsertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (state == ConnectionState.Closed)
				{
					Adapter.InsertCommand.Connection.Close();
				}
			}
		}
	}
}
