-- Descuentos de facturación (WelviLia): la vista de indicadores del reporte de descuentos
-- (los permisos y la auditoría de descuentos están en 11_descuentos_impresion.sql).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Una fila por línea de factura vigente: descuento de la línea, descuento general prorrateado,
-- venta neta (base sin ITBIS), margen sobre el costo y si el precio final quedó en el mínimo
-- autorizado del producto (el precio mínimo se compara con o sin ITBIS según el producto).
CREATE VIEW dbo.VDESCUENTOS_INDICADORES
AS
SELECT V.Empresa_Id, V.Oficina_Id, V.Fecha, V.Adicionado_Por AS Usuario, V.Numero AS Factura_No,
       D.Producto_Id, ISNULL(D.Descripcion, P.Descripcion) AS Producto_Descripcion,
       CAST(ISNULL(D.Esservicio, ISNULL(P.Esservicio, 0)) AS BIT) AS Es_Servicio,
       ISNULL(D.Cantidad, 0) AS Cantidad,
       ISNULL(D.Descuento, 0) AS Monto_Descuento_Linea,
       ISNULL(D.Descuento_General_Prorrateado, 0) AS Descuento_General_Prorrateado,
       ISNULL(D.Sub_Total, 0) - ISNULL(D.Descuento_General_Prorrateado, 0) AS Total_Linea,
       ISNULL(D.Sub_Total, 0) - ISNULL(D.Descuento_General_Prorrateado, 0) - ISNULL(D.Cantidad, 0) * ISNULL(D.Costo, ISNULL(P.Costo_Ultima_Compra, 0)) AS Margen_Neto,
       CAST(CASE WHEN ISNULL(P.Precio_Minimo, 0) > 0
                  AND (CASE WHEN P.Precioconitbis = 1 THEN D.Precio ELSE D.Precio_Sin_Itbis END) <= P.Precio_Minimo
                 THEN 1 ELSE 0 END AS INT) AS Es_Venta_Al_Minimo
FROM TVENTAS V
INNER JOIN TVENTAS_DETALLES D ON D.Identificador_Id = V.Identificador_Id AND D.Empresa_Id = V.Empresa_Id
LEFT JOIN TCLASIFICADOR_PRODUCTOS P ON P.Producto_Id = D.Producto_Id AND P.Empresa_Id = D.Empresa_Id
WHERE V.Esnulo = 0 AND D.Esnulo = 0;
GO
