/* ============================================================================================
   73_taller.sql — Taller de reparación: recepción de equipos, bitácora, gastos y catálogos.
   Tablas: TTALLER_CATEGORIAS, TTALLER_ESTATUS, TTALLER_RECEPCION, TTALLER_DETALLES,
   TTALLER_GASTOS, TCLASIFICADOR_TIPOS_EQUIPOS, TCLASIFICADOR_MARCAS. Semilla: estatus del taller.
   ============================================================================================ */

CREATE TABLE dbo.TTALLER_CATEGORIAS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Categoria_Id        INT NOT NULL,
    Nombre              NVARCHAR(100) NOT NULL,
    EsActivo            BIT NULL DEFAULT 1,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

CREATE TABLE dbo.TTALLER_ESTATUS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Estatus_Id          INT NOT NULL,
    Nombre              NVARCHAR(100) NOT NULL,
    EsActivo            BIT NULL DEFAULT 1,
    Empresa_Id          INT NOT NULL DEFAULT 1,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

CREATE TABLE dbo.TCLASIFICADOR_TIPOS_EQUIPOS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Tipo_Id             INT NOT NULL,
    Nombre              NVARCHAR(100) NULL,
    EsActivo            BIT NOT NULL DEFAULT 1,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

CREATE TABLE dbo.TCLASIFICADOR_MARCAS (
    Unico               INT IDENTITY(1,1) PRIMARY KEY,
    Marca_Id            INT NOT NULL,
    Nombre              NVARCHAR(100) NOT NULL,
    EsActivo            BIT NOT NULL DEFAULT 1,
    Adicionado_Por      NVARCHAR(50) NULL,
    Fecha_Adicionado    DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por      NVARCHAR(50) NULL,
    Fecha_Modificado    DATETIME NULL
)
GO

/* Orden de reparación. Factura_Id > 0 marca la orden como facturada (bloquea nuevos gastos). */
CREATE TABLE dbo.TTALLER_RECEPCION (
    Unico                   INT IDENTITY(1,1) PRIMARY KEY,
    Taller_Recepcion_id     INT NOT NULL,
    Fecha                   DATETIME NULL DEFAULT GETDATE(),
    Empresa_Id              INT NULL,
    Oficina_Id              INT NULL,
    Entidad_Id              INT NULL,
    ANombre                 NVARCHAR(150) NULL,
    Direccion               NVARCHAR(250) NULL,
    Telefono1               NVARCHAR(20) NULL,
    Telefono2               NVARCHAR(20) NULL,
    EMail                   NVARCHAR(100) NULL,
    Tipo_Id                 INT NULL,
    Categoria_Id            INT NULL,
    Marca_Id                INT NULL,
    Modelo                  NVARCHAR(100) NULL,
    Color                   NVARCHAR(50) NULL,
    Seriarl_No              NVARCHAR(100) NULL,
    Descripcion             NVARCHAR(500) NULL,
    Estatus_Id              INT NULL,
    Asignado_A              NVARCHAR(100) NULL,
    Comentario_Reparacion   NVARCHAR(500) NULL,
    ACobrar_PorPiezas       DECIMAL(18,2) NULL,
    ACobrar_PorServicios    DECIMAL(18,2) NULL,
    Factura_Id              INT NULL,
    Factura_Numero          BIGINT NULL,
    EsNulo                  BIT NULL DEFAULT 0,
    Adicionado_Por          NVARCHAR(50) NULL,
    Fecha_Adicionado        DATETIME NULL DEFAULT GETDATE(),
    Modificado_Por          NVARCHAR(50) NULL,
    Fecha_Modificado        DATETIME NULL
)
GO

/* Bitácora de la orden (detalle del formulario de recepción). */
CREATE TABLE dbo.TTALLER_DETALLES (
    Unico                   INT IDENTITY(1,1) PRIMARY KEY,
    Taller_Recepcion_id     NVARCHAR(20) NOT NULL,
    Fecha                   DATETIME NOT NULL DEFAULT GETDATE(),
    Comentario              NVARCHAR(500) NULL,
    Empresa_Id              INT NOT NULL DEFAULT 1,
    EsNulo                  BIT NOT NULL DEFAULT 0,
    Adicionado_Por          NVARCHAR(50) NULL,
    Fecha_Adicionado        DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por          NVARCHAR(50) NULL,
    Fecha_Modificado        DATETIME NULL,
    FechaDeleted            DATETIME NULL
)
GO

/* Gastos (piezas y servicios) cargados a una orden; SubTotal = Cantidad x Costo_Unitario. */
CREATE TABLE dbo.TTALLER_GASTOS (
    Unico                   INT IDENTITY(1,1) PRIMARY KEY,
    Gasto_Id                INT NOT NULL,
    Empresa_Id              INT NOT NULL DEFAULT 1,
    Taller_Recepcion_id     INT NOT NULL,
    Fecha                   DATETIME NOT NULL DEFAULT GETDATE(),
    Concepto                NVARCHAR(250) NOT NULL,
    Producto_Id             INT NULL,
    Referencia_Doc          NVARCHAR(50) NULL,
    Cantidad                DECIMAL(18,2) NOT NULL DEFAULT 1,
    Costo_Unitario          DECIMAL(18,2) NOT NULL DEFAULT 0,
    SubTotal                AS (Cantidad * Costo_Unitario),
    EsNulo                  BIT NOT NULL DEFAULT 0,
    Adicionado_Por          NVARCHAR(50) NULL,
    Fecha_Adicionado        DATETIME NOT NULL DEFAULT GETDATE(),
    Modificado_Por          NVARCHAR(50) NULL,
    Fecha_Modificado        DATETIME NULL
)
GO

/* Estatus iniciales del taller (el 1 es el valor por defecto de la recepción). */
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (1, 'RECIBIDO', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (2, 'EN DIAGNOSTICO', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (3, 'EN REPARACION', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (4, 'LISTO PARA ENTREGA', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (5, 'ENTREGADO', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (6, 'DEVUELTO SIN REPARAR', 1, 'SISTEMA')
INSERT INTO dbo.TTALLER_ESTATUS (Estatus_Id, Nombre, Empresa_Id, Adicionado_Por) VALUES (7, 'CANCELADO', 1, 'SISTEMA')
GO
