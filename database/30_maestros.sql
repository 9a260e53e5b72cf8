-- Maestros de MireRio: países y la vista de municipios, unidades de medida, cargos de RRHH,
-- representantes por oficina, almacenes (ubicaciones físicas) y sus tramos.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TZONAS_PAISES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Pais_Id INT NOT NULL DEFAULT (0),
    Nombre NVARCHAR(100) NULL,
    Nacionalidad NVARCHAR(100) NULL,
    Nacionalidad_M NVARCHAR(100) NULL,
    Codigo_Sib NVARCHAR(100) NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
INSERT INTO TZONAS_PAISES (Pais_Id, Nombre, Nacionalidad, Nacionalidad_M, Codigo_Sib, Esactivo, Adicionado_Por)
VALUES (1, 'REPUBLICA DOMINICANA', 'DOMINICANA', 'DOMINICANO', 'DO', 1, 'SISTEMA');
GO
-- Municipios con su provincia y país (FormMunicipios).
CREATE VIEW dbo.VMUNICIPIOS
AS
SELECT M.Unico, M.Municipio_Id, M.Nombre, M.Provincia_Id, P.Nombre AS Provincia, P.Pais_Id, PA.Nombre AS Pais, M.Codigo_Sib, M.Esactivo AS EsActivo
FROM dbo.TZONAS_MUNICIPIOS M
LEFT JOIN dbo.TZONAS_PROVINCIAS P ON P.Provincia_Id = M.Provincia_Id
LEFT JOIN dbo.TZONAS_PAISES PA ON PA.Pais_Id = P.Pais_Id;
GO
CREATE TABLE dbo.TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UMedida_Id INT NOT NULL DEFAULT (0),
    Descripcion NVARCHAR(100) NULL,
    Abreviatura NVARCHAR(100) NULL,
    Codigo_Dgii INT NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TRRHH_CARGOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cargo_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (1),
    Nombre NVARCHAR(100) NOT NULL DEFAULT (''),
    Departamento_Id INT NULL,
    Descripcion_Puesto NVARCHAR(500) NULL,
    Requisitos_Perfil NVARCHAR(500) NULL,
    Salario_Minimo DECIMAL(18,2) NOT NULL DEFAULT (0),
    Salario_Maximo DECIMAL(18,2) NOT NULL DEFAULT (0),
    EsActivo BIT NOT NULL DEFAULT (1),
    Estatus NVARCHAR(100) NOT NULL DEFAULT ('ACTIVO'),
    Usuario_Creacion NVARCHAR(100) NOT NULL DEFAULT ('SISTEMA'),
    Fecha_Creacion DATETIME NOT NULL DEFAULT (GETDATE()),
    Adicionado_Por NVARCHAR(100) NOT NULL DEFAULT ('SISTEMA'),
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Usuario_Modificacion NVARCHAR(100) NULL,
    Fecha_Modificacion DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_REPRESENTANTES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Cedularnc NVARCHAR(100) NULL,
    Nombres NVARCHAR(100) NULL,
    Apellidos NVARCHAR(100) NULL,
    Sexo NVARCHAR(100) NULL,
    Direccion NVARCHAR(500) NULL,
    Telefono1 NVARCHAR(100) NULL,
    Telefono2 NVARCHAR(100) NULL,
    Estado_Civil NVARCHAR(100) NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Esabogado BIT NOT NULL DEFAULT (0),
    Esnotario BIT NOT NULL DEFAULT (0),
    Esalguacil BIT NOT NULL DEFAULT (0),
    Nooficio NVARCHAR(100) NULL,
    Esgerente BIT NOT NULL DEFAULT (0),
    Estestigo BIT NOT NULL DEFAULT (0),
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Fecha_Deleted DATETIME NULL,
    Titulo NVARCHAR(100) NULL,
    Municipio_Id INT NULL
);
GO
-- Representantes con su nombre completo y, como descripción, sus funciones y su oficina (FormRepresentantes).
CREATE VIEW dbo.VEMPRESAS_REPRESENTANTES
AS
SELECT R.Unico, R.Empresa_Id, R.Oficina_Id, R.Cedularnc AS CedulaRNC,
       LTRIM(RTRIM(ISNULL(R.Nombres, '') + ' ' + ISNULL(R.Apellidos, ''))) AS Nombre_Completo,
       R.Esactivo AS EsActivo, R.Esgerente AS EsGerente,
       LTRIM(RTRIM(ISNULL(R.Titulo + ' ', '')
           + CASE WHEN R.Esgerente = 1 THEN 'GERENTE ' ELSE '' END
           + CASE WHEN R.Esabogado = 1 THEN 'ABOGADO ' ELSE '' END
           + CASE WHEN R.Esnotario = 1 THEN 'NOTARIO ' ELSE '' END
           + CASE WHEN R.Esalguacil = 1 THEN 'ALGUACIL ' ELSE '' END
           + CASE WHEN R.Estestigo = 1 THEN 'TESTIGO ' ELSE '' END
           + '(' + ISNULL(O.Nombre, 'SIN OFICINA') + ')')) AS Descripcion
FROM dbo.TEMPRESAS_REPRESENTANTES R
LEFT JOIN dbo.TEMPRESAS_OFICINAS O ON O.Empresa_Id = R.Empresa_Id AND O.Oficina_Id = R.Oficina_Id
WHERE R.Fecha_Deleted IS NULL;
GO
-- Almacenes (ubicaciones físicas de los productos). Ubicacion_Id 1 es 'NO ALMACEN', la ubicación de
-- los productos sin almacén: las pantallas la ocultan y un tramo exige un almacén mayor que 1.
CREATE TABLE dbo.TUBICACIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Ubicacion_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NULL,
    Nombre NVARCHAR(100) NULL,
    Supervisor_Id INT NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
INSERT INTO TUBICACIONES (Ubicacion_Id, Empresa_Id, Oficina_Id, Nombre, Supervisor_Id, EsActivo, Adicionado_Por)
VALUES (1, 1, 1, 'NO ALMACEN', 0, 1, 'SISTEMA');
GO
CREATE TABLE dbo.TUBICACIONES_TRAMOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tramo_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Ubicacion_Id INT NOT NULL DEFAULT (0),
    Nombre NVARCHAR(100) NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
-- Tramos con el nombre de su almacén (FormUbicacionFisicaTramos).
CREATE VIEW dbo.VUBICACIONES_TRAMOS
AS
SELECT T.Unico, T.Tramo_Id, T.Empresa_Id, T.Ubicacion_Id, T.Nombre, U.Nombre AS Almacen, T.EsActivo, T.Fecha_Adicionado
FROM dbo.TUBICACIONES_TRAMOS T
LEFT JOIN dbo.TUBICACIONES U ON U.Empresa_Id = T.Empresa_Id AND U.Ubicacion_Id = T.Ubicacion_Id;
GO
