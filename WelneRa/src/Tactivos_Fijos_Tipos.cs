/*
 * Defines a fixed-asset type with its useful life, residual value, depreciation switch,
 * depreciation rates and the ledger account codes tied to it.
 */
namespace WelneRa
{
    public class Tactivos_Fijos_Tipos
    {
        public int Unico { get; set; }
        public int Tipo_Id { get; set; }
        public string Descripcion { get; set; } = null!;
        public int Vida_Util { get; set; }
        public decimal Valor_Residual { get; set; }
        /// <summary>
        /// Depre_Primer_Anio and Depre_Despues_Anio below are nullable, so a type can be saved
        /// without them.
        /// </summary>
        public bool Esdepreciacion { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public decimal? Depre_Primer_Anio { get; set; }
        public decimal? Depre_Despues_Anio { get; set; }
        public string? Cuenta_Contable { get; set; }
        public string? Cuenta_Contable_Depre_Debito { get; set; }
        public string? Cuenta_Contable_Depre_Credito { get; set; }
        public string? Cuenta_Contable_Ganancia { get; set; }
        public string? Cuenta_Contable_Perdida { get; set; }
    }
}
