-- Tablas del sistema: variables, parámetros, mensajes y bitácoras, licencias, tipos de NCF y monedas.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TSISTEMA_VARIABLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Variable NVARCHAR(100) NULL,
    Valor NVARCHAR(500) NULL,
    Modulo NVARCHAR(100) NULL,
    Essistema BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Fecha_Deleted DATETIME NULL,
    Comentario NVARCHAR(500) NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TSISTEMA_PARAMETROS_SP
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Parametro NVARCHAR(100) NULL,
    Valor NVARCHAR(500) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Adicionado_Por NVARCHAR(100) NULL,
    Token NVARCHAR(100) NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TSISTEMA_MENSAJES_ERRORES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Tipo_Error INT NULL,
    Nombre_Sp NVARCHAR(100) NULL,
    Linea_No INT NULL,
    Mensaje NVARCHAR(4000) NULL,
    Fecha_Adicionado DATETIME NULL DEFAULT (GETDATE()),
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TSISTEMA_HISTORIAL_ERRORES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tipo_Error INT NULL,
    Nombre_Sp NVARCHAR(150) NULL,
    Linea_No INT NULL,
    Mensaje NVARCHAR(4000) NULL,
    Codigo NVARCHAR(100) NULL,
    Descripcion NVARCHAR(MAX) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL DEFAULT (GETDATE()),
    Identificador_Id INT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TSISTEMA_LOG
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Fecha DATETIME NOT NULL DEFAULT (GETDATE()),
    Nombre_Tabla NVARCHAR(100) NULL,
    Registro_Id NVARCHAR(100) NULL,
    Tipo NVARCHAR(100) NULL,
    Concepto NVARCHAR(500) NULL,
    Autor NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    ValoresAnteriores NVARCHAR(MAX) NULL,
    ValoresNuevos NVARCHAR(MAX) NULL,
    Resultado NVARCHAR(20) NULL,
    CorrelacionId NVARCHAR(100) NULL,
    Equipo NVARCHAR(100) NULL
);
GO
CREATE TABLE dbo.TSISTEMA_LICENCIAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Serial_Numero NVARCHAR(100) NULL,
    Codigo_Activacion NVARCHAR(100) NULL,
    Serial_Numero_Llave VARBINARY(MAX) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TSISTEMA_TIPOS_NCF
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tipo_Ncf INT NOT NULL DEFAULT (0),
    Descripcion NVARCHAR(500) NULL,
    Escompra BIT NOT NULL DEFAULT (0),
    Esventa BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TSISTEMA_MONEDAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(100) NULL,
    Nombre NVARCHAR(100) NULL,
    Valor_Compra DECIMAL(18,4) NOT NULL DEFAULT (0),
    Valor_Venta DECIMAL(18,4) NOT NULL DEFAULT (0),
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
