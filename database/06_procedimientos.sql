-- Procedimientos comunes: siguiente identificador de los maestros y registro de variables.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Siguiente valor de @campoId en @tabla para la empresa.
-- Devuelve el identificador en RETURN; -1 si la tabla no es un maestro conocido.
CREATE PROCEDURE dbo.SP_GET_SGUIENTE_ID
    @empresaId INT,
    @campoId NVARCHAR(100),
    @tabla NVARCHAR(100),
    @oficinaId INT = 0,
    @IdentificadorTemp NVARCHAR(100) = '',
    @porOficina BIT = 0
AS
BEGIN
    DECLARE @id INT;
    SET @id = -1;

    IF @tabla = 'TCLASIFICADOR_ENTIDADES'
        SELECT @id = ISNULL(MAX(Entidad_Id), 0) + 1 FROM TCLASIFICADOR_ENTIDADES WHERE Empresa_Id = @empresaId;
    ELSE IF @tabla = 'TCLASIFICADOR_PRODUCTOS'
        SELECT @id = ISNULL(MAX(Producto_Id), 0) + 1 FROM TCLASIFICADOR_PRODUCTOS WHERE Empresa_Id = @empresaId;
    ELSE IF @tabla = 'TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS'
        SELECT @id = ISNULL(MAX(UMedida_Id), 0) + 1 FROM TCLASIFICADOR_PRODUCTOS_UNIDADES_MEDIDAS WHERE Empresa_Id = @empresaId;
    ELSE IF @tabla = 'TCLASIFICADOR_PRODUCTOS_CATEGORIAS'
        SELECT @id = ISNULL(MAX(Categoria_Id), 0) + 1 FROM TCLASIFICADOR_PRODUCTOS_CATEGORIAS WHERE Empresa_Id = @empresaId;

    IF @id < 0
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_GET_SGUIENTE_ID', 'La tabla ' + ISNULL(@tabla, '') + ' no tiene secuencia de identificadores.', dbo.GetFechaHora(), @empresaId);
    END

    RETURN @id;
END
GO

-- Crea o actualiza la variable del sistema para la empresa (0 = global).
-- RETURN 1 si se guardó, -1 si falta el nombre de la variable.
CREATE PROCEDURE dbo.SP_SISTEMA_REGISTRAR_VARIABLE
    @Variable NVARCHAR(100),
    @Valor NVARCHAR(500),
    @Comentario NVARCHAR(500) = NULL,
    @Autor NVARCHAR(50) = NULL,
    @msg NVARCHAR(500) = NULL OUTPUT,
    @empresaId INT = 0
AS
BEGIN
    IF LTRIM(RTRIM(ISNULL(@Variable, ''))) = ''
    BEGIN
        SET @msg = 'El nombre de la variable es obligatorio.';
        RETURN -1;
    END

    IF EXISTS (SELECT 1 FROM TSISTEMA_VARIABLES WHERE Variable = @Variable AND Empresa_Id = @empresaId AND Fecha_Deleted IS NULL)
    BEGIN
        UPDATE TSISTEMA_VARIABLES
        SET Valor = @Valor,
            Comentario = ISNULL(@Comentario, Comentario),
            Modificado_Por = @Autor,
            Fecha_Modificado = dbo.GetFechaHora()
        WHERE Variable = @Variable AND Empresa_Id = @empresaId AND Fecha_Deleted IS NULL;
    END
    ELSE
    BEGIN
        INSERT INTO TSISTEMA_VARIABLES (Variable, Valor, Modulo, Essistema, Comentario, Adicionado_Por, Fecha_Adicionado, Empresa_Id)
        VALUES (@Variable, @Valor, 'SISTEMA', 0, @Comentario, @Autor, dbo.GetFechaHora(), @empresaId);
    END

    SET @msg = 'Variable ' + @Variable + ' registrada.';
    RETURN 1;
END
GO
