-- Reportes fiscales de la DGII (ReportesFiscalesBLL): 606 compras y gastos, 607 ventas (detalle y
-- resumen de facturas de consumo) y 608 comprobantes anulados, en tablas temporales por
-- IdentificadorTemp y empresa. Columnas según las entidades Ttemporal_Dgii_* de WelneRa.
-- Los procedimientos reciben el período como enteros AAAAMMDD; Estatus lleva el error de la fila
-- (vacío = fila válida). RETURN: filas generadas; -1 si la empresa no existe.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TTEMPORAL_DGII_606
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(150) NULL,
    Empresa_Id INT NULL,
    Empresarnc NVARCHAR(20) NULL,
    Fecha_Desde DATETIME NULL,
    Fecha_Hasta DATETIME NULL,
    Periodo INT NULL,
    Total DECIMAL(18,2) NULL,
    Cedularnc NVARCHAR(20) NULL,
    Tipo_Id INT NULL,
    Tipo_Gastos NVARCHAR(2) NULL,
    Ncf NVARCHAR(20) NULL,
    Ncf_Modificado NVARCHAR(20) NULL,
    Fecha_Comprobante DATETIME NULL,
    Fecha_Pago DATETIME NULL,
    Itbis DECIMAL(18,2) NULL,
    Itbis_Retenido DECIMAL(18,2) NULL,
    Monto DECIMAL(18,2) NULL,
    Renta_Retenida DECIMAL(18,2) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Tipo NVARCHAR(50) NULL,
    Referenciaid NVARCHAR(50) NULL,
    Estatus NVARCHAR(200) NULL,
    Nombre NVARCHAR(150) NULL,
    Enservicios DECIMAL(18,2) NULL,
    Enbienes DECIMAL(18,2) NULL,
    Itbis_Proporcionalidad DECIMAL(18,2) NULL,
    Itbis_Costo DECIMAL(18,2) NULL,
    Itbis_Por_Adelantar DECIMAL(18,2) NULL,
    Itbis_Percivido DECIMAL(18,2) NULL,
    Tipo_Retencion_Isr INT NULL,
    Isr_Percivido DECIMAL(18,2) NULL,
    Impuesto_Selectivo_Consumo DECIMAL(18,2) NULL,
    Otros_Impuestos DECIMAL(18,2) NULL,
    Propina_Legal DECIMAL(18,2) NULL,
    Forma_Pago_Dgii INT NULL,
    Tipo_Retencion_Descripcion NVARCHAR(100) NULL,
    Forma_Pago_Descripcion NVARCHAR(100) NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_DGII_607
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(150) NULL,
    Empresa_Id INT NULL,
    Empresarnc NVARCHAR(20) NULL,
    Fecha_Desde DATETIME NULL,
    Fecha_Hasta DATETIME NULL,
    Periodo INT NULL,
    Total DECIMAL(18,2) NULL,
    Cedularnc NVARCHAR(20) NULL,
    Tipo_Identificacion INT NULL,
    Ncf NVARCHAR(20) NULL,
    Ncf_Modificado NVARCHAR(20) NULL,
    Fecha_Comprobante DATETIME NULL,
    Itbis DECIMAL(18,2) NULL,
    Monto DECIMAL(18,2) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Tipo NVARCHAR(50) NULL,
    Referenciaid NVARCHAR(50) NULL,
    Estatus NVARCHAR(200) NULL,
    Esreportar BIT NULL,
    Tipo_Ingreso_Dgii INT NULL,
    Fecha_Retencion DATETIME NULL,
    Itbis_Retenido DECIMAL(18,2) NULL,
    Itbis_Percibido DECIMAL(18,2) NULL,
    Retencion_Renta DECIMAL(18,2) NULL,
    Isr_Percibido DECIMAL(18,2) NULL,
    Impuesto_Selectivo_Consumo DECIMAL(18,2) NULL,
    Otros_Impuestos DECIMAL(18,2) NULL,
    Propina_Legal DECIMAL(18,2) NULL,
    Enefectivo DECIMAL(18,2) NULL,
    Enchequesodep DECIMAL(18,2) NULL,
    Entarjeta DECIMAL(18,2) NULL,
    Enventaacredito DECIMAL(18,2) NULL,
    Enbonos DECIMAL(18,2) NULL,
    Enpermuta DECIMAL(18,2) NULL,
    Enotros DECIMAL(18,2) NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_DGII_607_RESUMEN_FC
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Titulo NVARCHAR(100) NULL,
    Noorden INT NOT NULL DEFAULT (0),
    Descripcion NVARCHAR(150) NULL,
    Valor DECIMAL(18,2) NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Identificadortemp NVARCHAR(150) NULL,
    Fecha_Desde DATETIME NULL,
    Fecha_Hasta DATETIME NULL,
    Periodo INT NULL,
    Empresa_Id INT NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_DGII_608
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(150) NULL,
    Empresa_Id INT NULL,
    Empresarnc NVARCHAR(20) NULL,
    Fecha_Desde DATETIME NULL,
    Fecha_Hasta DATETIME NULL,
    Periodo INT NULL,
    Ncf NVARCHAR(20) NULL,
    Fecha_Comprobante DATETIME NULL,
    Tipo_Anulacion NVARCHAR(2) NULL,
    Tipo NVARCHAR(50) NULL,
    Referenciaid NVARCHAR(50) NULL,
    Estatus NVARCHAR(200) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

-- 606: comprobantes de compras y gastos (TCXP vigentes con NCF) por fecha del comprobante.
CREATE PROCEDURE dbo.SP_DGII_GENERAR_606
    @IdentificadorTemp NVARCHAR(150),
    @fechaDesde INT,
    @fechaHasta INT,
    @empresaId INT,
    @Autor NVARCHAR(100)
AS
BEGIN
    DECLARE @desde DATETIME, @hasta DATETIME, @rnc NVARCHAR(20), @n INT;
    SET @desde = CONVERT(DATETIME, CAST(@fechaDesde AS VARCHAR(8)), 112);
    SET @hasta = CONVERT(DATETIME, CAST(@fechaHasta AS VARCHAR(8)), 112);
    SELECT @rnc = REPLACE(Rnc, '-', '') FROM TEMPRESAS WHERE Empresa_Id = @empresaId;
    IF @rnc IS NULL
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_DGII_GENERAR_606', 'La empresa no existe o no tiene RNC.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    INSERT INTO TTEMPORAL_DGII_606 (Identificadortemp, Empresa_Id, Empresarnc, Fecha_Desde, Fecha_Hasta, Periodo, Cedularnc, Tipo_Id, Tipo_Gastos,
        Ncf, Fecha_Comprobante, Fecha_Pago, Enservicios, Enbienes, Monto, Itbis, Itbis_Retenido, Itbis_Proporcionalidad, Itbis_Costo,
        Itbis_Por_Adelantar, Itbis_Percivido, Tipo_Retencion_Isr, Renta_Retenida, Isr_Percivido, Impuesto_Selectivo_Consumo, Otros_Impuestos,
        Propina_Legal, Forma_Pago_Dgii, Total, Nombre, Tipo, Referenciaid, Tipo_Retencion_Descripcion, Forma_Pago_Descripcion, Estatus,
        Adicionado_Por, Fecha_Adicionado)
    SELECT @IdentificadorTemp, @empresaId, @rnc, @desde, @hasta, @fechaHasta / 100, REPLACE(C.Cedularnc, '-', ''),
        CASE LEN(REPLACE(ISNULL(C.Cedularnc, ''), '-', '')) WHEN 9 THEN 1 WHEN 11 THEN 2 ELSE NULL END,
        RIGHT('0' + CAST(C.Tipo_Gastos_Dgii AS VARCHAR(2)), 2), LTRIM(RTRIM(C.Ncf)), ISNULL(C.Factura_Fecha, C.Fecha), C.Fecha_Ultimo_Abono,
        ISNULL(C.Enservicios, 0), ISNULL(C.Enbienes, 0), ISNULL(C.Neto, ISNULL(C.Sub_Total, 0) - ISNULL(C.Descuento, 0)), ISNULL(C.Itbis, 0),
        ISNULL(C.Retencion_Itbis, 0), ISNULL(C.Itbis_Proporcionalidad, 0), ISNULL(C.Itbis_Costo, 0),
        ISNULL(C.Itbis_Por_Adelantar, ISNULL(C.Itbis, 0) - ISNULL(C.Itbis_Costo, 0) - ISNULL(C.Itbis_Proporcionalidad, 0)),
        ISNULL(C.Itbis_Percivido, 0), C.Tipo_Retencion_Isr, ISNULL(C.Retencion_Neto, 0), ISNULL(C.Isr_Percivido, 0),
        ISNULL(C.Impuesto_Selectivo_Consumo, 0), ISNULL(C.Otros_Impuestos, 0), ISNULL(C.Propina_Legal, 0), C.Forma_Pago_Dgii, ISNULL(C.Total, 0),
        C.Nombre, ISNULL(C.Modulo, 'CXP'), CAST(C.Cxp_Id AS VARCHAR(20)),
        CASE C.Tipo_Retencion_Isr WHEN 1 THEN 'ALQUILERES' WHEN 2 THEN 'HONORARIOS POR SERVICIOS' WHEN 3 THEN 'OTRAS RENTAS'
            WHEN 4 THEN 'OTRAS RENTAS (RENTAS PRESUNTAS)' WHEN 5 THEN 'INTERESES PAGADOS A PERSONAS JURÍDICAS RESIDENTES'
            WHEN 6 THEN 'INTERESES PAGADOS A PERSONAS FÍSICAS RESIDENTES' WHEN 7 THEN 'RETENCIÓN POR PROVEEDORES DEL ESTADO'
            WHEN 8 THEN 'JUEGOS TELEFÓNICOS' ELSE NULL END,
        CASE C.Forma_Pago_Dgii WHEN 1 THEN 'EFECTIVO' WHEN 2 THEN 'CHEQUES/TRANSFERENCIAS/DEPÓSITO' WHEN 3 THEN 'TARJETA CRÉDITO/DÉBITO'
            WHEN 4 THEN 'COMPRA A CRÉDITO' WHEN 5 THEN 'PERMUTA' WHEN 6 THEN 'NOTA DE CRÉDITO' WHEN 7 THEN 'MIXTO' ELSE NULL END,
        CASE WHEN LEN(LTRIM(RTRIM(C.Ncf))) NOT IN (11, 13) THEN 'NCF inválido'
             WHEN LEN(REPLACE(ISNULL(C.Cedularnc, ''), '-', '')) NOT IN (9, 11) AND ISNULL(C.Tipo_Ncf, 0) NOT IN (13, 17, 43, 47) THEN 'RNC/Cédula del suplidor inválido'
             WHEN ISNULL(C.Tipo_Gastos_Dgii, 0) NOT BETWEEN 1 AND 11 THEN 'Tipo de bienes y servicios comprados requerido'
             WHEN C.Forma_Pago_Dgii IS NULL THEN 'Forma de pago requerida'
             ELSE NULL END,
        @Autor, dbo.GetFechaHora()
    FROM TCXP C
    WHERE C.Empresa_Id = @empresaId AND ISNULL(C.Esnulo, 0) = 0 AND LTRIM(RTRIM(ISNULL(C.Ncf, ''))) <> ''
      AND ISNULL(C.Factura_Fecha, C.Fecha) >= @desde AND ISNULL(C.Factura_Fecha, C.Fecha) < DATEADD(DAY, 1, @hasta);

    SELECT @n = COUNT(1) FROM TTEMPORAL_DGII_606 WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    RETURN @n;
END
GO

-- 607: facturas vigentes con NCF y notas de crédito del período en el detalle; las facturas de
-- consumo (B02/E32) menores de RD$250,000 van al resumen por forma de pago.
CREATE PROCEDURE dbo.SP_DGII_GENERAR_607
    @IdentificadorTemp NVARCHAR(150),
    @fechaDesde INT,
    @fechaHasta INT,
    @empresaId INT,
    @Autor NVARCHAR(100)
AS
BEGIN
    DECLARE @desde DATETIME, @hasta DATETIME, @rnc NVARCHAR(20), @n INT;
    DECLARE @cant INT, @monto DECIMAL(18,2), @itbis DECIMAL(18,2), @efectivo DECIMAL(18,2), @cheques DECIMAL(18,2), @tarjeta DECIMAL(18,2),
        @credito DECIMAL(18,2), @bonos DECIMAL(18,2), @permuta DECIMAL(18,2), @otros DECIMAL(18,2);
    SET @desde = CONVERT(DATETIME, CAST(@fechaDesde AS VARCHAR(8)), 112);
    SET @hasta = CONVERT(DATETIME, CAST(@fechaHasta AS VARCHAR(8)), 112);
    SELECT @rnc = REPLACE(Rnc, '-', '') FROM TEMPRESAS WHERE Empresa_Id = @empresaId;
    IF @rnc IS NULL
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_DGII_GENERAR_607', 'La empresa no existe o no tiene RNC.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    INSERT INTO TTEMPORAL_DGII_607 (Identificadortemp, Empresa_Id, Empresarnc, Fecha_Desde, Fecha_Hasta, Periodo, Cedularnc, Tipo_Identificacion,
        Ncf, Tipo_Ingreso_Dgii, Fecha_Comprobante, Fecha_Retencion, Monto, Itbis, Itbis_Retenido, Itbis_Percibido, Retencion_Renta, Isr_Percibido,
        Impuesto_Selectivo_Consumo, Otros_Impuestos, Propina_Legal, Enefectivo, Enchequesodep, Entarjeta, Enventaacredito, Enbonos, Enpermuta,
        Enotros, Total, Tipo, Referenciaid, Esreportar, Estatus, Adicionado_Por, Fecha_Adicionado)
    SELECT @IdentificadorTemp, @empresaId, @rnc, @desde, @hasta, @fechaHasta / 100, REPLACE(V.Cedularnc, '-', ''),
        CASE LEN(REPLACE(ISNULL(V.Cedularnc, ''), '-', '')) WHEN 9 THEN 1 WHEN 11 THEN 2 ELSE NULL END,
        LTRIM(RTRIM(V.Ncf)), ISNULL(V.Tipo_Ingreso_Dgii, 1), V.Fecha, V.Fecha_Retencion,
        ISNULL(V.Monto, 0) - ISNULL(V.Itbis, 0) - ISNULL(V.Impuesto_Selectivo_Consumo, 0) - ISNULL(V.Otros_Impuestos, 0) - ISNULL(V.Propina_Legal, 0),
        ISNULL(V.Itbis, 0), ISNULL(V.Itbis_Retenido, 0), ISNULL(V.Itbis_Percibido, 0), ISNULL(V.Retencion_Renta, 0), ISNULL(V.Isr_Percibido, 0),
        ISNULL(V.Impuesto_Selectivo_Consumo, 0), ISNULL(V.Otros_Impuestos, 0), ISNULL(V.Propina_Legal, 0),
        ISNULL(V.Enefectivo, 0), ISNULL(V.Encheques, 0) + ISNULL(V.Entransferencia, 0), ISNULL(V.Entarjeta, 0), ISNULL(V.Monto_Acredito, 0),
        ISNULL(V.Enbonos, 0), ISNULL(V.Enpermuta, 0), ISNULL(V.Enotros, 0), ISNULL(V.Monto, 0), 'FACTURA', CAST(V.Identificador_Id AS VARCHAR(20)), 1,
        CASE WHEN LEN(LTRIM(RTRIM(V.Ncf))) NOT IN (11, 13) THEN 'NCF inválido'
             WHEN ISNULL(V.Tipo_Ncf, 0) IN (1, 14, 15, 31, 44, 45) AND LEN(REPLACE(ISNULL(V.Cedularnc, ''), '-', '')) NOT IN (9, 11) THEN 'RNC/Cédula del cliente requerido para el tipo de comprobante'
             ELSE NULL END,
        @Autor, dbo.GetFechaHora()
    FROM TVENTAS V
    WHERE V.Empresa_Id = @empresaId AND V.Esnulo = 0 AND LTRIM(RTRIM(ISNULL(V.Ncf, ''))) <> ''
      AND V.Fecha >= @desde AND V.Fecha < DATEADD(DAY, 1, @hasta)
      AND NOT (ISNULL(V.Tipo_Ncf, 0) IN (2, 32) AND ISNULL(V.Monto, 0) < 250000);

    INSERT INTO TTEMPORAL_DGII_607 (Identificadortemp, Empresa_Id, Empresarnc, Fecha_Desde, Fecha_Hasta, Periodo, Cedularnc, Tipo_Identificacion,
        Ncf, Ncf_Modificado, Tipo_Ingreso_Dgii, Fecha_Comprobante, Monto, Itbis, Total, Tipo, Referenciaid, Esreportar, Estatus, Adicionado_Por, Fecha_Adicionado)
    SELECT @IdentificadorTemp, @empresaId, @rnc, @desde, @hasta, @fechaHasta / 100, REPLACE(N.Cedularnc, '-', ''),
        CASE LEN(REPLACE(ISNULL(N.Cedularnc, ''), '-', '')) WHEN 9 THEN 1 WHEN 11 THEN 2 ELSE NULL END,
        LTRIM(RTRIM(N.Ncf)), LTRIM(RTRIM(N.Ncf_Modificado)), 1, N.Fecha, ISNULL(N.Total, 0) - ISNULL(N.Total_Itbis, 0), ISNULL(N.Total_Itbis, 0),
        ISNULL(N.Total, 0), 'NOTA DE CREDITO', CAST(N.Identificador_Id AS VARCHAR(20)), 1,
        CASE WHEN LEN(LTRIM(RTRIM(N.Ncf))) NOT IN (11, 13) THEN 'NCF inválido'
             WHEN LEN(LTRIM(RTRIM(ISNULL(N.Ncf_Modificado, '')))) NOT IN (11, 13) THEN 'NCF modificado requerido'
             ELSE NULL END,
        @Autor, dbo.GetFechaHora()
    FROM TVENTAS_DEVOLUCIONES N
    WHERE N.Empresa_Id = @empresaId AND N.Esnulo = 0 AND LTRIM(RTRIM(ISNULL(N.Ncf, ''))) <> ''
      AND N.Fecha >= @desde AND N.Fecha < DATEADD(DAY, 1, @hasta);

    SELECT @cant = COUNT(1), @monto = SUM(ISNULL(V.Monto, 0) - ISNULL(V.Itbis, 0) - ISNULL(V.Impuesto_Selectivo_Consumo, 0) - ISNULL(V.Otros_Impuestos, 0) - ISNULL(V.Propina_Legal, 0)),
        @itbis = SUM(ISNULL(V.Itbis, 0)), @efectivo = SUM(ISNULL(V.Enefectivo, 0)), @cheques = SUM(ISNULL(V.Encheques, 0) + ISNULL(V.Entransferencia, 0)),
        @tarjeta = SUM(ISNULL(V.Entarjeta, 0)), @credito = SUM(ISNULL(V.Monto_Acredito, 0)), @bonos = SUM(ISNULL(V.Enbonos, 0)),
        @permuta = SUM(ISNULL(V.Enpermuta, 0)), @otros = SUM(ISNULL(V.Enotros, 0))
    FROM TVENTAS V
    WHERE V.Empresa_Id = @empresaId AND V.Esnulo = 0 AND LTRIM(RTRIM(ISNULL(V.Ncf, ''))) <> ''
      AND V.Fecha >= @desde AND V.Fecha < DATEADD(DAY, 1, @hasta)
      AND ISNULL(V.Tipo_Ncf, 0) IN (2, 32) AND ISNULL(V.Monto, 0) < 250000;

    INSERT INTO TTEMPORAL_DGII_607_RESUMEN_FC (Titulo, Noorden, Descripcion, Valor, Identificadortemp, Empresa_Id, Fecha_Desde, Fecha_Hasta, Periodo, Adicionado_Por, Fecha_Adicionado)
    VALUES
        ('RESUMEN FACTURAS DE CONSUMO', 1, 'CANTIDAD DE COMPROBANTES', ISNULL(@cant, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 2, 'MONTO FACTURADO', ISNULL(@monto, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 3, 'ITBIS FACTURADO', ISNULL(@itbis, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 4, 'EFECTIVO', ISNULL(@efectivo, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 5, 'CHEQUE/TRANSFERENCIA/DEPÓSITO', ISNULL(@cheques, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 6, 'TARJETA DÉBITO/CRÉDITO', ISNULL(@tarjeta, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 7, 'VENTA A CRÉDITO', ISNULL(@credito, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 8, 'BONOS O CERTIFICADOS DE REGALO', ISNULL(@bonos, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 9, 'PERMUTA', ISNULL(@permuta, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora()),
        ('RESUMEN FACTURAS DE CONSUMO', 10, 'OTRAS FORMAS DE VENTAS', ISNULL(@otros, 0), @IdentificadorTemp, @empresaId, @desde, @hasta, @fechaHasta / 100, @Autor, dbo.GetFechaHora());

    SELECT @n = COUNT(1) FROM TTEMPORAL_DGII_607 WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    RETURN @n;
END
GO

-- 608: facturas con NCF anuladas en el período; el tipo de anulación de la DGII (01-10) es el
-- motivo de anulación de la factura.
CREATE PROCEDURE dbo.SP_DGII_GENERAR_608
    @IdentificadorTemp NVARCHAR(150),
    @fechaDesde INT,
    @fechaHasta INT,
    @empresaId INT,
    @Autor NVARCHAR(100)
AS
BEGIN
    DECLARE @desde DATETIME, @hasta DATETIME, @rnc NVARCHAR(20), @n INT;
    SET @desde = CONVERT(DATETIME, CAST(@fechaDesde AS VARCHAR(8)), 112);
    SET @hasta = CONVERT(DATETIME, CAST(@fechaHasta AS VARCHAR(8)), 112);
    SELECT @rnc = REPLACE(Rnc, '-', '') FROM TEMPRESAS WHERE Empresa_Id = @empresaId;
    IF @rnc IS NULL
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_DGII_GENERAR_608', 'La empresa no existe o no tiene RNC.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    INSERT INTO TTEMPORAL_DGII_608 (Identificadortemp, Empresa_Id, Empresarnc, Fecha_Desde, Fecha_Hasta, Periodo, Ncf, Fecha_Comprobante,
        Tipo_Anulacion, Tipo, Referenciaid, Estatus, Adicionado_Por, Fecha_Adicionado)
    SELECT @IdentificadorTemp, @empresaId, @rnc, @desde, @hasta, @fechaHasta / 100, LTRIM(RTRIM(V.Ncf)), V.Fecha,
        RIGHT('0' + CAST(V.Motivo_Idanula AS VARCHAR(2)), 2), 'FACTURA', CAST(V.Identificador_Id AS VARCHAR(20)),
        CASE WHEN LEN(LTRIM(RTRIM(V.Ncf))) NOT IN (11, 13) THEN 'NCF inválido'
             WHEN ISNULL(V.Motivo_Idanula, 0) NOT BETWEEN 1 AND 10 THEN 'Tipo de anulación requerido'
             ELSE NULL END,
        @Autor, dbo.GetFechaHora()
    FROM TVENTAS V
    WHERE V.Empresa_Id = @empresaId AND V.Esnulo = 1 AND LTRIM(RTRIM(ISNULL(V.Ncf, ''))) <> ''
      AND ISNULL(V.Fecha_Anulado, V.Fecha) >= @desde AND ISNULL(V.Fecha_Anulado, V.Fecha) < DATEADD(DAY, 1, @hasta);

    SELECT @n = COUNT(1) FROM TTEMPORAL_DGII_608 WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    RETURN @n;
END
GO
