/*
 * Maps one row of "ventas_consumo_componentes", which records how much of a component product a
 * sale consumed for a parent product, with its unit and total cost. Several columns get default
 * values when the object is created.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    [Table("ventas_consumo_componentes")]
    public class Tventas_Consumo_Componentes
    {
        [Key]
        public int Unico { get; set; }
        /// <summary>
        /// A new object starts with Empresa_Id 1, Tipo_Movimiento "VENTA_CONSUMO", Documento_Origen
        /// "FACTURA" and an empty Adicionado_Por, unless these are overwritten.
        /// </summary>
        public int Empresa_Id { get; set; } = 1;
        public int Oficina_Id { get; set; }
        public int Venta_Id { get; set; }
        public int? Venta_Detalle_Unico { get; set; }
        public int Producto_Padre_Id { get; set; }
        public int Producto_Componente_Id { get; set; }
        public decimal Cantidad_Padre { get; set; }
        public decimal Cantidad_Factor { get; set; }
        public decimal Cantidad_Consumida { get; set; }
        public int? Umedida_Id { get; set; }
        public decimal Costo_Unitario { get; set; }
        public decimal Costo_Total { get; set; }
        public string Tipo_Movimiento { get; set; } = "VENTA_CONSUMO";
        public DateTime Fecha { get; set; }
        public int Documento_No { get; set; }
        public string Documento_Origen { get; set; } = "FACTURA";
        public string Ncf { get; set; }
        public bool Esnulo { get; set; }
        public string Adicionado_Por { get; set; } = "";
        /// <summary>
        /// DateTime.Now takes the local clock time when the object is constructed, not when it is
        /// saved.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; } = DateTime.Now;
        public DateTime? FechaDeleted { get; set; }
    }
}
