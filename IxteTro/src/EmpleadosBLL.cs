using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro
{
    /// <summary>
    /// Consultas de empleados (TRRHH_EMPLEADOS) para las pantallas que asignan un responsable o
    /// supervisor.
    /// </summary>
    public class EmpleadosBLL
    {
        private readonly IDataBD _db;

        public EmpleadosBLL(IDataBD? db = null)
        {
            _db = db ?? DataDB.GetInstance("");
        }

        /// <summary>
        /// El empleado de la empresa cuyo código (Empleado_Id) o cédula (con o sin guiones ni
        /// espacios) es codigo; null si no hay ninguno.
        /// </summary>
        /// <param name="empresaId">Empresa de la sesión.</param>
        /// <param name="codigo">Código del empleado o cédula.</param>
        /// <returns>Fila con Empleado_Id, Nombres, Apellidos y Cedularnc.</returns>
        public DataRow? ObtenerEmpleadoPorCodigoOCedula(int empresaId, string codigo)
        {
            string valor = (codigo ?? "").Replace("-", "").Replace(" ", "").Trim();
            if (valor == "") return null;

            const string sql = @"
                SELECT TOP 1 Empleado_Id, Nombres, Apellidos, Cedularnc
                FROM TRRHH_EMPLEADOS WITH (NOLOCK)
                WHERE Empresa_Id = @EmpresaId
                  AND (CAST(Empleado_Id AS VARCHAR(20)) = @Codigo
                       OR REPLACE(REPLACE(Cedularnc, '-', ''), ' ', '') = @Codigo)";

            DataTable dt = _db.GetSQL(sql, new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@Codigo", valor)
            });
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
