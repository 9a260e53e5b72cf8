/*
 * Holds two plain data carriers with no logic: one describes the user's active cash register
 * context, the other carries a request to cancel a receipt.
 */
#region Using Directives
using Microsoft.Data.SqlClient;
using VelreFenDAL;
using System;
#endregion

namespace IxteTro.AdministracionEmpresas
{
    /// <summary>
    /// Modelo estructurado del contexto de caja activa del usuario.
    /// </summary>
    public class ContextoCajaPagoDTO
    {
        /// <summary>
        /// Starts false, so a new instance counts as invalid until something sets it; string fields
        /// start empty rather than null.
        /// </summary>
        public bool EsValido { get; set; }
        public string Mensaje { get; set; } = string.Empty;

        public int EmpresaAdminId { get; set; }
        public string EmpresaAdminNombre { get; set; } = string.Empty;

        public int OficinaId { get; set; }
        public string OficinaNombre { get; set; } = string.Empty;

        public int CajaId { get; set; }
        public string CajaNombre { get; set; } = string.Empty;

        public int AperturaCajaNo { get; set; }
        /// <summary>
        /// Stays null until a value is assigned.
        /// </summary>
        public DateTime? FechaApertura { get; set; }

        public string Usuario { get; set; } = string.Empty;
        public string NombreCompletoUsuario { get; set; } = string.Empty;
    }

    /// <summary>
    /// DTO para solicitar la anulacion de un recibo.
    /// </summary>
    public class AnulacionPagoDTO
    {
        public int EmpresaId { get; set; }
        public int ReciboId { get; set; }
        /// <summary>
        /// Optional, unlike ReciboId; null unless the caller supplies an invoice.
        /// </summary>
        public long? FacturaId { get; set; }
        /// <summary>
        /// Falls back to 1 when the caller sets no reason.
        /// </summary>
        public int MotivoId { get; set; } = 1;
        public string Comentario { get; set; } = string.Empty;
        /// <summary>
        /// Falls back to "SYS" when no user is given.
        /// </summary>
        public string Usuario { get; set; } = "SYS";
    }
}
