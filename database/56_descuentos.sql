-- Descuentos de facturación (003_IxteTro Descuentos, 006_WelviLia): permisos de descuento por rol,
-- auditoría de eventos de descuento y la vista de indicadores del reporte de descuentos.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TACCESOS_DESCUENTOS_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rol_Id INT NOT NULL DEFAULT (0),
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Permitido BIT NOT NULL DEFAULT (0),
    Porc_Maximo_Descuento DECIMAL(18,2) NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TFACTURAS_DESCUENTOS_AUDITORIA
(
    Audit_Descuento_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NULL,
    Usuario NVARCHAR(50) NOT NULL,
    Estacion_PC NVARCHAR(100) NULL,
    Fecha_Evento DATETIME NOT NULL DEFAULT (GETDATE()),
    Identificador_Id BIGINT NULL,
    IdentificadorTemp NVARCHAR(150) NULL,
    Tipo_Documento NVARCHAR(30) NULL,
    Producto_Id INT NULL,
    Descripcion_Producto NVARCHAR(255) NULL,
    Es_Servicio BIT NOT NULL DEFAULT (0),
    Accion NVARCHAR(30) NOT NULL,
    Precio_Original DECIMAL(18,2) NULL,
    Tipo_Descuento_Anterior NVARCHAR(30) NULL,
    Descuento_Anterior DECIMAL(18,2) NULL,
    Porc_Descuento_Anterior DECIMAL(18,4) NULL,
    Tipo_Descuento_Nuevo NVARCHAR(30) NULL,
    Descuento_Nuevo DECIMAL(18,2) NULL,
    Porc_Descuento_Nuevo DECIMAL(18,4) NULL,
    Precio_Resultante DECIMAL(18,2) NULL,
    Precio_Minimo_Autorizado DECIMAL(18,2) NULL,
    Motivo NVARCHAR(250) NULL,
    Usuario_Autorizador NVARCHAR(50) NULL,
    Resultado NVARCHAR(30) NOT NULL,
    Mensaje_Detalle NVARCHAR(500) NULL
);
GO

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

-- Rol administrador: reportes e historial de descuentos (FacturaDescuentoAutorizacionBLL lee
-- Permitido = 1 por rol de usuario y empresa).
INSERT INTO TACCESOS_DESCUENTOS_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Porc_Maximo_Descuento, Modificado_Por, Fecha_Modificado)
VALUES
    (1, 1, 'DESC_REPORTES_VER', 1, NULL, 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 'DESC_HISTORIAL_VER', 1, NULL, 'SISTEMA', dbo.GetFechaHora());
GO
