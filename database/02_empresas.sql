-- Empresas, oficinas y secuencias de NCF por oficina.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TEMPRESAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rnc NVARCHAR(100) NULL,
    Nombre NVARCHAR(100) NULL,
    Siglas NVARCHAR(100) NULL,
    Slogan NVARCHAR(100) NULL,
    Logo NVARCHAR(100) NULL,
    Direccion_Web NVARCHAR(500) NULL,
    Moneda_Id INT NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Forma_Cobro INT NULL,
    Mensaje_Factura NVARCHAR(500) NULL,
    Logo_Data VARBINARY(MAX) NULL,
    Logo_Tipo_Contenido NVARCHAR(100) NULL,
    Logo_Fecha_Actualizacion DATETIME NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_OFICINAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Nombre NVARCHAR(100) NULL,
    Tipo NVARCHAR(100) NULL,
    Direccion NVARCHAR(500) NULL,
    Telefono1 NVARCHAR(100) NULL,
    Telefono2 NVARCHAR(100) NULL,
    Pais_Id INT NULL,
    Provincia_Id INT NULL,
    Municipio_Id INT NULL,
    Oficina_Madre_Id INT NULL,
    Latitud DECIMAL(18,8) NULL,
    Longitud DECIMAL(18,8) NULL,
    Gerente NVARCHAR(100) NULL,
    Telefonos_Gerente NVARCHAR(100) NULL,
    Email NVARCHAR(100) NULL,
    Fecha_Trabajo DATETIME NULL,
    Fecha_Contable DATETIME NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Hora_Cierre TIME NULL,
    Esprincipal BIT NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_NCF_X_OFICINAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Tipo_Ncf INT NOT NULL DEFAULT (0),
    Prefijo NVARCHAR(100) NULL,
    Numeroncf INT NOT NULL DEFAULT (0),
    Numero_Maximo INT NOT NULL DEFAULT (0),
    Punto_Reorden INT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Fecha_Deleted DATETIME NULL,
    Valido_Hasta DATETIME NULL
);
GO
CREATE VIEW dbo.VEMPRESAS_OFICINAS
AS
SELECT O.*, O.Direccion AS Direccion_Oficina, E.Nombre AS Empresa_Nombre, E.Rnc AS Empresa_RNC
FROM dbo.TEMPRESAS_OFICINAS O
INNER JOIN dbo.TEMPRESAS E ON E.Empresa_Id = O.Empresa_Id;
GO
