/*
 * Holds one account's balance snapshot for a Mes and Anio within a company. It repeats the catalog
 * descriptors and kind flags alongside the period's figures and running totals. It has no
 * behavior.
 */
using System;

namespace WelneRa
{
    public class Tconta_Catalogo_Saldos
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Cuenta_Contable { get; set; } = null!;
        public string Descripcion_Cuenta { get; set; } = null!;
        /// <summary>
        /// Mes and Anio are plain ints with no range check, and nothing here makes the company,
        /// account, month and year combination unique.
        /// </summary>
        public int Mes { get; set; }
        public int Anio { get; set; }
        /// <summary>
        /// The balance figures are nullable, so an unset figure is null rather than 0, and none of
        /// them is computed here.
        /// </summary>
        public decimal? Saldo_Anio_Anterior { get; set; }
        public decimal? Saldo_Mes_Anterior { get; set; }
        public decimal? Debito_Mes { get; set; }
        public decimal? Credito_Mes { get; set; }
        public decimal? Saldo_Actual { get; set; }
        public string Estado_Id { get; set; } = null!;
        public string Descripcion_Estado { get; set; } = null!;
        public int? Grupo_Id { get; set; }
        public string? Descripcion_Grupo { get; set; }
        public int? Anexo_Id { get; set; }
        public string? Descripcion_Anexo { get; set; }
        public decimal? Estado_Orden { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// These kind flags are bool? here, unlike the plain bools of Tconta_Catalogo, so a
        /// copied-in row may leave them null.
        /// </summary>
        public bool? Escontrol { get; set; }
        public bool? Espresupuesto { get; set; }
        public bool? Esmovimiento { get; set; }
        public decimal? Debito_Acumulado { get; set; }
        public decimal? Credito_Acumulado { get; set; }

        public DateTime? Fecha_Mes_Anterior { get; set; }

    }
}
