-- Certificación DGII Paso 4 (e-CF emitidos desde documentos del ERP): lotes importados del archivo
-- DGII, sus casos, intentos, evidencias y vínculos de terceros y productos (TDGII_CERT_*); las
-- temporales de compras y notas de crédito con los procedimientos que las graban, la vista de
-- detalle de compras que lee el e-CF de compras, y la opción de menú de la pantalla.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TDGII_CERT_LOTES
(
    LoteId UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL,
    EmpresaWebId INT NULL,
    EmpresaWebGuid NVARCHAR(100) NULL,
    SistemaOrigenCodigo NVARCHAR(50) NOT NULL,
    Ambiente NVARCHAR(10) NOT NULL,
    ArchivoNombre NVARCHAR(260) NOT NULL,
    ArchivoFormato NVARCHAR(50) NOT NULL,
    ArchivoSha256 NVARCHAR(64) NOT NULL,
    ArchivoRaw VARBINARY(MAX) NULL,
    TotalCasos INT NOT NULL DEFAULT (0),
    TotalRfceCorrelacionados INT NOT NULL DEFAULT (0),
    EstadoLote NVARCHAR(30) NOT NULL,
    AutorizadoEnvio BIT NOT NULL DEFAULT (0),
    AutorizadoPor NVARCHAR(100) NULL,
    FechaAutorizacion DATETIME NULL,
    UsuarioImportacion NVARCHAR(100) NOT NULL,
    FechaImportacion DATETIME NOT NULL DEFAULT (GETDATE()),
    FechaActualizacion DATETIME NOT NULL DEFAULT (GETDATE()),
    Observaciones NVARCHAR(1000) NULL
);
GO
CREATE TABLE dbo.TDGII_CERT_CASOS
(
    CasoId UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    LoteId UNIQUEIDENTIFIER NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL,
    Orden INT NOT NULL,
    CasoPrueba NVARCHAR(100) NOT NULL,
    GrupoEjecucion TINYINT NOT NULL DEFAULT (1),
    TipoECF INT NOT NULL,
    EncfExcel NVARCHAR(20) NULL,
    FechaEmisionExcel NVARCHAR(20) NULL,
    EsMenor250k BIT NOT NULL DEFAULT (0),
    TieneRfceEnExcel BIT NOT NULL DEFAULT (0),
    CasoOrigenDGII NVARCHAR(100) NULL,
    EncfReferenciaExcel NVARCHAR(20) NULL,
    CodigoModificacion TINYINT NULL,
    ModuloERP NVARCHAR(20) NOT NULL,
    DocumentoERP_Id BIGINT NULL,
    DocumentoERP_Numero NVARCHAR(50) NULL,
    EncfGenerado NVARCHAR(20) NULL,
    FechaEmisionERP DATETIME NULL,
    DocumentoRelacionadoERP_Id BIGINT NULL,
    DocumentoRelacionadoModulo NVARCHAR(20) NULL,
    EncfRelacionadoGenerado NVARCHAR(20) NULL,
    Entidad_Id INT NULL,
    MontoExcel DECIMAL(18,2) NOT NULL DEFAULT (0),
    MontoERP DECIMAL(18,2) NULL,
    EstadoRegistro NVARCHAR(30) NOT NULL,
    EstadoValidacionLocal NVARCHAR(30) NOT NULL,
    EstadoEnvio NVARCHAR(30) NOT NULL,
    EstadoDGII NVARCHAR(30) NOT NULL,
    TrackId NVARCHAR(100) NULL,
    CodigoSeguridad NVARCHAR(50) NULL,
    FechaHoraFirma NVARCHAR(30) NULL,
    UrlTimbre NVARCHAR(1000) NULL,
    RequierePortal BIT NOT NULL DEFAULT (0),
    EstadoPortal NVARCHAR(30) NOT NULL,
    DatosFiscalesJson NVARCHAR(MAX) NULL,
    UltimoError NVARCHAR(MAX) NULL,
    IdempotencyKey NVARCHAR(300) NOT NULL,
    FechaCreacion DATETIME NOT NULL DEFAULT (GETDATE()),
    FechaActualizacion DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.TDGII_CERT_INTENTOS
(
    IntentoId BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CasoId UNIQUEIDENTIFIER NOT NULL,
    Empresa_Id INT NOT NULL,
    NumeroIntento INT NOT NULL,
    Operacion NVARCHAR(50) NOT NULL,
    Encf NVARCHAR(20) NULL,
    TrackId NVARCHAR(100) NULL,
    HttpStatus INT NULL,
    EstadoOperacion NVARCHAR(30) NOT NULL,
    EstadoDGII NVARCHAR(30) NULL,
    Mensaje NVARCHAR(MAX) NULL,
    RespuestaJson NVARCHAR(MAX) NULL,
    DuracionMs INT NOT NULL DEFAULT (0),
    Usuario NVARCHAR(100) NOT NULL,
    FechaInicio DATETIME NOT NULL,
    FechaFin DATETIME NOT NULL
);
GO
CREATE TABLE dbo.TDGII_CERT_EVIDENCIAS
(
    EvidenciaId BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CasoId UNIQUEIDENTIFIER NOT NULL,
    Empresa_Id INT NOT NULL,
    TipoEvidencia NVARCHAR(50) NOT NULL,
    NombreArchivo NVARCHAR(260) NOT NULL,
    ContentType NVARCHAR(100) NOT NULL,
    ContenidoRaw VARBINARY(MAX) NOT NULL,
    Sha256Hex NVARCHAR(64) NOT NULL,
    CodigoSeguridad NVARCHAR(50) NULL,
    EsInmutable BIT NOT NULL DEFAULT (0),
    FechaCreacion DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.TDGII_CERT_TERCEROS_MAP
(
    TerceroMapId BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LoteId UNIQUEIDENTIFIER NOT NULL,
    Empresa_Id INT NOT NULL,
    ClaveOrigen NVARCHAR(200) NOT NULL,
    TipoIdentificacion NVARCHAR(20) NOT NULL,
    DocumentoFiscal NVARCHAR(20) NOT NULL,
    RazonSocial NVARCHAR(200) NOT NULL,
    Rol NVARCHAR(20) NOT NULL,
    Entidad_Id INT NULL,
    FueReutilizado BIT NOT NULL DEFAULT (0),
    Estado NVARCHAR(30) NOT NULL,
    MensajeError NVARCHAR(1000) NULL,
    FechaRegistro DATETIME NOT NULL DEFAULT (GETDATE())
);
GO
CREATE TABLE dbo.TDGII_CERT_PRODUCTOS_MAP
(
    ProductoMapId BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LoteId UNIQUEIDENTIFIER NOT NULL,
    Empresa_Id INT NOT NULL,
    ClaveOrigen NVARCHAR(400) NOT NULL,
    CodigoOrigen NVARCHAR(60) NULL,
    DescripcionOrigen NVARCHAR(250) NOT NULL,
    UnidadCodigoDGII INT NULL,
    EsServicio BIT NOT NULL DEFAULT (0),
    IndicadorFacturacion TINYINT NOT NULL DEFAULT (1),
    TasaItbis DECIMAL(18,2) NOT NULL DEFAULT (0),
    TieneImpuestoAdicional BIT NOT NULL DEFAULT (0),
    PrecioBase DECIMAL(18,4) NOT NULL DEFAULT (0),
    Producto_Id INT NULL,
    Categoria_Id INT NULL,
    UMedida_Id INT NULL,
    FueReutilizado BIT NOT NULL DEFAULT (0),
    Estado NVARCHAR(30) NOT NULL,
    MensajeError NVARCHAR(1000) NULL,
    FechaRegistro DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

-- Temporales de compras (cuentas por pagar) y de notas de crédito, por IdentificadorTemp.
CREATE TABLE dbo.TTEMPORAL_CXP
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Cxp_Id BIGINT NULL,
    Modulo NVARCHAR(100) NULL,
    Codigo_Transaccion INT NULL,
    Codigo_Sub_Transaccion INT NULL,
    Numero INT NULL,
    Proximo NVARCHAR(100) NULL,
    Empresa_Id INT NULL,
    Oficina_Id INT NULL,
    Fecha DATETIME NULL,
    Suplidor_Id INT NULL,
    Cedularnc NVARCHAR(100) NULL,
    Nombre NVARCHAR(100) NULL,
    Direccion NVARCHAR(500) NULL,
    Telefono NVARCHAR(100) NULL,
    Tipo_Ncf INT NULL,
    Factura_Numero NVARCHAR(100) NULL,
    Factura_Fecha DATETIME NULL,
    Factura_Dias_Credito INT NULL,
    Factura_Fecha_Vence DATETIME NULL,
    Ncf NVARCHAR(100) NULL,
    Tipo_Gastos_Dgii INT NULL,
    Orden_Id INT NULL,
    Concepto NVARCHAR(500) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Descuento DECIMAL(18,2) NULL,
    Neto DECIMAL(18,2) NULL,
    Itbis DECIMAL(18,2) NULL,
    Otros_Tipo INT NULL,
    Otros DECIMAL(18,2) NULL,
    Total DECIMAL(18,2) NULL,
    Retencion_Itbis DECIMAL(18,2) NULL,
    Retencion_Neto DECIMAL(18,2) NULL,
    Monto_Apagar DECIMAL(18,2) NULL,
    Entidad_Reembolsar_Id INT NULL,
    Total_Debitado DECIMAL(18,2) NULL,
    Total_Acreditado DECIMAL(18,2) NULL,
    Monto_Pendiente DECIMAL(18,2) NULL,
    Fecha_Ultimo_Abono DATETIME NULL,
    Forma_Ultimo_Pago NVARCHAR(100) NULL,
    Referencia_Ultimo_Pago NVARCHAR(100) NULL,
    Estatus_Id NVARCHAR(100) NULL,
    Estatus NVARCHAR(100) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Gastos_Fijo_Id INT NULL,
    Asiento_Id BIGINT NULL,
    Cxp_Origenid BIGINT NULL,
    Moneda NVARCHAR(100) NULL,
    Tasa_Cambio DECIMAL(18,2) NULL,
    Fecha_Requerida DATETIME NULL,
    Empleado_Id INT NULL,
    Departamento_Id INT NULL,
    Cantidad_Pendiente DECIMAL(18,2) NULL,
    Aprobado_Por NVARCHAR(100) NULL,
    Fecha_Aprobado DATETIME NULL,
    Fecha_Rechazado DATETIME NULL,
    Uregistro_Id BIGINT NULL,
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
    Montoncf DECIMAL(18,2) NULL,
    Telefono1 NVARCHAR(100) NULL,
    Telefono2 NVARCHAR(100) NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_CXP_DETALLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Itemnumero INT NOT NULL DEFAULT (0),
    Identificador_Id BIGINT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Producto_Id INT NULL,
    Categoria_Id INT NULL,
    Marca_Id INT NULL,
    Descripcion NVARCHAR(500) NULL,
    Cantidad DECIMAL(18,2) NULL,
    Precio DECIMAL(18,2) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Descuento DECIMAL(18,2) NULL,
    Neto DECIMAL(18,2) NULL,
    Tasa_Itbis DECIMAL(18,2) NULL,
    Itbis DECIMAL(18,2) NULL,
    Total DECIMAL(18,2) NULL,
    Retencion_Itbis DECIMAL(18,2) NULL,
    Retencion_Neto DECIMAL(18,2) NULL,
    Monto_Apagar DECIMAL(18,2) NULL,
    Esnulo BIT NULL,
    Fecha_Deleted DATETIME NULL,
    Orden_Id INT NULL,
    Item_Numero INT NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Esexcentoitbis BIT NULL,
    Precioconitbis BIT NULL,
    Esinventario BIT NULL,
    Umedida_Id NVARCHAR(100) NULL,
    Requisicion_Id BIGINT NULL,
    Cantidad_Recibida DECIMAL(18,2) NULL,
    Esservicio BIT NULL,
    Cuenta_Contable NVARCHAR(100) NULL,
    Descripcion_Cuenta NVARCHAR(500) NULL,
    Codigo_Auxiliar BIGINT NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_VENTAS_DEVOLUCIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Identificador_Id INT NULL,
    Factura_Id INT NULL,
    Factura_No INT NULL,
    Fecha DATETIME NULL,
    Entidad_Id INT NULL,
    Cedularnc NVARCHAR(100) NULL,
    Anombre NVARCHAR(100) NULL,
    Telefono1 NVARCHAR(100) NULL,
    Telefono2 NVARCHAR(100) NULL,
    Direccion NVARCHAR(500) NULL,
    Ncf_Modificado NVARCHAR(100) NULL,
    Tiponcf INT NULL,
    Ncf NVARCHAR(100) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Total_Itbis DECIMAL(18,2) NULL,
    Total DECIMAL(18,2) NULL,
    Comentario NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Estatus NVARCHAR(100) NULL,
    Estatus_Id NVARCHAR(100) NULL,
    Empresa_Id INT NULL,
    Oficina_Id INT NULL,
    Concepto NVARCHAR(500) NULL,
    Tipo NVARCHAR(100) NULL,
    Factura_Monto DECIMAL(18,2) NULL,
    Porcdescto DECIMAL(18,2) NULL,
    Anulado_Por NVARCHAR(100) NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Identificador_Id INT NULL,
    Empresa_Id INT NOT NULL DEFAULT (0),
    Producto_Id INT NULL,
    Descripcion NVARCHAR(500) NULL,
    Cantidad DECIMAL(18,2) NULL,
    Precio DECIMAL(18,2) NULL,
    Cantidad_Adevolver DECIMAL(18,2) NULL,
    Sub_Total DECIMAL(18,2) NULL,
    Tasa_Itbis DECIMAL(18,2) NULL,
    Itbis DECIMAL(18,2) NULL,
    Total DECIMAL(18,2) NULL,
    Esinventario BIT NULL,
    Esoferta BIT NULL,
    Esnulo BIT NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Categoria_Id INT NULL,
    Umedida_Id INT NULL,
    Costo DECIMAL(18,2) NULL,
    Itemnumero INT NULL,
    Codigo_Barra NVARCHAR(100) NULL,
    Indicador_Facturacion INT NULL
);
GO

-- Detalle de compras con su encabezado (columnas del detalle con prefijo D), como lo lee el e-CF de
-- compras.
CREATE VIEW dbo.VCXP_DETALLES
AS
SELECT C.*, D.Categoria_Id, D.Producto_Id, D.Descripcion, D.Cantidad, D.Precio, D.Sub_Total AS Dsub_Total,
    D.Descuento AS Ddescuento, D.Neto AS Dneto, D.Tasa_Itbis, D.Itbis AS Ditbis, D.Total AS Dtotal,
    D.Retencion_Itbis AS Dretencion_Itbis, D.Retencion_Neto AS Dretencion_Neto, D.Monto_Apagar AS Dmonto_Apagar,
    ISNULL(D.Cantidad_Recibida, 0) AS Dcantidad_Recibida, ISNULL(D.Indicador_Facturacion, 0) AS Indicador_Facturacion,
    D.Codigo_dgii AS Codigo_Dgii, D.Esservicio
FROM dbo.TCXP C
INNER JOIN dbo.TCXP_DETALLES D ON D.Identificador_Id = C.Cxp_Id AND ISNULL(D.Esnulo, 0) = 0;
GO

-- Graba la compra preparada con @IdentificadorTemp en TCXP / TCXP_DETALLES: CXP_Id y número
-- siguientes, el e-NCF de los tipos que emite el comprador (41, 43, 47) cuando la temporal no lo trae
-- (exige COMPRAS_GENERA_NCF = '1'), lo pendiente de pago en la compra y en el balance del suplidor,
-- y borra las temporales. Devuelve el CXP_Id como resultado y en RETURN; -1 con el motivo en
-- TSISTEMA_MENSAJES_ERRORES.
CREATE PROCEDURE dbo.SP_COMPRAS_GRABA_FACTURA
    @IdentificadorTemp NVARCHAR(100),
    @empresaId INT
AS
BEGIN
    DECLARE @id BIGINT, @numero INT, @oficinaId INT, @tipoNcf INT, @ncf NVARCHAR(20), @validoHasta DATETIME, @r INT;
    DECLARE @suplidorId INT, @pendiente DECIMAL(18,2), @genera NVARCHAR(500), @error NVARCHAR(500);
    SET @error = '';

    SELECT @oficinaId = Oficina_Id, @tipoNcf = ISNULL(Tipo_Ncf, 0), @ncf = LTRIM(RTRIM(ISNULL(Ncf, ''))),
           @suplidorId = Suplidor_Id, @pendiente = ISNULL(Monto_Apagar, ISNULL(Total, 0))
    FROM TTEMPORAL_CXP WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    SELECT TOP 1 @genera = Valor FROM TSISTEMA_VARIABLES
    WHERE Variable = 'COMPRAS_GENERA_NCF' AND Empresa_Id IN (@empresaId, 0) AND Fecha_Deleted IS NULL ORDER BY Empresa_Id DESC;

    IF @oficinaId IS NULL
        SET @error = 'No hay una compra preparada para grabar.';
    ELSE IF NOT EXISTS (SELECT 1 FROM TTEMPORAL_CXP_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId)
        SET @error = 'La compra no tiene detalle.';
    ELSE IF @ncf = '' AND @tipoNcf IN (41, 43, 47) AND ISNULL(@genera, '0') <> '1'
        SET @error = 'Las compras no generan comprobantes (COMPRAS_GENERA_NCF): no se puede asignar el e-NCF tipo ' + CAST(@tipoNcf AS NVARCHAR(10)) + '.';

    IF @error <> ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_COMPRAS_GRABA_FACTURA', @error, dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF @ncf = '' AND @tipoNcf IN (41, 43, 47)
    BEGIN
        EXEC @r = dbo.SP_OPERACION_SIGUIENTE_NCF @oficinaId, @tipoNcf, @ncf OUTPUT, @IdentificadorTemp, @empresaId;
        IF @r <> 1 RETURN -1;
        SELECT TOP 1 @validoHasta = Valido_Hasta FROM TEMPRESAS_NCF_X_OFICINAS
        WHERE Empresa_Id = @empresaId AND Tipo_Ncf = @tipoNcf AND Fecha_Deleted IS NULL
        ORDER BY CASE WHEN Oficina_Id = @oficinaId THEN 0 ELSE 1 END, Oficina_Id;
    END

    SELECT @id = ISNULL(MAX(Cxp_Id), 0) + 1 FROM TCXP;
    SELECT @numero = ISNULL(MAX(Numero), 0) + 1 FROM TCXP WHERE Empresa_Id = @empresaId;

    INSERT INTO TCXP (Cxp_Id, Modulo, Codigo_Transaccion, Codigo_Sub_Transaccion, Numero, Proximo, Empresa_Id, Oficina_Id, Fecha, Suplidor_Id,
        Cedularnc, Nombre, Direccion, Telefono, Tipo_Ncf, Factura_Numero, Factura_Fecha, Factura_Dias_Credito, Factura_Fecha_Vence, Ncf,
        Ncf_Valido_Hasta, Tipo_Gastos_Dgii, Concepto, Sub_Total, Descuento, Neto, Itbis, Otros, Total, Retencion_Itbis, Retencion_Neto,
        Monto_Apagar, Total_Debitado, Total_Acreditado, Monto_Pendiente, Estatus_Id, Estatus, Moneda, Tasa_Cambio, Forma_Pago_Dgii,
        Impuesto_Selectivo_Consumo, Otros_Impuestos, Propina_Legal, Esnulo, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, ISNULL(Modulo, 'COMP'), ISNULL(Codigo_Transaccion, 1), Codigo_Sub_Transaccion, @numero, Proximo, Empresa_Id, Oficina_Id,
        ISNULL(Fecha, dbo.GetFechaHora()), Suplidor_Id, Cedularnc, Nombre, Direccion, Telefono, @tipoNcf, Factura_Numero, Factura_Fecha,
        ISNULL(Factura_Dias_Credito, 0), Factura_Fecha_Vence, @ncf, @validoHasta, Tipo_Gastos_Dgii, Concepto, Sub_Total, ISNULL(Descuento, 0),
        Neto, Itbis, ISNULL(Otros, 0), Total, ISNULL(Retencion_Itbis, 0), ISNULL(Retencion_Neto, 0), Monto_Apagar, 0, 0, @pendiente,
        ISNULL(Estatus_Id, 'V'), ISNULL(Estatus, 'VIGENTE'), Moneda, Tasa_Cambio, Forma_Pago_Dgii, Impuesto_Selectivo_Consumo,
        Otros_Impuestos, Propina_Legal, 0, Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_CXP WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;

    INSERT INTO TCXP_DETALLES (Identificador_Id, Producto_Id, Categoria_Id, Marca_Id, Descripcion, Cantidad, Precio, Sub_Total, Descuento,
        Neto, Tasa_Itbis, Itbis, Total, Retencion_Itbis, Retencion_Neto, Monto_Apagar, Esnulo, Item_Numero, Esexcentoitbis, Precioconitbis,
        Esinventario, Umedida_Id, Esservicio, Indicador_Facturacion, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, Producto_Id, Categoria_Id, Marca_Id, Descripcion, Cantidad, Precio, Sub_Total, ISNULL(Descuento, 0),
        Neto, Tasa_Itbis, Itbis, Total, ISNULL(Retencion_Itbis, 0), ISNULL(Retencion_Neto, 0), Monto_Apagar, 0, Itemnumero, Esexcentoitbis,
        Precioconitbis, Esinventario, Umedida_Id, Esservicio,
        CASE WHEN ISNULL(Esexcentoitbis, 0) = 1 OR ISNULL(Tasa_Itbis, 0) = 0 THEN 4 WHEN Tasa_Itbis = 16 THEN 2 ELSE 1 END,
        Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_CXP_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId
    ORDER BY Itemnumero, Unico;

    UPDATE TCLASIFICADOR_ENTIDADES SET Balance_Cxp = ISNULL(Balance_Cxp, 0) + @pendiente
    WHERE Empresa_Id = @empresaId AND Entidad_Id = @suplidorId;

    DELETE FROM TTEMPORAL_CXP_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    DELETE FROM TTEMPORAL_CXP WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    SELECT @id AS Cxp_Id;
    RETURN @id;
END
GO

-- Graba la nota de crédito preparada con @IdentificadorTemp en TVENTAS_DEVOLUCIONES / _DETALLES:
-- Identificador_Id siguiente y el e-NCF de su tipo cuando la temporal no lo trae. Una devolución
-- de venta (Tipo 'DEV') se aplica: rebaja del balance del cliente lo que la factura de origen quedó
-- a crédito, hasta el total de la nota. Borra las temporales. RETURN: Identificador_Id; -1 con el
-- motivo en TSISTEMA_MENSAJES_ERRORES.
CREATE PROCEDURE dbo.SP_VENTAS_GRABA_DEVOLUCION
    @IdentificadorTemp NVARCHAR(100),
    @empresaId INT
AS
BEGIN
    DECLARE @id INT, @oficinaId INT, @tipoNcf INT, @ncf NVARCHAR(20), @tipo NVARCHAR(100), @facturaId INT, @entidadId INT;
    DECLARE @total DECIMAL(18,2), @credito DECIMAL(18,2), @r INT, @error NVARCHAR(500);
    SET @error = '';

    SELECT @oficinaId = ISNULL(Oficina_Id, 1), @tipoNcf = ISNULL(Tiponcf, 34), @ncf = LTRIM(RTRIM(ISNULL(Ncf, ''))), @tipo = ISNULL(Tipo, 'DEV'),
           @facturaId = Factura_Id, @entidadId = Entidad_Id, @total = ISNULL(Total, 0)
    FROM TTEMPORAL_VENTAS_DEVOLUCIONES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;

    IF @oficinaId IS NULL
        SET @error = 'No hay una nota de crédito preparada para grabar.';
    ELSE IF NOT EXISTS (SELECT 1 FROM TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId)
        SET @error = 'La nota de crédito no tiene detalle.';

    IF @error <> ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_VENTAS_GRABA_DEVOLUCION', @error, dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF @ncf = ''
    BEGIN
        EXEC @r = dbo.SP_OPERACION_SIGUIENTE_NCF @oficinaId, @tipoNcf, @ncf OUTPUT, @IdentificadorTemp, @empresaId;
        IF @r <> 1 RETURN -1;
    END

    SELECT @id = ISNULL(MAX(Identificador_Id), 0) + 1 FROM TVENTAS_DEVOLUCIONES;

    INSERT INTO TVENTAS_DEVOLUCIONES (Identificador_Id, Factura_Id, Factura_No, Fecha, Entidad_Id, Cedularnc, Anombre, Telefono1, Telefono2,
        Direccion, Ncf_Modificado, Tiponcf, Tipo_NCF, Ncf, Sub_Total, Total_Itbis, Total, Comentario, Estatus, Estatus_Id, Esaplicado, Esnulo,
        Concepto, Tipo, Factura_Monto, Porcdescto, Empresa_Id, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, Factura_Id, Factura_No, ISNULL(Fecha, dbo.GetFechaHora()), Entidad_Id, Cedularnc, Anombre, Telefono1, Telefono2,
        Direccion, Ncf_Modificado, @tipoNcf, @tipoNcf, @ncf, Sub_Total, Total_Itbis, Total, Comentario, ISNULL(Estatus, 'VIGENTE'),
        ISNULL(Estatus_Id, 'V'), CASE WHEN @tipo = 'DEV' THEN 1 ELSE 0 END, 0, Concepto, @tipo, Factura_Monto, ISNULL(Porcdescto, 0),
        Empresa_Id, Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_VENTAS_DEVOLUCIONES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;

    INSERT INTO TVENTAS_DEVOLUCIONES_DETALLES (Identificador_Id, Producto_Id, Descripcion, Cantidad, Precio, Sub_Total, Tasa_Itbis, Itbis,
        Total, Esinventario, Esoferta, Esnulo, Categoria_Id, Umedida_Id, Costo, Indicador_Facturacion, Adicionado_Por, Fecha_Adicionado)
    SELECT @id, Producto_Id, Descripcion, ISNULL(Cantidad_Adevolver, Cantidad), Precio, Sub_Total, Tasa_Itbis, Itbis,
        Total, Esinventario, Esoferta, 0, Categoria_Id, Umedida_Id, Costo,
        CASE WHEN ISNULL(Indicador_Facturacion, 0) > 0 THEN Indicador_Facturacion WHEN ISNULL(Tasa_Itbis, 0) = 0 THEN 4 WHEN Tasa_Itbis = 16 THEN 2 ELSE 1 END,
        Adicionado_Por, dbo.GetFechaHora()
    FROM TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId
    ORDER BY Itemnumero, Unico;

    IF @tipo = 'DEV'
    BEGIN
        SELECT @credito = ISNULL(Monto_Acredito, 0) FROM TVENTAS WHERE Identificador_Id = @facturaId AND Empresa_Id = @empresaId;
        IF ISNULL(@credito, 0) > 0
            UPDATE TCLASIFICADOR_ENTIDADES
            SET Balance_Cxc = ISNULL(Balance_Cxc, 0) - CASE WHEN @credito < @total THEN @credito ELSE @total END
            WHERE Empresa_Id = @empresaId AND Entidad_Id = @entidadId;
    END

    DELETE FROM TTEMPORAL_VENTAS_DEVOLUCIONES_DETALLES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    DELETE FROM TTEMPORAL_VENTAS_DEVOLUCIONES WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    RETURN @id;
END
GO

-- Nota de crédito modificatoria (origen que no es una venta, código de modificación 2 o total sin
-- monto): se graba como la devolución, con Tipo 'NC_MOD', sin aplicarse al balance del cliente.
CREATE PROCEDURE dbo.SP_VENTAS_GRABA_NC_MODIFICATORIA
    @IdentificadorTemp NVARCHAR(100),
    @empresaId INT
AS
BEGIN
    DECLARE @r INT;
    UPDATE TTEMPORAL_VENTAS_DEVOLUCIONES SET Tipo = 'NC_MOD' WHERE Identificadortemp = @IdentificadorTemp AND Empresa_Id = @empresaId;
    EXEC @r = dbo.SP_VENTAS_GRABA_DEVOLUCION @IdentificadorTemp, @empresaId;
    RETURN @r;
END
GO

-- Opción de menú de la Certificación DGII Paso 4 y sus derechos para el rol administrador.
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Certificación DGII Paso 4', 'ECF_CERTIFICACION_PASO4', 'Certificación DGII Paso 4 (documentos ERP)',
    'MireRio.AdministracionEmpresas.FormCertificacionSimulacionDGII', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_FACTURACION_ELECTRONICA'), 7, 2, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'ECF_CERTIFICACION_PASO4');
GO
INSERT INTO dbo.TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1
FROM dbo.TACCESOS_OPCIONES_MENU
WHERE Codigo = 'ECF_CERTIFICACION_PASO4';
GO
