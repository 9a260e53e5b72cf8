/*
 * Holds one staged movement row, tagged by Identificadortemp and pointing at an asset through
 * Activo_Id, with every property except Unico nullable. Changes are stored as pairs of properties
 * prefixed De and A. Amounts and depreciation values are stored, not computed.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Activos_Fijos_Movimientos
    {

        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        /// <summary>
        /// Id is a separate nullable int, distinct from Unico and Activo_Id.
        /// </summary>
        public int? Id { get; set; }
        public string? Tipo { get; set; }
        public DateTime? Fecha { get; set; }
        public DateTime? Fecha_Contable { get; set; }
        public int? Activo_Id { get; set; }
        public string? Nombre { get; set; }
        public decimal? Valor_Adquisicion { get; set; }
        public int? Tipo_Id { get; set; }
        public int? Vida_Util { get; set; }
        public decimal? Depre_Calculada { get; set; }
        public string? Concepto { get; set; }
        public decimal? Valor_Libro_Depreciar { get; set; }
        public decimal? Depre_Periodo { get; set; }
        public decimal? Depre_Acumulada { get; set; }
        /// <summary>
        /// Detipo_Id/Atipo_Id, Deubicacion_Id/Aubicacion_Id and Deresponsable/Aresponsable are
        /// same-typed pairs. Each side is set on its own, and nothing here checks that the two
        /// sides differ.
        /// </summary>
        public int? Detipo_Id { get; set; }
        public int? Atipo_Id { get; set; }
        public int? Deoficina_Id { get; set; }
        public string? Aoficina_Id { get; set; }
        public int? Deubicacion_Id { get; set; }
        public int? Aubicacion_Id { get; set; }
        public string? Deresponsable { get; set; }
        public string? Aresponsable { get; set; }
        /// <summary>
        /// Monto and Monto_Ganancia are separate nullable decimals; neither is derived from
        /// Valor_Adquisicion or the depreciation fields in this class.
        /// </summary>
        public decimal? Monto { get; set; }
        public decimal? Monto_Ganancia { get; set; }
        public string? Descripcion { get; set; }
        /// <summary>
        /// Estatus_Id and Estatus are both nullable strings stored side by side, and this class
        /// does not keep them in sync.
        /// </summary>
        public string? Estatus_Id { get; set; }
        public string? Estatus { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Metodo_Depre { get; set; }
    }
}
