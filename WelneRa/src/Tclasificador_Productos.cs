using System;

namespace WelneRa
{
    /// <summary>
    /// Product catalog row, scoped per company by Empresa_Id.
    /// </summary>
    public class Tclasificador_Productos
    {
        public int Unico { get; set; }
        public int Producto_Id { get; set; }
        public string Num_Refencia { get; set; } = null!;
        public string? Nombre_Corto { get; set; }
        public string Descripcion { get; set; } = null!;

        /// <summary>
        /// Updated when a purchase is recorded.
        /// </summary>
        public decimal Costo_Ultima_Compra { get; set; }

        public int Categoria_Id { get; set; }

        public int? Marca_Id { get; set; }

        public int? Ubicacion_Id { get; set; }
        public int? Tramo_Id { get; set; }
        public int? Nivel_Id { get; set; }
        public string? Ubicacion_Fisica_Comentario { get; set; }

        #region Precios
        /// <summary>
        /// Three price tiers; the customer's Nivel_Precio decides which one applies.
        /// </summary>
        public decimal Precio_Regular { get; set; }
        public decimal Precio_Nivel_B { get; set; }
        public decimal Precio_Nivel_A { get; set; }
        /// <summary>
        /// The offer price is nullable and only meaningful when Esoferta is true.
        /// </summary>
        public decimal? Precio_Oferta { get; set; }
        #endregion

        public string? Codigo_Barra { get; set; }

        public bool Esoferta { get; set; }
        public bool Esactivo { get; set; }
        public bool Esinventario { get; set; }
        /// <summary>
        /// Marks the product as exempt from ITBIS, so no tax is charged on it.
        /// </summary>
        public bool Esexcentoitbis { get; set; }

        public bool Esservicio { get; set; }
        //Unidad de medida con la que es procesado este producto
        public int? Umedida_Id { get; set; }
        //Esto es Balance en existencia para este producto
        public decimal? Enexistencia { get; set; }
        //Puntor a partir del cual se debe mandar a comprar
        public decimal? Punto_Reorden { get; set; }
        //Esto es para ver si este producto puede ser comprado o no
        public bool Escompra { get; set; }
        //Esto es para ver si este producto puede ser vendido o no
        public bool Esventa { get; set; }
        //Esto indica si el precio tiene ITBIS incluido o no
        public bool Precioconitbis { get; set; } 
        //Esto es para utilizar la codificacion que tiene la DGII
        public int? Tipo_Producto_Dgii { get; set; }
        public string? Observaciones { get; set; }
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        //Campo para poder migrar desde el sistema anterior
        public DateTime? Fecha_Ultima_Compra { get; set; }
        public DateTime? Fecha_Ultima_Venta { get; set; }
        public string? Codigo_Producto_Ant { get; set; }
        public string? Garantias { get; set; }

        #region nuevos campos para VelreFenERP
        /// <summary>
        /// A null minimum price means no floor is set, which is different from a floor of zero.
        /// </summary>
        public decimal? Precio_Minimo { get; set; }
        public int Empresa_Id { get; set; }

        /// <summary>
        /// Escompuesto marks a product built from rows in the components table.
        /// </summary>
        public bool Escompuesto { get; set; }
        /// <summary>
        /// Defaults to true, so selling a composite product draws down its components unless this
        /// is turned off.
        /// </summary>
        public bool Consumecomponentes { get; set; } = true;

        #endregion
    }
}
