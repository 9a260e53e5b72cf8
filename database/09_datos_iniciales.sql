-- Datos iniciales de una instalación nueva: empresa 1, oficina 1, usuario ADMIN con su rol,
-- variables del sistema, tipos de NCF, secuencias, monedas y zonas de la DGII.
-- No se registra ninguna licencia: el programa la pide al entrar.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

INSERT INTO TEMPRESAS (Empresa_Id, Rnc, Nombre, Siglas, Moneda_Id, Esactivo, Adicionado_Por, Fecha_Adicionado)
VALUES (1, '131000002', 'EMPRESA DEMOSTRACION, SRL', 'DEMO', 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

INSERT INTO TEMPRESAS_OFICINAS (Empresa_Id, Oficina_Id, Nombre, Tipo, Direccion, Telefono1, Email, Pais_Id, Provincia_Id, Municipio_Id,
    Fecha_Trabajo, Fecha_Contable, Esactivo, Esprincipal, Adicionado_Por, Fecha_Adicionado)
VALUES (1, 1, 'OFICINA PRINCIPAL', 'PRINCIPAL', 'AV. 27 DE FEBRERO NO. 1, SANTO DOMINGO', '809-555-0100', 'oficina@empresa.local', 1, 10000, 10100,
    dbo.GetFechaHora(), dbo.GetFechaHora(), 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

-- Usuario ADMIN (clave: admin). PasswordHash = PBKDF2$SHA256$iteraciones$sal(base64)$hash(base64),
-- PBKDF2 con HMAC-SHA256 sobre la clave en UTF-8, 32 bytes.
INSERT INTO TACCESOS_ROLES (Rol_Id, Empresa_Id, Nombre, Comentario, Esactivo, Adicionado_Por, Fecha_Adicionado)
VALUES (1, 1, 'ADMINISTRADOR', 'Todos los derechos sobre todas las opciones', 1, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TACCESOS_USUARIOS (Nombre_Usuario, Empresa_Id, Oficina_Id, Nombres, Apellidos, Esactivo, Esbloqueado, Essupervisor, Escajero,
    EsSuperAdmin, PasswordHash, Requiere_Cambio_Clave, Adicionado_Por, Fecha_Adicionado)
VALUES ('ADMIN', 1, 1, 'ADMINISTRADOR', 'DEL SISTEMA', 1, 0, 1, 1,
    1, 'PBKDF2$SHA256$10000$Rt6YNzs506ARKuCYXA2xPw==$pKRVbVZ9rb4nRKQOqegY+EanuiLyOo8j/JJLVUk/L2E=', 0, 'SISTEMA', dbo.GetFechaHora());

INSERT INTO TACCESOS_USUARIOS_X_ROLES (Rol_Id, Nombre_Usuario, Empresa_Id, Esactivo, Adicionado_Por, Fecha_Adicionado)
VALUES (1, 'ADMIN', 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

-- Variables globales (Empresa_Id 0) que lee el código, con sus valores por defecto.
INSERT INTO TSISTEMA_VARIABLES (Variable, Valor, Modulo, Essistema, Comentario, Empresa_Id, Adicionado_Por, Fecha_Adicionado)
VALUES
    ('EMPRESA_ADMINISTRADORA_ID', '1', 'SISTEMA', 1, 'Empresa que administra a las demás (facturación de servicios)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('USA_FACTURA_ELECTRONICA', '1', 'SISTEMA', 1, 'Habilitar emisión de e-CF (1=Sí, 0=No)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('COMPRAS_GENERA_NCF', '1', 'SISTEMA', 1, 'Las compras asignan secuencias E41, E43 y E47 (1=Sí, 0=No)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('PERMITE_APLICAR_DESCUENTO', '0', 'SISTEMA', 1, 'Permiso heredado de aplicar descuentos (1=Sí, 0=No)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_AMBIENTE', 'CERT', 'SISTEMA', 1, 'Ambiente DGII operativo (DEV, CERT, PROD)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_MODALIDAD_EMISION', 'EMISOR_PROPIO', 'SISTEMA', 1, 'Modalidad (EMISOR_PROPIO o PROVEEDOR_CERTIFICADO)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_API_URL', 'http://127.0.0.1:7246', 'SISTEMA', 1, 'URL base del bus fiscal (en este equipo)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_BACKOFFICE_URL', 'http://127.0.0.1:7246', 'SISTEMA', 1, 'URL del BackOffice de Integraciones y Certificados', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_API_USER', 'ecf@velrefen.local', 'SISTEMA', 1, 'Usuario de autenticación del bus fiscal', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_API_PASSWORD', 'Cert.2025', 'SISTEMA', 1, 'Contraseña de autenticación del bus fiscal', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_TIMEOUT_MS', '3000', 'SISTEMA', 1, 'Tiempo máximo de espera de emisión (ms)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_SIMULACION_TIMEOUT_MS', '60000', 'SISTEMA', 1, 'Tiempo de espera para lotes de simulación (ms)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_MODO_CONTINGENCIA', '1', 'SISTEMA', 1, 'Permitir contingencia offline ante fallo DGII (1=Sí, 0=No)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_CERT_ALERTA_DIAS', '30,15,7', 'SISTEMA', 1, 'Días de alerta previa de vencimiento del certificado', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_SIMULACION_IMPORTADA', '0', 'SISTEMA', 1, 'Habilitar módulo de simulación importada', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_USAR_VINCULACION_EMPRESA', '0', 'SISTEMA', 1, 'Activar vinculación de empresa en el bus fiscal', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_CERT_ERP_INTEGRADO', '1', 'SISTEMA', 1, 'Habilitar flujo de certificación integrado en documentos ERP', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_REINTENTOS_MAX', '3', 'SISTEMA', 1, 'Cantidad máxima sugerida de reintentos de envío', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('DGII_INTERVALO_CONSULTA_SEG', '30', 'SISTEMA', 1, 'Intervalo sugerido de consulta TrackId (seg)', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('VALIDAR_RNC_DGII_EN_LINEA', '1', 'SISTEMA', 1, 'Validar RNC/Cédula en padrón DGII en línea', 0, 'SISTEMA', dbo.GetFechaHora()),
    ('FLEXIBILIZAR_VALIDACION_RNC', '0', 'SISTEMA', 1, 'Flexibilizar validación RNC en pruebas', 0, 'SISTEMA', dbo.GetFechaHora());
GO

-- Padrón RNC de la DGII: se descarga del bus fiscal local.
INSERT INTO TSISTEMA_PARAMETROS_SP (Parametro, Valor, Empresa_Id, Adicionado_Por, Fecha_Adicionado)
VALUES
    ('PADRON_RNC_HABILITADO', '1', 1, 'SISTEMA', dbo.GetFechaHora()),
    ('PADRON_RNC_URL', 'http://127.0.0.1:7246/padron/DGII_RNC.zip', 1, 'SISTEMA', dbo.GetFechaHora()),
    ('PADRON_RNC_TIMEOUT_MINUTOS', '10', 1, 'SISTEMA', dbo.GetFechaHora()),
    ('PADRON_RNC_BATCH_SIZE', '5000', 1, 'SISTEMA', dbo.GetFechaHora());
GO

INSERT INTO TSISTEMA_TIPOS_NCF (Tipo_Ncf, Descripcion, Escompra, Esventa, Adicionado_Por, Fecha_Adicionado)
VALUES
    (1, 'FACTURA DE CRÉDITO FISCAL', 1, 1, 'SISTEMA', dbo.GetFechaHora()),
    (2, 'FACTURA DE CONSUMO', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (3, 'NOTA DE DÉBITO', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (4, 'NOTA DE CRÉDITO', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (11, 'COMPROBANTE DE COMPRAS', 1, 0, 'SISTEMA', dbo.GetFechaHora()),
    (12, 'REGISTRO ÚNICO DE INGRESOS', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (13, 'COMPROBANTE PARA GASTOS MENORES', 1, 0, 'SISTEMA', dbo.GetFechaHora()),
    (14, 'COMPROBANTE PARA REGÍMENES ESPECIALES', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (15, 'COMPROBANTE GUBERNAMENTAL', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (16, 'COMPROBANTE PARA EXPORTACIONES', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (17, 'COMPROBANTE PARA PAGOS AL EXTERIOR', 1, 0, 'SISTEMA', dbo.GetFechaHora()),
    (31, 'FACTURA DE CRÉDITO FISCAL ELECTRÓNICA', 1, 1, 'SISTEMA', dbo.GetFechaHora()),
    (32, 'FACTURA DE CONSUMO ELECTRÓNICA', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (33, 'NOTA DE DÉBITO ELECTRÓNICA', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (34, 'NOTA DE CRÉDITO ELECTRÓNICA', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (41, 'COMPRAS ELECTRÓNICO', 1, 0, 'SISTEMA', dbo.GetFechaHora()),
    (43, 'GASTOS MENORES ELECTRÓNICO', 1, 0, 'SISTEMA', dbo.GetFechaHora()),
    (44, 'REGÍMENES ESPECIALES ELECTRÓNICA', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (45, 'GUBERNAMENTAL ELECTRÓNICO', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (46, 'COMPROBANTE DE EXPORTACIONES ELECTRÓNICO', 0, 1, 'SISTEMA', dbo.GetFechaHora()),
    (47, 'COMPROBANTE PARA PAGOS AL EXTERIOR ELECTRÓNICO', 1, 0, 'SISTEMA', dbo.GetFechaHora());
GO

-- Secuencias de comprobantes de la oficina 1.
INSERT INTO TEMPRESAS_NCF_X_OFICINAS (Empresa_Id, Oficina_Id, Tipo_Ncf, Prefijo, Numeroncf, Numero_Maximo, Punto_Reorden, Valido_Hasta, Adicionado_Por, Fecha_Adicionado)
VALUES
    (1, 1, 1, 'B01', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 2, 'B02', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 4, 'B04', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 14, 'B14', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 15, 'B15', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 31, 'E31', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 32, 'E32', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 33, 'E33', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 34, 'E34', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 41, 'E41', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 43, 'E43', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 44, 'E44', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 45, 'E45', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 46, 'E46', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora()),
    (1, 1, 47, 'E47', 0, 99999999, 100, '2099-12-31', 'SISTEMA', dbo.GetFechaHora());
GO

-- Monedas: Unico 1 = pesos, 2 = dólares.
INSERT INTO TSISTEMA_MONEDAS (Codigo, Nombre, Valor_Compra, Valor_Venta, Esactivo, Empresa_Id, Adicionado_Por, Fecha_Adicionado)
VALUES
    ('DOP', 'PESO DOMINICANO', 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora()),
    ('USD', 'DOLAR ESTADOUNIDENSE', 1, 1, 1, 1, 'SISTEMA', dbo.GetFechaHora());
GO

-- Provincias y municipios cabecera del catálogo de la DGII (ProvinciaMunicipioType): Id = código.
INSERT INTO TZONAS_PROVINCIAS (Provincia_Id, Pais_Id, Nombre, Esactivo, Codigo_Sib, Adicionado_Por)
VALUES
    (10000, 1, 'DISTRITO NACIONAL', 1, '010000', 'SISTEMA'),
    (20000, 1, 'AZUA', 1, '020000', 'SISTEMA'),
    (30000, 1, 'BAHORUCO', 1, '030000', 'SISTEMA'),
    (40000, 1, 'BARAHONA', 1, '040000', 'SISTEMA'),
    (50000, 1, 'DAJABÓN', 1, '050000', 'SISTEMA'),
    (60000, 1, 'DUARTE', 1, '060000', 'SISTEMA'),
    (70000, 1, 'ELÍAS PIÑA', 1, '070000', 'SISTEMA'),
    (80000, 1, 'EL SEIBO', 1, '080000', 'SISTEMA'),
    (90000, 1, 'ESPAILLAT', 1, '090000', 'SISTEMA'),
    (100000, 1, 'INDEPENDENCIA', 1, '100000', 'SISTEMA'),
    (110000, 1, 'LA ALTAGRACIA', 1, '110000', 'SISTEMA'),
    (120000, 1, 'LA ROMANA', 1, '120000', 'SISTEMA'),
    (130000, 1, 'LA VEGA', 1, '130000', 'SISTEMA'),
    (140000, 1, 'MARÍA TRINIDAD SÁNCHEZ', 1, '140000', 'SISTEMA'),
    (150000, 1, 'MONTE CRISTI', 1, '150000', 'SISTEMA'),
    (160000, 1, 'PEDERNALES', 1, '160000', 'SISTEMA'),
    (170000, 1, 'PERAVIA', 1, '170000', 'SISTEMA'),
    (180000, 1, 'PUERTO PLATA', 1, '180000', 'SISTEMA'),
    (190000, 1, 'HERMANAS MIRABAL', 1, '190000', 'SISTEMA'),
    (200000, 1, 'SAMANÁ', 1, '200000', 'SISTEMA'),
    (210000, 1, 'SAN CRISTÓBAL', 1, '210000', 'SISTEMA'),
    (220000, 1, 'SAN JUAN', 1, '220000', 'SISTEMA'),
    (230000, 1, 'SAN PEDRO DE MACORÍS', 1, '230000', 'SISTEMA'),
    (240000, 1, 'SÁNCHEZ RAMÍREZ', 1, '240000', 'SISTEMA'),
    (250000, 1, 'SANTIAGO', 1, '250000', 'SISTEMA'),
    (260000, 1, 'SANTIAGO RODRÍGUEZ', 1, '260000', 'SISTEMA'),
    (270000, 1, 'VALVERDE', 1, '270000', 'SISTEMA'),
    (280000, 1, 'MONSEÑOR NOUEL', 1, '280000', 'SISTEMA'),
    (290000, 1, 'MONTE PLATA', 1, '290000', 'SISTEMA'),
    (300000, 1, 'HATO MAYOR', 1, '300000', 'SISTEMA'),
    (310000, 1, 'SAN JOSÉ DE OCOA', 1, '310000', 'SISTEMA'),
    (320000, 1, 'SANTO DOMINGO', 1, '320000', 'SISTEMA');
GO

INSERT INTO TZONAS_MUNICIPIOS (Municipio_Id, Provincia_Id, Nombre, Codigo_Sib, Esactivo, Adicionado_Por)
VALUES
    (10100, 10000, 'SANTO DOMINGO DE GUZMÁN', '010100', 1, 'SISTEMA'),
    (20100, 20000, 'AZUA DE COMPOSTELA', '020100', 1, 'SISTEMA'),
    (30100, 30000, 'NEIBA', '030100', 1, 'SISTEMA'),
    (40100, 40000, 'SANTA CRUZ DE BARAHONA', '040100', 1, 'SISTEMA'),
    (50100, 50000, 'DAJABÓN', '050100', 1, 'SISTEMA'),
    (60100, 60000, 'SAN FRANCISCO DE MACORÍS', '060100', 1, 'SISTEMA'),
    (70100, 70000, 'COMENDADOR', '070100', 1, 'SISTEMA'),
    (80100, 80000, 'EL SEIBO', '080100', 1, 'SISTEMA'),
    (90100, 90000, 'MOCA', '090100', 1, 'SISTEMA'),
    (100100, 100000, 'JIMANÍ', '100100', 1, 'SISTEMA'),
    (110100, 110000, 'HIGÜEY', '110100', 1, 'SISTEMA'),
    (120100, 120000, 'LA ROMANA', '120100', 1, 'SISTEMA'),
    (130100, 130000, 'CONCEPCIÓN DE LA VEGA', '130100', 1, 'SISTEMA'),
    (140100, 140000, 'NAGUA', '140100', 1, 'SISTEMA'),
    (150100, 150000, 'SAN FERNANDO DE MONTE CRISTI', '150100', 1, 'SISTEMA'),
    (160100, 160000, 'PEDERNALES', '160100', 1, 'SISTEMA'),
    (170100, 170000, 'BANÍ', '170100', 1, 'SISTEMA'),
    (180100, 180000, 'SAN FELIPE DE PUERTO PLATA', '180100', 1, 'SISTEMA'),
    (190100, 190000, 'SALCEDO', '190100', 1, 'SISTEMA'),
    (200100, 200000, 'SANTA BÁRBARA DE SAMANÁ', '200100', 1, 'SISTEMA'),
    (210100, 210000, 'SAN CRISTÓBAL', '210100', 1, 'SISTEMA'),
    (220100, 220000, 'SAN JUAN DE LA MAGUANA', '220100', 1, 'SISTEMA'),
    (230100, 230000, 'SAN PEDRO DE MACORÍS', '230100', 1, 'SISTEMA'),
    (240100, 240000, 'COTUÍ', '240100', 1, 'SISTEMA'),
    (250100, 250000, 'SANTIAGO DE LOS CABALLEROS', '250100', 1, 'SISTEMA'),
    (260100, 260000, 'SAN IGNACIO DE SABANETA', '260100', 1, 'SISTEMA'),
    (270100, 270000, 'MAO', '270100', 1, 'SISTEMA'),
    (280100, 280000, 'BONAO', '280100', 1, 'SISTEMA'),
    (290100, 290000, 'MONTE PLATA', '290100', 1, 'SISTEMA'),
    (300100, 300000, 'HATO MAYOR DEL REY', '300100', 1, 'SISTEMA'),
    (310100, 310000, 'SAN JOSÉ DE OCOA', '310100', 1, 'SISTEMA'),
    (320100, 320000, 'SANTO DOMINGO ESTE', '320100', 1, 'SISTEMA');
GO
