-- Categorías de productos (con su tasa de ITBIS) y la vista de productos con precios con ITBIS
-- que leen TallerBLL (búsqueda de productos del gasto) y FacturaDescuentoService (precio mínimo).
CREATE TABLE dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Categoria_Id INT NOT NULL DEFAULT (0),
    Nombre NVARCHAR(100) NULL,
    Tasa_Itbis DECIMAL(18,2) NOT NULL DEFAULT (18),
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Cuenta_Contable_Gastos NVARCHAR(100) NULL,
    Cuenta_Contable_Ingresos NVARCHAR(100) NULL,
    Cuenta_Contable_Inventario NVARCHAR(100) NULL,
    Cuenta_Contable_Costo NVARCHAR(100) NULL
);
GO
INSERT INTO dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS (Empresa_Id, Categoria_Id, Nombre, Tasa_Itbis, Adicionado_Por)
VALUES (1, 1, 'GENERAL', 18, 'SISTEMA');
GO
CREATE VIEW dbo.VCATEGORIA_PRODUCTOS
AS
SELECT p.Producto_Id, p.Empresa_Id, p.Esactivo AS EsActivo, p.Codigo_Barra, p.Num_Refencia, p.Nombre_Corto,
       p.Descripcion, p.Costo_Ultima_Compra, p.Esservicio AS EsServicio, p.Esoferta AS EsOferta,
       p.Umedida_Id AS UMedida_Id, u.Descripcion AS Unidad, p.Categoria_Id, c.Nombre AS Categoria,
       ISNULL(c.Tasa_Itbis, 18) AS Tasa_Itbis, p.Esexcentoitbis AS EsExcentoItbis, p.Precioconitbis AS PrecioConItbis,
       p.Precio_Regular, p.Precio_Nivel_A, p.Precio_Nivel_B, p.Precio_Oferta, p.Precio_Minimo,
       CASE WHEN p.Precioconitbis = 1 OR p.Esexcentoitbis = 1 THEN p.Precio_Regular ELSE ROUND(p.Precio_Regular * (1 + ISNULL(c.Tasa_Itbis, 18) / 100), 2) END AS PrecioR,
       CASE WHEN p.Precioconitbis = 1 OR p.Esexcentoitbis = 1 THEN p.Precio_Nivel_A ELSE ROUND(p.Precio_Nivel_A * (1 + ISNULL(c.Tasa_Itbis, 18) / 100), 2) END AS PrecioA,
       CASE WHEN p.Precioconitbis = 1 OR p.Esexcentoitbis = 1 THEN p.Precio_Nivel_B ELSE ROUND(p.Precio_Nivel_B * (1 + ISNULL(c.Tasa_Itbis, 18) / 100), 2) END AS PrecioB,
       CASE WHEN p.Precioconitbis = 1 OR p.Esexcentoitbis = 1 THEN ISNULL(p.Precio_Oferta, 0) ELSE ROUND(ISNULL(p.Precio_Oferta, 0) * (1 + ISNULL(c.Tasa_Itbis, 18) / 100), 2) END AS PrecioO,
       CASE WHEN p.Precioconitbis = 1 OR p.Esexcentoitbis = 1 THEN ISNULL(p.Precio_Minimo, 0) ELSE ROUND(ISNULL(p.Precio_Minimo, 0) * (1 + ISNULL(c.Tasa_Itbis, 18) / 100), 2) END AS PrecioM
FROM dbo.TCLASIFICADOR_PRODUCTOS p
LEFT JOIN dbo.TCLASIFICADOR_PRODUCTOS_CATEGORIAS c ON c.Categoria_Id = p.Categoria_Id AND c.Empresa_Id = p.Empresa_Id
LEFT JOIN dbo.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS u ON u.UMedida_Id = p.Umedida_Id AND u.Empresa_Id = p.Empresa_Id;
GO
