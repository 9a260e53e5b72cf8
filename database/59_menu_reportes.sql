-- Opciones de menú de Contabilidad (ElvaLix) y Reportes de Ventas (WelviLia) y sus derechos para el
-- rol administrador (Rol_Id 1, empresa 1). La ventana principal abre Formulario_Aejecutar por el
-- nombre del tipo. Cada opción toma el siguiente Menu_Id y se identifica por su Codigo.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Contabilidad', 'MOD_CONTABILIDAD', 'Contabilidad', NULL, NULL, 1, 0, 0, 1, 'SISTEMA';
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Reportes de Ventas', 'MOD_VENTAS_REPORTES', 'Reportes de Ventas', NULL, NULL, 6, 0, 0, 1, 'SISTEMA';
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Generar Contabilidad', 'CONTA_GENERAR_CONTABILIDAD', 'Generar contabilidad (pase al mayor)',
    'ElvaLix.FormContaGenerarContabilidad', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CONTABILIDAD'), 1, 1, 1, 1, 'SISTEMA';
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Movimientos Pendientes de Pase', 'CONTA_MOVIMIENTOS_PENDIENTES', 'Movimientos contables pendientes de postear',
    'ElvaLix.FormContaMovimientosPendientes', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CONTABILIDAD'), 1, 2, 1, 1, 'SISTEMA';
GO
INSERT INTO dbo.TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM dbo.TACCESOS_OPCIONES_MENU), 'Indicadores de Descuentos', 'VENTAS_REPORTE_DESCUENTOS', 'Indicadores y auditoría de descuentos',
    'WelviLia.FormReporteDescuentos', (SELECT Menu_Id FROM dbo.TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_VENTAS_REPORTES'), 6, 1, 0, 1, 'SISTEMA';
GO

INSERT INTO dbo.TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1
FROM dbo.TACCESOS_OPCIONES_MENU
WHERE Codigo IN ('MOD_CONTABILIDAD', 'MOD_VENTAS_REPORTES', 'CONTA_GENERAR_CONTABILIDAD', 'CONTA_MOVIMIENTOS_PENDIENTES', 'VENTAS_REPORTE_DESCUENTOS');
GO
