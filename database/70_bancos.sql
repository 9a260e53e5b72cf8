/* ============================================================================================
   70_bancos.sql — Bancos y cuentas bancarias de la empresa (formato de impresión de cheques).
   Tablas: TBANCOS, TBANCOS_CUENTAS_BANCARIAS. Semilla: bancos locales.
   ============================================================================================ */

CREATE TABLE dbo.TBANCOS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Banco_Id            INT NOT NULL,
    Nombre              NVARCHAR(100) NULL,
    Direccion           NVARCHAR(200) NULL,
    Telefono1           NVARCHAR(20) NULL,
    Telefono2           NVARCHAR(20) NULL,
    Nombre_Contacto     NVARCHAR(100) NULL,
    Ext                 INT NULL,
    DireccionWeb        NVARCHAR(150) NULL,
    Email               NVARCHAR(100) NULL,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

CREATE TABLE dbo.TBANCOS_CUENTAS_BANCARIAS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Cuenta_Id           INT NOT NULL,
    Banco_Id            INT NOT NULL,
    Numero              NVARCHAR(30) NULL,
    Nombre              NVARCHAR(100) NULL,
    Empresa_Id          INT NULL,
    Oficina_Id          INT NOT NULL DEFAULT 1,
    Cuenta_Contable     NVARCHAR(30) NULL,
    EsActivo            BIT NOT NULL DEFAULT 1,
    EsCheques           BIT NOT NULL DEFAULT 1,
    EsNomina            BIT NULL DEFAULT 0,
    Secuencia_Cheques   INT NULL DEFAULT 0,
    Codigo_Completo     NVARCHAR(50) NULL,
    Fecha_PosY          INT NOT NULL DEFAULT 0,
    Dias_PosX           INT NOT NULL DEFAULT 0,
    Mes_PosX            INT NOT NULL DEFAULT 0,
    Anio_PosX           INT NOT NULL DEFAULT 0,
    Nombre_PosY         INT NOT NULL DEFAULT 0,
    Nombre_PosX         INT NOT NULL DEFAULT 0,
    Nombre_MaxCar       INT NOT NULL DEFAULT 0,
    Monto_PosY          INT NOT NULL DEFAULT 0,
    Monto_PosX          INT NOT NULL DEFAULT 0,
    Monto_Letra_PosY    INT NOT NULL DEFAULT 0,
    Monto_Letra_PosX    INT NOT NULL DEFAULT 0,
    Monto_Letra_MaxCar  INT NOT NULL DEFAULT 0,
    Coletilla_PosY      INT NOT NULL DEFAULT 0,
    Coletilla_PosX      INT NOT NULL DEFAULT 0,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

/* Bancos locales: el Banco_Id 1 es el que la dispersión ACH toma cuando el combo cae a la lista fija. */
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (1, 'BANRESERVAS', 'SISTEMA')
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (2, 'BHD', 'SISTEMA')
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (3, 'POPULAR', 'SISTEMA')
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (4, 'SCOTIABANK', 'SISTEMA')
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (5, 'BANCO SANTA CRUZ', 'SISTEMA')
INSERT INTO dbo.TBANCOS (Banco_Id, Nombre, Adicionado_Por) VALUES (6, 'PROMERICA', 'SISTEMA')
GO
