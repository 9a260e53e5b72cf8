using System.Collections.Generic;
using System.Data;

namespace VelreFenDAL.Interfaces
{
    /// <summary>
    /// Operaciones de acceso a datos que usan las capas de negocio. Las consultas devuelven una
    /// tabla vacía cuando no hay filas; los errores de SQL Server llegan como SqlException.
    /// </summary>
    public interface IDataBD
    {
        #region Consultas y sentencias

        /// <summary>Ejecuta una consulta y devuelve su primer resultado.</summary>
        DataTable GetSQL(string sql);

        /// <summary>Ejecuta una consulta con parámetros y devuelve su primer resultado.</summary>
        DataTable GetSQL(string sql, List<Parametro> parametros);

        /// <summary>Ejecuta una sentencia (o un lote) y devuelve las filas afectadas.</summary>
        int EjecutarSQL(string sql, List<Parametro> parametros);

        /// <summary>
        /// SELECT [TOP n] * FROM tabla WHERE 1=1 seguido de los filtros ("And …", "Order By …").
        /// Un top de 0 o menos trae todas las filas.
        /// </summary>
        DataTable GetAll(string tabla, int top = -1, List<string> wheres = null);

        /// <summary>Filas de la tabla o vista cuyo campoId es igual a id.</summary>
        DataTable GetById(string tabla, string id, string campoId);

        #endregion

        #region Procedimientos almacenados

        /// <summary>
        /// Ejecuta el procedimiento y devuelve su valor de RETURN: negativo indica falla (los
        /// mensajes quedan en TSISTEMA_MENSAJES_ERRORES por IdentificadorTemp).
        /// </summary>
        int EjecutarSP(string sp, List<Parametro> parametros);

        /// <summary>Ejecuta el procedimiento y devuelve su primer resultado.</summary>
        DataTable GetFromSP(string sp, string tabla, List<Parametro> parametros);

        /// <summary>Borra las filas de IdentificadorTemp de la tabla de detalle (si se indica) y de la principal.</summary>
        void LimpiarTemporal(string tabla, string tablaDetalle, string temporalId);

        #endregion

        #region Transacción

        /// <summary>Abre la transacción de la instancia; las llamadas siguientes se unen a ella.</summary>
        void IniciarTransaccion();

        /// <summary>Confirma la transacción abierta (nada si no hay una).</summary>
        void ConfirmarTransaccion();

        /// <summary>Revierte la transacción abierta (nada si no hay una).</summary>
        void CancelarTransaccion();

        #endregion

        #region Seguridad y variables del sistema

        /// <summary>Opciones de menú y derechos del usuario en la empresa actual.</summary>
        DataTable GetOpcionesUsuario(string usuario);

        /// <summary>Valor de TSISTEMA_VARIABLES (empresa, luego global) o el valor por defecto.</summary>
        string GetValorVariableAsString(string variable, string valorPorDefecto, int empresaId);

        /// <summary>Valor entero de TSISTEMA_VARIABLES o el valor por defecto.</summary>
        int GetValorVariableAsInt(string variable, int valorPorDefecto, int empresaId);

        /// <summary>true cuando la variable vale 1, TRUE, SI, S o YES.</summary>
        bool GetValorVariableAsBool(string variable, int empresaId);

        #endregion
    }
}
