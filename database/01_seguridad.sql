-- Seguridad: usuarios, roles, opciones de menú y derechos por rol.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TACCESOS_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Rol_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NULL,
    Nombre NVARCHAR(100) NULL,
    Comentario NVARCHAR(500) NULL,
    Esactivo BIT NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TACCESOS_USUARIOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre_Usuario NVARCHAR(100) NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Nombres NVARCHAR(100) NULL,
    Apellidos NVARCHAR(100) NULL,
    Clave VARBINARY(MAX) NULL,
    Esclave_Expira BIT NULL,
    Esactivo BIT NULL,
    Esbloqueado BIT NULL,
    Esoficinalcredito BIT NULL,
    Essupervisor BIT NULL,
    Escajero BIT NULL,
    Fecha_Vence_Clave DATETIME NULL,
    Motivo_Bloqueo NVARCHAR(100) NULL,
    Fecha_Bloqueado DATETIME NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Tipo_Interop NVARCHAR(100) NULL,
    EsSuperAdmin BIT NULL DEFAULT (0),
    PasswordHash NVARCHAR(200) NULL,
    Requiere_Cambio_Clave BIT NULL DEFAULT (0),
    Ultimo_Login DATETIME NULL
);
GO
CREATE TABLE dbo.TACCESOS_USUARIOS_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Rol_Id INT NOT NULL DEFAULT (0),
    Nombre_Usuario NVARCHAR(100) NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
CREATE TABLE dbo.TACCESOS_OPCIONES_MENU
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Menu_Id INT NOT NULL DEFAULT (0),
    Nombre NVARCHAR(100) NULL,
    Codigo NVARCHAR(100) NULL,
    Comentario NVARCHAR(500) NULL,
    Glyphicon NVARCHAR(100) NULL,
    Estado_Url NVARCHAR(100) NULL,
    Formulario_Aejecutar NVARCHAR(100) NULL,
    Titulo NVARCHAR(100) NULL,
    Esmodal BIT NOT NULL DEFAULT (0),
    Menu_Madre_Id INT NULL,
    Proximo NVARCHAR(100) NULL,
    Esreporte BIT NULL,
    Esactivo BIT NOT NULL DEFAULT (1),
    Formaimprimir INT NULL,
    Tipoformulario NVARCHAR(100) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Modulo_Id INT NULL,
    Image NVARCHAR(100) NULL,
    Ordenno INT NULL,
    Esmenuconsulta BIT NULL,
    Sub_Modulo_Id INT NULL,
    Url NVARCHAR(100) NULL,
    Esweb BIT NULL
);
GO
CREATE TABLE dbo.TACCESOS_OPCIONES_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Rol_Id INT NOT NULL DEFAULT (0),
    Menu_Id INT NOT NULL DEFAULT (0),
    Esactivo BIT NOT NULL DEFAULT (1),
    Esconsulta BIT NOT NULL DEFAULT (0),
    Esinsertar BIT NOT NULL DEFAULT (0),
    Esmodificar BIT NOT NULL DEFAULT (0),
    Esanular BIT NOT NULL DEFAULT (0),
    Escambiar_Fecha BIT NOT NULL DEFAULT (0),
    Esaprobar BIT NOT NULL DEFAULT (0),
    Esrechazar BIT NOT NULL DEFAULT (0),
    Esgenerar BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Empresa_Id INT NOT NULL DEFAULT (0)
);
GO
