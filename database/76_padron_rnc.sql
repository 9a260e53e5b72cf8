-- Padrón RNC de la DGII (personas jurídicas), que PadronJuridicoUpdaterService carga una vez al
-- día desde PADRON_RNC_URL (TSISTEMA_PARAMETROS_SP) bajo su bloqueo y su bitácora
-- (TSISTEMA_PROCESOS_LOG, código PADRON_RNC). Los campos quedan como texto, tal como vienen en el
-- archivo de la DGII.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TSISTEMA_PADRON_JURIDICO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Numero_Identificacion NVARCHAR(50) NOT NULL,
    Razon_Social NVARCHAR(250) NULL,
    Nombre_Comercial NVARCHAR(250) NULL,
    Categoria NVARCHAR(250) NULL,
    Calle_Avenida NVARCHAR(250) NULL,
    Numero NVARCHAR(250) NULL,
    Sector NVARCHAR(250) NULL,
    Telefono NVARCHAR(250) NULL,
    Fecha_Constitucion NVARCHAR(250) NULL,
    Estado NVARCHAR(250) NULL,
    Regimen_Pagos NVARCHAR(250) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    EsActivo BIT NOT NULL DEFAULT (1)
);
GO
