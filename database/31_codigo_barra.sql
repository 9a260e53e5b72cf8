-- Cambio del código de barra de un producto (FormProductoActualizaCodigoBarra).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Pone @Codigo_Barra (sin espacios a los lados, 5 caracteres o más) al producto @Producto_Id de la
-- empresa, si ningún otro producto de la empresa lo tiene. RETURN y @Resultado: 1 si se cambió;
-- -1 si no, con el motivo en @Mensaje y en TSISTEMA_MENSAJES_ERRORES. El formulario no usa
-- identificador temporal: el mensaje queda bajo '' dentro de su transacción, que revierte al
-- mostrarlo.
CREATE PROCEDURE dbo.SP_ACTUALIZA_CODIGO_BARRA_PRODUCTO
    @Producto_Id INT,
    @Codigo_Barra NVARCHAR(100),
    @autor NVARCHAR(100),
    @Resultado INT = 0 OUTPUT,
    @Mensaje NVARCHAR(500) = '' OUTPUT,
    @empresaId INT
AS
BEGIN
    DECLARE @codigo NVARCHAR(100);
    DECLARE @otro INT;
    SET @codigo = LTRIM(RTRIM(ISNULL(@Codigo_Barra, '')));
    SET @otro = 0;
    SET @Resultado = -1;
    SET @Mensaje = '';

    SELECT TOP 1 @otro = Producto_Id FROM TCLASIFICADOR_PRODUCTOS
    WHERE Empresa_Id = @empresaId AND Codigo_Barra = @codigo AND Producto_Id <> @Producto_Id;

    IF LEN(@codigo) < 5
        SET @Mensaje = 'El código de barra debe tener al menos 5 caracteres.';
    ELSE IF NOT EXISTS (SELECT 1 FROM TCLASIFICADOR_PRODUCTOS WHERE Empresa_Id = @empresaId AND Producto_Id = @Producto_Id)
        SET @Mensaje = 'El producto ' + CAST(@Producto_Id AS NVARCHAR(20)) + ' no existe en la empresa.';
    ELSE IF @otro > 0
        SET @Mensaje = 'El código de barra ' + @codigo + ' ya está asignado al producto ' + CAST(@otro AS NVARCHAR(20)) + '.';

    IF @Mensaje <> ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES ('', 1, 'SP_ACTUALIZA_CODIGO_BARRA_PRODUCTO', @Mensaje, dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    UPDATE TCLASIFICADOR_PRODUCTOS
    SET Codigo_Barra = @codigo,
        Modificado_Por = @autor,
        Fecha_Modificado = dbo.GetFechaHora()
    WHERE Empresa_Id = @empresaId AND Producto_Id = @Producto_Id;

    SET @Resultado = 1;
    SET @Mensaje = 'Código de barra actualizado.';
    RETURN 1;
END
GO
