-- Inicio del programa: registro de la licencia del equipo y opciones de menú del sistema
-- (pantallas de DralaZo que no pertenecen a ningún módulo).
-- No se registra ninguna licencia: el programa la pide al entrar (FormRegistrarLicencia).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Registra la licencia que FormRegistrarLicencia ya validó: @SerialNumero es el serial del equipo
-- (o RNC + 'DESKTOP') cifrado con la clave del programa, @CodigoActivacion el código tal como se
-- digitó y @SerialNumerollave el serial sin cifrar. Un serial ya registrado cambia su código.
-- RETURN 1 si se guardó; -1 con los mensajes en TSISTEMA_MENSAJES_ERRORES bajo @IdentificadorTemp.
CREATE PROCEDURE dbo.SP_SISTEMA_REGISTRAR_LICENCIA
    @IdentificadorTemp NVARCHAR(100),
    @SerialNumero NVARCHAR(500),
    @CodigoActivacion NVARCHAR(500),
    @SerialNumerollave NVARCHAR(100),
    @Autor NVARCHAR(100),
    @empresaId INT = 0
AS
BEGIN
    IF LTRIM(RTRIM(ISNULL(@SerialNumero, ''))) = '' OR LTRIM(RTRIM(ISNULL(@SerialNumerollave, ''))) = ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_SISTEMA_REGISTRAR_LICENCIA', 'No se recibió el número de serial del equipo.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF LTRIM(RTRIM(ISNULL(@CodigoActivacion, ''))) = ''
    BEGIN
        INSERT INTO TSISTEMA_MENSAJES_ERRORES (Identificadortemp, Tipo_Error, Nombre_Sp, Mensaje, Fecha_Adicionado, Empresa_Id)
        VALUES (@IdentificadorTemp, 1, 'SP_SISTEMA_REGISTRAR_LICENCIA', 'No se recibió el código de activación.', dbo.GetFechaHora(), @empresaId);
        RETURN -1;
    END

    IF EXISTS (SELECT 1 FROM TSISTEMA_LICENCIAS WHERE Serial_Numero = @SerialNumero)
    BEGIN
        UPDATE TSISTEMA_LICENCIAS
        SET Codigo_Activacion = @CodigoActivacion,
            Serial_Numero_Llave = CONVERT(VARBINARY(MAX), @SerialNumerollave),
            Modificado_Por = @Autor,
            Fecha_Modificado = dbo.GetFechaHora()
        WHERE Serial_Numero = @SerialNumero;
    END
    ELSE
    BEGIN
        INSERT INTO TSISTEMA_LICENCIAS (Serial_Numero, Codigo_Activacion, Serial_Numero_Llave, Adicionado_Por, Fecha_Adicionado)
        VALUES (@SerialNumero, @CodigoActivacion, CONVERT(VARBINARY(MAX), @SerialNumerollave), @Autor, dbo.GetFechaHora());
    END

    RETURN 1;
END
GO

-- Menú Sistema (módulo 99, al final): licencia y pantallas de prueba de la librería de interfaz.
-- FormRegistrarLicencia se abre por su método MuestaFormulario (la ventana principal lo sabe).
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Sistema', 'MOD_SISTEMA', 'Sistema', NULL, NULL, 99, 0, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Registrar Licencia', 'SIS_LICENCIA', 'Registro de la licencia del equipo', 'DralaZo.Forms.FormRegistrarLicencia', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_SISTEMA'), 99, 1, 1, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Catálogo de Controles', 'SIS_CATALOGO_CONTROLES', 'Catálogo de controles y temas', 'DralaZo.Forms.FormThemeShowcase', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_SISTEMA'), 99, 2, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Prueba de Controles', 'SIS_PRUEBA_CONTROLES', 'Prueba de controles modernos', 'DralaZo.Forms.FormTestModernControls', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_SISTEMA'), 99, 3, 0, 1, 'SISTEMA';
GO

INSERT INTO TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1 FROM TACCESOS_OPCIONES_MENU WHERE Modulo_Id = 99;
GO
