-- Contabilidad (ElvaLix): catálogo de cuentas, diario (encabezado y líneas) y control de
-- cierres; movimientos pendientes de pase al mayor y el pase al mayor de un período.
-- Columnas según las entidades Tconta_* de WelneRa.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TCONTA_CATALOGO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Cuenta_Contable NVARCHAR(30) NOT NULL,
    Descripcion NVARCHAR(150) NOT NULL,
    Escontrol BIT NOT NULL DEFAULT (0),
    Espresupuesto BIT NOT NULL DEFAULT (0),
    Esmovimiento BIT NOT NULL DEFAULT (1),
    Fecha_Creacion DATETIME NOT NULL DEFAULT (GETDATE()),
    Estado_Id NVARCHAR(10) NOT NULL DEFAULT ('A'),
    Descripcion_Estado NVARCHAR(50) NOT NULL DEFAULT ('ACTIVA'),
    Grupo_Id INT NULL,
    Descripcion_Grupo NVARCHAR(100) NULL,
    Anexo_Id INT NULL,
    Descripcion_Anexo NVARCHAR(100) NULL,
    Estado_Orden DECIMAL(18,2) NULL,
    Adicionado_Por NVARCHAR(100) NOT NULL DEFAULT ('SISTEMA'),
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Cuenta_Control NVARCHAR(30) NULL,
    Fecha_Actualizado DATETIME NULL,
    Saldo_Anio_Anterior DECIMAL(18,2) NULL,
    Saldo_Mes_Anterior DECIMAL(18,2) NULL,
    Debito_Mes DECIMAL(18,2) NULL,
    Credito_Mes DECIMAL(18,2) NULL,
    Saldo_Actual DECIMAL(18,2) NULL,
    Saldo_Anterior DECIMAL(18,2) NULL,
    Estatus NVARCHAR(50) NOT NULL DEFAULT ('ACTIVA'),
    Oficina_Id INT NULL,
    Fecha_Mes_Anterior DATETIME NULL,
    Debito_Mes_Ant DECIMAL(18,2) NULL,
    Credito_Mes_Ant DECIMAL(18,2) NULL,
    Debito_Acumulado DECIMAL(18,2) NULL,
    Credito_Acumulado DECIMAL(18,2) NULL,
    Esanalitico BIT NULL
);
GO
CREATE TABLE dbo.TCONTA_DIARIO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Asiento_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Asiento_No INT NOT NULL DEFAULT (0),
    Fecha DATETIME NOT NULL,
    Mes INT NULL,
    Tipo_Movimiento NVARCHAR(50) NULL,
    Referencia NVARCHAR(100) NULL,
    Monto DECIMAL(18,2) NOT NULL DEFAULT (0),
    Concepto NVARCHAR(500) NULL,
    Essistema BIT NOT NULL DEFAULT (0),
    Esnulo BIT NOT NULL DEFAULT (0),
    Esactualizado BIT NOT NULL DEFAULT (0),
    Fecha_Actualizado DATETIME NULL,
    Estatus_Id NVARCHAR(10) NULL,
    Estatus NVARCHAR(50) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Codigo_Aplicacion NVARCHAR(50) NULL,
    Codigo_Transaccion NVARCHAR(50) NULL,
    Subtransaccion_Id INT NULL,
    Anulado_Por NVARCHAR(100) NULL,
    Fecha_Anulado DATETIME NULL,
    Comentario_Anulacion NVARCHAR(500) NULL,
    Tipoautom INT NULL,
    Esplantilla BIT NULL,
    Plantilla_Concepto NVARCHAR(500) NULL
);
GO
CREATE TABLE dbo.TCONTA_DIARIO_DETALLE
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Asiento_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL DEFAULT (0),
    Codigo_Auxiliar INT NOT NULL DEFAULT (0),
    Descripcion NVARCHAR(500) NULL,
    Fecha DATETIME NOT NULL,
    Mes INT NOT NULL DEFAULT (0),
    Tipo_Movimiento NVARCHAR(50) NULL,
    Referencia NVARCHAR(100) NULL,
    Asiento_No INT NOT NULL DEFAULT (0),
    Cuenta_Contable NVARCHAR(30) NOT NULL,
    Debito DECIMAL(18,2) NOT NULL DEFAULT (0),
    Credito DECIMAL(18,2) NOT NULL DEFAULT (0),
    Essistema BIT NOT NULL DEFAULT (0),
    Esnulo BIT NOT NULL DEFAULT (0),
    Esactualizado BIT NOT NULL DEFAULT (0),
    Fecha_Actualizado DATETIME NULL,
    Estatus_Id NVARCHAR(10) NULL,
    Estatus NVARCHAR(50) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Itemnumero INT NULL,
    Fecha_Deleted DATETIME NULL,
    Codigo_Aplicacion NVARCHAR(50) NULL,
    Codigo_Transaccion NVARCHAR(50) NULL,
    Subtransaccion_Id INT NULL,
    Anulado_Por NVARCHAR(100) NULL,
    Fecha_Anulado DATETIME NULL,
    Comentario_Anulacion NVARCHAR(500) NULL
);
GO
CREATE TABLE dbo.TCONTA_CONTROL_CIERRE
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Fecha DATETIME NOT NULL,
    Tipo_Cierre NVARCHAR(50) NULL,
    Concepto NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Esnulo BIT NOT NULL DEFAULT (0),
    Fecha_Deleted DATETIME NULL,
    Total_Activos DECIMAL(18,2) NULL,
    Total_Pasivos DECIMAL(18,2) NULL,
    Total_Capital DECIMAL(18,2) NULL,
    Total_Ingresos DECIMAL(18,2) NULL,
    Total_Gastos DECIMAL(18,2) NULL,
    Total_Costos DECIMAL(18,2) NULL
);
GO

-- Líneas de los asientos vigentes que no se han pasado al mayor, del más antiguo al más reciente
-- (la primera fila da el mes que se sugiere ajustar).
CREATE PROCEDURE dbo.SP_CONTA_GET_MOVIMIENTOS_PENDIENTES_PASE
    @empresaId INT
AS
BEGIN
    SELECT H.Asiento_No, H.Fecha, H.Codigo_Aplicacion AS Modulo, ISNULL(D.Referencia, H.Referencia) AS Referencia,
           D.Cuenta_Contable, C.Descripcion AS Cuenta_Descripcion, ISNULL(D.Descripcion, H.Concepto) AS Concepto,
           D.Debito, D.Credito
    FROM TCONTA_DIARIO H
    INNER JOIN TCONTA_DIARIO_DETALLE D ON D.Asiento_Id = H.Asiento_Id AND D.Empresa_Id = H.Empresa_Id
    LEFT JOIN TCONTA_CATALOGO C ON C.Cuenta_Contable = D.Cuenta_Contable AND C.Empresa_Id = D.Empresa_Id
    WHERE H.Empresa_Id = @empresaId AND H.Esnulo = 0 AND H.Esactualizado = 0 AND D.Esnulo = 0
    ORDER BY H.Fecha, H.Asiento_No, D.Itemnumero, D.Unico;
END
GO

-- Pasa al mayor los asientos pendientes de @fechaDesde a @fechaHasta: acumula débitos y créditos
-- en el catálogo y marca encabezados y líneas como actualizados. Los meses se pasan en orden: si
-- queda un asiento pendiente anterior al período, o uno del período no cuadra, no se pasa nada.
-- RETURN: asientos pasados; -1 pendientes anteriores; -2 asientos descuadrados.
CREATE PROCEDURE dbo.SP_CONTA_PASE_MAYOR
    @empresaId INT,
    @fechaDesde DATETIME,
    @fechaHasta DATETIME,
    @IdentificadorTemp NVARCHAR(150) = '',
    @Autor NVARCHAR(100) = NULL
AS
BEGIN
    DECLARE @asientos INT;
    DECLARE @hastaExcl DATETIME;
    SET @hastaExcl = DATEADD(DAY, 1, CAST(@fechaHasta AS DATE));

    IF EXISTS (SELECT 1 FROM TCONTA_DIARIO WHERE Empresa_Id = @empresaId AND Esnulo = 0 AND Esactualizado = 0 AND Fecha < CAST(@fechaDesde AS DATE))
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_CONTA_PASE_MAYOR', 'Hay asientos pendientes anteriores al período: páselos primero, mes a mes.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF EXISTS (SELECT H.Asiento_Id FROM TCONTA_DIARIO H
               INNER JOIN TCONTA_DIARIO_DETALLE D ON D.Asiento_Id = H.Asiento_Id AND D.Empresa_Id = H.Empresa_Id AND D.Esnulo = 0
               WHERE H.Empresa_Id = @empresaId AND H.Esnulo = 0 AND H.Esactualizado = 0 AND H.Fecha >= CAST(@fechaDesde AS DATE) AND H.Fecha < @hastaExcl
               GROUP BY H.Asiento_Id HAVING ABS(SUM(D.Debito) - SUM(D.Credito)) >= 0.01)
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_CONTA_PASE_MAYOR', 'Hay asientos descuadrados en el período: corríjalos antes del pase al mayor.', dbo.GetFechaHora(), @empresaId);
        RETURN -2;
    END

    UPDATE TCONTA_CATALOGO
    SET Debito_Acumulado = ISNULL(Debito_Acumulado, 0) + ISNULL((SELECT SUM(D.Debito) FROM TCONTA_DIARIO_DETALLE D INNER JOIN TCONTA_DIARIO H ON H.Asiento_Id = D.Asiento_Id AND H.Empresa_Id = D.Empresa_Id
            WHERE D.Empresa_Id = @empresaId AND D.Cuenta_Contable = TCONTA_CATALOGO.Cuenta_Contable AND D.Esnulo = 0 AND H.Esnulo = 0 AND H.Esactualizado = 0
              AND H.Fecha >= CAST(@fechaDesde AS DATE) AND H.Fecha < @hastaExcl), 0),
        Credito_Acumulado = ISNULL(Credito_Acumulado, 0) + ISNULL((SELECT SUM(D.Credito) FROM TCONTA_DIARIO_DETALLE D INNER JOIN TCONTA_DIARIO H ON H.Asiento_Id = D.Asiento_Id AND H.Empresa_Id = D.Empresa_Id
            WHERE D.Empresa_Id = @empresaId AND D.Cuenta_Contable = TCONTA_CATALOGO.Cuenta_Contable AND D.Esnulo = 0 AND H.Esnulo = 0 AND H.Esactualizado = 0
              AND H.Fecha >= CAST(@fechaDesde AS DATE) AND H.Fecha < @hastaExcl), 0),
        Fecha_Actualizado = dbo.GetFechaHora()
    WHERE Empresa_Id = @empresaId;

    UPDATE TCONTA_CATALOGO SET Saldo_Actual = ISNULL(Saldo_Anio_Anterior, 0) + ISNULL(Debito_Acumulado, 0) - ISNULL(Credito_Acumulado, 0) WHERE Empresa_Id = @empresaId;

    UPDATE TCONTA_DIARIO_DETALLE SET Esactualizado = 1, Fecha_Actualizado = dbo.GetFechaHora()
    WHERE Empresa_Id = @empresaId AND Esnulo = 0 AND Asiento_Id IN (SELECT Asiento_Id FROM TCONTA_DIARIO
        WHERE Empresa_Id = @empresaId AND Esnulo = 0 AND Esactualizado = 0 AND Fecha >= CAST(@fechaDesde AS DATE) AND Fecha < @hastaExcl);

    SELECT @asientos = COUNT(1) FROM TCONTA_DIARIO
    WHERE Empresa_Id = @empresaId AND Esnulo = 0 AND Esactualizado = 0 AND Fecha >= CAST(@fechaDesde AS DATE) AND Fecha < @hastaExcl;

    UPDATE TCONTA_DIARIO SET Esactualizado = 1, Fecha_Actualizado = dbo.GetFechaHora(), Modificado_Por = @Autor, Fecha_Modificado = dbo.GetFechaHora()
    WHERE Empresa_Id = @empresaId AND Esnulo = 0 AND Esactualizado = 0 AND Fecha >= CAST(@fechaDesde AS DATE) AND Fecha < @hastaExcl;

    RETURN @asientos;
END
GO
