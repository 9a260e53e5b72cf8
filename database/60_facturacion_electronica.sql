-- Facturación electrónica (e-CF): permisos del Centro por rol, auditoría, etapas de certificación,
-- metadatos del certificado, checklist, historial de verificaciones y la vista de ventas que leen
-- FiscalService, el monitor de comprobantes y la representación impresa.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TACCESOS_ECF_PERMISOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Categoria NVARCHAR(50) NULL,
    Nombre NVARCHAR(150) NULL,
    Descripcion NVARCHAR(500) NULL,
    Permiso_Padre NVARCHAR(50) NULL,
    Orden INT NULL,
    Es_Sensible BIT NOT NULL DEFAULT (0),
    EsActivo BIT NOT NULL DEFAULT (1)
);
GO
CREATE TABLE dbo.TACCESOS_ECF_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Rol_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Permiso_Codigo NVARCHAR(50) NOT NULL,
    Permitido BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TECF_AUDITORIA
(
    Audit_Id BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NULL,
    Usuario NVARCHAR(50) NULL,
    Estacion_PC NVARCHAR(100) NULL,
    Tipo_Evento NVARCHAR(50) NULL,
    Entidad_Afectada NVARCHAR(100) NULL,
    Campo_Clave NVARCHAR(100) NULL,
    Valor_Anterior NVARCHAR(500) NULL,
    Valor_Nuevo NVARCHAR(500) NULL,
    Resultado NVARCHAR(30) NULL,
    Correlacion_Id NVARCHAR(64) NULL,
    Detalle NVARCHAR(1000) NULL,
    Fecha_Evento DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.TECF_CERTIFICACION_ETAPAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Numero_Etapa INT NOT NULL,
    Codigo_Etapa NVARCHAR(50) NULL,
    Modalidad_Emision NVARCHAR(50) NULL,
    Estado NVARCHAR(30) NULL,
    Evidencia NVARCHAR(1000) NULL,
    Resultado_Pruebas NVARCHAR(500) NULL,
    Observaciones NVARCHAR(1000) NULL,
    Fecha_Ejecucion DATETIME NULL,
    Actualizado_Por NVARCHAR(50) NULL,
    Fecha_Actualizacion DATETIME NULL
);
GO
CREATE TABLE dbo.TECF_CERTIFICADO_METADATA
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Titular NVARCHAR(180) NULL,
    Emisor NVARCHAR(180) NULL,
    Fecha_Emision DATETIME NULL,
    Fecha_Vencimiento DATETIME NULL,
    Alertas_Dias NVARCHAR(50) NULL,
    Ultimo_Estado NVARCHAR(30) NULL,
    Ultima_Verificacion DATETIME NULL,
    Observaciones NVARCHAR(500) NULL,
    Actualizado_Por NVARCHAR(50) NULL,
    Fecha_Actualizacion DATETIME NULL
);
GO
CREATE TABLE dbo.TECF_CHECKLIST_CONFIRMACIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Codigo_Check NVARCHAR(50) NOT NULL,
    Estado_Confirmado NVARCHAR(30) NULL,
    Evidencia NVARCHAR(1000) NULL,
    Confirmado_Por NVARCHAR(50) NULL,
    Fecha_Confirmacion DATETIME NULL,
    Es_Vigente BIT NOT NULL DEFAULT (1)
);
GO
CREATE TABLE dbo.TECF_VERIFICACION_HISTORIAL
(
    Verificacion_Id BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Ambiente NVARCHAR(10) NULL,
    Porcentaje_Preparacion DECIMAL(18,2) NULL,
    Total_Aplicables INT NULL,
    Total_Correctas INT NULL,
    Total_Pendientes INT NULL,
    Total_Advertencias INT NULL,
    Total_Errores INT NULL,
    Total_No_Verificadas INT NULL,
    Detalle_Json NVARCHAR(MAX) NULL,
    Usuario NVARCHAR(50) NULL,
    Fecha_Verificacion DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

-- Ventas con el RNC del emisor (timbre y monitor de comprobantes).
CREATE VIEW dbo.VVENTAS
AS
SELECT V.*, E.Rnc AS RNCEmisor, E.Nombre AS Empresa_Nombre
FROM dbo.TVENTAS V
INNER JOIN dbo.TEMPRESAS E ON E.Empresa_Id = V.Empresa_Id;
GO

-- Catálogo de permisos e-CF (FacturacionElectronicaPermisosCatalogo) y todos ellos para el rol
-- administrador de la empresa 1.
INSERT INTO TACCESOS_ECF_PERMISOS (Permiso_Codigo, Categoria, Nombre, Permiso_Padre, Orden, Es_Sensible)
VALUES
    ('ECF_CENTRO_VER', 'GENERAL', 'Visualizar Centro de Facturación Electrónica', NULL, 10, 0),
    ('ECF_CHECKLIST_VER', 'DIAGNOSTICO', 'Consultar checklist de preparación', 'ECF_CENTRO_VER', 20, 0),
    ('ECF_PARAMETROS_EDITAR', 'CONFIGURACION', 'Modificar parámetros de e-CF', 'ECF_CENTRO_VER', 30, 1),
    ('ECF_CERTIFICADO_ADMIN', 'CERTIFICADO', 'Administrar certificado digital', 'ECF_CENTRO_VER', 40, 1),
    ('ECF_AMBIENTE_CAMBIAR', 'CONFIGURACION', 'Cambiar ambiente DGII (DEV/CERT/PROD)', 'ECF_CENTRO_VER', 50, 1),
    ('ECF_DIAGNOSTICO_EJECUTAR', 'CONEXION', 'Ejecutar diagnósticos de conexión DGII', 'ECF_CENTRO_VER', 60, 0),
    ('ECF_CERTIFICACION_GESTIONAR', 'CERTIFICACION', 'Gestionar etapas de certificación y manuales', 'ECF_CENTRO_VER', 70, 1),
    ('ECF_SETS_PRUEBAS_GESTIONAR', 'PRUEBAS', 'Gestionar sets de pruebas DGII', 'ECF_CENTRO_VER', 80, 0),
    ('ECF_SIMULACION_EJECUTAR', 'PRUEBAS', 'Ejecutar simulación Paso 4', 'ECF_CENTRO_VER', 90, 0),
    ('ECF_DOCUMENTOS_CONSULTAR', 'MONITOREO', 'Consultar comprobantes electrónicos', 'ECF_CENTRO_VER', 100, 0),
    ('ECF_REINTENTOS_EJECUTAR', 'MONITOREO', 'Ejecutar reintentos y consultar TrackId', 'ECF_CENTRO_VER', 110, 1),
    ('ECF_AUDITORIA_CONSULTAR', 'AUDITORIA', 'Consultar historial y auditoría e-CF', 'ECF_CENTRO_VER', 120, 0);
GO
INSERT INTO TACCESOS_ECF_X_ROLES (Rol_Id, Empresa_Id, Permiso_Codigo, Permitido, Adicionado_Por, Fecha_Adicionado)
SELECT 1, 1, Permiso_Codigo, 1, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_ECF_PERMISOS;
GO

-- Opción de menú del Centro de Facturación Electrónica y sus derechos para el rol administrador.
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Facturación Electrónica', 'MOD_FACTURACION_ELECTRONICA', 'Facturación Electrónica (e-CF)', NULL, NULL, 7, 0, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_FACTURACION_ELECTRONICA');
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Centro de Facturación Electrónica', 'ECF_CENTRO', 'Centro de Facturación Electrónica',
    'MireRio.FacturacionElectronica.FormCentroFacturacionElectronica', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_FACTURACION_ELECTRONICA'), 7, 1, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'ECF_CENTRO');
GO
INSERT INTO dbo.TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1
FROM dbo.TACCESOS_OPCIONES_MENU
WHERE Codigo IN ('MOD_FACTURACION_ELECTRONICA', 'ECF_CENTRO');
GO
