-- Administración de empresas: una empresa cliente (3) que la empresa administradora (1,
-- EMPRESA_ADMINISTRADORA_ID) factura cada mes por su servicio, con su usuario, su ficha de
-- cliente y el servicio en la administradora, su configuración de facturación y su destinatario
-- principal de avisos; y la opción de menú de administración de empresas, cuyos derechos para el
-- rol administrador son los permisos ADMIN_EMPRESAS_* (SeguridadBLL.TienePermisoAdminEmpresas).
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

INSERT INTO TEMPRESAS (Empresa_Id, Rnc, Nombre, Siglas, Moneda_Id, Esactivo, Adicionado_Por, Fecha_Adicionado)
VALUES (3, '131000012', 'EMPRESA CLIENTE DEMOSTRACION, SRL', 'CLIENTE', 1, 1, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TEMPRESAS_OFICINAS (Empresa_Id, Oficina_Id, Nombre, Tipo, Direccion, Telefono1, Email, Fecha_Trabajo, Fecha_Contable, Esactivo, Esprincipal,
    Adicionado_Por, Fecha_Adicionado)
VALUES (3, 1, 'OFICINA PRINCIPAL', 'PRINCIPAL', 'AV. WINSTON CHURCHILL NO. 2, SANTO DOMINGO', '809-555-0200', 'cobros@cliente.local',
    dbo.GetFechaHora(), dbo.GetFechaHora(), 1, 1, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Nombres, Apellidos, Esactivo, Esbloqueado, Essupervisor, Escajero, EsSuperAdmin,
    Adicionado_Por, Fecha_Adicionado)
VALUES ('CLIENTE', 3, 1, 'ENCARGADO', 'DE PAGOS', 1, 0, 0, 0, 0, 'SISTEMA', dbo.GetFechaHora());
GO

-- La empresa cliente como cliente de la administradora y el servicio que se le factura.
INSERT INTO TCLASIFICADOR_ENTIDADES (Entidad_Id, Empresa_Id, Tipo_Entidad, Tipo_Documento, Cedularnc, Nombres, Direccion, Telefono1, Email, Tipo_Ncf,
    Esactivo, Adicionado_Por, Fecha_Adicionado)
VALUES (900, 1, 1, 1, '131000012', 'EMPRESA CLIENTE DEMOSTRACION, SRL', 'AV. WINSTON CHURCHILL NO. 2, SANTO DOMINGO', '809-555-0200',
    'cobros@cliente.local', 31, 1, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TCLASIFICADOR_PRODUCTOS (Producto_Id, Empresa_Id, Nombre_Corto, Descripcion, Precio_Regular, Esservicio, Esventa, Esactivo,
    Indicador_Facturacion, Adicionado_Por, Fecha_Adicionado)
VALUES (900, 1, 'SERVICIO ERP', 'Servicio de Mantenimiento y Licencia VelreFenERP', 5000, 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

INSERT INTO TEMPRESAS_CONFIGURACION_FACTURACION (Configuracion_Id, Empresa_Id, Empresa_Admin_Id, Plan_Servicio, Monto, Impuesto_Porcentaje, Moneda_Id,
    Periodicidad, Dia_Facturacion, Dias_Gracia_Pago, Dia_Corte, Tipo_NCF, Producto_Id, Condicion_Pago, Concepto_Factura, Usuario_Notificacion,
    EsActivo, Generar_Factura_Auto, Enviar_Notif_Auto, Adicionado_Por, Fecha_Adicionado)
VALUES (1, 3, 1, 'Estándar', 5000, 18, 1, 'MENSUAL', 1, 10, 15, 31, 900, 'CREDITO', 'Servicio de Mantenimiento y Licencia VelreFenERP', 'CLIENTE',
    1, 1, 1, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TEMPRESAS_NOTIFICACIONES_DESTINATARIOS (Empresa_Id, Nombre_Usuario, Es_Principal, Es_Activo, Recibe_Email, Recibe_Alerta_Sistema,
    Adicionado_Por, Fecha_Adicionado)
VALUES (3, 'CLIENTE', 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

-- Menú: la lista de empresas administradas, desde donde se abre su configuración de facturación.
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Tipoformulario, Ordenno, Esmodal, Esactivo,
    Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Administración de Empresas', 'MOD_ADMIN_EMPRESAS', 'Administración de Empresas', NULL, NULL, 'MENU', 30, 0, 1,
    'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Tipoformulario, Ordenno, Esmodal, Esactivo,
    Adicionado_Por, Fecha_Adicionado)
SELECT ISNULL(MAX(Menu_Id), 0) + 1, 'Empresas Administradas', 'ADMIN_EMPRESAS', 'Empresas Administradas', 'MireRio.AdministracionEmpresas.FormAdminEmpresasIndex',
    (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_ADMIN_EMPRESAS'), 'INDEX', 1, 0, 1, 'SISTEMA', dbo.GetFechaHora() FROM TACCESOS_OPCIONES_MENU;
GO

INSERT INTO TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha, Esaprobar, Esrechazar, Esgenerar,
    Adicionado_Por, Fecha_Adicionado, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora(), 1
FROM TACCESOS_OPCIONES_MENU
WHERE Codigo IN ('MOD_ADMIN_EMPRESAS', 'ADMIN_EMPRESAS');
GO
