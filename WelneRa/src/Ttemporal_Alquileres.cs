/*
 * Holds one flat record as public get/set auto-properties with no methods, checks or computed
 * values, so every total, balance and status is only what a caller assigns. Strings not marked
 * nullable start as empty text or a fixed word, so a fresh instance never holds null in them.
 * Non-nullable numbers and dates start at zero or DateTime.MinValue, apart from Tasa_Cambio, which
 * starts at 1. Nullable members start as null, which stays distinct from zero or empty text.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Alquileres
    {
        public int Unico { get; set; }
        public int Alquiler_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Numero { get; set; } = string.Empty;
        public DateTime Fecha_Inicio { get; set; }
        public DateTime Fecha_Fin { get; set; }
        public DateTime? Fecha_Devolucion_Real { get; set; }
        public int Entidad_Id { get; set; }
        public string Nombre_Cliente { get; set; } = string.Empty;
        public string? CedulaRNC { get; set; }
        public string? Telefonos { get; set; }
        public string? Direccion { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// Starts as the text "Borrador"; since it is a free string, any other value is accepted
        /// without checking.
        /// </summary>
        public string Estado_Id { get; set; } = "Borrador";
        public string Tipo_Alquiler { get; set; } = "General";
        /// <summary>
        /// Duracion_Dias and Duracion_Horas are stored values, not computed from Fecha_Inicio and
        /// Fecha_Fin, so changing the dates leaves them as they were.
        /// </summary>
        public decimal Duracion_Dias { get; set; }
        public decimal Duracion_Horas { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Total_Itbis { get; set; }
        public decimal Total_Descuento { get; set; }
        public decimal Total_Cargos_Adicionales { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Moneda starts as "DOP" and Tasa_Cambio as 1; nothing here ties the two together, so
        /// changing one leaves the other unchanged.
        /// </summary>
        public string Moneda { get; set; } = "DOP";
        public decimal Tasa_Cambio { get; set; } = 1;
        public decimal Total_Deposito_Requerido { get; set; }
        public decimal Total_Deposito_Recibido { get; set; }
        public decimal Total_Deposito_Retenido { get; set; }
        public decimal Total_Deposito_Devuelto { get; set; }
        /// <summary>
        /// Stored, not derived: it does not follow changes to Total or to the Total_Deposito_*
        /// members.
        /// </summary>
        public decimal Saldo_Pendiente { get; set; }
        public int? Contrato_Template_Id { get; set; }
        public string? Contrato_Texto_Congelado { get; set; }
        public bool Contrato_Aceptado { get; set; }
        public DateTime? Fecha_Aceptacion_Contrato { get; set; }
        /// <summary>
        /// Kept as a string, not bytes, and a null value stays distinct from empty text.
        /// </summary>
        public string? Firma_Digital_Base64 { get; set; }
        public string? Firma_Nombre { get; set; }
        public string? Firma_Identificacion { get; set; }
        public int? Factura_Id { get; set; }
        public int? Factura_Liquidacion_Id { get; set; }
        public int? Caja_Id { get; set; }
        public int? Vendedor_Id { get; set; }
        public string? Usuario_Entrega { get; set; }
        public DateTime? Fecha_Entrega { get; set; }
        public string? Usuario_Recibe { get; set; }
        public DateTime? Fecha_Recepcion { get; set; }
        public string? Observaciones { get; set; }
        public string Usuario_Crea { get; set; } = string.Empty;
        public bool EsNulo { get; set; }
        public string Adicionado_Por { get; set; } = string.Empty;
        public DateTime Fecha_Adicionado { get; set; }
        public string IdSession { get; set; } = string.Empty;
    }
}
