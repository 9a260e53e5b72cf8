-- Descuentos de factura (permisos por rol, auditoría y autorizaciones de supervisor) y
-- permisos y auditoría de impresión; imágenes de productos.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TACCESOS_DESCUENTOS_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rol_Id INT NOT NULL DEFAULT (0),
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Permitido BIT NOT NULL DEFAULT (0),
    Porc_Maximo_Descuento DECIMAL(18,2) NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TFACTURAS_DESCUENTOS_AUDITORIA
(
    Audit_Descuento_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Usuario NVARCHAR(50) NULL,
    Estacion_PC NVARCHAR(100) NULL,
    Fecha_Evento DATETIME NOT NULL DEFAULT (GETDATE()),
    Identificador_Id BIGINT NULL,
    IdentificadorTemp NVARCHAR(150) NULL,
    Tipo_Documento NVARCHAR(30) NULL,
    Producto_Id INT NULL,
    Descripcion_Producto NVARCHAR(255) NULL,
    Es_Servicio BIT NOT NULL DEFAULT (0),
    Accion NVARCHAR(30) NULL,
    Precio_Original DECIMAL(18,2) NOT NULL DEFAULT (0),
    Tipo_Descuento_Anterior NVARCHAR(20) NULL,
    Descuento_Anterior DECIMAL(18,2) NOT NULL DEFAULT (0),
    Porc_Descuento_Anterior DECIMAL(18,4) NOT NULL DEFAULT (0),
    Tipo_Descuento_Nuevo NVARCHAR(20) NULL,
    Descuento_Nuevo DECIMAL(18,2) NOT NULL DEFAULT (0),
    Porc_Descuento_Nuevo DECIMAL(18,4) NOT NULL DEFAULT (0),
    Precio_Resultante DECIMAL(18,2) NOT NULL DEFAULT (0),
    Precio_Minimo_Autorizado DECIMAL(18,2) NULL,
    Motivo NVARCHAR(250) NULL,
    Usuario_Autorizador NVARCHAR(50) NULL,
    Resultado NVARCHAR(30) NULL,
    Mensaje_Detalle NVARCHAR(500) NULL
);
GO
CREATE TABLE dbo.TFACTURAS_DESCUENTOS_AUTORIZACIONES
(
    Autorizacion_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Identificador_Id BIGINT NULL,
    IdentificadorTemp NVARCHAR(150) NULL,
    Producto_Id INT NULL,
    Usuario_Solicita NVARCHAR(50) NULL,
    Usuario_Autoriza NVARCHAR(50) NULL,
    Porc_Descuento_Autorizado DECIMAL(18,4) NOT NULL DEFAULT (0),
    Monto_Descuento_Autorizado DECIMAL(18,2) NOT NULL DEFAULT (0),
    Precio_Final_Autorizado DECIMAL(18,2) NOT NULL DEFAULT (0),
    Precio_Minimo_Vigente DECIMAL(18,2) NOT NULL DEFAULT (0),
    Motivo NVARCHAR(250) NULL,
    Estado NVARCHAR(20) NULL,
    Fecha_Autorizacion DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.TACCESOS_IMPRESION_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rol_Id INT NOT NULL DEFAULT (0),
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Permitido BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TIMPRESION_AUDITORIA
(
    Audit_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Serial_Equipo NVARCHAR(80) NULL,
    Estacion_PC NVARCHAR(100) NULL,
    Tipo_Evento NVARCHAR(50) NULL,
    Documento_Codigo NVARCHAR(40) NULL,
    Campo_Clave NVARCHAR(100) NULL,
    Valor_Anterior NVARCHAR(MAX) NULL,
    Valor_Nuevo NVARCHAR(MAX) NULL,
    Usuario NVARCHAR(50) NULL,
    Fecha_Evento DATETIME NOT NULL DEFAULT (GETDATE()),
    Detalle NVARCHAR(1000) NULL
);
GO
CREATE TABLE dbo.TCLASIFICADOR_PRODUCTOS_IMAGENES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Producto_Id INT NOT NULL DEFAULT (0),
    Imagen VARBINARY(MAX) NULL,
    Nombre_Archivo NVARCHAR(250) NULL,
    Tipo_Contenido NVARCHAR(100) NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

-- El rol ADMINISTRADOR de la empresa 1 tiene todos los permisos de descuento, sin tope propio.
INSERT INTO TACCESOS_DESCUENTOS_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Porc_Maximo_Descuento, Modificado_Por, Fecha_Modificado)
VALUES
    (1, 1, 'DESC_APLICAR', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_MODIFICAR', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_ELIMINAR', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_VER_PRECIO_MINIMO', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_VER_MAXIMO', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_GENERAL_APLICAR', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_HISTORIAL_VER', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_AUTORIZAR', 1, NULL, 'SISTEMA', GETDATE()),
    (1, 1, 'DESC_REPORTES_VER', 1, NULL, 'SISTEMA', GETDATE());
GO
