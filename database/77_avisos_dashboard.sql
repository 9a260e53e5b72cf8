-- Avisos del panel principal: las notificaciones del sistema (TSISTEMA_NOTIFICACIONES) con su
-- estado por usuario (leída u oculta), los procedimientos que las leen y marcan, el módulo de
-- Contabilidad (el aviso de días sin cierre contable lo exige activo) y los permisos del panel:
-- catálogo (TACCESOS_DASHBOARD_PERMISOS), derechos por rol y su auditoría. El rol administrador
-- (Rol_Id 1, empresa 1) tiene todos, con alcance de empresa (el panel lo baja al que admite cada uno).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TSISTEMA_NOTIFICACIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Fecha DATETIME NOT NULL DEFAULT (GETDATE()),
    Tipo NVARCHAR(50) NULL,
    Concepto NVARCHAR(500) NULL,
    Comentario NVARCHAR(1000) NULL,
    Monto DECIMAL(18,2) NULL,
    Telefono1 NVARCHAR(100) NULL,
    Telefono2 NVARCHAR(100) NULL,
    Estatus_Id NVARCHAR(5) NULL,
    Estatus NVARCHAR(30) NOT NULL DEFAULT ('PENDIENTE'),
    Entidad_Id INT NULL,
    ANombre NVARCHAR(200) NULL,
    AlUsuario NVARCHAR(100) NULL,
    ALaEmpresa INT NULL,
    ALaOficina INT NULL,
    FormAEjecutar NVARCHAR(250) NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TSISTEMA_NOTIFICACIONES_USUARIOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Notificacion_Unico INT NOT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Nombre_Usuario NVARCHAR(100) NOT NULL,
    Estado NVARCHAR(20) NOT NULL,
    Fecha_Modificado DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

-- Notificaciones de la empresa (o de todas) para la oficina y el usuario, sin las que el usuario
-- ocultó; Estatus es el del usuario (LEIDA) o el de la notificación. Las más recientes primero.
CREATE PROCEDURE dbo.SP_SISTEMA_GET_NOTIFICACIONES
    @Usuario NVARCHAR(100),
    @oficinaID INT = 0,
    @empresaId INT = 0
AS
BEGIN
    SELECT N.Unico, N.Tipo, N.Concepto, N.Comentario, N.FormAEjecutar, N.AlUsuario, N.ALaEmpresa, N.ALaOficina,
           N.Monto, N.Fecha, N.Adicionado_Por, ISNULL(U.Estado, N.Estatus) AS Estatus
    FROM TSISTEMA_NOTIFICACIONES N
    LEFT JOIN TSISTEMA_NOTIFICACIONES_USUARIOS U
        ON U.Notificacion_Unico = N.Unico AND U.Empresa_Id = @empresaId AND UPPER(U.Nombre_Usuario) = UPPER(@Usuario)
    WHERE (ISNULL(N.ALaEmpresa, 0) = @empresaId OR (ISNULL(N.ALaEmpresa, 0) = 0 AND N.Empresa_Id IN (0, @empresaId)))
      AND (ISNULL(N.ALaOficina, 0) = 0 OR @oficinaID <= 0 OR N.ALaOficina = @oficinaID)
      AND (LTRIM(RTRIM(ISNULL(N.AlUsuario, ''))) = '' OR UPPER(LTRIM(RTRIM(N.AlUsuario))) = UPPER(@Usuario))
      AND ISNULL(N.Estatus_Id, '') <> 'O'
      AND ISNULL(U.Estado, '') <> 'OCULTA'
    ORDER BY N.Fecha DESC, N.Unico DESC;
END
GO

-- Marca la notificación como LEIDA u OCULTA para el usuario. RETURN 1, o -1 si no es de la empresa.
CREATE PROCEDURE dbo.SP_SISTEMA_MARCAR_NOTIFICACION_USUARIO
    @NotificacionUnico INT,
    @EmpresaId INT,
    @Usuario NVARCHAR(100),
    @Estado NVARCHAR(20)
AS
BEGIN
    IF NOT EXISTS (SELECT 1 FROM TSISTEMA_NOTIFICACIONES
                   WHERE Unico = @NotificacionUnico
                     AND (ALaEmpresa = @EmpresaId OR (ISNULL(ALaEmpresa, 0) = 0 AND Empresa_Id IN (0, @EmpresaId))))
        RETURN -1;

    IF EXISTS (SELECT 1 FROM TSISTEMA_NOTIFICACIONES_USUARIOS WHERE Notificacion_Unico = @NotificacionUnico AND Empresa_Id = @EmpresaId AND UPPER(Nombre_Usuario) = UPPER(@Usuario))
        UPDATE TSISTEMA_NOTIFICACIONES_USUARIOS
        SET Estado = @Estado, Fecha_Modificado = dbo.GetFechaHora()
        WHERE Notificacion_Unico = @NotificacionUnico AND Empresa_Id = @EmpresaId AND UPPER(Nombre_Usuario) = UPPER(@Usuario);
    ELSE
        INSERT INTO TSISTEMA_NOTIFICACIONES_USUARIOS (Notificacion_Unico, Empresa_Id, Nombre_Usuario, Estado, Fecha_Modificado)
        VALUES (@NotificacionUnico, @EmpresaId, @Usuario, @Estado, dbo.GetFechaHora());
    RETURN 1;
END
GO

CREATE TABLE dbo.TSISTEMA_MODULOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Modulo_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Codigo NVARCHAR(50) NULL,
    Carpeta NVARCHAR(100) NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    No_Orden_Menu INT NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
INSERT INTO dbo.TSISTEMA_MODULOS (Modulo_Id, Empresa_Id, Codigo, Carpeta, EsActivo, No_Orden_Menu, Adicionado_Por)
VALUES (1, 1, 'CONTABILIDAD', 'CONTABILIDAD', 1, 1, 'SISTEMA');
GO

CREATE TABLE dbo.TACCESOS_DASHBOARD_PERMISOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Permiso_Codigo NVARCHAR(100) NOT NULL,
    Nombre NVARCHAR(150) NULL,
    EsActivo BIT NOT NULL DEFAULT (1)
);
GO
CREATE TABLE dbo.TACCESOS_DASHBOARD_X_ROLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rol_Id INT NOT NULL DEFAULT (0),
    Permiso_Codigo NVARCHAR(100) NOT NULL,
    Permitido BIT NOT NULL DEFAULT (0),
    Alcance_Datos NVARCHAR(20) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TACCESOS_DASHBOARD_AUDITORIA
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Rol_Id INT NOT NULL DEFAULT (0),
    Permiso_Codigo NVARCHAR(100) NULL,
    Permitido_Anterior BIT NULL,
    Permitido_Nuevo BIT NULL,
    Alcance_Anterior NVARCHAR(20) NULL,
    Alcance_Nuevo NVARCHAR(20) NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificacion DATETIME NULL,
    Estacion_PC NVARCHAR(100) NULL
);
GO

INSERT INTO dbo.TACCESOS_DASHBOARD_PERMISOS (Permiso_Codigo, Nombre, EsActivo)
VALUES
    ('DASHBOARD.GERENCIAL.VER', 'Vista: Gerencial', 1),
    ('DASHBOARD.GERENCIAL.KPI.VENTAS_DIA', 'KPI: Ventas del Día', 1),
    ('DASHBOARD.GERENCIAL.KPI.CXC', 'KPI: Cuentas por Cobrar', 1),
    ('DASHBOARD.GERENCIAL.KPI.CXP', 'KPI: Cuentas por Pagar', 1),
    ('DASHBOARD.GERENCIAL.KPI.STOCK_CRITICO', 'KPI: Stock Crítico', 1),
    ('DASHBOARD.GERENCIAL.KPI.CASOS', 'KPI: Casos en Seguimiento', 1),
    ('DASHBOARD.GERENCIAL.DESGLOSE', 'Resumen Ejecutivo Gerencial', 1),
    ('DASHBOARD.VENTAS_CAJA.VER', 'Vista: Ventas y Caja', 1),
    ('DASHBOARD.VENTAS_CAJA.KPI.MIS_VENTAS', 'KPI: Mis Ventas de Hoy', 1),
    ('DASHBOARD.VENTAS_CAJA.KPI.FACTURAS_EMITIDAS', 'KPI: Facturas Emitidas', 1),
    ('DASHBOARD.VENTAS_CAJA.KPI.ESTADO_CAJA', 'KPI: Estado de Caja', 1),
    ('DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CONTADO', 'KPI: Ventas al Contado', 1),
    ('DASHBOARD.VENTAS_CAJA.KPI.VENTAS_CREDITO', 'KPI: Ventas a Crédito', 1),
    ('DASHBOARD.VENTAS_CAJA.DESGLOSE', 'Desglose de Turno de Caja', 1),
    ('DASHBOARD.COBRANZAS.VER', 'Vista: Cobranzas y Finanzas', 1),
    ('DASHBOARD.COBRANZAS.KPI.COBRADO_HOY', 'KPI: Cobrado Hoy', 1),
    ('DASHBOARD.COBRANZAS.KPI.CARTERA_VENCIDA', 'KPI: Cartera Vencida', 1),
    ('DASHBOARD.COBRANZAS.KPI.POR_VENCER', 'KPI: Compromisos por Vencer (7 Días)', 1),
    ('DASHBOARD.COBRANZAS.KPI.CXP', 'KPI: Cuentas por Pagar Proveedores', 1),
    ('DASHBOARD.COBRANZAS.KPI.CIERRE_CONTABLE', 'KPI: Cierre Contable', 1),
    ('DASHBOARD.COBRANZAS.DESGLOSE', 'Estado de Cartera y Antigüedad', 1),
    ('DASHBOARD.INVENTARIO.VER', 'Vista: Almacén e Inventario', 1),
    ('DASHBOARD.INVENTARIO.KPI.STOCK_CRITICO', 'KPI: Stock Crítico (Reorden)', 1),
    ('DASHBOARD.INVENTARIO.KPI.AGOTADOS', 'KPI: Productos Agotados', 1),
    ('DASHBOARD.INVENTARIO.KPI.CATALOGO_ACTIVO', 'KPI: Catálogo Activo', 1),
    ('DASHBOARD.INVENTARIO.KPI.RECEPCIONES_HOY', 'KPI: Recepciones del Día', 1),
    ('DASHBOARD.INVENTARIO.KPI.MOVIMIENTOS_MES', 'KPI: Movimientos del Mes', 1),
    ('DASHBOARD.INVENTARIO.DESGLOSE', 'Salud del Inventario', 1),
    ('DASHBOARD.SOPORTE.VER', 'Vista: Soporte y Casos', 1),
    ('DASHBOARD.SOPORTE.KPI.CASOS_ACTIVOS', 'KPI: Casos Activos', 1),
    ('DASHBOARD.SOPORTE.KPI.SLA_VENCIDO', 'KPI: SLA Vencido', 1),
    ('DASHBOARD.SOPORTE.KPI.SLA_POR_VENCER', 'KPI: SLA Próximo a Vencer', 1),
    ('DASHBOARD.SOPORTE.KPI.RESUELTOS_HOY', 'KPI: Resueltos Hoy', 1),
    ('DASHBOARD.SOPORTE.KPI.TOTAL_MES', 'KPI: Total Tickets del Mes', 1),
    ('DASHBOARD.SOPORTE.DESGLOSE', 'Desglose de Tickets y SLA', 1),
    ('DASHBOARD.SECCION.ACCESOS_RAPIDOS', 'Sección: Accesos Rápidos', 1),
    ('DASHBOARD.SECCION.ACTIVIDAD_RECIENTE', 'Sección: Actividad Reciente', 1),
    ('DASHBOARD.SECCION.FAVORITOS', 'Sección: Mis Favoritos', 1),
    ('DASHBOARD.SECCION.NAVEGACION_DETALLE', 'Navegación desde Indicadores y Avisos', 1),
    ('DASHBOARD.AVISOS.GENERALES', 'Avisos: Generales y Cumpleaños', 1),
    ('DASHBOARD.AVISOS.OPERATIVOS', 'Avisos: Alertas Operativas', 1),
    ('DASHBOARD.AVISOS.FACTURACION_SERVICIO', 'Avisos: Facturación, Deuda y Licencia', 1),
    ('DASHBOARD.AVISOS.ADMINISTRATIVOS', 'Avisos: Alertas Administrativas', 1);
GO

INSERT INTO dbo.TACCESOS_DASHBOARD_X_ROLES (Empresa_Id, Rol_Id, Permiso_Codigo, Permitido, Alcance_Datos, Adicionado_Por, Fecha_Adicionado)
SELECT 1, 1, Permiso_Codigo, 1, 'EMPRESA', 'SISTEMA', GETDATE()
FROM dbo.TACCESOS_DASHBOARD_PERMISOS;
GO
