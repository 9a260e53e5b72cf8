/*
 * Business logic for human resources: it lists a company's active employees for a picker and
 * registers an employee loan together with its installment schedule. Both operations use one
 * IDataBD that is held for the life of the object. Loan registration opens a transaction on that
 * object and computes the next loan id for the company. It then inserts the loan header and one
 * row per installment, and commits only when every step succeeds. Any exception rolls the work
 * back and is reported through the ref error string instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL.Interfaces;
using VelreFenDAL;
using VelreFenDAL.Logging;
using WelneRa;

namespace IxteTro
{
    /// <summary>
    /// Capa de Lógica de Negocios de Gestión Humana: colaboradores activos y préstamos a empleados
    /// con su tabla de amortización (TRRHH_PRESTAMOS_EMPLEADOS / _CUOTAS).
    /// </summary>
    public class GestionHumanaBLL
    {
        private readonly IDataBD _db;

        public GestionHumanaBLL(IDataBD? db = null)
        {
            // When the caller passes no IDataBD, a DataDB is created here, so every method below
            // has a non-null _db.
            _db = db ?? new DataDB("");
        }

        #region Colaboradores

        /// <summary>
        /// Lista los colaboradores activos de la empresa para un combo.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa en sesión.</param>
        /// <returns>DataTable con Empleado_Id y NombreCompleto (nombres y apellidos).</returns>
        public DataTable ObtenerEmpleadosActivosCombo(int empresaId)
        {
            // ISNULL turns a missing first or last name into an empty string, and LTRIM/RTRIM
            // remove the joining space. A row with only Nombres yields just that name, and a row
            // with neither yields an empty string.
            const string sql = @"
                SELECT Empleado_Id, LTRIM(RTRIM(ISNULL(Nombres, '') + ' ' + ISNULL(Apellidos, ''))) AS NombreCompleto
                FROM TRRHH_EMPLEADOS WITH (NOLOCK)
                WHERE Empresa_Id = @EmpresaId AND EsActivo = 1
                ORDER BY Nombres, Apellidos";

            // A null result from GetSQL is replaced by an empty table, so callers binding a combo
            // never receive null.
            return _db.GetSQL(sql, new List<Parametro> { new Parametro("@EmpresaId", empresaId) }) ?? new DataTable();
        }

        #endregion

        #region Préstamos a empleados

        /// <summary>
        /// Registra el préstamo y genera su tabla de amortización en una sola transacción. Cada cuota
        /// vale Monto_Cuota (todo capital: la tasa se guarda pero no se aplica) y vence cada quince
        /// días o cada mes según Frecuencia_Descuento, a partir de Fecha_Primer_Descuento.
        /// </summary>
        /// <param name="prestamo">Préstamo a registrar; recibe el Prestamo_Id asignado y sus Cuotas.</param>
        /// <param name="error">Mensaje de salida cuando el registro falla.</param>
        /// <returns>True si quedó grabado.</returns>
        public bool RegistrarPrestamoEmpleado(Trrhh_Prestamos_Empleados prestamo, ref string error)
        {
            try
            {
                // The transaction lives on _db, so the id query and every insert below go through
                // it, and nothing is committed until ConfirmarTransaccion.
                _db.IniciarTransaccion();

                // Loan ids are numbered per company as MAX + 1 over that company's rows, and
                // ISNULL makes the first loan 1. For example, a company whose highest Prestamo_Id
                // is 7 gets 8.
                DataTable dtId = _db.GetSQL("SELECT ISNULL(MAX(Prestamo_Id), 0) + 1 FROM TRRHH_PRESTAMOS_EMPLEADOS WHERE Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@EmpresaId", prestamo.Empresa_Id) });
                // The id is written back onto prestamo because the header insert and every
                // installment use it.
                prestamo.Prestamo_Id = Convert.ToInt32(dtId.Rows[0][0]);
                // A new loan starts out owing its full approved amount, and any Balance_Pendiente
                // set by the caller is overwritten.
                prestamo.Balance_Pendiente = prestamo.Monto_Aprobado;

                _db.EjecutarSQL(@"
                    INSERT INTO TRRHH_PRESTAMOS_EMPLEADOS (Prestamo_Id, Empresa_Id, Empleado_Id, Tipo_Prestamo, Fecha_Solicitud, Monto_Aprobado,
                        Tasa_Interes_Anual, Cantidad_Cuotas, Monto_Cuota, Balance_Pendiente, Total_Pagado, Frecuencia_Descuento,
                        Fecha_Primer_Descuento, Estatus, Observaciones, EsActivo, Usuario_Creacion, Fecha_Creacion)
                    VALUES (@Prestamo_Id, @Empresa_Id, @Empleado_Id, @Tipo_Prestamo, @Fecha_Solicitud, @Monto_Aprobado,
                        @Tasa_Interes_Anual, @Cantidad_Cuotas, @Monto_Cuota, @Balance_Pendiente, @Total_Pagado, @Frecuencia_Descuento,
                        @Fecha_Primer_Descuento, @Estatus, @Observaciones, @EsActivo, @Usuario_Creacion, @Fecha_Creacion)",
                    new List<Parametro>
                    {
                        new Parametro("@Prestamo_Id", prestamo.Prestamo_Id),
                        new Parametro("@Empresa_Id", prestamo.Empresa_Id),
                        new Parametro("@Empleado_Id", prestamo.Empleado_Id),
                        new Parametro("@Tipo_Prestamo", prestamo.Tipo_Prestamo),
                        new Parametro("@Fecha_Solicitud", prestamo.Fecha_Solicitud),
                        new Parametro("@Monto_Aprobado", prestamo.Monto_Aprobado),
                        new Parametro("@Tasa_Interes_Anual", prestamo.Tasa_Interes_Anual),
                        new Parametro("@Cantidad_Cuotas", prestamo.Cantidad_Cuotas),
                        new Parametro("@Monto_Cuota", prestamo.Monto_Cuota),
                        new Parametro("@Balance_Pendiente", prestamo.Balance_Pendiente),
                        new Parametro("@Total_Pagado", prestamo.Total_Pagado),
                        new Parametro("@Frecuencia_Descuento", prestamo.Frecuencia_Descuento),
                        new Parametro("@Fecha_Primer_Descuento", prestamo.Fecha_Primer_Descuento),
                        new Parametro("@Estatus", prestamo.Estatus),
                        new Parametro("@Observaciones", prestamo.Observaciones),
                        new Parametro("@EsActivo", prestamo.EsActivo),
                        new Parametro("@Usuario_Creacion", prestamo.Usuario_Creacion),
                        new Parametro("@Fecha_Creacion", prestamo.Fecha_Creacion)
                    });

                // Clearing first keeps Cuotas equal to the rows inserted by this call, even if the
                // same object was passed in before.
                prestamo.Cuotas.Clear();
                // The loop runs Cantidad_Cuotas times. A count of zero or less inserts no
                // installments, yet the header is still saved. The schedule totals Monto_Cuota ×
                // Cantidad_Cuotas (12 × 5,000 = 60,000), while Monto_Aprobado only feeds
                // Balance_Pendiente.
                for (int n = 1; n <= prestamo.Cantidad_Cuotas; n++)
                {
                    // Only the exact string MENSUAL gives monthly steps, and any other value gives
                    // 15-day steps. With 3 installments, monthly due dates fall at +0, +1 and +2
                    // months, and 15-day ones at +0, +15 and +30 days. AddMonths clamps to the
                    // last day of the month, so a start on day 31 lands on day 30 in a 30-day
                    // month.
                    var cuota = new Trrhh_Prestamos_Empleados_Cuotas
                    {
                        Prestamo_Id = prestamo.Prestamo_Id,
                        Empresa_Id = prestamo.Empresa_Id,
                        Numero_Cuota = n,
                        Fecha_Vencimiento = prestamo.Frecuencia_Descuento == "MENSUAL"
                            ? prestamo.Fecha_Primer_Descuento.AddMonths(n - 1)
                            : prestamo.Fecha_Primer_Descuento.AddDays(15 * (n - 1)),
                        Monto_Capital = prestamo.Monto_Cuota,
                        Monto_Interes = 0m,
                        Monto_Cuota = prestamo.Monto_Cuota,
                        Usuario_Creacion = prestamo.Usuario_Creacion
                    };
                    // Each installment is added to the list before its insert, so after a failure
                    // prestamo.Cuotas can hold installments whose rows were rolled back.
                    prestamo.Cuotas.Add(cuota);

                    // Estatus and Fecha_Creacion are not set in the initializer above, so they
                    // carry the defaults of Trrhh_Prestamos_Empleados_Cuotas. Monto_Pagado is
                    // always inserted as 0.
                    _db.EjecutarSQL(@"
                        INSERT INTO TRRHH_PRESTAMOS_EMPLEADOS_CUOTAS (Prestamo_Id, Empresa_Id, Numero_Cuota, Fecha_Vencimiento, Monto_Capital,
                            Monto_Interes, Monto_Cuota, Estatus, Monto_Pagado, Usuario_Creacion, Fecha_Creacion)
                        VALUES (@Prestamo_Id, @Empresa_Id, @Numero_Cuota, @Fecha_Vencimiento, @Monto_Capital,
                            @Monto_Interes, @Monto_Cuota, @Estatus, 0, @Usuario_Creacion, @Fecha_Creacion)",
                        new List<Parametro>
                        {
                            new Parametro("@Prestamo_Id", cuota.Prestamo_Id),
                            new Parametro("@Empresa_Id", cuota.Empresa_Id),
                            new Parametro("@Numero_Cuota", cuota.Numero_Cuota),
                            new Parametro("@Fecha_Vencimiento", cuota.Fecha_Vencimiento),
                            new Parametro("@Monto_Capital", cuota.Monto_Capital),
                            new Parametro("@Monto_Interes", cuota.Monto_Interes),
                            new Parametro("@Monto_Cuota", cuota.Monto_Cuota),
                            new Parametro("@Estatus", cuota.Estatus),
                            new Parametro("@Usuario_Creacion", cuota.Usuario_Creacion),
                            new Parametro("@Fecha_Creacion", cuota.Fecha_Creacion)
                        });
                }

                _db.ConfirmarTransaccion();
                return true;
            }
            catch (Exception ex)
            {
                // This rolls back the header and any installments already inserted, while prestamo
                // keeps the Prestamo_Id it was given.
                _db.CancelarTransaccion();
                ERPLogger.LogError(ex, "GestionHumanaBLL.RegistrarPrestamoEmpleado", prestamo.Usuario_Creacion, prestamo.Empresa_Id);
                // Callers learn of a failure only through the false result and this message.
                error = ex.Message;
                return false;
            }
        }

        #endregion
    }
}
