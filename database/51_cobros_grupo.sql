-- Cuentas por cobrar de facturas de venta y cobro de un grupo de facturas de un cliente:
-- aplicaciones de recibos a facturas, tabla temporal del cobro por grupo, saldo por factura y el
-- procedimiento que prepara las facturas pendientes del cliente para FormFactCobroPorGrupoR.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Parte de un recibo de caja aplicada a una factura (o cuota de préstamo).
CREATE TABLE dbo.TCAJAS_RECIBOS_POR_GRUPO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Recibo_Id INT NOT NULL DEFAULT (0),
    Prestamo_Id INT NULL,
    Factura_No INT NULL,
    Cuota_No INT NULL,
    Monto_Pendiente DECIMAL(18,2) NOT NULL DEFAULT (0),
    Monto_Apagar DECIMAL(18,2) NOT NULL DEFAULT (0),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Fecha_Deleted DATETIME NULL,
    Concepto NVARCHAR(500) NULL
);
GO
CREATE TABLE dbo.TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Identificadortemp NVARCHAR(100) NULL,
    Recibo_Id INT NULL,
    Prestamo_Id INT NULL,
    Factura_No INT NULL,
    Cuota_No INT NULL,
    Monto_Pendiente DECIMAL(18,2) NULL,
    Monto_Apagar DECIMAL(18,2) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL,
    Fecha_Deleted DATETIME NULL,
    Concepto NVARCHAR(500) NULL,
    Capital_Pendiente DECIMAL(18,2) NULL,
    Interes_Pendiente DECIMAL(18,2) NULL,
    Demora_Pendiente DECIMAL(18,2) NULL,
    Otros_Pendiente DECIMAL(18,2) NULL
);
GO

-- Saldo en CxC de cada factura vigente: lo vendido a crédito menos lo aplicado por recibos no anulados.
CREATE VIEW dbo.VCXC_FACTURAS_SALDO
AS
SELECT V.Empresa_Id, V.Identificador_Id, V.Numero, V.Fecha, V.Entidad_Id, V.Nombre, V.Tipo_Ncf, V.Ncf, V.Sub_Total, V.Itbis, V.Monto,
       V.Estatus, ISNULL(V.Monto_Acredito, 0) AS Monto_Acredito,
       ISNULL(V.Monto_Acredito, 0) - ISNULL((SELECT SUM(G.Monto_Apagar) FROM TCAJAS_RECIBOS_POR_GRUPO G
                                              INNER JOIN TCAJAS_RECIBOS R ON R.Recibo_Id = G.Recibo_Id
                                              WHERE R.Empresa_Id = V.Empresa_Id AND G.Factura_No = V.Numero
                                                AND ISNULL(R.Esnulo, 0) = 0 AND G.Fecha_Deleted IS NULL), 0) AS Saldo
FROM dbo.TVENTAS V
WHERE ISNULL(V.Esnulo, 0) = 0;
GO

-- Prepara en TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO las facturas con saldo del cliente @Id (la más
-- antigua primero), con todo el saldo como monto a pagar. RETURN: cantidad de facturas preparadas
-- (0 = sin saldo), -1 si el cliente no existe (mensaje en TSISTEMA_MENSAJES_ERRORES).
CREATE PROCEDURE dbo.SP_CAJA_RECIBO_GRUPO_ATEMPORAL
    @Id NVARCHAR(50),
    @IdentificadorTemp NVARCHAR(100),
    @Autor NVARCHAR(100),
    @empresaId INT
AS
BEGIN
    DECLARE @total INT;
    SET @total = 0;

    IF NOT EXISTS (SELECT 1 FROM TCLASIFICADOR_ENTIDADES WHERE Empresa_Id = @empresaId AND Entidad_Id = @Id)
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_CAJA_RECIBO_GRUPO_ATEMPORAL', 'El cliente ' + ISNULL(@Id, '') + ' no existe en la empresa.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    DELETE FROM TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO WHERE Identificadortemp = @IdentificadorTemp;

    INSERT INTO TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO (Identificadortemp, Factura_No, Monto_Pendiente, Monto_Apagar, Capital_Pendiente,
        Interes_Pendiente, Demora_Pendiente, Otros_Pendiente, Concepto, Adicionado_Por, Fecha_Adicionado)
    SELECT @IdentificadorTemp, S.Numero, S.Saldo, S.Saldo, S.Saldo, 0, 0, 0, 'FACTURA ' + ISNULL(S.Ncf, ''), @Autor, dbo.GetFechaHora()
    FROM VCXC_FACTURAS_SALDO S
    WHERE S.Empresa_Id = @empresaId AND S.Entidad_Id = @Id AND S.Saldo > 0
    ORDER BY S.Fecha, S.Numero;

    SELECT @total = COUNT(*) FROM TTEMPORAL_CAJAS_RECIBOS_POR_GRUPO WHERE Identificadortemp = @IdentificadorTemp;
    RETURN @total;
END
GO
