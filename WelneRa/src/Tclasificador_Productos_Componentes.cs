/*
 * Links a parent product id to a component product id with a quantity, unit and unit cost. It sets
 * working defaults, so a freshly constructed link is active, has order 1, quantity 1 and company
 * 1, and carries the creation time.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Productos_Componentes
    {
        public int Unico { get; set; }
        public int Producto_Padre_Id { get; set; }
        public int Producto_Componente_Id { get; set; }
        public int Empresa_Id { get; set; } = 1;
        public decimal Cantidad { get; set; } = 1;

        public int? Umedida_Id { get; set; }

        public decimal Costo_Unitario { get; set; }

        public bool Esactivo { get; set; } = true;
        public int Orden { get; set; } = 1;
        public string? Observaciones { get; set; }
        public string Adicionado_Por { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.Now is read in local time once per instance, at construction, not when the
        /// record is later stored.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// Fecha_Deleted and Esnulo are independent; setting one does not change the other.
        /// </summary>
        public DateTime? Fecha_Deleted { get; set; }

        public bool Esnulo { get; set; }




    }
}
