/* ============================================================================================
   32_menu_maestros.sql: Opciones de menú de los maestros de MireRio (monedas, municipios,
   unidades, cargos, representantes, almacenes, tramos y productos), con todos los derechos para
   el rol administrador (Rol_Id 1, empresa 1). La ventana principal abre Formulario_Aejecutar por
   el nombre del tipo; el cambio de código de barra se abre desde Productos y Servicios.
   Cada opción toma el siguiente Menu_Id y se identifica por su Codigo; una opción que ya existe
   no se duplica.
   ============================================================================================ */
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Maestros', 'MOD_MAESTROS', 'Maestros', NULL, NULL, 7, 0, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS')
GO
/* Pantallas: (Nombre, Codigo, Titulo, formulario, módulo madre, orden). */
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Monedas', 'MAESTROS_MONEDAS', 'Monedas y tasas de cambio',
    'MireRio.FormMonedas', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 1, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_MONEDAS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Municipios', 'MAESTROS_MUNICIPIOS', 'Zonificación: municipios',
    'MireRio.FormMunicipios', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 2, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_MUNICIPIOS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Unidades de Medida', 'MAESTROS_UNIDADES_MEDIDAS', 'Unidades de medida de los productos',
    'MireRio.FormUnidadesMedidas', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 3, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_UNIDADES_MEDIDAS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Cargos y Puestos', 'MAESTROS_CARGOS', 'Cargos y puestos de RRHH',
    'MireRio.FormCargos', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 4, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_CARGOS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Representantes', 'MAESTROS_REPRESENTANTES', 'Representantes por oficinas',
    'MireRio.FormRepresentantes', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 5, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_REPRESENTANTES')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Almacenes', 'MAESTROS_ALMACENES', 'Ubicación física de productos: almacenes',
    'MireRio.FormUbicacionFisica', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 6, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_ALMACENES')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Tramos de Almacén', 'MAESTROS_TRAMOS', 'Ubicación física de productos: tramos',
    'MireRio.FormUbicacionFisicaTramos', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 7, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_TRAMOS')
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Productos y Servicios', 'MAESTROS_PRODUCTOS', 'Productos y servicios (cambio de código de barra)',
    'MireRio.FormProductos', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_MAESTROS'), 7, 8, 0, 1, 'SISTEMA'
WHERE NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MAESTROS_PRODUCTOS')
GO

/* Todos los derechos para el rol administrador sobre estas opciones. */
INSERT INTO dbo.TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, M.Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1
FROM dbo.TACCESOS_OPCIONES_MENU M
WHERE M.Codigo IN ('MOD_MAESTROS', 'MAESTROS_MONEDAS', 'MAESTROS_MUNICIPIOS', 'MAESTROS_UNIDADES_MEDIDAS', 'MAESTROS_CARGOS', 'MAESTROS_REPRESENTANTES', 'MAESTROS_ALMACENES', 'MAESTROS_TRAMOS', 'MAESTROS_PRODUCTOS')
  AND NOT EXISTS (SELECT 1 FROM dbo.TACCESOS_OPCIONES_X_ROLES R WHERE R.Rol_Id = 1 AND R.Menu_Id = M.Menu_Id AND R.Empresa_Id = 1)
GO
