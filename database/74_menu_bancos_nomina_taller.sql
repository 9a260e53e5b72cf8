/* ============================================================================================
   74_menu_bancos_nomina_taller.sql — Opciones de menú de Bancos (TeldaRio), Nómina y RRHH
   (VelraVio) y Taller (TallerRep), con todos los derechos para el rol administrador (Rol_Id 1,
   empresa 1). La ventana principal abre Formulario_Aejecutar por el nombre del tipo.
   Cada opción toma el siguiente Menu_Id y se identifica por su Codigo; una opción que ya existe
   no se duplica.
   ============================================================================================ */

INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Bancos', 'MOD_BANCOS', 'Bancos', NULL, NULL, 9, 0, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_BANCOS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Nómina y RRHH', 'MOD_NOMINA', 'Nómina y Recursos Humanos', NULL, NULL, 12, 0, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_NOMINA')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Taller', 'MOD_TALLER', 'Taller de Reparación', NULL, NULL, 13, 0, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_TALLER')
GO

/* Pantallas: (Nombre, Codigo, formulario, módulo madre, orden). */
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Formato de Cheques', 'BANCOS_FORMATO_CHEQUES', 'Formato de impresión de cheques',
    'TeldaRio.FormBancosFormatoCheques', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_BANCOS'), 9, 1, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'BANCOS_FORMATO_CHEQUES')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Dispersión Bancaria ACH', 'NOMINA_DISPERSION_ACH', 'Dispersión bancaria (archivo ACH de nómina)',
    'VelraVio.FormNominaDispersionACH', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_NOMINA'), 12, 1, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'NOMINA_DISPERSION_ACH')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Préstamos a Empleados', 'RRHH_PRESTAMOS_EMPLEADOS', 'Registro de préstamos a empleados',
    'VelraVio.FormPrestamosEmpleadosR', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_NOMINA'), 12, 2, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'RRHH_PRESTAMOS_EMPLEADOS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Recepción de Equipos', 'TALLER_RECEPCION', 'Recepción de equipos (orden de reparación)',
    'TallerRep.FormTallerRecepcionR', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_TALLER'), 13, 1, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'TALLER_RECEPCION')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Categorías', 'TALLER_CATEGORIAS', 'Categorías de equipos',
    'TallerRep.FormTallerCategorias', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_TALLER'), 13, 2, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'TALLER_CATEGORIAS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Estatus', 'TALLER_ESTATUS', 'Estatus de las órdenes',
    'TallerRep.FormTallerEstatus', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_TALLER'), 13, 3, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'TALLER_ESTATUS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Tipos de Equipos', 'TALLER_TIPOS_EQUIPOS', 'Tipos de equipos',
    'TallerRep.FormTallerTipoEquipos', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_TALLER'), 13, 4, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'TALLER_TIPOS_EQUIPOS')
GO

/* Todos los derechos para el rol administrador sobre estas opciones. */
INSERT INTO dbo.TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, M.Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1
FROM dbo.TACCESOS_OPCIONES_MENU M
WHERE M.Codigo IN ('MOD_BANCOS', 'MOD_NOMINA', 'MOD_TALLER', 'BANCOS_FORMATO_CHEQUES', 'NOMINA_DISPERSION_ACH', 'RRHH_PRESTAMOS_EMPLEADOS',
                   'TALLER_RECEPCION', 'TALLER_CATEGORIAS', 'TALLER_ESTATUS', 'TALLER_TIPOS_EQUIPOS')
  AND NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_X_ROLES R WHERE R.Rol_Id = 1 AND R.Menu_Id = M.Menu_Id AND R.Empresa_Id = 1)
GO
