/*
 * Holds one company-scoped category: Empresa_Id and Categoria_Id, a name, a decimal rate, an
 * active flag, audit stamps and four optional account-code strings. It has no behavior.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Categorias
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Categoria_Id { get; set; }
        /// <summary>
        /// Declared nullable yet initialized with null!, so it simply starts null.
        /// </summary>
        public string? Nombre { get; set; } = null!;

        public decimal Tasa_Itbis { get; set; }

        public bool Esactivo { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// The account codes are free strings; nothing here checks their format or that they exist.
        /// </summary>
        public string? Cuenta_Contable_Gastos { get; set; }
        public string? Cuenta_Contable_Ingresos { get; set; }

        public string? Cuenta_Contable_Inventario { get; set; }
        public string? Cuenta_Contable_Costo { get; set; }
    }
}
