/*
 * Records one movement of a fixed asset with its type, dates and values, depreciation amounts, and
 * from and to pairs for type, office, location and responsible person. It also holds optional
 * amounts and a journal entry reference. All members are plain settable values.
 */
namespace WelneRa
{
    public class Tactivos_Fijos_Movimientos
    {
        public int Unico { get; set; }
        public int? Id { get; set; }
        /// <summary>
        /// Starts as null!, so Tipo and Nombre below stay null until assigned, despite their
        /// non-nullable types.
        /// </summary>
        public string Tipo { get; set; } = null!;
        public DateTime Fecha { get; set; }
        public DateTime Fecha_Contable { get; set; }
        public int Activo_Id { get; set; }
        public string Nombre { get; set; } = null!;
        public decimal Valor_Adquisicion { get; set; }
        public int Tipo_Id { get; set; }
        public int Vida_Util { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public decimal Depre_Calculada { get; set; }
        public string? Concepto { get; set; }
        public decimal Valor_Libro_Depreciar { get; set; }
        public decimal Depre_Periodo { get; set; }
        public decimal Depre_Acumulada { get; set; }
        /// <summary>
        /// The De and A prefixed fields pair a from value with a to value. All of them are
        /// nullable, so a movement may leave any pair unset.
        /// </summary>
        public int? Detipo_Id { get; set; }
        public int? Atipo_Id { get; set; }
        public int? Deoficina_Id { get; set; }
        public string? Aoficina_Id { get; set; }
        public int? Deubicacion_Id { get; set; }
        public int? Aubicacion_Id { get; set; }
        public string? Deresponsable { get; set; }
        public string? Aresponsable { get; set; }
        public decimal? Monto { get; set; }
        public decimal? Monto_Ganancia { get; set; }
        public string? Descripcion { get; set; }
        public string? Estatus_Id { get; set; }
        public string? Estatus { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Asiento_Id { get; set; }
        /// <summary>
        /// Esnulo and the nullable Fecha_Deleted are separate markers, and nothing here sets one
        /// from the other.
        /// </summary>
        public bool Esnulo { get; set; }
        public int? Metodo_Depre { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
    }
}
