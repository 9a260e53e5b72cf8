-- Impresión: perfiles de documento en cascada (empresa, oficina, equipo), comandas de cocina
-- (configuración, estaciones e historial de emisiones para la idempotencia) y el catálogo de
-- permisos de impresión con sus derechos para el rol administrador (Rol_Id 1, empresa 1).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TIMPRESION_PERFIL_DOCUMENTO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Serial_Equipo NVARCHAR(80) NOT NULL DEFAULT (''),
    Documento_Codigo NVARCHAR(40) NOT NULL,
    Habilitado BIT NOT NULL DEFAULT (1),
    Impresion_Automatica BIT NOT NULL DEFAULT (1),
    Impresora_Nombre NVARCHAR(150) NULL,
    Metodo_Impresion INT NOT NULL DEFAULT (3),
    Formato_Codigo NVARCHAR(30) NULL,
    Copias INT NOT NULL DEFAULT (1),
    Mostrar_Logo BIT NOT NULL DEFAULT (1),
    Logo_Tamano NVARCHAR(20) NULL,
    Logo_Alineacion NVARCHAR(20) NULL,
    Mostrar_Nombre_Comercial BIT NOT NULL DEFAULT (1),
    Mostrar_Info_Oficina BIT NOT NULL DEFAULT (1),
    Mostrar_Direccion_Contacto BIT NOT NULL DEFAULT (1),
    Mensaje_Encabezado NVARCHAR(250) NULL,
    Mensaje_Agradecimiento NVARCHAR(250) NULL,
    Mensaje_Pie NVARCHAR(300) NULL,
    Ancho_Papel_Mm INT NOT NULL DEFAULT (80),
    Margen_Izquierdo_Mm DECIMAL(18,2) NOT NULL DEFAULT (0.90),
    Margen_Superior_Mm DECIMAL(18,2) NOT NULL DEFAULT (1.00),
    Margen_Derecho_Mm DECIMAL(18,2) NOT NULL DEFAULT (0.90),
    Margen_Inferior_Mm DECIMAL(18,2) NOT NULL DEFAULT (1.00),
    Fuente_Nombre NVARCHAR(50) NULL,
    Fuente_Tamano INT NOT NULL DEFAULT (8),
    Alineacion_Encabezado NVARCHAR(20) NULL,
    Separador_Estilo NVARCHAR(20) NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TIMPRESION_COMANDA_CONFIG
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Serial_Equipo NVARCHAR(80) NOT NULL DEFAULT (''),
    Habilitada BIT NOT NULL DEFAULT (0),
    Copias INT NOT NULL DEFAULT (1),
    Evento_Disparo NVARCHAR(30) NULL,
    Impresora_Predeterminada NVARCHAR(150) NULL,
    Mostrar_Codigo_Producto BIT NOT NULL DEFAULT (0),
    Resaltar_Cantidades BIT NOT NULL DEFAULT (1),
    Mostrar_Observaciones BIT NOT NULL DEFAULT (1),
    Mostrar_Cliente BIT NOT NULL DEFAULT (1),
    Mostrar_Cajero BIT NOT NULL DEFAULT (1),
    Evitar_Duplicados BIT NOT NULL DEFAULT (1),
    Permitir_Reimpresion_Autorizada BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TIMPRESION_COMANDA_ESTACION
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Serial_Equipo NVARCHAR(80) NOT NULL DEFAULT (''),
    Estacion_Codigo NVARCHAR(30) NOT NULL,
    Estacion_Nombre NVARCHAR(80) NULL,
    Impresora_Nombre NVARCHAR(150) NULL,
    Copias INT NOT NULL DEFAULT (1),
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TIMPRESION_COMANDA_HISTORIAL
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Documento_Tipo NVARCHAR(30) NULL,
    Documento_Id NVARCHAR(60) NULL,
    Estacion_Codigo NVARCHAR(30) NULL,
    Clave_Idempotencia NVARCHAR(150) NOT NULL,
    Total_Impresiones INT NOT NULL DEFAULT (1),
    Es_Reimpresion BIT NOT NULL DEFAULT (0),
    Autorizado_Por NVARCHAR(50) NULL,
    Usuario NVARCHAR(50) NULL,
    Serial_Equipo NVARCHAR(80) NULL,
    Fecha_Impresion DATETIME NULL
);
GO
CREATE TABLE dbo.TACCESOS_IMPRESION_PERMISOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Nombre NVARCHAR(100) NULL,
    EsActivo BIT NOT NULL DEFAULT (1)
);
GO

INSERT INTO dbo.TACCESOS_IMPRESION_PERMISOS (Permiso_Codigo, Nombre, EsActivo)
VALUES
    ('IMPRESION_CONFIG_VER', 'Ver configuración de impresión', 1),
    ('IMPRESION_CONFIG_EDITAR', 'Editar configuración de impresión', 1),
    ('IMPRESION_FORMATOS_ADMINISTRAR', 'Administrar formatos', 1),
    ('IMPRESION_COMANDAS_CONFIGURAR', 'Configurar comandas', 1),
    ('IMPRESION_COPIAS_CONFIGURAR', 'Configurar copias', 1),
    ('IMPRESION_PRUEBAS_EJECUTAR', 'Ejecutar impresiones de prueba', 1),
    ('IMPRESION_REIMPRESION_AUTORIZAR', 'Autorizar reimpresiones', 1);
GO

INSERT INTO dbo.TACCESOS_IMPRESION_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Adicionado_Por, Fecha_Adicionado)
SELECT 1, 1, Permiso_Codigo, 1, 'SISTEMA', GETDATE()
FROM dbo.TACCESOS_IMPRESION_PERMISOS;
GO
