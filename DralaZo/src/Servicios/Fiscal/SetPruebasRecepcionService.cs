/*
 * Data holders for a DGII reception test set. ItemSetPruebaDGII carries one spreadsheet row: its
 * group and test case, e-CF fields, DGII response fields (TrackId, security code, query URL), and
 * send-tracking state. RawRowData keeps the original cell values under case-insensitive column
 * names. ResultadoEnvioItem is the outcome of sending one item.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using ClosedXML.Excel;
using IxteTro.DGII;
using VelreFenDAL;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Types;
using UtilityTools.Extensions.ObjectExtensions;

namespace DralaZo.Servicios.Fiscal
{
    public class ItemSetPruebaDGII
    {
        public int Numero { get; set; }
        public int OrdenGrupo { get; set; }
        public string GrupoEtapa { get; set; }
        public string CasoPrueba { get; set; }
        public int TipoeCF { get; set; }
        public string TipoDescripcion { get; set; }
        public string ENCF { get; set; }
        public string RNCComprador { get; set; }
        public string RazonSocialComprador { get; set; }
        public decimal MontoTotal { get; set; }
        public string NCFModificado { get; set; }
        public string FechaNCFModificado { get; set; }
        public string TrackId { get; set; }
        public string CodigoSeguridad { get; set; }
        public string MensajeRespuesta { get; set; }
        public string UrlConsulta { get; set; }

        // Campos de seguimiento y resultado en ejecucion
        public string EstadoEnvio { get; set; } = "Pendiente";
        /// <summary>
        /// Defaults to "ESTANDAR" until it is set otherwise.
        /// </summary>
        public string ModoEnvio { get; set; } = "ESTANDAR";

        // Diccionario de datos original de la fila del Excel para construccion dinamica
        public Dictionary<string, string> RawRowData { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Carries the same response fields as the item, plus success and status code, for a single
    /// send.
    /// </summary>
    public class ResultadoEnvioItem
    {
        public bool Exito { get; set; }
        public string Estado { get; set; }
        public string TrackId { get; set; }
        public string CodigoSeguridad { get; set; }
        public string Mensaje { get; set; }
        public string UrlConsulta { get; set; }
        public int StatusCode { get; set; }
    }
}
