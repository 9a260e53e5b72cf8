-- Opciones de menú del módulo de Alquileres (GalraVio) y sus derechos para el rol administrador.
-- La ventana principal abre cada opción por el nombre de tipo de Formulario_Aejecutar.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Alquileres', 'ALQ', 'Alquileres', NULL, 'MENU', 0, 1, 20, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Gestión de Alquileres', 'ALQ_LISTA', 'Gestión de Alquileres', 'GalraVio.FormAlquileresListR', 'INDEX', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 1, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Calendario de Disponibilidad', 'ALQ_CALENDARIO', 'Calendario de Disponibilidad', 'GalraVio.FormAlquileresCalendario', 'INDEX', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 2, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Unidades de Alquiler', 'ALQ_UNIDADES', 'Unidades de Alquiler', 'GalraVio.FormAlquileresUnidades', 'INDEX', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 3, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Tarifas de Alquiler', 'ALQ_TARIFAS', 'Tarifas de Alquiler', 'GalraVio.FormAlquileresTarifas', 'INDEX', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 4, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Plantillas de Contrato', 'ALQ_PLANTILLAS', 'Plantillas de Contrato', 'GalraVio.FormAlquileresContratoTemplates', 'INDEX', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 5, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Tipoformulario, Esmodal, Esactivo, Menu_Madre_Id, Ordenno, Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Tablero de Alquileres', 'ALQ_DASHBOARD', 'Tablero de Alquileres', 'GalraVio.FormAlquileresDashboard', 'FORM', 0, 1,
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'ALQ'), 6, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO

INSERT INTO TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha, Esaprobar, Esrechazar, Esgenerar,
    Adicionado_Por, Fecha_Adicionado, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora(), 1
FROM TACCESOS_OPCIONES_MENU
WHERE Codigo IN ('ALQ', 'ALQ_LISTA', 'ALQ_CALENDARIO', 'ALQ_UNIDADES', 'ALQ_TARIFAS', 'ALQ_PLANTILLAS', 'ALQ_DASHBOARD');
GO
