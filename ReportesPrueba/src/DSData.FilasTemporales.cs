namespace ReportesPrueba {
	using System;
	using System.CodeDom.Compiler;
	using System.Data;
	using System.Diagnostics;
	using System.Xml.Serialization;

	public partial class DSData : DataSet {

		public partial class TTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIASRow : DataRow {

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_CombustibleNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CombustibleColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_CombustibleNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CombustibleColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_Fabricacion_AnioNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fabricacion_AnioColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_Fabricacion_AnioNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fabricacion_AnioColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_Motor_NumeroNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Motor_NumeroColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_Motor_NumeroNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Motor_NumeroColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_PasajerosNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_PasajerosColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_PasajerosNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_PasajerosColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_Fuerza_MotrizNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fuerza_MotrizColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_Fuerza_MotrizNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fuerza_MotrizColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_CargaNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CargaColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_CargaNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CargaColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_CilindrosNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CilindrosColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_CilindrosNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_CilindrosColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_PruetasNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_PruetasColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_PruetasNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_PruetasColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_Fecha_AdquisionNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fecha_AdquisionColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_Fecha_AdquisionNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Fecha_AdquisionColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_Valor_EstimadoNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Valor_EstimadoColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_Valor_EstimadoNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_Valor_EstimadoColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsVehiculo_TransmisionNull() {
				return this.IsNull(this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_TransmisionColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetVehiculo_TransmisionNull() {
				this[this.tableTTEMPORAL_PRESTAMOS_SOLICITUD_GARANTIAS.Vehiculo_TransmisionColumn] = Convert.DBNull;
			}
		}

		public class TTEMPORAL_ROLES_X_USUARIOSRow : DataRow {

			private TTEMPORAL_ROLES_X_USUARIOSDataTable tableTTEMPORAL_ROLES_X_USUARIOS;

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			internal TTEMPORAL_ROLES_X_USUARIOSRow(DataRowBuilder rb) : base(rb) {
				this.tableTTEMPORAL_ROLES_X_USUARIOS = ((TTEMPORAL_ROLES_X_USUARIOSDataTable)(this.Table));
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Unico {
				get {
					return ((int)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.UnicoColumn]));
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.UnicoColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string IdentificadorTemp {
				get {
					return ((string)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.IdentificadorTempColumn]));
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.IdentificadorTempColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Rol_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Rol_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Rol_Id\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Rol_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string Nombre_Rol {
				get {
					try {
						return ((string)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_RolColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Nombre_Rol\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_RolColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string Nombre_Usuario {
				get {
					try {
						return ((string)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_UsuarioColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Nombre_Usuario\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_UsuarioColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool Aplica {
				get {
					try {
						return ((bool)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.AplicaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Aplica\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.AplicaColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string Adicionado_Por {
				get {
					try {
						return ((string)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Adicionado_PorColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Adicionado_Por\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Adicionado_PorColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public DateTime Fecha_Adicionado {
				get {
					try {
						return ((DateTime)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_AdicionadoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Fecha_Adicionado\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_AdicionadoColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string Modificado_Por {
				get {
					try {
						return ((string)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Modificado_PorColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Modificado_Por\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Modificado_PorColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public DateTime Fecha_Modificado {
				get {
					try {
						return ((DateTime)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_ModificadoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Fecha_Modificado\' de la tabla \'TTEMPORAL_ROLES_X_USUARIOS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_ModificadoColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Empresa_Id {
				get {
					return ((int)(this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Empresa_IdColumn]));
				}
				set {
					this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Empresa_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsRol_IdNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Rol_IdColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetRol_IdNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Rol_IdColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsNombre_RolNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_RolColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetNombre_RolNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_RolColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsNombre_UsuarioNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_UsuarioColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetNombre_UsuarioNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Nombre_UsuarioColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsAplicaNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.AplicaColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetAplicaNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.AplicaColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsAdicionado_PorNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Adicionado_PorColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetAdicionado_PorNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Adicionado_PorColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsFecha_AdicionadoNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_AdicionadoColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetFecha_AdicionadoNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_AdicionadoColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsModificado_PorNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Modificado_PorColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetModificado_PorNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Modificado_PorColumn] = Convert.DBNull;
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public bool IsFecha_ModificadoNull() {
				return this.IsNull(this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_ModificadoColumn);
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public void SetFecha_ModificadoNull() {
				this[this.tableTTEMPORAL_ROLES_X_USUARIOS.Fecha_ModificadoColumn] = Convert.DBNull;
			}
		}

		public partial class TTEMPORAL_VENTASRow : DataRow {

			private TTEMPORAL_VENTASDataTable tableTTEMPORAL_VENTAS;

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			internal TTEMPORAL_VENTASRow(DataRowBuilder rb) : base(rb) {
				this.tableTTEMPORAL_VENTAS = ((TTEMPORAL_VENTASDataTable)(this.Table));
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Unico {
				get {
					return ((int)(this[this.tableTTEMPORAL_VENTAS.UnicoColumn]));
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.UnicoColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public string IdentificadorTemp {
				get {
					return ((string)(this[this.tableTTEMPORAL_VENTAS.IdentificadorTempColumn]));
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.IdentificadorTempColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public long Identificador_Id {
				get {
					try {
						return ((long)(this[this.tableTTEMPORAL_VENTAS.Identificador_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Identificador_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Identificador_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Empresa_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Empresa_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Empresa_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Empresa_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Oficina_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Oficina_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Oficina_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Oficina_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Caja_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Caja_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Caja_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Caja_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Operacion {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.OperacionColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Operacion\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.OperacionColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Numero {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.NumeroColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Numero\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.NumeroColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public DateTime Fecha {
				get {
					try {
						return ((DateTime)(this[this.tableTTEMPORAL_VENTAS.FechaColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Fecha\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.FechaColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Tipo_Gastos_DGII {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Tipo_Gastos_DGIIColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Tipo_Gastos_DGII\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Tipo_Gastos_DGIIColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Motivo_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Motivo_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Motivo_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Motivo_IdColumn] = value;
				}
			}

			[DebuggerNonUserCode()]
			[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
			public int Entidad_Id {
				get {
					try {
						return ((int)(this[this.tableTTEMPORAL_VENTAS.Entidad_IdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("El valor de la columna \'Entidad_Id\' de la tabla \'TTEMPORAL_VENTAS\' es DBNull.", e);
					}
				}
				set {
					this[this.tableTTEMPORAL_VENTAS.Entidad_IdColumn] = value;
				}
			}
		}
	}
}
