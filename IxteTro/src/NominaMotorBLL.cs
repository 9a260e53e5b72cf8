using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using VelreFenDAL.Interfaces;
using VelreFenDAL;
using VelreFenDAL.Logging;

namespace IxteTro
{
    /// <summary>
    /// Capa de Lógica de Negocios del motor de nómina: bancos, nóminas aprobadas y la dispersión
    /// bancaria (lotes ACH en TNOMINAS_ACH_LOTES / TNOMINAS_ACH_DETALLE).
    /// </summary>
    public class NominaMotorBLL
    {
        private readonly IDataBD _db;

        public NominaMotorBLL(IDataBD? db = null)
        {
            _db = db ?? new DataDB("");
        }

        #region Consultas

        /// <summary>
        /// Lista los bancos (TBANCOS) para el combo de banco destino.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa en sesión (los bancos son comunes a todas).</param>
        /// <returns>DataTable con Banco_Id y Nombre.</returns>
        public DataTable ObtenerBancosCombo(int empresaId)
        {
            return _db.GetSQL("SELECT Banco_Id, Nombre FROM TBANCOS WITH (NOLOCK) ORDER BY Banco_Id", new List<Parametro>()) ?? new DataTable();
        }

        /// <summary>
        /// Obtiene el RNC y el nombre de la empresa que origina la nómina.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <returns>DataRow con CedulaRNC y Descripcion, o null si la empresa no existe.</returns>
        public DataRow? ObtenerDatosEmpresaParaNomina(int empresaId)
        {
            DataTable? dt = _db.GetSQL("SELECT TOP 1 ISNULL(RNC, '') AS CedulaRNC, ISNULL(Nombre, '') AS Descripcion FROM TEMPRESAS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Lista las nóminas aprobadas (Estatus 'APROBADA') de la empresa, la más reciente primero.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <returns>DataTable con Nomina_Id y Descripcion.</returns>
        public DataTable ObtenerNominasAprobadasCombo(int empresaId)
        {
            const string sql = @"
                SELECT Nomina_Id, 'No. ' + CAST(Nomina_Id AS VARCHAR(10)) + ' - ' + ISNULL(Concepto, Tipo_Nomina) AS Descripcion
                FROM TNOMINAS WITH (NOLOCK)
                WHERE Empresa_Id = @EmpresaId AND Estatus = 'APROBADA' AND EsActivo = 1
                ORDER BY Nomina_Id DESC";

            return _db.GetSQL(sql, new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
        }

        /// <summary>
        /// Obtiene las líneas de la nómina que se pagan por transferencia (Forma_Pago 'ACH').
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <param name="nominaId">Nómina aprobada.</param>
        /// <returns>DataTable con Empleado_Id, CedulaRNC, Nombre, Forma_Pago, Banco_Id, Tipo_Cuenta_Banco, Cuenta_Banco_Destino y Monto_APagar.</returns>
        public DataTable ObtenerDetalleDispersionACH(int empresaId, int nominaId)
        {
            const string sql = @"
                SELECT Empleado_Id, ISNULL(CedulaRNC, '') AS CedulaRNC, ISNULL(Nombre, '') AS Nombre, Forma_Pago, ISNULL(Banco_Id, 0) AS Banco_Id,
                       Tipo_Cuenta_Banco, ISNULL(Cuenta_Banco_Destino, '') AS Cuenta_Banco_Destino, Monto_APagar
                FROM TNOMINAS_DETALLE WITH (NOLOCK)
                WHERE Empresa_Id = @EmpresaId AND Nomina_Id = @NominaId AND Forma_Pago = 'ACH' AND EsActivo = 1 AND Fecha_Deleted IS NULL
                ORDER BY Empleado_Id";

            return _db.GetSQL(sql, new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@NominaId", nominaId) }) ?? new DataTable();
        }

        #endregion

        #region Archivo ACH

        /// <summary>
        /// Registra un lote ACH de la nómina aprobada y devuelve el archivo de dispersión en el
        /// formato de ancho fijo del banco: un registro 'H' de encabezado (RNC, empresa, banco,
        /// cuenta débito, fecha efectiva, secuencia del lote, cantidad y monto total) y un registro
        /// 'D' por colaborador (secuencia, cédula, nombre, banco, tipo de cuenta, cuenta destino,
        /// monto y referencia). Los montos van en centavos, sin punto, rellenos con ceros.
        /// </summary>
        /// <param name="nominaId">Nómina aprobada.</param>
        /// <param name="empresaId">Empresa que paga.</param>
        /// <param name="bancoId">Banco que procesa el lote.</param>
        /// <param name="cuentaDebito">Cuenta de la empresa que se debita.</param>
        /// <param name="fechaEfectiva">Fecha efectiva del pago.</param>
        /// <param name="bancoNombre">Nombre del banco (para el nombre del archivo).</param>
        /// <param name="contenido">Texto del archivo.</param>
        /// <param name="nombreSugerido">Nombre sugerido para el archivo.</param>
        /// <param name="error">Mensaje cuando no se genera.</param>
        /// <returns>True si el lote quedó registrado y el contenido generado.</returns>
        public bool GenerarArchivoACH(int nominaId, int empresaId, int bancoId, string cuentaDebito, DateTime fechaEfectiva, string bancoNombre,
            out string contenido, out string nombreSugerido, out string error)
        {
            contenido = string.Empty;
            nombreSugerido = $"ACH_{bancoNombre}_{nominaId}_{fechaEfectiva:yyyyMMdd}.txt";
            error = string.Empty;
            string usuario = (_db as DataDB)?.NOMBRE_USUARIO is string u && u.Trim() != "" ? u : "SISTEMA";

            try
            {
                var pEmpresa = new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@NominaId", nominaId) };
                DataTable? dtNomina = _db.GetSQL("SELECT Nomina_Id FROM TNOMINAS WITH (NOLOCK) WHERE Empresa_Id = @EmpresaId AND Nomina_Id = @NominaId AND Estatus = 'APROBADA'", pEmpresa);
                if (dtNomina == null || dtNomina.Rows.Count == 0)
                {
                    error = $"La nómina {nominaId} no existe o no está aprobada.";
                    return false;
                }

                DataTable dtDetalle = ObtenerDetalleDispersionACH(empresaId, nominaId);
                if (dtDetalle.Rows.Count == 0)
                {
                    error = "La nómina no tiene colaboradores con pago por transferencia (ACH).";
                    return false;
                }

                DataRow? drEmp = ObtenerDatosEmpresaParaNomina(empresaId);
                decimal total = 0m;
                foreach (DataRow row in dtDetalle.Rows) total += Convert.ToDecimal(row["Monto_APagar"]);

                _db.IniciarTransaccion();

                int loteId = Convert.ToInt32(_db.GetSQL("SELECT ISNULL(MAX(Lote_ACH_Id), 0) + 1 FROM TNOMINAS_ACH_LOTES WHERE Empresa_Id = @EmpresaId", pEmpresa).Rows[0][0]);
                int secuenciaLote = Convert.ToInt32(_db.GetSQL("SELECT COUNT(*) + 1 FROM TNOMINAS_ACH_LOTES WHERE Empresa_Id = @EmpresaId AND Nomina_Id = @NominaId", pEmpresa).Rows[0][0]);

                _db.EjecutarSQL(@"
                    INSERT INTO TNOMINAS_ACH_LOTES (Empresa_Id, Lote_ACH_Id, Nomina_Id, Banco_Origen_Id, Numero_Cuenta_Origen, Fecha_Generacion,
                        Fecha_Efectiva_Pago, Cantidad_Registros, Secuencia_Lote, Monto_Total, Nombre_Archivo, Estatus, EsActivo, Usuario_Creacion, Fecha_Creacion)
                    VALUES (@EmpresaId, @LoteId, @NominaId, @BancoId, @Cuenta, @Ahora, @FechaEfectiva, @Cantidad, @Secuencia, @Total, @Archivo, 'GENERADO', 1, @Usuario, @Ahora)",
                    new List<Parametro>
                    {
                        new Parametro("@EmpresaId", empresaId), new Parametro("@LoteId", loteId), new Parametro("@NominaId", nominaId),
                        new Parametro("@BancoId", bancoId), new Parametro("@Cuenta", cuentaDebito), new Parametro("@Ahora", DateTime.Now),
                        new Parametro("@FechaEfectiva", fechaEfectiva.Date), new Parametro("@Cantidad", dtDetalle.Rows.Count),
                        new Parametro("@Secuencia", secuenciaLote), new Parametro("@Total", total), new Parametro("@Archivo", nombreSugerido),
                        new Parametro("@Usuario", usuario)
                    });

                var sb = new StringBuilder();
                sb.Append('H').Append(Alfa(Id(drEmp?["CedulaRNC"]), 11)).Append(Alfa(drEmp?["Descripcion"], 35)).Append(Num(bancoId, 3))
                  .Append(Alfa(Id(cuentaDebito), 20)).Append(fechaEfectiva.ToString("yyyyMMdd")).Append(Num(secuenciaLote, 4))
                  .Append(Num(dtDetalle.Rows.Count, 6)).Append(Monto(total)).Append("\r\n");

                int secuencia = 0;
                foreach (DataRow row in dtDetalle.Rows)
                {
                    secuencia++;
                    string referencia = $"NOM{nominaId}L{secuenciaLote}S{secuencia}";
                    bool esCorriente = row["Tipo_Cuenta_Banco"].ToString().Trim().ToUpperInvariant().StartsWith("CORRIENTE");

                    _db.EjecutarSQL(@"
                        INSERT INTO TNOMINAS_ACH_DETALLE (Empresa_Id, Secuencia_Id, Lote_ACH_Id, Empleado_Id, CedulaRNC, Nombre_Beneficiario, Banco_Destino_Id,
                            Tipo_Cuenta, Numero_Cuenta_Destino, Monto_Pagar, Referencia_Pago, Estatus_Transaccion, Usuario_Creacion, Fecha_Creacion)
                        VALUES (@EmpresaId, @Secuencia, @LoteId, @EmpleadoId, @Cedula, @Nombre, @BancoId, @TipoCuenta, @Cuenta, @Monto, @Referencia, 'PENDIENTE', @Usuario, @Ahora)",
                        new List<Parametro>
                        {
                            new Parametro("@EmpresaId", empresaId), new Parametro("@Secuencia", secuencia), new Parametro("@LoteId", loteId),
                            new Parametro("@EmpleadoId", row["Empleado_Id"]), new Parametro("@Cedula", row["CedulaRNC"]), new Parametro("@Nombre", row["Nombre"]),
                            new Parametro("@BancoId", row["Banco_Id"]), new Parametro("@TipoCuenta", row["Tipo_Cuenta_Banco"]),
                            new Parametro("@Cuenta", row["Cuenta_Banco_Destino"]), new Parametro("@Monto", row["Monto_APagar"]),
                            new Parametro("@Referencia", referencia), new Parametro("@Usuario", usuario), new Parametro("@Ahora", DateTime.Now)
                        });

                    sb.Append('D').Append(Num(secuencia, 6)).Append(Alfa(Id(row["CedulaRNC"]), 11)).Append(Alfa(row["Nombre"], 35))
                      .Append(Num(Convert.ToInt32(row["Banco_Id"]), 3)).Append(esCorriente ? "CC" : "AH").Append(Alfa(Id(row["Cuenta_Banco_Destino"]), 20))
                      .Append(Monto(Convert.ToDecimal(row["Monto_APagar"]))).Append(Alfa(referencia, 20)).Append("\r\n");
                }

                _db.ConfirmarTransaccion();
                contenido = sb.ToString();
                return true;
            }
            catch (Exception ex)
            {
                _db.CancelarTransaccion();
                ERPLogger.LogError(ex, "NominaMotorBLL.GenerarArchivoACH", usuario, empresaId);
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Campo alfanumérico: en mayúsculas, alineado a la izquierda y relleno con espacios hasta el largo.
        /// </summary>
        private static string Alfa(object? valor, int largo)
        {
            string texto = (valor?.ToString() ?? "").Trim().ToUpperInvariant();
            return texto.Length > largo ? texto.Substring(0, largo) : texto.PadRight(largo);
        }

        /// <summary>
        /// Cédula, RNC o cuenta sin guiones ni espacios.
        /// </summary>
        private static string Id(object? valor) => (valor?.ToString() ?? "").Replace("-", "").Replace(" ", "");

        /// <summary>
        /// Campo numérico: alineado a la derecha y relleno con ceros.
        /// </summary>
        private static string Num(long valor, int largo) => valor.ToString().PadLeft(largo, '0');

        /// <summary>
        /// Monto en centavos de 15 posiciones, e.g. 1,500.50 se escribe 000000000150050.
        /// </summary>
        private static string Monto(decimal valor) => Num((long)Math.Round(valor * 100m, 0), 15);

        #endregion
    }
}
