/*
 * Holds a balance snapshot for one account and auxiliary code for a Mes and Anio within a company.
 * It carries the period's figures, running totals, descriptors and audit stamps. It has no
 * behavior.
 */
using System;

namespace WelneRa
{
    public class Tconta_Catalogo_Saldos_Auxiliar
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Cuenta_Contable { get; set; } = null!;
        /// <summary>
        /// Codigo_Auxiliar is a required int here, unlike the nullable one in
        /// Tconta_Catalogo_Auxiliar, so an unset value reads 0.
        /// </summary>
        public int Codigo_Auxiliar { get; set; }
        public string? Descripcion { get; set; }
        public int Mes { get; set; }
        public int Anio { get; set; }
        /// <summary>
        /// Unlike Tconta_Catalogo_Saldos, these five figures are non-nullable decimals, so an unset
        /// figure reads 0 rather than null.
        /// </summary>
        public decimal Saldo_Anio_Anterior { get; set; }
        public decimal Saldo_Mes_Anterior { get; set; }
        public decimal Debito_Mes { get; set; }
        public decimal Credito_Mes { get; set; }
        public decimal Saldo_Actual { get; set; }
        public string Estado_Id { get; set; } = null!;
        /// <summary>
        /// Declared nullable yet initialized with null!, so it simply starts null.
        /// </summary>
        public string? Estado_Descripcion { get; set; } = null!;
        public int? Grupo_Id { get; set; }
        public string? Grupo_Descripcion { get; set; }
        public int? Anexo_Id { get; set; }
        public string? Anexo_Descripcion { get; set; }
        public decimal? Estado_Orden { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Mes_Anterior { get; set; }
        /// <summary>
        /// The running totals stay nullable even though the period figures above are not.
        /// </summary>
        public decimal? Debito_Acumulado { get; set; }
        public decimal? Credito_Acumulado { get; set; }
    }
}
