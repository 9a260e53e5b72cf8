-- Caja Chica (BelbeLio): fondos, conceptos de gasto, movimientos, arqueos, cierres y
-- reposiciones. Las tablas llevan los nombres que usan los formularios (TCAJA_CHICA*); las
-- entidades de WelneRa son Tcajas_Chicas* (columna por propiedad). TCAJA_CHICA_CIERRES no tiene
-- entidad: sus columnas son las que leen los formularios.

CREATE TABLE TCAJA_CHICA (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Caja_Chica_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Nombre NVARCHAR(100) NOT NULL,
    Responsable_Id INT NOT NULL,
    ResponsableNombre NVARCHAR(150) NULL,
    Monto_Autorizado DECIMAL(18,2) NOT NULL DEFAULT 0,
    Balance DECIMAL(18,2) NOT NULL DEFAULT 0,
    Cuenta_Contable NVARCHAR(30) NULL,
    Centro_Costo_Id INT NULL,
    Observaciones NVARCHAR(500) NULL,
    Estatus NVARCHAR(20) NULL,
    Fecha_Apertura DATETIME NULL,
    Fecha_Cierre DATETIME NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0,
    EsActivo BIT NOT NULL DEFAULT 1,
    Fecha_Deleted DATETIME NULL
)
GO

CREATE TABLE TCAJA_CHICA_CONCEPTOS (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Concepto_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Nombre NVARCHAR(100) NOT NULL,
    Tipo NVARCHAR(20) NULL,
    Requiere_Factura BIT NOT NULL DEFAULT 0,
    Requiere_NCF BIT NOT NULL DEFAULT 0,
    Permite_Exceder BIT NOT NULL DEFAULT 0,
    Cuenta_Contable NVARCHAR(30) NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0,
    EsActivo BIT NOT NULL DEFAULT 1,
    Fecha_Deleted DATETIME NULL
)
GO

CREATE TABLE TCAJA_CHICA_MOVIMIENTOS (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Movimiento_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Caja_Chica_Id INT NOT NULL,
    Caja_Chica_Nombre NVARCHAR(100) NOT NULL,
    Concepto_Id INT NOT NULL,
    Concepto_Nombre NVARCHAR(100) NOT NULL,
    Concepto_Tipo NVARCHAR(20) NOT NULL,
    Fecha DATETIME NOT NULL,
    Monto DECIMAL(18,2) NOT NULL DEFAULT 0,
    Itbis DECIMAL(18,2) NOT NULL DEFAULT 0,
    Total DECIMAL(18,2) NOT NULL DEFAULT 0,
    Tipo_Movimiento NVARCHAR(10) NOT NULL,
    Entidad_Id INT NULL,
    Proveedor_Nombre NVARCHAR(150) NULL,
    Factura_Referencia NVARCHAR(50) NULL,
    Tipo_NCF INT NULL,
    NCF NVARCHAR(20) NULL,
    Concepto NVARCHAR(500) NULL,
    Centro_Costo_Id INT NULL,
    Asiento_Id INT NULL,
    Estatus NVARCHAR(20) NOT NULL DEFAULT 'APLICADO',
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0,
    Fecha_Anulado DATETIME NULL,
    Anulado_Por NVARCHAR(50) NULL,
    Asiento_Anula_Id INT NULL,
    Fecha_Deleted DATETIME NULL
)
GO

CREATE TABLE TCAJA_CHICA_ARQUEOS (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Arqueo_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Caja_Chica_Id INT NOT NULL,
    Fecha DATETIME NOT NULL,
    Auditor_Id INT NOT NULL DEFAULT 0,
    Saldo_Esperado DECIMAL(18,2) NOT NULL DEFAULT 0,
    Saldo_Fisico DECIMAL(18,2) NOT NULL DEFAULT 0,
    Diferencia DECIMAL(18,2) NOT NULL DEFAULT 0,
    EsFaltante BIT NOT NULL DEFAULT 0,
    EsSobrante BIT NOT NULL DEFAULT 0,
    Observaciones NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0,
    Fecha_Deleted DATETIME NULL
)
GO

CREATE TABLE TCAJA_CHICA_CIERRES (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Cierre_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Caja_Chica_Id INT NOT NULL,
    Fecha DATETIME NOT NULL,
    Realizado_Por NVARCHAR(50) NULL,
    Monto_Autorizado DECIMAL(18,2) NOT NULL DEFAULT 0,
    Monto_Esperado DECIMAL(18,2) NOT NULL DEFAULT 0,
    Monto_Fisico DECIMAL(18,2) NOT NULL DEFAULT 0,
    Diferencia DECIMAL(18,2) NOT NULL DEFAULT 0,
    Estatus NVARCHAR(20) NULL,
    Observaciones NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0
)
GO

CREATE TABLE TCAJA_CHICA_REPOSICIONES (
    Unico INT IDENTITY(1,1) PRIMARY KEY,
    Reposicion_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT 0,
    Caja_Chica_Id INT NOT NULL,
    Fecha DATETIME NOT NULL,
    Monto_Reposicion DECIMAL(18,2) NOT NULL DEFAULT 0,
    Cuenta_Banco_Id INT NULL,
    Numero_Transferencia NVARCHAR(50) NULL,
    Observaciones NVARCHAR(500) NULL,
    Movimiento_Id INT NULL,
    Asiento_Id INT NULL,
    Adicionado_Por NVARCHAR(50) NULL,
    Fecha_Adicionado DATETIME NULL,
    Modificado_Por NVARCHAR(50) NULL,
    Fecha_Modificado DATETIME NULL,
    EsNulo BIT NOT NULL DEFAULT 0,
    Fecha_Deleted DATETIME NULL
)
GO

-- Cajas con el nombre de su responsable (el empleado de TRRHH_EMPLEADOS).
CREATE VIEW VCAJA_CHICA AS
SELECT C.Unico, C.Caja_Chica_Id, C.Empresa_Id, C.Oficina_Id, C.Nombre, C.Responsable_Id,
       ISNULL(LTRIM(RTRIM(E.Nombres + ' ' + E.Apellidos)), C.ResponsableNombre) AS ResponsableNombre,
       C.Monto_Autorizado, C.Balance, C.Cuenta_Contable, C.Observaciones, C.Estatus,
       C.Fecha_Apertura, C.Fecha_Cierre, C.Adicionado_Por, C.Fecha_Adicionado, C.EsNulo, C.EsActivo
FROM TCAJA_CHICA C
LEFT JOIN TRRHH_EMPLEADOS E ON E.Empleado_Id = C.Responsable_Id AND E.Empresa_Id = C.Empresa_Id
GO

-- Movimientos; ya guardan los nombres de caja, concepto y proveedor.
CREATE VIEW VCAJA_CHICA_MOVIMIENTOS AS
SELECT M.*, M.Proveedor_Nombre AS EntidadNombre, ENT.Cedularnc AS CedulaRNC, M.Concepto AS Comentario
FROM TCAJA_CHICA_MOVIMIENTOS M
LEFT JOIN TCLASIFICADOR_ENTIDADES ENT ON ENT.Entidad_Id = M.Entidad_Id AND ENT.Empresa_Id = M.Empresa_Id
GO

CREATE VIEW VCAJA_CHICA_ARQUEOS AS
SELECT A.Unico, A.Arqueo_Id, A.Empresa_Id, A.Oficina_Id, A.Caja_Chica_Id, C.Nombre AS Caja_Chica_Nombre, A.Fecha,
       A.Auditor_Id, ISNULL(LTRIM(RTRIM(E.Nombres + ' ' + E.Apellidos)), '') AS Auditor_Nombre,
       A.Saldo_Esperado, A.Saldo_Fisico, A.Diferencia,
       CASE WHEN A.EsFaltante = 1 THEN 'FALTANTE' WHEN A.EsSobrante = 1 THEN 'SOBRANTE' ELSE 'CUADRADO' END AS Estatus,
       A.Observaciones, A.Adicionado_Por, A.EsNulo
FROM TCAJA_CHICA_ARQUEOS A
INNER JOIN TCAJA_CHICA C ON C.Caja_Chica_Id = A.Caja_Chica_Id AND C.Empresa_Id = A.Empresa_Id
LEFT JOIN TRRHH_EMPLEADOS E ON E.Empleado_Id = A.Auditor_Id AND E.Empresa_Id = A.Empresa_Id
GO

CREATE VIEW VCAJA_CHICA_CIERRES AS
SELECT R.Unico, R.Cierre_Id, R.Empresa_Id, R.Oficina_Id, R.Caja_Chica_Id, C.Nombre AS Caja_Chica_Nombre, R.Fecha,
       R.Realizado_Por, R.Monto_Autorizado, R.Monto_Esperado, R.Monto_Fisico, R.Diferencia, R.Estatus,
       R.Observaciones, R.EsNulo
FROM TCAJA_CHICA_CIERRES R
INNER JOIN TCAJA_CHICA C ON C.Caja_Chica_Id = R.Caja_Chica_Id AND C.Empresa_Id = R.Empresa_Id
GO

CREATE VIEW VCAJA_CHICA_REPOSICIONES AS
SELECT P.Unico, P.Reposicion_Id, P.Empresa_Id, P.Oficina_Id, P.Caja_Chica_Id, C.Nombre AS Caja_Chica_Nombre, P.Fecha,
       C.Monto_Autorizado, C.Balance, P.Monto_Reposicion, P.Cuenta_Banco_Id, P.Numero_Transferencia, P.Observaciones,
       P.Adicionado_Por, P.EsNulo
FROM TCAJA_CHICA_REPOSICIONES P
INNER JOIN TCAJA_CHICA C ON C.Caja_Chica_Id = P.Caja_Chica_Id AND C.Empresa_Id = P.Empresa_Id
GO

-- Opciones de menú de Caja Chica (módulo 10) con todos los derechos para el rol administrador.
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Caja Chica', 'MOD_CAJA_CHICA', 'Caja Chica', NULL, NULL, 10, 0, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Cajas Chicas', 'CAJA_CHICA_FONDOS', 'Mantenimiento de Cajas Chicas', 'BelbeLio.FormCajaChicas', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 1, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Conceptos de Caja Chica', 'CAJA_CHICA_CONCEPTOS', 'Conceptos de gasto de Caja Chica', 'BelbeLio.FormCajaChicaConceptos', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 2, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Apertura de Caja Chica', 'CAJA_CHICA_APERTURA', 'Apertura de Caja Chica', 'BelbeLio.FormCajaChicaApertura', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 3, 1, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Gastos y Movimientos', 'CAJA_CHICA_MOVIMIENTOS', 'Gastos y movimientos de Caja Chica', 'BelbeLio.FormCajaChicaConsultas', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 4, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Arqueos de Caja Chica', 'CAJA_CHICA_ARQUEOS', 'Arqueos de Caja Chica', 'BelbeLio.FormCajaChicaArqueoConsultas', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 5, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Cierres de Caja Chica', 'CAJA_CHICA_CIERRES', 'Cierres de Caja Chica', 'BelbeLio.FormCajaChicaCierreConsultas', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 6, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Reposición de Caja Chica', 'CAJA_CHICA_REPOSICION', 'Solicitud de reposición de Caja Chica', 'BelbeLio.FormCajaChicaReposicion', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 7, 0, 1, 'SISTEMA';
INSERT INTO TACCESOS_OPCIONES_MENU (Menu_Id, Nombre, Codigo, Titulo, Formulario_Aejecutar, Menu_Madre_Id, Modulo_Id, Ordenno, Esmodal, Esactivo, Adicionado_Por)
SELECT (SELECT ISNULL(MAX(Menu_Id), 0) + 1 FROM TACCESOS_OPCIONES_MENU), 'Dashboard de Caja Chica', 'CAJA_CHICA_DASHBOARD', 'Dashboard resumen de Caja Chica', 'BelbeLio.FormCajaChicaDashboard', (SELECT Menu_Id FROM TACCESOS_OPCIONES_MENU WHERE Codigo = 'MOD_CAJA_CHICA'), 10, 8, 0, 1, 'SISTEMA';
GO

INSERT INTO TACCESOS_OPCIONES_X_ROLES (Rol_Id, Menu_Id, Esactivo, Esconsulta, Esinsertar, Esmodificar, Esanular, Escambiar_Fecha,
    Esaprobar, Esrechazar, Esgenerar, Adicionado_Por, Empresa_Id)
SELECT 1, Menu_Id, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'SISTEMA', 1 FROM TACCESOS_OPCIONES_MENU WHERE Modulo_Id = 10;
GO
