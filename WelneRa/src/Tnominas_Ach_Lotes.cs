/*
 * Holds the header of one ACH batch. Its detail lines are kept in Detalles, a list of
 * Tnominas_Ach_Detalle that share its Lote_ACH_Id field name. The list starts empty on each new
 * instance, so it is not null unless a caller sets it that way. Cantidad_Registros and Monto_Total
 * are plain stored values and are not recomputed from Detalles.
 */
using System;
using System.Collections.Generic;

using WelneRa;

namespace WelneRa
{
    /// <summary>
    /// Representa la cabecera de un lote bancario (ACH) que agrupa múltiples transacciones 
    /// de dispersión de nómina.
    /// </summary>
    public class Tnominas_Ach_Lotes
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public int Lote_ACH_Id { get; set; }
        public int Nomina_Id { get; set; }
        public int Banco_Origen_Id { get; set; }
        public string Numero_Cuenta_Origen { get; set; } = string.Empty;
        public DateTime Fecha_Generacion { get; set; } = DateTime.Now;
        /// <summary>
        /// Fecha_Efectiva_Pago defaults to today's date at midnight, while Fecha_Generacion takes
        /// the full local time.
        /// </summary>
        public DateTime Fecha_Efectiva_Pago { get; set; } = DateTime.Today;
        public int Cantidad_Registros { get; set; }
        public int Secuencia_Lote { get; set; } = 1;
        public decimal Monto_Total { get; set; } = 0.00m;
        public string Nombre_Archivo { get; set; } = string.Empty;
        public string Ruta_Archivo { get; set; }
        public string Estatus { get; set; } = "GENERADO";

        // Campos de Auditoría
        public bool EsActivo { get; set; } = true;
        public string Usuario_Creacion { get; set; } = "SISTEMA";
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
        public string Usuario_Modificacion { get; set; }
        public DateTime? Fecha_Modificacion { get; set; }

        // Propiedad de navegación
        public List<Tnominas_Ach_Detalle> Detalles { get; set; } = new List<Tnominas_Ach_Detalle>();
    }
}
