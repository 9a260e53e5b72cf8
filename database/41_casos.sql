-- Casos de soporte (DorsaNex): tickets, comentarios, historial, facturas vinculadas, estados,
-- prioridades y SLA. Las tablas siguen las entidades de WelneRa (Tcasos, Tcaso_*, Testado_Caso,
-- Ttipo_Estado_Caso, Tcasos_Prioridad, Tsla_Config); el expediente se edita en
-- TTEMPORAL_CASOS/TTEMPORAL_CASO_VENTAS (SP_CASOS_CARGAR_A_TEMPORAL y SP_CASOS_GRABAR).

CREATE TABLE TTIPO_ESTADO_CASO (
    Tipo_Estado_Id INT NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(20) NOT NULL,
    Nombre NVARCHAR(50) NOT NULL,
    Descripcion NVARCHAR(200) NULL
)
GO

CREATE TABLE TESTADO_CASO (
    Estado_Id INT NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Codigo NVARCHAR(30) NOT NULL,
    Nombre NVARCHAR(60) NOT NULL,
    Descripcion NVARCHAR(200) NULL,
    Tipo_Estado_Id INT NOT NULL,
    ColorHex NVARCHAR(10) NOT NULL DEFAULT '#3B82F6',
    Orden INT NOT NULL DEFAULT 1,
    EsActivo BIT NOT NULL DEFAULT 1,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
)
GO

CREATE TABLE TCASOS_PRIORIDAD (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Prioridad_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Codigo NVARCHAR(20) NOT NULL,
    Nombre NVARCHAR(50) NOT NULL,
    ColorHex NVARCHAR(10) NOT NULL DEFAULT '#3B82F6',
    Orden INT NOT NULL DEFAULT 1,
    EsActivo BIT NOT NULL DEFAULT 1,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL
)
GO

CREATE TABLE TSLA_CONFIG (
    SLA_Config_Id INT IDENTITY(1,1) PRIMARY KEY,
    Prioridad_Id INT NULL,
    Empresa_Id INT NOT NULL,
    Prioridad NVARCHAR(50) NOT NULL,
    Horas_Respuesta INT NOT NULL DEFAULT 8,
    Horas_Resolucion INT NOT NULL DEFAULT 24,
    EsActivo BIT NOT NULL DEFAULT 1,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL
)
GO

CREATE TABLE TCASOS (
    Caso_Id BIGINT NOT NULL PRIMARY KEY,
    Numero_Caso NVARCHAR(20) NOT NULL,
    Titulo_Caso NVARCHAR(200) NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Entidad_Id INT NULL,
    Estado_Id INT NOT NULL,
    Responsable_Id INT NULL,
    Responsable_Nombre NVARCHAR(150) NULL,
    Prioridad NVARCHAR(50) NOT NULL,
    Prioridad_Id INT NULL,
    Observaciones NVARCHAR(2000) NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NOT NULL,
    Fecha_Limite_Respuesta DATETIME NULL,
    Fecha_Limite_Resolucion DATETIME NULL,
    Fecha_Primera_Respuesta DATETIME NULL,
    Fecha_Cierre DATETIME NULL,
    Estado_SLA NVARCHAR(20) NOT NULL DEFAULT 'EN_TIEMPO'
)
GO

CREATE TABLE TCASO_COMENTARIOS (
    Comentario_Id BIGINT IDENTITY(1,1) PRIMARY KEY,
    Caso_Id BIGINT NOT NULL,
    Empresa_Id INT NOT NULL,
    Usuario NVARCHAR(50) NOT NULL,
    Fecha_Hora DATETIME NOT NULL,
    Comentario NVARCHAR(2000) NOT NULL
)
GO

CREATE TABLE TCASO_HISTORIAL (
    Historial_Id BIGINT IDENTITY(1,1) PRIMARY KEY,
    Caso_Id BIGINT NOT NULL,
    Empresa_Id INT NOT NULL,
    Usuario NVARCHAR(50) NOT NULL,
    Fecha_Hora DATETIME NOT NULL,
    Accion NVARCHAR(50) NOT NULL,
    Estado_Anterior_Id INT NULL,
    Estado_Nuevo_Id INT NULL,
    Responsable_Anterior NVARCHAR(150) NULL,
    Responsable_Nuevo NVARCHAR(150) NULL,
    Comentario NVARCHAR(2000) NULL,
    Valor_Anterior NVARCHAR(200) NULL,
    Valor_Nuevo NVARCHAR(200) NULL
)
GO

CREATE TABLE TCASO_VENTAS (
    Caso_Venta_Id BIGINT IDENTITY(1,1) PRIMARY KEY,
    Caso_Id BIGINT NOT NULL,
    Identificador_Id BIGINT NOT NULL,
    Empresa_Id INT NOT NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Vincular DATETIME NOT NULL
)
GO

CREATE TABLE TTEMPORAL_CASOS (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    IdentificadorTemp NVARCHAR(50) NOT NULL,
    Caso_Id BIGINT NOT NULL DEFAULT 0,
    Numero_Caso NVARCHAR(20) NULL,
    Titulo_Caso NVARCHAR(200) NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Entidad_Id INT NULL,
    Estado_Id INT NOT NULL DEFAULT 1,
    Responsable_Id INT NULL,
    Responsable_Nombre NVARCHAR(150) NULL,
    Prioridad NVARCHAR(50) NULL,
    Observaciones NVARCHAR(2000) NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Modificado_Por NVARCHAR(50) NULL
)
GO

CREATE TABLE TTEMPORAL_CASO_VENTAS (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    IdentificadorTemp NVARCHAR(50) NOT NULL,
    Caso_Id BIGINT NOT NULL DEFAULT 0,
    Identificador_Id BIGINT NOT NULL,
    Empresa_Id INT NOT NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Vincular DATETIME NOT NULL
)
GO

-- Facturas vinculadas a casos con lo cobrado (al contado más recibos) y el balance pendiente.
CREATE VIEW VCASO_VENTAS AS
SELECT L.Caso_Venta_Id, L.Caso_Id, L.Identificador_Id, L.Empresa_Id, ISNULL(V.NCF, CAST(V.Numero AS NVARCHAR(20))) AS NumeroNCF,
       V.Fecha AS FechaFactura, ISNULL(V.Monto, 0) AS MontoTotal, ISNULL(V.Monto_Alcontado, 0) AS MontoPagado,
       ISNULL(V.Monto, 0) - ISNULL(V.Monto_Alcontado, 0) AS BalancePendiente, L.Adicionado_Por, L.Fecha_Vincular
FROM TCASO_VENTAS L
INNER JOIN TVENTAS V ON V.Identificador_Id = L.Identificador_Id AND V.Empresa_Id = L.Empresa_Id
GO

-- Casos con cliente, estado, prioridad, facturas y la situación de su SLA (la forma de Tcasos).
CREATE VIEW VCASOS AS
SELECT C.Caso_Id, C.Numero_Caso, C.Titulo_Caso, C.Empresa_Id, C.Oficina_Id, C.Entidad_Id, C.Estado_Id, E.Tipo_Estado_Id,
       C.Responsable_Id, C.Responsable_Nombre, C.Prioridad, C.Prioridad_Id, C.Observaciones, C.Modificado_Por, C.Fecha_Modificado,
       C.Adicionado_Por, C.Fecha_Adicionado, C.Fecha_Limite_Respuesta, C.Fecha_Limite_Resolucion, C.Fecha_Primera_Respuesta,
       C.Fecha_Cierre,
       CASE WHEN C.Fecha_Cierre IS NOT NULL THEN C.Estado_SLA
            WHEN C.Fecha_Limite_Resolucion IS NULL THEN 'EN_TIEMPO'
            WHEN C.Fecha_Limite_Resolucion < GETDATE() THEN 'VENCIDO'
            WHEN DATEDIFF(HOUR, GETDATE(), C.Fecha_Limite_Resolucion) <= 4 THEN 'POR_VENCER'
            ELSE 'EN_TIEMPO' END AS Estado_SLA,
       CASE WHEN C.Fecha_Cierre IS NULL AND C.Fecha_Limite_Resolucion IS NOT NULL
            THEN DATEDIFF(HOUR, GETDATE(), C.Fecha_Limite_Resolucion) ELSE 0 END AS HorasRestantesSLA,
       ISNULL(ENT.NombreCompleto, '') AS NombreCliente, ISNULL(E.Nombre, '') AS NombreEstado, ISNULL(E.ColorHex, '#3B82F6') AS ColorHexEstado,
       ISNULL(T.Codigo, '') AS CodigoTipoEstado, ISNULL(P.ColorHex, '#3B82F6') AS ColorHexPrioridad,
       ISNULL((SELECT SUM(BalancePendiente) FROM VCASO_VENTAS X WHERE X.Caso_Id = C.Caso_Id AND X.Empresa_Id = C.Empresa_Id), 0) AS TotalBalancePendiente,
       (SELECT COUNT(*) FROM TCASO_VENTAS X WHERE X.Caso_Id = C.Caso_Id AND X.Empresa_Id = C.Empresa_Id) AS CantidadFacturasVinculadas
FROM TCASOS C
LEFT JOIN TESTADO_CASO E ON E.Estado_Id = C.Estado_Id
LEFT JOIN TTIPO_ESTADO_CASO T ON T.Tipo_Estado_Id = E.Tipo_Estado_Id
LEFT JOIN TCASOS_PRIORIDAD P ON P.Empresa_Id = C.Empresa_Id AND P.Nombre = C.Prioridad
LEFT JOIN TCLASIFICADOR_ENTIDADES ENT ON ENT.Entidad_Id = C.Entidad_Id AND ENT.Empresa_Id = C.Empresa_Id
GO

-- Cambia el estado de un caso y lo anota en el historial con su comentario. Regla de la base:
-- un caso no se cierra mientras tenga facturas vinculadas con balance pendiente. Al cerrar se
-- fija si cumplió el SLA de resolución; al reabrir vuelve a correr.
CREATE PROCEDURE SP_CASOS_CAMBIAR_ESTADO
    @CasoId BIGINT,
    @EmpresaId INT,
    @EstadoId INT,
    @Usuario NVARCHAR(50),
    @Comentario NVARCHAR(2000)
AS
BEGIN
    DECLARE @EstadoAnterior INT
    DECLARE @TipoNuevo NVARCHAR(20)
    DECLARE @Pendiente DECIMAL(18,2)
    SELECT @EstadoAnterior = Estado_Id FROM TCASOS WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId
    IF @EstadoAnterior IS NULL
        THROW 50001, 'El caso indicado no existe.', 1
    SELECT @TipoNuevo = T.Codigo FROM TESTADO_CASO E INNER JOIN TTIPO_ESTADO_CASO T ON T.Tipo_Estado_Id = E.Tipo_Estado_Id WHERE E.Estado_Id = @EstadoId
    IF @TipoNuevo IS NULL
        THROW 50002, 'El estado indicado no existe.', 1
    IF @TipoNuevo = 'CERRADO'
    BEGIN
        SELECT @Pendiente = ISNULL(SUM(BalancePendiente), 0) FROM VCASO_VENTAS WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId
        IF @Pendiente > 0
            THROW 50010, 'No se puede cerrar el caso: tiene facturas vinculadas con balance pendiente.', 1
        UPDATE TCASOS SET Fecha_Cierre = GETDATE(),
               Estado_SLA = CASE WHEN Fecha_Limite_Resolucion IS NULL OR Fecha_Limite_Resolucion >= GETDATE() THEN 'CUMPLIDO' ELSE 'INCUMPLIDO' END
        WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId
    END
    ELSE
        UPDATE TCASOS SET Fecha_Cierre = NULL, Estado_SLA = 'EN_TIEMPO' WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId

    UPDATE TCASOS SET Estado_Id = @EstadoId, Fecha_Primera_Respuesta = ISNULL(Fecha_Primera_Respuesta, GETDATE()),
           Modificado_Por = @Usuario, Fecha_Modificado = GETDATE()
    WHERE Caso_Id = @CasoId AND Empresa_Id = @EmpresaId
    INSERT INTO TCASO_HISTORIAL (Caso_Id, Empresa_Id, Usuario, Fecha_Hora, Accion, Estado_Anterior_Id, Estado_Nuevo_Id, Comentario)
    VALUES (@CasoId, @EmpresaId, @Usuario, GETDATE(), 'CAMBIO_ESTADO', @EstadoAnterior, @EstadoId, @Comentario)
    RETURN 1
END
GO

-- Copia un caso y sus facturas a las tablas temporales del expediente (IdentificadorTemp).
CREATE PROCEDURE SP_CASOS_CARGAR_A_TEMPORAL
    @IdentificadorTemp NVARCHAR(50),
    @Id BIGINT,
    @empresaId INT,
    @Autor NVARCHAR(50)
AS
BEGIN
    DELETE FROM TTEMPORAL_CASO_VENTAS WHERE IdentificadorTemp = @IdentificadorTemp
    DELETE FROM TTEMPORAL_CASOS WHERE IdentificadorTemp = @IdentificadorTemp
    INSERT INTO TTEMPORAL_CASOS (IdentificadorTemp, Caso_Id, Numero_Caso, Titulo_Caso, Empresa_Id, Oficina_Id, Entidad_Id, Estado_Id,
           Responsable_Id, Responsable_Nombre, Prioridad, Observaciones, Adicionado_Por, Modificado_Por)
    SELECT @IdentificadorTemp, Caso_Id, Numero_Caso, Titulo_Caso, Empresa_Id, Oficina_Id, Entidad_Id, Estado_Id,
           Responsable_Id, Responsable_Nombre, Prioridad, Observaciones, Adicionado_Por, @Autor
    FROM TCASOS WHERE Caso_Id = @Id AND Empresa_Id = @empresaId
    INSERT INTO TTEMPORAL_CASO_VENTAS (IdentificadorTemp, Caso_Id, Identificador_Id, Empresa_Id, Adicionado_Por, Fecha_Vincular)
    SELECT @IdentificadorTemp, Caso_Id, Identificador_Id, Empresa_Id, Adicionado_Por, Fecha_Vincular
    FROM TCASO_VENTAS WHERE Caso_Id = @Id AND Empresa_Id = @empresaId
    RETURN 1
END
GO

-- Graba el expediente temporal en TCASOS/TCASO_VENTAS y devuelve el Caso_Id. Un caso nuevo
-- recibe número y los límites de respuesta y resolución del SLA de su prioridad; en uno existente
-- el cambio de estado pasa por SP_CASOS_CAMBIAR_ESTADO.
CREATE PROCEDURE SP_CASOS_GRABAR
    @IdentificadorTemp NVARCHAR(50),
    @empresaId INT,
    @Autor NVARCHAR(50)
AS
BEGIN
    DECLARE @CasoId BIGINT
    DECLARE @Titulo NVARCHAR(200)
    DECLARE @OficinaId INT
    DECLARE @EntidadId INT
    DECLARE @EstadoId INT
    DECLARE @ResponsableId INT
    DECLARE @Responsable NVARCHAR(150)
    DECLARE @Prioridad NVARCHAR(50)
    DECLARE @Observaciones NVARCHAR(2000)
    DECLARE @Creador NVARCHAR(50)
    DECLARE @Modificador NVARCHAR(50)
    DECLARE @EstadoActual INT
    DECLARE @PrioridadId INT
    DECLARE @HorasRespuesta INT
    DECLARE @HorasResolucion INT

    SELECT @CasoId = Caso_Id, @Titulo = Titulo_Caso, @OficinaId = Oficina_Id, @EntidadId = Entidad_Id, @EstadoId = Estado_Id,
           @ResponsableId = Responsable_Id, @Responsable = Responsable_Nombre, @Prioridad = Prioridad, @Observaciones = Observaciones,
           @Creador = ISNULL(Adicionado_Por, @Autor), @Modificador = ISNULL(Modificado_Por, @Autor)
    FROM TTEMPORAL_CASOS WHERE IdentificadorTemp = @IdentificadorTemp
    IF @CasoId IS NULL
        THROW 50020, 'No se encontró el expediente temporal del caso.', 1
    IF LTRIM(RTRIM(ISNULL(@Titulo, ''))) = '' OR LTRIM(RTRIM(ISNULL(@Prioridad, ''))) = ''
        THROW 50021, 'El título y la prioridad del caso son obligatorios.', 1
    SELECT @PrioridadId = Prioridad_Id FROM TCASOS_PRIORIDAD WHERE Empresa_Id = @empresaId AND Nombre = @Prioridad

    IF @CasoId = 0
    BEGIN
        SELECT @CasoId = ISNULL(MAX(Caso_Id), 0) + 1 FROM TCASOS
        SELECT @HorasRespuesta = Horas_Respuesta, @HorasResolucion = Horas_Resolucion
        FROM TSLA_CONFIG WHERE Empresa_Id = @empresaId AND Prioridad = @Prioridad AND EsActivo = 1
        INSERT INTO TCASOS (Caso_Id, Numero_Caso, Titulo_Caso, Empresa_Id, Oficina_Id, Entidad_Id, Estado_Id, Responsable_Id, Responsable_Nombre,
               Prioridad, Prioridad_Id, Observaciones, Adicionado_Por, Fecha_Adicionado, Fecha_Limite_Respuesta, Fecha_Limite_Resolucion, Estado_SLA)
        VALUES (@CasoId, 'TK-' + RIGHT('000000' + CAST(@CasoId AS NVARCHAR(20)), 6), @Titulo, @empresaId, ISNULL(@OficinaId, 0), @EntidadId,
               ISNULL(@EstadoId, 1), @ResponsableId, @Responsable, @Prioridad, @PrioridadId, @Observaciones, @Creador, GETDATE(),
               DATEADD(HOUR, @HorasRespuesta, GETDATE()), DATEADD(HOUR, @HorasResolucion, GETDATE()), 'EN_TIEMPO')
        INSERT INTO TCASO_HISTORIAL (Caso_Id, Empresa_Id, Usuario, Fecha_Hora, Accion, Estado_Nuevo_Id, Comentario)
        VALUES (@CasoId, @empresaId, @Creador, GETDATE(), 'CREACION', ISNULL(@EstadoId, 1), 'Caso registrado')
    END
    ELSE
    BEGIN
        SELECT @EstadoActual = Estado_Id FROM TCASOS WHERE Caso_Id = @CasoId AND Empresa_Id = @empresaId
        IF @EstadoActual IS NULL
            THROW 50022, 'El caso que se intenta grabar no existe.', 1
        IF @EstadoId IS NOT NULL AND @EstadoId <> @EstadoActual
            EXEC SP_CASOS_CAMBIAR_ESTADO @CasoId, @empresaId, @EstadoId, @Modificador, 'Cambio de estado al grabar el expediente'
        UPDATE TCASOS SET Titulo_Caso = @Titulo, Entidad_Id = @EntidadId, Responsable_Id = @ResponsableId, Responsable_Nombre = @Responsable,
               Prioridad = @Prioridad, Prioridad_Id = @PrioridadId, Observaciones = @Observaciones,
               Modificado_Por = @Modificador, Fecha_Modificado = GETDATE()
        WHERE Caso_Id = @CasoId AND Empresa_Id = @empresaId
    END

    INSERT INTO TCASO_VENTAS (Caso_Id, Identificador_Id, Empresa_Id, Adicionado_Por, Fecha_Vincular)
    SELECT @CasoId, T.Identificador_Id, @empresaId, T.Adicionado_Por, T.Fecha_Vincular
    FROM TTEMPORAL_CASO_VENTAS T
    WHERE T.IdentificadorTemp = @IdentificadorTemp
      AND NOT EXISTS (SELECT 1 FROM TCASO_VENTAS V WHERE V.Caso_Id = @CasoId AND V.Identificador_Id = T.Identificador_Id)
    RETURN @CasoId
END
GO

-- Lo que necesita una instalación nueva (empresa 1): tipos y estados, prioridades y su SLA.
INSERT INTO TTIPO_ESTADO_CASO (Tipo_Estado_Id, Codigo, Nombre, Descripcion) VALUES
    (1, 'ABIERTO', 'Abierto', 'Caso recibido, pendiente de atención'),
    (2, 'PROCESO', 'En Proceso', 'Caso en atención'),
    (3, 'PAUSA', 'En Pausa', 'En espera del cliente o de un tercero'),
    (4, 'ESCALADO', 'Escalado', 'Escalado a gerencia'),
    (5, 'CERRADO', 'Cerrado', 'Caso resuelto o cerrado')
GO

INSERT INTO TESTADO_CASO (Estado_Id, Empresa_Id, Codigo, Nombre, Tipo_Estado_Id, ColorHex, Orden, EsActivo, Adicionado_Por, Fecha_Adicionado) VALUES
    (1, 1, 'RECIBIDO', 'Recibido', 1, '#3B82F6', 1, 1, 'SYSTEM', GETDATE()),
    (2, 1, 'EN_PROCESO', 'En Proceso', 2, '#8B5CF6', 2, 1, 'SYSTEM', GETDATE()),
    (3, 1, 'EN_ESPERA', 'En Espera de Cliente', 3, '#6B7280', 3, 1, 'SYSTEM', GETDATE()),
    (4, 1, 'ESCALADO', 'Escalado a Gerencia', 4, '#DC2626', 4, 1, 'SYSTEM', GETDATE()),
    (5, 1, 'RESUELTO', 'Resuelto', 5, '#10B981', 5, 1, 'SYSTEM', GETDATE()),
    (6, 1, 'CERRADO', 'Cerrado', 5, '#059669', 6, 1, 'SYSTEM', GETDATE())
GO

INSERT INTO TCASOS_PRIORIDAD (Prioridad_Id, Empresa_Id, Codigo, Nombre, ColorHex, Orden, EsActivo, Adicionado_Por, Fecha_Adicionado) VALUES
    (1, 1, 'URGENTE', 'Urgente', '#B91C1C', 1, 1, 'SYSTEM', GETDATE()),
    (2, 1, 'ALTA', 'Alta', '#DC2626', 2, 1, 'SYSTEM', GETDATE()),
    (3, 1, 'MEDIA', 'Media', '#F59E0B', 3, 1, 'SYSTEM', GETDATE()),
    (4, 1, 'BAJA', 'Baja', '#6B7280', 4, 1, 'SYSTEM', GETDATE())
GO

INSERT INTO TSLA_CONFIG (Prioridad_Id, Empresa_Id, Prioridad, Horas_Respuesta, Horas_Resolucion, EsActivo, Adicionado_Por, Fecha_Adicionado) VALUES
    (1, 1, 'Urgente', 1, 4, 1, 'SYSTEM', GETDATE()),
    (2, 1, 'Alta', 2, 8, 1, 'SYSTEM', GETDATE()),
    (3, 1, 'Media', 4, 24, 1, 'SYSTEM', GETDATE()),
    (4, 1, 'Baja', 8, 48, 1, 'SYSTEM', GETDATE())
GO

-- Opciones de menú de Casos de Soporte (módulo 11) con todos los derechos para el rol administrador.
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Casos de Soporte', 'MOD_CASOS', 'Casos de Soporte', NULL, NULL, 11, 0, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Tickets de Soporte', 'CASOS_TICKETS', 'Gestión y seguimiento de tickets de soporte', 'DorsaNex.FormGestionCasosList', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CASOS'), 11, 1, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Dashboard de Tickets', 'CASOS_DASHBOARD', 'Dashboard de tickets de soporte', 'DorsaNex.FormCasoDashboard', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CASOS'), 11, 2, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Estados de Ticket', 'CASOS_ESTADOS', 'Mantenimiento de estados de ticket', 'DorsaNex.FormMantenimientoEstadosCaso', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CASOS'), 11, 3, 1, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Prioridades de Ticket', 'CASOS_PRIORIDADES', 'Mantenimiento de prioridades de ticket', 'DorsaNex.FormMantenimientoPrioridadesCaso', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CASOS'), 11, 4, 1, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'SLA de Tickets', 'CASOS_SLA', 'Configuración de SLA de tickets', 'DorsaNex.FormMantenimientoSLA', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CASOS'), 11, 5, 1, 1, 'SISTEMA';
GO

INSERT INTO TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1 FROM TACCESOS_OPCIONES_MENU WHERE Modulo_Id = 11;
GO
