-- Facturas de venta: tablas temporales donde el llamador prepara la factura (encabezado y
-- detalle por IdentificadorTemp) y SP_VENTAS_GRABA_FACTURA, que la graba en TVENTAS /
-- TVENTAS_DETALLES con el siguiente comprobante de su secuencia (SP_OPERACION_SIGUIENTE_NCF).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TTEMPORAL_VENTAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdentificadorTemp NVARCHAR(100) NULL,
    Identificador_Id BIGINT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Caja_Id INT NULL,
    Operacion INT NULL,
    Numero INT NULL,
    Fecha DATETIME NULL,
    Tipo_Gastos_Dgii INT NULL,
    Motivo_Id INT NULL,
    Entidad_Id INT NULL,
    Cedularnc NVARCHAR(100) NULL,
    Nivel_Precio NVARCHAR(100) NULL,
    Nombre NVARCHAR(150) NULL,
    Direccion NVARCHAR(500) NULL,
    Telefonos NVARCHAR(100) NULL,
    Documento_No NVARCHAR(100) NULL,
    Dias_Credito INT NULL,
    Tipo_Ncf INT NULL,
    Ncf NVARCHAR(100) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Descuento DECIMAL(18,2) NULL,
    Neto DECIMAL(18,2) NULL,
    Itbis DECIMAL(18,2) NULL,
    Monto DECIMAL(18,2) NULL,
    Concepto NVARCHAR(500) NULL,
    Monto_Alcontado DECIMAL(18,2) NULL,
    Monto_Acredito DECIMAL(18,2) NULL,
    Esnulo BIT NULL,
    Estatus_Id NVARCHAR(100) NULL,
    Estatus NVARCHAR(100) NULL,
    Proximo NVARCHAR(100) NULL,
    Asiento_Id INT NULL,
    Esamortizado BIT NULL,
    Prestamo_Id NVARCHAR(100) NULL,
    Vendedor_Id INT NULL,
    Vendedor_Nombre NVARCHAR(100) NULL,
    Enefectivo DECIMAL(18,2) NULL,
    Encheques DECIMAL(18,2) NULL,
    Entarjeta DECIMAL(18,2) NULL,
    Entransferencia DECIMAL(18,2) NULL,
    Enbonos DECIMAL(18,2) NULL,
    Enpermuta DECIMAL(18,2) NULL,
    Enotros DECIMAL(18,2) NULL,
    Adevolver DECIMAL(18,2) NULL,
    Apertura_Caja_No INT NULL,
    Nota_Credito_No INT NULL,
    Nota_Credito_Monto DECIMAL(18,2) NULL,
    Tasa_Cambio_Us DECIMAL(18,4) NULL,
    Moneda_Id INT NULL,
    Moneda NVARCHAR(100) NULL,
    Documento_Id BIGINT NULL,
    Porcdescto DECIMAL(18,2) NULL,
    Smart_Uid NVARCHAR(100) NULL,
    Latitude DECIMAL(18,8) NULL,
    Longitude DECIMAL(18,8) NULL,
    Tipo_Ingreso_Dgii INT NULL,
    Itbis_Retenido DECIMAL(18,2) NULL,
    Itbis_Percibido DECIMAL(18,2) NULL,
    Retencion_Renta DECIMAL(18,2) NULL,
    Isr_Percibido DECIMAL(18,2) NULL,
    Impuesto_Selectivo_Consumo DECIMAL(18,2) NULL,
    Otros_Impuestos DECIMAL(18,2) NULL,
    Propina_Legal DECIMAL(18,2) NULL,
    Comentario NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_VENTAS_DETALLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdentificadorTemp NVARCHAR(100) NULL,
    Identificador_Id BIGINT NULL,
    ItemNumero INT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Oficina_Id INT NOT NULL DEFAULT (0),
    Fecha DATETIME NULL,
    Producto_Id INT NULL,
    Descripcion NVARCHAR(500) NULL,
    Categoria_Id INT NULL,
    Umedida_Id INT NULL,
    Cantidad DECIMAL(18,2) NULL,
    Precio_Sin_Itbis DECIMAL(18,4) NULL,
    Precio DECIMAL(18,2) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Descuento DECIMAL(18,2) NULL,
    Tasa_Itbis DECIMAL(18,2) NULL,
    Itbis DECIMAL(18,2) NULL,
    Monto DECIMAL(18,2) NULL,
    Nivel_Precio NVARCHAR(100) NULL,
    Esoferta BIT NULL,
    Esnulo BIT NULL,
    Costo DECIMAL(18,2) NULL,
    Garantias NVARCHAR(500) NULL,
    Esexcentoitbis BIT NULL,
    Precioconitbis BIT NULL,
    Tipo NVARCHAR(100) NULL,
    Codigo NVARCHAR(100) NULL,
    Esservicio BIT NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

-- Siguiente comprobante de la secuencia del tipo (TEMPRESAS_NCF_X_OFICINAS, la oficina indicada
-- primero): Prefijo + número (10 dígitos en e-NCF, 8 en NCF), sin pasar Numero_Maximo ni la fecha
-- Valido_Hasta a @fecha (hoy si no se da); avanza el contador. RETURN 1 con @NCF; -1 con el motivo
-- en TSISTEMA_MENSAJES_ERRORES.
CREATE PROCEDURE dbo.SP_OPERACION_SIGUIENTE_NCF
    @oficinaId INT,
    @tipoNCF INT,
    @NCF NVARCHAR(20) = NULL OUTPUT,
    @IdentificadorTemp NVARCHAR(100) = '',
    @empresaId INT,
    @fecha DATETIME = NULL
AS
BEGIN
    DECLARE @oficinaNcf INT, @secuencia INT, @maximo INT, @prefijo NVARCHAR(100), @validoHasta DATETIME, @error NVARCHAR(500);
    SET @NCF = 'N/A';
    SET @error = '';

    SELECT TOP 1 @oficinaNcf = Oficina_Id, @secuencia = ISNULL(Numeroncf, 0) + 1, @maximo = ISNULL(Numero_Maximo, 0),
           @prefijo = UPPER(LTRIM(RTRIM(ISNULL(Prefijo, '')))), @validoHasta = Valido_Hasta
    FROM TEMPRESAS_NCF_X_OFICINAS
    WHERE Empresa_Id = @empresaId AND Tipo_Ncf = @tipoNCF AND Fecha_Deleted IS NULL
    ORDER BY CASE WHEN Oficina_Id = @oficinaId THEN 0 ELSE 1 END, Oficina_Id;

    IF @secuencia IS NULL
        SET @error = 'No existe una secuencia de NCF del tipo ' + CAST(@tipoNCF AS NVARCHAR(10)) + ' en la empresa.';
    ELSE IF @maximo > 0 AND @secuencia > @maximo
        SET @error = 'La secuencia de NCF del tipo ' + CAST(@tipoNCF AS NVARCHAR(10)) + ' está agotada.';
    ELSE IF @validoHasta IS NOT NULL AND CAST(@validoHasta AS DATE) < CAST(ISNULL(@fecha, dbo.GetFechaHora()) AS DATE)
        SET @error = 'La secuencia de NCF del tipo ' + CAST(@tipoNCF AS NVARCHAR(10)) + ' está vencida.';

    IF @error <> ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_OPERACION_SIGUIENTE_NCF', @error, dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    UPDATE TEMPRESAS_NCF_X_OFICINAS SET Numeroncf = @secuencia, Fecha_Modificado = dbo.GetFechaHora()
    WHERE Empresa_Id = @empresaId AND Oficina_Id = @oficinaNcf AND Tipo_Ncf = @tipoNCF;
    IF @prefijo = ''
        SET @prefijo = CASE WHEN @tipoNCF >= 31 THEN 'E' ELSE 'B' END + RIGHT('0' + CAST(@tipoNCF AS NVARCHAR(10)), 2);
    SET @NCF = @prefijo + RIGHT(REPLICATE('0', 10) + CAST(@secuencia AS NVARCHAR(20)), CASE WHEN LEFT(@prefijo, 1) = 'E' THEN 10 ELSE 8 END);
    RETURN 1;
END
GO

-- Graba la factura preparada con @IdentificadorTemp: le da Identificador_Id y el número siguiente
-- de la empresa, toma el siguiente NCF de su tipo (SP_OPERACION_SIGUIENTE_NCF, a la fecha de la
-- factura) cuando la temporal no lo trae, vence a los días de crédito, suma lo vendido a
-- crédito al balance del cliente (con @editaEntidad = 1 también le copia dirección y teléfono) y
-- borra las temporales. El indicador de facturación de cada línea sale de su ITBIS (1 = 18 %,
-- 2 = 16 %, 4 = exento). RETURN: Identificador_Id de TVENTAS; -1 con el motivo en
-- TSISTEMA_MENSAJES_ERRORES.
CREATE PROCEDURE dbo.SP_VENTAS_GRABA_FACTURA
    @IdentificadorTemp NVARCHAR(100),
    @editaEntidad BIT = 0,
    @empresaId INT
AS
BEGIN
    DECLARE @id BIGINT, @numero INT, @oficinaId INT, @tipoNcf INT, @ncf NVARCHAR(100), @fecha DATETIME, @validoHasta DATETIME, @r INT, @error NVARCHAR(500);
    DECLARE @entidadId INT, @credito DECIMAL(18,2), @direccion NVARCHAR(500), @telefonos NVARCHAR(100);
    SET @error = '';

    SELECT @oficinaId = Oficina_Id, @tipoNcf = ISNULL(Tipo_Ncf, 0), @ncf = LTRIM(RTRIM(ISNULL(Ncf, ''))), @fecha = ISNULL(Fecha, dbo.GetFechaHora()),
           @entidadId = Entidad_Id, @credito = ISNULL(Monto_Acredito, 0), @direccion = Direccion, @telefonos = Telefonos
    FROM TTEMPORAL_VENTAS WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId;

    IF @oficinaId IS NULL
        SET @error = 'No hay una factura preparada para grabar.';
    ELSE IF NOT EXISTS (SELECT 1 FROM TTEMPORAL_VENTAS_DETALLES WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId)
        SET @error = 'La factura no tiene detalle.';

    IF @error <> ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_VENTAS_GRABA_FACTURA', @error, dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF @ncf = '' AND @tipoNcf > 0
    BEGIN
        EXEC @r = dbo.SP_OPERACION_SIGUIENTE_NCF @oficinaId, @tipoNcf, @ncf OUTPUT, @IdentificadorTemp, @empresaId, @fecha;
        IF @r <> 1 RETURN -1;
        SELECT TOP 1 @validoHasta = Valido_Hasta FROM TEMPRESAS_NCF_X_OFICINAS
        WHERE Empresa_Id = @empresaId AND Tipo_Ncf = @tipoNcf AND Fecha_Deleted IS NULL
        ORDER BY CASE WHEN Oficina_Id = @oficinaId THEN 0 ELSE 1 END, Oficina_Id;
    END

    SELECT @id = ISNULL(MAX(Identificador_Id), 0) + 1 FROM TVENTAS;
    SELECT @numero = ISNULL(MAX(Numero), 0) + 1 FROM TVENTAS WHERE Empresa_Id = @empresaId;

    INSERT INTO TVENTAS (Identificador_Id, Empresa_Id, Oficina_Id, Caja_Id, Operacion, Numero, Fecha, Entidad_Id, Cedularnc, Nivel_Precio, Nombre,
        Direccion, Telefonos, Numero_De_Orden, Dias_Credito, Fecha_Vencimiento, Tipo_Ncf, Ncf, Ncf_Valido_Hasta, Sub_Total, Descuento, Neto, Itbis,
        Monto, Concepto, Monto_Alcontado, Monto_Acredito, Estatus_Id, Estatus, Proximo, Vendedor_Id, Vendedor_Nombre, Enefectivo, Entransferencia,
        Encheques, Entarjeta, Enbonos, Enpermuta, Enotros, Adevolver, Apertura_Caja_No, Tasa_Cambio_Us, Moneda_Id, Moneda, Documento_Id, Porcdescto,
        Tipo_Ingreso_Dgii, Itbis_Retenido, Itbis_Percibido, Retencion_Renta, Isr_Percibido, Impuesto_Selectivo_Consumo, Otros_Impuestos,
        Propina_Legal, Comentario, Esnulo, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, Empresa_Id, Oficina_Id, Caja_Id, Operacion, @numero, @fecha, Entidad_Id, Cedularnc, Nivel_Precio, Nombre,
        Direccion, Telefonos, Documento_No, ISNULL(Dias_Credito, 0), DATEADD(DAY, ISNULL(Dias_Credito, 0), @fecha), @tipoNcf, @ncf, @validoHasta,
        Sub_Total, ISNULL(Descuento, 0), Neto, Itbis, Monto, Concepto, ISNULL(Monto_Alcontado, 0), ISNULL(Monto_Acredito, 0),
        ISNULL(Estatus_Id, 'V'), ISNULL(Estatus, 'VIGENTE'), Proximo, Vendedor_Id, Vendedor_Nombre, Enefectivo, Entransferencia,
        Encheques, Entarjeta, Enbonos, Enpermuta, Enotros, Adevolver, Apertura_Caja_No, Tasa_Cambio_Us, Moneda_Id, Moneda, Documento_Id, Porcdescto,
        Tipo_Ingreso_Dgii, Itbis_Retenido, Itbis_Percibido, Retencion_Renta, Isr_Percibido, Impuesto_Selectivo_Consumo, Otros_Impuestos,
        Propina_Legal, Comentario, 0, Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_VENTAS WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId;

    INSERT INTO TVENTAS_DETALLES (Identificador_Id, Empresa_Id, Oficina_Id, Fecha, Producto_Id, Descripcion, Categoria_Id, Umedida_Id, Cantidad,
        Precio_Sin_Itbis, Precio, Sub_Total, Descuento, Tasa_Itbis, Itbis, Monto, Nivel_Precio, Esoferta, Costo, Garantias, Esexcentoitbis,
        Precioconitbis, Tipo, Codigo, Esservicio, Indicador_Facturacion, Esnulo, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, Empresa_Id, Oficina_Id, @fecha, Producto_Id, Descripcion, Categoria_Id, Umedida_Id, Cantidad,
        Precio_Sin_Itbis, Precio, Sub_Total, ISNULL(Descuento, 0), Tasa_Itbis, Itbis, Monto, Nivel_Precio, Esoferta, Costo, Garantias, Esexcentoitbis,
        Precioconitbis, Tipo, Codigo, Esservicio,
        CASE WHEN ISNULL(Esexcentoitbis, 0) = 1 OR ISNULL(Tasa_Itbis, 0) = 0 THEN 4 WHEN Tasa_Itbis = 16 THEN 2 ELSE 1 END,
        0, Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_VENTAS_DETALLES WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId
    ORDER BY ItemNumero, Unico;

    UPDATE TCLASIFICADOR_ENTIDADES
    SET Balance_Cxc = ISNULL(Balance_Cxc, 0) + @credito, Fecha_Ultima_Venta = @fecha,
        Direccion = CASE WHEN @editaEntidad = 1 THEN @direccion ELSE Direccion END,
        Telefono1 = CASE WHEN @editaEntidad = 1 THEN @telefonos ELSE Telefono1 END
    WHERE Empresa_Id = @empresaId AND Entidad_Id = @entidadId;

    DELETE FROM TTEMPORAL_VENTAS_DETALLES WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    DELETE FROM TTEMPORAL_VENTAS WHERE IdentificadorTemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    RETURN @id;
END
GO
