/*
 * Implements the petty-cash business rules over an IDataBD connection: queries for lookup lists
 * and views, create/update of cash boxes and expense concepts, and the cash operations of opening,
 * expense, count, closing and replenishment. Every operation first reads the box and validates its
 * status and amounts outside any transaction. Only then does it run its writes inside Transaccion,
 * so a failure rolls back every step. Writes follow a fixed order: balance change, movement row,
 * then the detail row that points to the movement. Ids come from SiguienteId (MAX+1 per company),
 * and the current user comes from the concrete DataDB. Results follow the >0 Id, 0 rejection, -1
 * exception convention.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa;

namespace IxteTro
{
    /// <summary>
    /// Capa de Lógica de Negocios de Caja Chica: fondos, conceptos, apertura, gastos, arqueos,
    /// cierres y reposiciones. Las entidades se llaman Tcajas_Chicas*; sus tablas, TCAJA_CHICA*,
    /// que son los nombres que usan los formularios.
    /// Un resultado mayor que cero es el Id grabado; cero o menos es un rechazo cuya razón
    /// vuelve en el mensaje por referencia.
    /// </summary>
    public class CajaChicaBLL
    {
        /// <summary>
        /// Single connection shared by every query, write and transaction in this instance, so a
        /// transaction started in Transaccion covers the writes the operation makes through
        /// Ejecutar.
        /// </summary>
        private readonly IDataBD _db;

        /// <summary>
        /// The db parameter lets callers share a connection or supply another IDataBD; when it is
        /// omitted the shared DataDB instance is used.
        /// </summary>
        public CajaChicaBLL(IDataBD? db = null)
        {
            _db = db ?? DataDB.GetInstance("");
        }

        #region Consultas

        /// <summary>
        /// Cajas chicas de la empresa (y de la oficina, si se indica) que no están anuladas.
        /// </summary>
        public DataTable GetCajasChicas(int empresaId, int oficinaId = 0) => ConsultarCajas(empresaId, oficinaId, "");

        /// <summary>
        /// Cajas chicas activas con estatus ABIERTA.
        /// </summary>
        public DataTable GetCajasChicasAbiertas(int empresaId, int oficinaId) => ConsultarCajas(empresaId, oficinaId, "ABIERTA");

        /// <summary>
        /// Cajas chicas activas con estatus CERRADA (las que se pueden aperturar).
        /// </summary>
        public DataTable GetCajasChicasCerradas(int empresaId, int oficinaId) => ConsultarCajas(empresaId, oficinaId, "CERRADA");

        /// <summary>
        /// An empty estatus disables both the status filter and the EsActivo filter, and oficinaId
        /// 0 disables the office filter. Annulled rows (EsNulo set) are always excluded. For
        /// example, ("", 0) returns every non-annulled box of the company, active or not, while
        /// ("ABIERTA", 3) returns only active open boxes of office 3.
        /// </summary>
        private DataTable ConsultarCajas(int empresaId, int oficinaId, string estatus)
        {
            const string sql = @"
                SELECT * FROM VCAJA_CHICA
                WHERE Empresa_Id = @EmpresaId AND ISNULL(EsNulo, 0) = 0
                  AND (@OficinaId = 0 OR Oficina_Id = @OficinaId)
                  AND (@Estatus = '' OR (Estatus = @Estatus AND EsActivo = 1))
                ORDER BY Nombre";
            return Consultar(sql, ("@EmpresaId", empresaId), ("@OficinaId", oficinaId), ("@Estatus", estatus));
        }

        /// <summary>
        /// Una caja chica con su responsable, monto autorizado, balance (el saldo esperado) y estatus.
        /// </summary>
        public DataTable GetCajaChicaById(int cajaChicaId, int empresaId)
        {
            // LeerCaja and LeerCajaAbierta use this query, and the operations read the Estatus,
            // Balance, Nombre, Monto_Autorizado and Caja_Chica_Id columns from it. Filtering by
            // company as well means an Id from another company yields no row.
            return Consultar("SELECT * FROM VCAJA_CHICA WHERE Caja_Chica_Id = @CajaId AND Empresa_Id = @EmpresaId",
                ("@CajaId", cajaChicaId), ("@EmpresaId", empresaId));
        }

        /// <summary>
        /// Últimos movimientos de una caja (0 = de todas), del más reciente al más antiguo.
        /// </summary>
        public DataTable GetMovimientos(int cajaChicaId, int empresaId)
        {
            // With cajaChicaId 0 the query lists movements of every box in the company. Only the
            // 100 highest Movimiento_Id values are returned, and since Ids grow by MAX+1 this puts
            // the newest first.
            const string sql = @"
                SELECT TOP 100 Movimiento_Id, Caja_Chica_Nombre, Fecha, Concepto_Nombre, Tipo_Movimiento,
                       Monto, Itbis, Total, Proveedor_Nombre, Estatus
                FROM VCAJA_CHICA_MOVIMIENTOS
                WHERE Empresa_Id = @EmpresaId AND (@CajaId = 0 OR Caja_Chica_Id = @CajaId)
                ORDER BY Movimiento_Id DESC";
            return Consultar(sql, ("@EmpresaId", empresaId), ("@CajaId", cajaChicaId));
        }

        /// <summary>
        /// Entidades activas de la empresa para elegir el proveedor o beneficiario de un gasto.
        /// </summary>
        public DataTable GetProveedores(int empresaId)
        {
            const string sql = @"
                SELECT Entidad_Id, NombreCompleto FROM TCLASIFICADOR_ENTIDADES
                WHERE Empresa_Id = @EmpresaId AND EsActivo = 1 ORDER BY NombreCompleto";
            return Consultar(sql, ("@EmpresaId", empresaId));
        }

        /// <summary>
        /// Cuentas bancarias activas de la empresa, de donde sale la reposición.
        /// </summary>
        public DataTable GetCuentasBancarias(int empresaId)
        {
            // Nombre and Numero are each wrapped in ISNULL, so a missing part leaves its side
            // empty, as in "Main - " when Numero is null, instead of nulling the whole
            // description.
            const string sql = @"
                SELECT Cuenta_Id, ISNULL(Nombre, '') + ' - ' + ISNULL(Numero, '') AS Descripcion
                FROM TBANCOS_CUENTAS_BANCARIAS WHERE Empresa_Id = @EmpresaId AND EsActivo = 1";
            return Consultar(sql, ("@EmpresaId", empresaId));
        }

        #endregion

        #region Mantenimientos

        /// <summary>
        /// Crea o actualiza una caja chica. Una caja nueva nace CERRADA y con balance 0: se
        /// habilita con la apertura.
        /// </summary>
        public int GuardarCajaChica(Tcajas_Chicas caja, ref string error)
        {
            try
            {
                // A positive Caja_Chica_Id means update; otherwise a new per-company Id is
                // computed before the insert and returned on success.
                int id = caja.Caja_Chica_Id > 0 ? caja.Caja_Chica_Id : SiguienteId("TCAJA_CHICA", "Caja_Chica_Id", caja.Empresa_Id);
                // The UPDATE leaves Oficina_Id, Balance and Estatus untouched, so only the
                // operations below change balance and status. The @OficinaId parameter is used
                // only by the INSERT.
                string sql = caja.Caja_Chica_Id > 0
                    ? @"UPDATE TCAJA_CHICA SET Nombre = @Nombre, Responsable_Id = @ResponsableId, Monto_Autorizado = @Monto,
                            Cuenta_Contable = @Cuenta, Observaciones = @Obs, EsActivo = @EsActivo, Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                        WHERE Caja_Chica_Id = @Id AND Empresa_Id = @EmpresaId"
                    : @"INSERT INTO TCAJA_CHICA (Caja_Chica_Id, Empresa_Id, Oficina_Id, Nombre, Responsable_Id, Monto_Autorizado, Balance,
                            Cuenta_Contable, Observaciones, Estatus, Adicionado_Por, Fecha_Adicionado, EsNulo, EsActivo)
                        VALUES (@Id, @EmpresaId, @OficinaId, @Nombre, @ResponsableId, @Monto, 0, @Cuenta, @Obs, 'CERRADA', @Usuario, GETDATE(), 0, @EsActivo)";
                // Ejecutar's result is compared with zero: a positive value returns the Id, and
                // zero means no row matched the Id and company.
                if (Ejecutar(sql, ("@Nombre", caja.Nombre), ("@ResponsableId", caja.Responsable_Id), ("@Monto", caja.Monto_Autorizado),
                        ("@Cuenta", caja.Cuenta_Contable), ("@Obs", caja.Observaciones), ("@EsActivo", caja.EsActivo), ("@Usuario", Usuario),
                        ("@Id", id), ("@EmpresaId", caja.Empresa_Id), ("@OficinaId", caja.Oficina_Id)) > 0)
                    return id;
                // Reached only on an update whose Id does not exist for this company, since an
                // insert that fails throws instead.
                error = "No se encontró la Caja Chica a modificar.";
                return 0;
            }
            catch (Exception ex)
            {
                // The exception text goes back in error, and -1 separates a database failure from
                // a business rejection, which returns 0.
                error = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Crea o actualiza un concepto de gasto de caja chica.
        /// </summary>
        public int GuardarConcepto(Tcajas_Chicas_Conceptos concepto, ref string error)
        {
            try
            {
                // Same create-or-update choice as GuardarCajaChica: a concept Id of zero or less
                // gets a new per-company Id.
                int id = concepto.Concepto_Id > 0 ? concepto.Concepto_Id : SiguienteId("TCAJA_CHICA_CONCEPTOS", "Concepto_Id", concepto.Empresa_Id);
                // Permite_Exceder is set to 0 on insert and is never changed by the update.
                string sql = concepto.Concepto_Id > 0
                    ? @"UPDATE TCAJA_CHICA_CONCEPTOS SET Nombre = @Nombre, Tipo = @Tipo, Requiere_Factura = @ReqFactura,
                            Requiere_NCF = @ReqNCF, Cuenta_Contable = @Cuenta, EsActivo = @EsActivo,
                            Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                        WHERE Concepto_Id = @Id AND Empresa_Id = @EmpresaId"
                    : @"INSERT INTO TCAJA_CHICA_CONCEPTOS (Concepto_Id, Empresa_Id, Nombre, Tipo, Requiere_Factura, Requiere_NCF, Permite_Exceder,
                            Cuenta_Contable, Adicionado_Por, Fecha_Adicionado, EsNulo, EsActivo)
                        VALUES (@Id, @EmpresaId, @Nombre, @Tipo, @ReqFactura, @ReqNCF, 0, @Cuenta, @Usuario, GETDATE(), 0, @EsActivo)";
                if (Ejecutar(sql, ("@Nombre", concepto.Nombre), ("@Tipo", concepto.Tipo), ("@ReqFactura", concepto.Requiere_Factura),
                        ("@ReqNCF", concepto.Requiere_NCF), ("@Cuenta", concepto.Cuenta_Contable), ("@EsActivo", concepto.EsActivo),
                        ("@Usuario", Usuario), ("@Id", id), ("@EmpresaId", concepto.Empresa_Id)) > 0)
                    return id;
                error = "No se encontró el concepto a modificar.";
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -1;
            }
        }

        #endregion

        #region Operaciones

        /// <summary>
        /// Abre una caja CERRADA con un fondo inicial: el balance pasa a ser ese monto y se
        /// registra un movimiento de ingreso de apertura. Devuelve el Id del movimiento.
        /// </summary>
        public int AperturarCaja(int cajaId, decimal montoInicial, string obs, ref string msg, int empresaId, int oficinaId)
        {
            // Uses LeerCaja rather than LeerCajaAbierta because opening needs the CERRADA status,
            // which is checked next.
            DataRow? caja = LeerCaja(cajaId, empresaId, ref msg);
            if (caja == null) return 0;
            if (Convert.ToString(caja["Estatus"]) != "CERRADA")
            {
                msg = "Solo se puede aperturar una Caja Chica cerrada. Estatus actual: " + caja["Estatus"] + ".";
                return 0;
            }
            if (montoInicial <= 0)
            {
                msg = "El monto inicial de apertura debe ser mayor a cero.";
                return 0;
            }

            // The balance is replaced, not increased, by the opening amount, and Fecha_Cierre is
            // cleared. The APERTURA movement has concept 0 and carries obs as its description. The
            // movement Id is what the caller gets back.
            return Transaccion(ref msg, () =>
            {
                Ejecutar(@"UPDATE TCAJA_CHICA SET Estatus = 'ABIERTA', Balance = @Monto, Fecha_Apertura = GETDATE(), Fecha_Cierre = NULL,
                               Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                           WHERE Caja_Chica_Id = @CajaId AND Empresa_Id = @EmpresaId",
                    ("@Monto", montoInicial), ("@Usuario", Usuario), ("@CajaId", cajaId), ("@EmpresaId", empresaId));
                return InsertarMovimiento(caja, empresaId, oficinaId, 0, "APERTURA DE CAJA CHICA", "APERTURA", "INGRESO",
                    DateTime.Now, montoInicial, 0, null, null, null, obs);
            });
        }

        /// <summary>
        /// Registra un gasto (egreso) en una caja ABIERTA cuyo balance lo cubra, y lo descuenta del
        /// balance. Devuelve el Id del movimiento.
        /// </summary>
        public int RegistrarGasto(int cajaId, int conceptoId, DateTime fecha, int entidadId, string facturaRef, string ncf,
            decimal monto, decimal itbis, string descripcion, ref string msg, int empresaId, int oficinaId)
        {
            // The box row, including the Balance used in the sufficiency check, is read here,
            // before the transaction starts.
            DataRow? caja = LeerCajaAbierta(cajaId, empresaId, ref msg);
            if (caja == null) return 0;
            DataTable dtConcepto = Consultar("SELECT Nombre, Tipo, Requiere_Factura, Requiere_NCF FROM TCAJA_CHICA_CONCEPTOS WHERE Concepto_Id = @Id AND Empresa_Id = @EmpresaId",
                ("@Id", conceptoId), ("@EmpresaId", empresaId));
            if (dtConcepto.Rows.Count == 0)
            {
                msg = "El concepto del gasto no existe.";
                return 0;
            }
            DataRow concepto = dtConcepto.Rows[0];
            // ITBIS is added to the amount so the balance check and the deduction use the full
            // outflow. For example, monto 1000 with itbis 180 gives a total of 1180.
            decimal total = monto + itbis;
            // The checks run in order and only the first failure is reported. A non-positive
            // amount is rejected before the invoice and NCF requirements are looked at. With
            // balance 1000 and total 1180, the last branch rejects with "Disponible: 1,000.00,
            // gasto: 1,180.00".
            string rechazo = "";
            if (monto <= 0)
                rechazo = "El monto del gasto debe ser mayor a cero.";
            else if (Convert.ToBoolean(concepto["Requiere_Factura"]) && string.IsNullOrWhiteSpace(facturaRef))
                rechazo = "El concepto '" + concepto["Nombre"] + "' requiere la referencia de la factura.";
            else if (Convert.ToBoolean(concepto["Requiere_NCF"]) && string.IsNullOrWhiteSpace(ncf))
                rechazo = "El concepto '" + concepto["Nombre"] + "' requiere el NCF del comprobante.";
            else if (total > Convert.ToDecimal(caja["Balance"]))
                rechazo = $"Balance insuficiente en la Caja Chica. Disponible: {Convert.ToDecimal(caja["Balance"]):N2}, gasto: {total:N2}.";
            if (rechazo != "")
            {
                msg = rechazo;
                return 0;
            }

            // The supplier name is looked up only for a positive entidadId. If the entity is not
            // found, the name stays null while entidadId is still stored on the movement.
            string? proveedor = null;
            if (entidadId > 0)
            {
                DataTable dtEnt = Consultar("SELECT NombreCompleto FROM TCLASIFICADOR_ENTIDADES WHERE Entidad_Id = @Id AND Empresa_Id = @EmpresaId",
                    ("@Id", entidadId), ("@EmpresaId", empresaId));
                if (dtEnt.Rows.Count > 0) proveedor = Convert.ToString(dtEnt.Rows[0][0]);
            }

            // The balance is lowered by the total before the EGRESO movement is inserted, and both
            // commit or roll back together. The concept's name and type are copied onto the
            // movement.
            return Transaccion(ref msg, () =>
            {
                AjustarBalance(cajaId, empresaId, -total);
                return InsertarMovimiento(caja, empresaId, oficinaId, conceptoId, Convert.ToString(concepto["Nombre"])!,
                    Convert.ToString(concepto["Tipo"]) ?? "GASTO", "EGRESO", fecha, monto, itbis, entidadId > 0 ? entidadId : null,
                    proveedor, facturaRef, descripcion, ncf);
            });
        }

        /// <summary>
        /// Registra un arqueo de una caja ABIERTA: compara el saldo físico contado con el balance
        /// esperado. No modifica el balance. Devuelve el Id del arqueo.
        /// </summary>
        public int RegistrarArqueo(int cajaId, int auditorId, decimal saldoFisico, string obs, ref string msg, int empresaId, int oficinaId)
        {
            DataRow? caja = LeerCajaAbierta(cajaId, empresaId, ref msg);
            if (caja == null) return 0;
            // The expected balance is the box's current Balance. A positive difference is a
            // surplus and a negative one a shortage. For example, 950 counted against 1000
            // expected gives -50 with EsFaltante true and EsSobrante false, and an exact count
            // sets both flags false.
            decimal esperado = Convert.ToDecimal(caja["Balance"]);
            decimal diferencia = saldoFisico - esperado;

            return Transaccion(ref msg, () =>
            {
                int id = SiguienteId("TCAJA_CHICA_ARQUEOS", "Arqueo_Id", empresaId);
                Ejecutar(@"INSERT INTO TCAJA_CHICA_ARQUEOS (Arqueo_Id, Empresa_Id, Oficina_Id, Caja_Chica_Id, Fecha, Auditor_Id, Saldo_Esperado,
                               Saldo_Fisico, Diferencia, EsFaltante, EsSobrante, Observaciones, Adicionado_Por, Fecha_Adicionado, EsNulo)
                           VALUES (@Id, @EmpresaId, @OficinaId, @CajaId, GETDATE(), @AuditorId, @Esperado,
                               @Fisico, @Diferencia, @EsFaltante, @EsSobrante, @Obs, @Usuario, GETDATE(), 0)",
                    ("@Id", id), ("@EmpresaId", empresaId), ("@OficinaId", oficinaId), ("@CajaId", cajaId), ("@AuditorId", auditorId),
                    ("@Esperado", esperado), ("@Fisico", saldoFisico), ("@Diferencia", diferencia), ("@EsFaltante", diferencia < 0),
                    ("@EsSobrante", diferencia > 0), ("@Obs", obs), ("@Usuario", Usuario));
                return id;
            });
        }

        /// <summary>
        /// Cierra una caja ABIERTA con el saldo esperado que se cargó al seleccionarla y el saldo
        /// físico entregado: la caja queda CERRADA y con balance 0. Devuelve el Id del cierre.
        /// </summary>
        public int RegistrarCierreCaja(int cajaId, decimal saldoEsperado, decimal saldoFisico, string obs, ref string msg, int empresaId, int oficinaId)
        {
            DataRow? caja = LeerCajaAbierta(cajaId, empresaId, ref msg);
            if (caja == null) return 0;
            // The expected balance comes from the caller, not from the row just read, so the
            // stored difference is measured against what the form loaded.
            decimal diferencia = saldoFisico - saldoEsperado;

            // The closing row is written first, then the box is set to CERRADA with Balance 0,
            // which allows AperturarCaja again. The status label follows the sign of the
            // difference: 0 gives CUADRADO, -20 gives FALTANTE and 15 gives SOBRANTE.
            return Transaccion(ref msg, () =>
            {
                int id = SiguienteId("TCAJA_CHICA_CIERRES", "Cierre_Id", empresaId);
                Ejecutar(@"INSERT INTO TCAJA_CHICA_CIERRES (Cierre_Id, Empresa_Id, Oficina_Id, Caja_Chica_Id, Fecha, Realizado_Por, Monto_Autorizado,
                               Monto_Esperado, Monto_Fisico, Diferencia, Estatus, Observaciones, Adicionado_Por, Fecha_Adicionado, EsNulo)
                           VALUES (@Id, @EmpresaId, @OficinaId, @CajaId, GETDATE(), @Usuario, @Autorizado,
                               @Esperado, @Fisico, @Diferencia, @Estatus, @Obs, @Usuario, GETDATE(), 0)",
                    ("@Id", id), ("@EmpresaId", empresaId), ("@OficinaId", oficinaId), ("@CajaId", cajaId), ("@Usuario", Usuario),
                    ("@Autorizado", caja["Monto_Autorizado"]), ("@Esperado", saldoEsperado), ("@Fisico", saldoFisico), ("@Diferencia", diferencia),
                    ("@Estatus", diferencia == 0 ? "CUADRADO" : diferencia < 0 ? "FALTANTE" : "SOBRANTE"), ("@Obs", obs));
                Ejecutar(@"UPDATE TCAJA_CHICA SET Estatus = 'CERRADA', Balance = 0, Fecha_Cierre = GETDATE(),
                               Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                           WHERE Caja_Chica_Id = @CajaId AND Empresa_Id = @EmpresaId",
                    ("@Usuario", Usuario), ("@CajaId", cajaId), ("@EmpresaId", empresaId));
                return id;
            });
        }

        /// <summary>
        /// Repone fondos a una caja ABIERTA desde una cuenta bancaria: suma el monto al balance y
        /// registra un movimiento de ingreso. Devuelve el Id de la reposición.
        /// </summary>
        public int RegistrarReposicion(int cajaId, decimal monto, int cuentaBancoId, string numTransferencia, string obs, ref string msg, int empresaId, int oficinaId)
        {
            DataRow? caja = LeerCajaAbierta(cajaId, empresaId, ref msg);
            if (caja == null) return 0;
            if (monto <= 0)
            {
                msg = "El monto a reponer debe ser mayor a cero.";
                return 0;
            }

            // The balance goes up first, then an INGRESO movement is inserted with the transfer
            // number in its invoice-reference field. Last comes the replenishment row, linked to
            // that movement through @MovId. A cuentaBancoId of zero or less is stored as null.
            return Transaccion(ref msg, () =>
            {
                AjustarBalance(cajaId, empresaId, monto);
                int movId = InsertarMovimiento(caja, empresaId, oficinaId, 0, "REPOSICION DE CAJA CHICA", "REPOSICION", "INGRESO",
                    DateTime.Now, monto, 0, null, null, numTransferencia, obs);
                int id = SiguienteId("TCAJA_CHICA_REPOSICIONES", "Reposicion_Id", empresaId);
                Ejecutar(@"INSERT INTO TCAJA_CHICA_REPOSICIONES (Reposicion_Id, Empresa_Id, Oficina_Id, Caja_Chica_Id, Fecha, Monto_Reposicion,
                               Cuenta_Banco_Id, Numero_Transferencia, Observaciones, Movimiento_Id, Adicionado_Por, Fecha_Adicionado, EsNulo)
                           VALUES (@Id, @EmpresaId, @OficinaId, @CajaId, GETDATE(), @Monto, @CuentaId, @Transferencia, @Obs, @MovId, @Usuario, GETDATE(), 0)",
                    ("@Id", id), ("@EmpresaId", empresaId), ("@OficinaId", oficinaId), ("@CajaId", cajaId), ("@Monto", monto),
                    ("@CuentaId", cuentaBancoId > 0 ? cuentaBancoId : null), ("@Transferencia", numTransferencia), ("@Obs", obs),
                    ("@MovId", movId), ("@Usuario", Usuario));
                return id;
            });
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// Empty when the connection is not a DataDB, and in that case the audit columns get an
        /// empty user.
        /// </summary>
        private string Usuario => (_db as DataDB)?.NOMBRE_USUARIO ?? "";

        /// <summary>
        /// The message is only written when no row is found, so on success the caller's msg is left
        /// as it was.
        /// </summary>
        private DataRow? LeerCaja(int cajaId, int empresaId, ref string msg)
        {
            DataTable dt = GetCajaChicaById(cajaId, empresaId);
            if (dt.Rows.Count > 0) return dt.Rows[0];
            msg = "Debe seleccionar una Caja Chica válida.";
            return null;
        }

        /// <summary>
        /// La caja, solo si existe y está ABIERTA; si no, deja la razón en msg.
        /// </summary>
        private DataRow? LeerCajaAbierta(int cajaId, int empresaId, ref string msg)
        {
            DataRow? caja = LeerCaja(cajaId, empresaId, ref msg);
            if (caja != null && Convert.ToString(caja["Estatus"]) != "ABIERTA")
            {
                msg = "La Caja Chica '" + caja["Nombre"] + "' no está abierta. Debe aperturarla primero.";
                return null;
            }
            return caja;
        }

        /// <summary>
        /// The change is applied in SQL as Balance + delta, so it adds to the stored value rather
        /// than writing back a value read earlier. Negative deltas are expenses and positive ones
        /// are replenishments.
        /// </summary>
        private void AjustarBalance(int cajaId, int empresaId, decimal delta)
        {
            Ejecutar(@"UPDATE TCAJA_CHICA SET Balance = Balance + @Delta, Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
                       WHERE Caja_Chica_Id = @CajaId AND Empresa_Id = @EmpresaId",
                ("@Delta", delta), ("@Usuario", Usuario), ("@CajaId", cajaId), ("@EmpresaId", empresaId));
        }

        /// <summary>
        /// The row is always inserted with status APLICADO and Total = monto + itbis. The box Id
        /// and name are copied from the caja row. The concepto parameter fills the free-text
        /// Concepto column, while conceptoNombre and conceptoTipo come from the concept.
        /// </summary>
        private int InsertarMovimiento(DataRow caja, int empresaId, int oficinaId, int conceptoId, string conceptoNombre, string conceptoTipo,
            string tipoMovimiento, DateTime fecha, decimal monto, decimal itbis, int? entidadId, string? proveedor, string? facturaRef,
            string? concepto, string? ncf = null)
        {
            int id = SiguienteId("TCAJA_CHICA_MOVIMIENTOS", "Movimiento_Id", empresaId);
            Ejecutar(@"INSERT INTO TCAJA_CHICA_MOVIMIENTOS (Movimiento_Id, Empresa_Id, Oficina_Id, Caja_Chica_Id, Caja_Chica_Nombre, Concepto_Id,
                           Concepto_Nombre, Concepto_Tipo, Fecha, Monto, Itbis, Total, Tipo_Movimiento, Entidad_Id, Proveedor_Nombre,
                           Factura_Referencia, NCF, Concepto, Estatus, Adicionado_Por, Fecha_Adicionado, EsNulo)
                       VALUES (@Id, @EmpresaId, @OficinaId, @CajaId, @CajaNombre, @ConceptoId, @ConceptoNombre, @ConceptoTipo, @Fecha,
                           @Monto, @Itbis, @Total, @TipoMov, @EntidadId, @Proveedor, @FacturaRef, @NCF, @Concepto, 'APLICADO', @Usuario, GETDATE(), 0)",
                ("@Id", id), ("@EmpresaId", empresaId), ("@OficinaId", oficinaId), ("@CajaId", caja["Caja_Chica_Id"]), ("@CajaNombre", caja["Nombre"]),
                ("@ConceptoId", conceptoId), ("@ConceptoNombre", conceptoNombre), ("@ConceptoTipo", conceptoTipo), ("@Fecha", fecha),
                ("@Monto", monto), ("@Itbis", itbis), ("@Total", monto + itbis), ("@TipoMov", tipoMovimiento), ("@EntidadId", entidadId),
                ("@Proveedor", proveedor), ("@FacturaRef", facturaRef), ("@NCF", ncf), ("@Concepto", concepto), ("@Usuario", Usuario));
            return id;
        }

        /// <summary>
        /// Siguiente Id de negocio de la tabla para la empresa (MAX + 1).
        /// </summary>
        private int SiguienteId(string tabla, string campo, int empresaId)
        {
            // Ids are scoped per company because MAX is filtered by Empresa_Id: a company with no
            // rows gets 1, and one whose highest Id is 41 gets 42. The table and column names are
            // built into the text, since they cannot be SQL parameters.
            DataTable dt = Consultar($"SELECT ISNULL(MAX({campo}), 0) + 1 FROM {tabla} WHERE Empresa_Id = @EmpresaId", ("@EmpresaId", empresaId));
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Ejecuta la operación dentro de una transacción; un error la revierte y vuelve en msg.
        /// </summary>
        private int Transaccion(ref string msg, Func<int> operacion)
        {
            // The caller's operation runs between start and commit, and any exception cancels the
            // transaction and returns -1 with the error text in msg.
            try
            {
                _db.IniciarTransaccion();
                int id = operacion();
                _db.ConfirmarTransaccion();
                return id;
            }
            catch (Exception ex)
            {
                _db.CancelarTransaccion();
                msg = ex.Message;
                return -1;
            }
        }

        private DataTable Consultar(string sql, params (string Nombre, object? Valor)[] parametros)
        {
            // A null result becomes an empty table, so callers can test Rows.Count without a null
            // check.
            return _db.GetSQL(sql, Parametros(parametros)) ?? new DataTable();
        }

        private int Ejecutar(string sql, params (string Nombre, object? Valor)[] parametros)
        {
            return _db.EjecutarSQL(sql, Parametros(parametros));
        }

        /// <summary>
        /// Turns the name/value tuples into Parametro objects in the same order, and null values
        /// are passed through as they are.
        /// </summary>
        private static List<Parametro> Parametros((string Nombre, object? Valor)[] parametros)
        {
            var lista = new List<Parametro>();
            foreach (var (nombre, valor) in parametros) lista.Add(new Parametro(nombre, valor));
            return lista;
        }

        #endregion
    }
}
