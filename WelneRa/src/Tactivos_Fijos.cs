/*
 * Describes one fixed asset: its identity, its type and acquisition, its depreciation amounts and
 * dates, its physical details, location and status. Every member is a settable value, and no
 * amount here is derived from another. The code that fills the record must keep the book value and
 * depreciation figures in step.
 */
namespace WelneRa
{
    public class Tactivos_Fijos
    {
        public int Unico { get; set; }
        public int Activo_Id { get; set; }
        public int Tipo_Id { get; set; }
        public int Vida_Util { get; set; }
        public string? Nombre { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int? Suplidor_Id { get; set; }
        public string? Factura_No { get; set; }
        public DateTime Fecha_Adquisicion { get; set; }
        public decimal Valor_Adquisicion { get; set; }
        public DateTime Fecha_Ini_Depre { get; set; }
        public string? Codigo_Barra { get; set; }
        public decimal Valor_En_Libro { get; set; }
        public decimal Valor_Libro_Depreciar { get; set; }
        public decimal Depre_Calculada { get; set; }
        public decimal Depre_Periodo { get; set; }
        public decimal Depre_Acumulada { get; set; }
        /// <summary>
        /// Nullable, unlike Fecha_Ini_Depre, so it may be left unset.
        /// </summary>
        public DateTime? Fecha_Ultima_Depre { get; set; }
        public bool Esactivo { get; set; }
        /// <summary>
        /// Esactivo above and this nullable date are separate fields, and neither is set from the
        /// other.
        /// </summary>
        public DateTime? Fecha_Baja { get; set; }
        public string? Marca { get; set; }
        public string? Modelo { get; set; }
        public string? Color { get; set; }
        public string? Serial_No { get; set; }
        public string? Matricula_No { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Ubicacion_Id { get; set; }
        public string? Responsable { get; set; }
        public int? Metodo_Depre { get; set; }
        /// <summary>
        /// A name kept beside Suplidor_Id, so the record can carry the supplier's display name
        /// without another lookup.
        /// </summary>
        public string? Suplidor_Nombre { get; set; }
        public string? Estatus_Id { get; set; }
        public string? Estatus { get; set; }
        public string? Descripcion { get; set; }
    }
}
