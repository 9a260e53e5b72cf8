/*
 * Holds balance figures for one account code and optional auxiliary code within a company, with an
 * optional description and audit stamps; it has no behavior.
 */
using System;

namespace WelneRa
{
    public class Tconta_Catalogo_Auxiliar
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Cuenta_Contable { get; set; } = null!;
        /// <summary>
        /// Codigo_Auxiliar is nullable here, so a row can exist for the account alone.
        /// </summary>
        public int? Codigo_Auxiliar { get; set; }
        public string? Descripcion { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// All ten figures are nullable and stored, not computed, so a sum or difference over them
        /// must treat null apart from 0.
        /// </summary>
        public decimal? Saldo_Anio_Anterior { get; set; }
        public decimal? Saldo_Mes_Anterior { get; set; }
        public decimal? Debito_Mes { get; set; }
        public decimal? Credito_Mes { get; set; }
        public decimal? Saldo_Actual { get; set; }
        public decimal? Saldo_Anterior { get; set; }
        public decimal? Debito_Mes_Ant { get; set; }
        public decimal? Credito_Mes_Ant { get; set; }
        public decimal? Debito_Acumulado { get; set; }
        public decimal? Credito_Acumulado { get; set; }
    }
}
