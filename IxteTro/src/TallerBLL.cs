using System;
using System.Collections.Generic;
using System.Data;
using VelreFenDAL.Interfaces;
using VelreFenDAL;
using WelneRa;

namespace IxteTro
{
    /// <summary>
    /// Capa de Lógica de Negocios para el Módulo de Taller Mecánico.
    /// Nombres de tablas SQL explícitos y descriptivos.
    /// </summary>
    public class TallerBLL
    {
        private readonly IDataBD _db;

        /// <summary>
        /// Estatus bloqueados para nuevos gastos o modificaciones.
        /// Incluye variantes masculinas y femeninas de cada estado.
        /// </summary>
        public static readonly string[] EstadosBloqueadosParaGastos = new[]
        {
            "ENTREGADO", "ENTREGADA", "DEVUELTO SIN REPARAR", "CERRADA", 
            "CANCELADO", "CANCELADA", "FACTURADA", "ANULADA"
        };

        public TallerBLL(IDataBD? db = null)
        {
            _db = db ?? new DataDB("");
        }

        // ─────────────────────────────────────────────────────────────────
        // GESTIÓN DE GASTOS DE RECEPCIÓN (TTALLER_GASTOS)
        // ─────────────────────────────────────────────────────────────────

        /// <summary>
        /// Obtiene el historial de gastos asociados a una recepción de taller.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa en sesión.</param>
        /// <param name="recepcionId">Identificador de la recepción del taller (Folio de recepción).</param>
        /// <returns>DataTable con Fecha, Concepto y SubTotal.</returns>
        public DataTable ObtenerGastosRecepcion(int empresaId, string recepcionId)
        {
            if (empresaId <= 0)
                throw new ArgumentException("El identificador de empresa debe ser mayor a cero.", nameof(empresaId));

            // A blank id returns an empty table with the same Fecha, Concepto and SubTotal
            // columns, so binding and CalcularTotalGastos work unchanged.
            if (string.IsNullOrWhiteSpace(recepcionId))
                return CrearTablaGastosVacia();

            // Only rows whose EsNulo is 0 or null are listed.
            const string sql = @"
                SELECT Fecha, Concepto, SubTotal 
                FROM TTALLER_GASTOS WITH (NOLOCK)
                WHERE Taller_Recepcion_id = @TallerRecepcionId 
                  AND Empresa_Id = @EmpresaId 
                  AND ISNULL(EsNulo, 0) = 0 
                ORDER BY Fecha";

            var parametros = new List<Parametro>
            {
                new Parametro("@TallerRecepcionId", recepcionId.Trim()),
                new Parametro("@EmpresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros) ?? CrearTablaGastosVacia();
        }

        /// <summary>
        /// Calcula y consolida el monto total sumando los valores en la columna SubTotal.
        /// </summary>
        /// <param name="dtGastos">DataTable con los gastos.</param>
        /// <returns>Decimal con la sumatoria exacta redondeada a 2 decimales.</returns>
        public decimal CalcularTotalGastos(DataTable dtGastos)
        {
            if (dtGastos == null || dtGastos.Rows.Count == 0)
                return 0m;

            if (!dtGastos.Columns.Contains("SubTotal"))
                return 0m;

            decimal total = 0m;
            foreach (DataRow row in dtGastos.Rows)
            {
                // Parsing uses the current culture. A value that does not parse is skipped and
                // adds nothing.
                if (row["SubTotal"] != DBNull.Value && decimal.TryParse(row["SubTotal"].ToString(), out decimal valor))
                {
                    total += valor;
                }
            }
            // Math.Round on a decimal rounds half to even, so a sum of 10.125 becomes 10.12 and
            // 10.135 becomes 10.14.
            return Math.Round(total, 2);
        }

        // ─────────────────────────────────────────────────────────────────
        // CONSULTAS DE CATÁLOGO
        // ─────────────────────────────────────────────────────────────────

        /// <summary>
        /// Busca un producto utilizando código interno, código de barras o referencia.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <param name="codigo">Código a buscar.</param>
        /// <returns>DataTable con el resultado (hasta 2 registros para detectar duplicados).</returns>
        public DataTable BuscarProductoParaGasto(int empresaId, string codigo)
        {
            if (empresaId <= 0)
                throw new ArgumentException("El identificador de empresa debe ser mayor a cero.", nameof(empresaId));

            if (string.IsNullOrWhiteSpace(codigo))
                return new DataTable();

            // TOP 2 lets the caller tell a single match from an ambiguous one. The code is
            // compared against the id as text, the barcode and the reference, among active
            // products only.
            const string sql = @"
                SELECT TOP 2 * 
                FROM VCATEGORIA_PRODUCTOS WITH (NOLOCK)
                WHERE (CAST(Producto_Id AS VARCHAR(50)) = @code OR Codigo_Barra = @code OR Num_Refencia = @code) 
                  AND Empresa_Id = @EmpresaId 
                  AND EsActivo = 1";

            var parametros = new List<Parametro>
            {
                new Parametro("@code", codigo.Trim()),
                new Parametro("@EmpresaId", empresaId)
            };

            return _db.GetSQL(sql, parametros) ?? new DataTable();
        }

        // ─────────────────────────────────────────────────────────────────
        // VALIDACIONES DE GUARDA (Reglas de Estado)
        // ─────────────────────────────────────────────────────────────────

        /// <summary>
        /// Obtiene la información de estado de una recepción para determinar si aún permite gestionar gastos.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <param name="recepcionId">Identificador de la recepción del taller.</param>
        /// <returns>DataRow con el estado y factura ID, o null si no se encuentra.</returns>
        public DataRow? ObtenerEstadoRecepcionParaGasto(int empresaId, string recepcionId)
        {
            if (empresaId <= 0)
                throw new ArgumentException("El identificador de empresa debe ser mayor a cero.", nameof(empresaId));

            if (string.IsNullOrWhiteSpace(recepcionId))
                return null;

            // The LEFT JOIN keeps the reception even when its status is not found. The ISNULLs
            // mean none of the three columns comes back as DBNull.
            const string sql = @"
                SELECT TOP 1 
                    ISNULL(s.Nombre, '') AS Estatus_Nombre, 
                    ISNULL(r.Factura_Id, 0) AS Factura_Id, 
                    ISNULL(r.EsNulo, 0) AS EsNulo
                FROM dbo.TTALLER_RECEPCION r WITH (NOLOCK)
                LEFT JOIN dbo.TTALLER_ESTATUS s WITH (NOLOCK)
                    ON r.Estatus_Id = s.Estatus_Id 
                    AND r.Empresa_Id = s.Empresa_Id
                WHERE r.Taller_Recepcion_id = @recepcionId 
                  AND r.Empresa_Id = @empresaId";

            var parametros = new List<Parametro>
            {
                new Parametro("@recepcionId", recepcionId.Trim()),
                new Parametro("@empresaId", empresaId)
            };

            DataTable? dt = _db.GetSQL(sql, parametros);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];

            return null;
        }

        /// <summary>
        /// Verifica si la recepción cuenta con los privilegios para permitir la inserción o eliminación de gastos.
        /// </summary>
        /// <param name="empresaId">Identificador de la empresa.</param>
        /// <param name="recepcionId">Identificador de la recepción del taller.</param>
        /// <param name="mensajeError">Mensaje de salida si el bloqueo existe.</param>
        /// <returns>True si se permite, False si el estado actual lo impide.</returns>
        public bool ValidarPermiteModificarGastos(int empresaId, string recepcionId, out string mensajeError)
        {
            mensajeError = string.Empty;

            // A blank id is allowed rather than blocked.
            if (string.IsNullOrWhiteSpace(recepcionId))
                return true;

            DataRow? row = ObtenerEstadoRecepcionParaGasto(empresaId, recepcionId);
            if (row == null)
                return true; // No hallada, se permite

            bool esNulo = false;
            // bool.TryParse accepts only "True" or "False" text, in any case. Anything else leaves
            // esNulo false.
            if (row["EsNulo"] != DBNull.Value)
                bool.TryParse(row["EsNulo"].ToString(), out esNulo);

            // Checks run in a fixed order: voided, then invoiced, then status. Only the first
            // hit's message is returned.
            if (esNulo)
            {
                mensajeError = "No se pueden registrar ni modificar gastos en una orden de taller anulada. (JCH_0047)";
                return false;
            }

            int facturaId = 0;
            if (row["Factura_Id"] != DBNull.Value)
                int.TryParse(row["Factura_Id"].ToString(), out facturaId);

            // ISNULL turns a missing invoice into 0, so any positive Factura_Id marks the order as
            // invoiced.
            if (facturaId > 0)
            {
                mensajeError = "No se pueden registrar ni modificar gastos en una orden de taller que ya fue facturada. (JCH_0047)";
                return false;
            }

            string estatusNombre = row["Estatus_Nombre"]?.ToString()?.Trim()?.ToUpperInvariant() ?? "";
            if (EsEstadoBloqueadoParaGastos(estatusNombre))
            {
                // The message shows the trimmed, upper-case status.
                mensajeError = $"No se pueden registrar ni modificar gastos en una orden de taller en estado '{estatusNombre}'. (JCH_0047)";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Comprueba si un estado específico se encuentra dentro de la lista restringida de estados bloqueados.
        /// </summary>
        /// <param name="estatus">Nombre del estado.</param>
        /// <returns>True si el estado está bloqueado.</returns>
        public static bool EsEstadoBloqueadoParaGastos(string? estatus)
        {
            // A null or blank status is never blocked. This also covers a reception whose status
            // row is missing, because the query returns an empty name for it.
            if (string.IsNullOrWhiteSpace(estatus))
                return false;

            string normalizado = estatus.Trim().ToUpperInvariant();
            // The comparison is exact and ordinal after trimming and upper-casing, so every entry
            // in EstadosBloqueadosParaGastos must itself be upper-case and trimmed to ever match.
            return Array.Exists(EstadosBloqueadosParaGastos, e => e == normalizado);
        }

        /// <summary>
        /// Genera el esquema de la tabla local de gastos si ésta se mantuviera vacía.
        /// </summary>
        private static DataTable CrearTablaGastosVacia()
        {
            var dt = new DataTable("TTALLER_GASTOS");
            dt.Columns.Add("Fecha", typeof(DateTime));
            dt.Columns.Add("Concepto", typeof(string));
            dt.Columns.Add("SubTotal", typeof(decimal));
            return dt;
        }
    }
}
