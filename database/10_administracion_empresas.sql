-- Administración de empresas: facturación del servicio a las empresas administradas, avisos de
-- cobro, procesos automáticos (ciclo diario) y cola de reenvío de e-CF en contingencia.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TEMPRESAS_CONFIGURACION_FACTURACION
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Configuracion_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Empresa_Admin_Id INT NOT NULL DEFAULT (0),
    Plan_Servicio NVARCHAR(100) NULL,
    Monto DECIMAL(18,2) NOT NULL DEFAULT (0),
    Impuesto_Porcentaje DECIMAL(18,2) NOT NULL DEFAULT (0),
    Moneda_Id INT NULL,
    Periodicidad NVARCHAR(20) NULL,
    Dia_Facturacion INT NOT NULL DEFAULT (1),
    Dias_Gracia_Pago INT NOT NULL DEFAULT (0),
    Dia_Corte INT NOT NULL DEFAULT (0),
    Tipo_NCF INT NOT NULL DEFAULT (0),
    Producto_Id INT NULL,
    Condicion_Pago NVARCHAR(20) NULL,
    Concepto_Factura NVARCHAR(250) NULL,
    Usuario_Responsable NVARCHAR(100) NULL,
    Usuario_Notificacion NVARCHAR(100) NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Generar_Factura_Auto BIT NOT NULL DEFAULT (0),
    Enviar_Notif_Auto BIT NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_FACTURACION_PERIODOS
(
    Periodo_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Empresa_Admin_Id INT NOT NULL DEFAULT (0),
    Configuracion_Id INT NULL,
    Periodo NVARCHAR(7) NOT NULL,
    Factura_Id BIGINT NULL,
    Numero_Factura INT NULL,
    NCF NVARCHAR(20) NULL,
    Fecha_Factura DATETIME NULL,
    Fecha_Vencimiento DATETIME NULL,
    Monto DECIMAL(18,2) NOT NULL DEFAULT (0),
    Monto_Pagado DECIMAL(18,2) NOT NULL DEFAULT (0),
    Saldo_Pendiente DECIMAL(18,2) NOT NULL DEFAULT (0),
    Estatus NVARCHAR(20) NOT NULL DEFAULT ('PENDIENTE'),
    Moneda_Id INT NULL,
    Moneda NVARCHAR(10) NULL,
    Fecha_Ultimo_Pago DATETIME NULL,
    Usuario_Ultimo_Pago NVARCHAR(100) NULL,
    Error_Fiscal NVARCHAR(1000) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_NOTIFICACIONES_DESTINATARIOS
(
    Destinatario_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Nombre_Usuario NVARCHAR(100) NOT NULL,
    Correo NVARCHAR(150) NULL,
    Es_Principal BIT NOT NULL DEFAULT (0),
    Es_Activo BIT NOT NULL DEFAULT (1),
    Recibe_Email BIT NOT NULL DEFAULT (1),
    Recibe_Alerta_Sistema BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TEMPRESAS_NOTIFICACIONES_PROGRAMADAS
(
    Notificacion_Prog_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Factura_Id BIGINT NULL,
    Tipo_Notificacion NVARCHAR(30) NOT NULL,
    Fecha_Programada DATETIME NOT NULL,
    Fecha_Enviada DATETIME NULL,
    Usuario_Destino NVARCHAR(100) NULL,
    Estatus NVARCHAR(20) NOT NULL DEFAULT ('PENDIENTE'),
    Error_Mensaje NVARCHAR(1000) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TSISTEMA_PROCESOS_SCHEDULE
(
    Tarea_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(50) NOT NULL,
    Descripcion NVARCHAR(250) NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Fecha_Ultima_Ejecusion DATETIME NULL,
    Ultima_Ejecucion_Exitosa DATETIME NULL,
    Lock_Token NVARCHAR(64) NULL,
    Lock_Host NVARCHAR(100) NULL,
    Lock_Expira DATETIME NULL
);
GO
CREATE TABLE dbo.TSISTEMA_PROCESOS_LOG
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificador_Id INT NOT NULL DEFAULT (0),
    Codigo NVARCHAR(50) NULL,
    Descripcion NVARCHAR(250) NULL,
    Fecha DATETIME NULL,
    Fecha_Inicio DATETIME NULL,
    Fecha_Fin DATETIME NULL,
    Fecha_Completado DATETIME NULL,
    Estatus_Id INT NULL,
    Estatus NVARCHAR(30) NULL,
    Tarea_Id INT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Thread_Id INT NULL,
    Comentario NVARCHAR(500) NULL
);
GO
CREATE TABLE dbo.TSISTEMA_DGII_COLA
(
    Cola_Id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Venta_Id BIGINT NOT NULL DEFAULT (0),
    NCF NVARCHAR(20) NULL,
    Estado NVARCHAR(20) NOT NULL DEFAULT ('PENDIENTE'),
    Intentos INT NOT NULL DEFAULT (0),
    Ultimo_Error NVARCHAR(1000) NULL,
    Fecha_Ultimo_Intento DATETIME NULL,
    Fecha_Procesado DATETIME NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
-- Préstamos: los pagos de las empresas administradas dejan fuera los recibos de préstamos anulados
-- o rechazados.
CREATE TABLE dbo.TPRESTAMOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Prestamo_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NULL,
    Estatus_Id NVARCHAR(20) NULL,
    Rechazado_Fecha DATETIME NULL
);
GO

-- Bloqueo del ciclo diario entre equipos: lo toma quien lo encuentra libre o vencido.
-- Devuelve una fila con Adquirido (1/0).
CREATE PROCEDURE dbo.SP_SISTEMA_PROCESOS_ADQUIRIR_LOCK
    @Codigo NVARCHAR(50),
    @EmpresaId INT,
    @Host NVARCHAR(100),
    @LockToken NVARCHAR(64),
    @TimeoutSegundos INT = 900
AS
BEGIN
    DECLARE @Ahora DATETIME;
    SET @Ahora = GETDATE();

    IF NOT EXISTS (SELECT 1 FROM TSISTEMA_PROCESOS_SCHEDULE WHERE Codigo = @Codigo AND Empresa_Id = @EmpresaId)
        INSERT INTO TSISTEMA_PROCESOS_SCHEDULE (Codigo, Descripcion, Empresa_Id) VALUES (@Codigo, @Codigo, @EmpresaId);

    UPDATE TSISTEMA_PROCESOS_SCHEDULE
    SET Lock_Token = @LockToken, Lock_Host = @Host, Lock_Expira = DATEADD(SECOND, @TimeoutSegundos, @Ahora)
    WHERE Codigo = @Codigo AND Empresa_Id = @EmpresaId
      AND (Lock_Token IS NULL OR Lock_Expira IS NULL OR Lock_Expira < @Ahora OR Lock_Token = @LockToken);

    SELECT CASE WHEN Lock_Token = @LockToken THEN 1 ELSE 0 END AS Adquirido
    FROM TSISTEMA_PROCESOS_SCHEDULE
    WHERE Codigo = @Codigo AND Empresa_Id = @EmpresaId;
END
GO

-- Libera el bloqueo del dueño del token; con @MarcarExitosa = 1 anota la ejecución exitosa.
CREATE PROCEDURE dbo.SP_SISTEMA_PROCESOS_LIBERAR_LOCK
    @Codigo NVARCHAR(50),
    @EmpresaId INT,
    @LockToken NVARCHAR(64),
    @MarcarExitosa BIT = 0
AS
BEGIN
    UPDATE TSISTEMA_PROCESOS_SCHEDULE
    SET Lock_Token = NULL, Lock_Host = NULL, Lock_Expira = NULL,
        Fecha_Ultima_Ejecusion = GETDATE(),
        Ultima_Ejecucion_Exitosa = CASE WHEN @MarcarExitosa = 1 THEN GETDATE() ELSE Ultima_Ejecucion_Exitosa END
    WHERE Codigo = @Codigo AND Empresa_Id = @EmpresaId AND Lock_Token = @LockToken;
    RETURN 0;
END
GO

INSERT INTO TSISTEMA_PROCESOS_SCHEDULE (Codigo, Descripcion, Empresa_Id)
VALUES ('ADMIN_EMP', 'CICLO DIARIO ADMINISTRACION DE EMPRESAS', 1);
GO
