/*
 * Holds one company account-catalog row: code, description, kind flags, status, group and annex
 * descriptors, a parent control code, and stored balance figures. The figures cover the prior
 * year, the prior month, the current month and running totals. It has no behavior; callers keep
 * every figure.
 */
using System;

namespace WelneRa
{
    public class Tconta_Catalogo
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public string Cuenta_Contable { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        /// <summary>
        /// Escontrol, Espresupuesto and Esmovimiento are independent booleans; nothing here keeps
        /// them mutually exclusive.
        /// </summary>
        public bool Escontrol { get; set; }
        public bool Espresupuesto { get; set; }
        public bool Esmovimiento { get; set; }
        public DateTime Fecha_Creacion { get; set; }
        /// <summary>
        /// Estado_Id, Descripcion_Estado and Estatus are three required strings held separately;
        /// none is derived from another.
        /// </summary>
        public string Estado_Id { get; set; } = null!;
        public string Descripcion_Estado { get; set; } = null!;
        public int? Grupo_Id { get; set; }
        public string? Descripcion_Grupo { get; set; }
        public int? Anexo_Id { get; set; }
        public string? Descripcion_Anexo { get; set; }
        public decimal? Estado_Orden { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// Cuenta_Control is a free string; nothing here checks that it names another row's
        /// Cuenta_Contable.
        /// </summary>
        public string? Cuenta_Control { get; set; }
        public DateTime? Fecha_Actualizado { get; set; }
        /// <summary>
        /// These balances are stored snapshots. Nothing here derives Saldo_Actual from
        /// Saldo_Mes_Anterior, Debito_Mes and Credito_Mes, so keeping them in step, and deciding
        /// how debits and credits net, is left to whoever writes them.
        /// </summary>
        public decimal? Saldo_Anio_Anterior { get; set; }
        public decimal? Saldo_Mes_Anterior { get; set; }
        public decimal? Debito_Mes { get; set; }
        public decimal? Credito_Mes { get; set; }
        public decimal? Saldo_Actual { get; set; }
        public decimal? Saldo_Anterior { get; set; }
        public string Estatus { get; set; } = null!;
        public int? Oficina_Id { get; set; }
        /// <summary>
        /// Fecha_Mes_Anterior dates the Debito_Mes_Ant and Credito_Mes_Ant pair; nothing here moves
        /// the current month figures into them.
        /// </summary>
        public DateTime? Fecha_Mes_Anterior { get; set; }
        public decimal? Debito_Mes_Ant { get; set; }
        public decimal? Credito_Mes_Ant { get; set; }
        public decimal? Debito_Acumulado { get; set; }
        public decimal? Credito_Acumulado { get; set; }
        public bool? Esanalitico { get; set; }
    }
}
