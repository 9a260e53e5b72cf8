/*
 * Holds one fixed-asset row tagged with an Identificadortemp string, where every property except
 * Unico and Nombre is nullable, so a partly entered asset can be held. Acquisition, book and
 * depreciation amounts are separate decimals and nothing here calculates them. Whatever fills them
 * must keep them consistent.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Activos_Fijos
    {

        public int Unico { get; set; }
        /// <summary>
        /// Identificadortemp is a nullable string, so rows may carry no tag at all.
        /// </summary>
        public string? Identificadortemp { get; set; }
        public int? Activo_Id { get; set; }
        public int? Tipo_Id { get; set; }
        public int? Vida_Util { get; set; }
        public string Nombre { get; set; }
        public string? Descripcion { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Suplidor_Id { get; set; }
        public string? Factura_No { get; set; }
        public DateTime? Fecha_Adquisicion { get; set; }
        /// <summary>
        /// Valor_Adquisicion, Valor_En_Libro and Valor_Libro_Depreciar are each stored on their
        /// own; none is derived from another in this class.
        /// </summary>
        public decimal? Valor_Adquisicion { get; set; }
        public DateTime? Fecha_Ini_Depre { get; set; }
        public string? Codigo_Barra { get; set; }
        public decimal? Valor_En_Libro { get; set; }
        public decimal? Valor_Libro_Depreciar { get; set; }
        /// <summary>
        /// Depre_Calculada, Depre_Periodo and Depre_Acumulada are also only stored. C# lifted
        /// arithmetic on them yields null if any operand is null.
        /// </summary>
        public decimal? Depre_Calculada { get; set; }
        public decimal? Depre_Periodo { get; set; }
        public decimal? Depre_Acumulada { get; set; }
        public DateTime? Fecha_Ultima_Depre { get; set; }
        /// <summary>
        /// Esactivo is nullable and independent of Fecha_Baja; nothing here sets one from the
        /// other.
        /// </summary>
        public bool? Esactivo { get; set; }
        public DateTime? Fecha_Baja { get; set; }
        public string? Marca { get; set; }
        public string? Modelo { get; set; }
        public string? Serial_No { get; set; }
        public string? Matricula_No { get; set; }
        public string? Color { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Ubicacion_Id { get; set; }
        public string? Responsable { get; set; }
        /// <summary>
        /// Metodo_Depre is a nullable int with no enum attached, so its values are defined only by
        /// the code that reads it.
        /// </summary>
        public int? Metodo_Depre { get; set; }
        public string? Suplidor_Nombre { get; set; }
        public string? Estatus_Id { get; set; }
    }
}
