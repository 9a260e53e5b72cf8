/*
 * Read model for a product's resolved pricing data, including its minimum authorised price. From
 * the list price and that minimum it derives the configured flag and the largest allowed discount,
 * both as an amount and as a percentage.
 */
using System;

namespace IxteTro.Descuentos
{
    /// <summary>
    /// DTO de lectura para resolver precios mínimos.
    /// </summary>
    public sealed class PrecioMinimoResueltoDTO
    {
        public int ProductoId { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public bool EsServicio { get; set; }
        public bool EsOferta { get; set; }
        public int UMedidaId { get; set; }
        public string UnidadMedida { get; set; } = "UND";
        public string NivelPrecio { get; set; } = "R";
        public string MonedaCodigo { get; set; } = "RD$";
        public decimal TasaCambio { get; set; } = 1m;
        public decimal TasaItbis { get; set; }
        public decimal FactorConversionUMedida { get; set; } = 1m;
        public bool PrecioConItbis { get; set; } = true;
        public bool EsExcentoItbis { get; set; }
        public decimal PrecioListaOriginal { get; set; }
        public decimal PrecioOferta { get; set; }
        public decimal PrecioMinimoAutorizado { get; set; }

        /// <summary>
        /// Configured only when the minimum is above zero, so a minimum of 0 means none.
        /// </summary>
        public bool TienePrecioMinimoConfigurado => PrecioMinimoAutorizado > 0m;
        /// <summary>
        /// List 100 and minimum 85 give 15.00, and a minimum above the list price clamps to 0.
        /// There is no check on the minimum here, so a minimum of 0 yields the whole list price
        /// while the percentage below yields 0.
        /// </summary>
        public decimal DescuentoMaximoMonto => Math.Max(0m, Math.Round(PrecioListaOriginal - PrecioMinimoAutorizado, 2, MidpointRounding.AwayFromZero));
        public decimal DescuentoMaximoPorcentaje
        {
            get
            {
                // Returns 0 for a non-positive list price (this also prevents dividing by zero), a
                // minimum above the list price, or no configured minimum.
                if (PrecioListaOriginal <= 0m || PrecioListaOriginal < PrecioMinimoAutorizado || PrecioMinimoAutorizado <= 0m)
                    return 0m;

                // Rounded to four places, away from zero. List 100 and minimum 85 give 15.0000;
                // list 3 and minimum 2 give 33.3333.
                return Math.Round(((PrecioListaOriginal - PrecioMinimoAutorizado) / PrecioListaOriginal) * 100m, 4, MidpointRounding.AwayFromZero);
            }
        }
    }
}
