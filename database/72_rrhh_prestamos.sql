/* ============================================================================================
   72_rrhh_prestamos.sql — Préstamos a empleados y su tabla de amortización (cuotas).
   Tablas: TRRHH_PRESTAMOS_EMPLEADOS, TRRHH_PRESTAMOS_EMPLEADOS_CUOTAS.
   ============================================================================================ */

CREATE TABLE dbo.TRRHH_PRESTAMOS_EMPLEADOS (
    Unico                   INT IDENTITY(1,1) PRIMARY KEY,
    Prestamo_Id             INT NOT NULL,
    Empresa_Id              INT NOT NULL DEFAULT 1,
    Empleado_Id             INT NOT NULL,
    Tipo_Prestamo           NVARCHAR(30) NOT NULL DEFAULT 'PRESTAMO_PERSONAL',
    Fecha_Solicitud         DATETIME NOT NULL,
    Monto_Aprobado          DECIMAL(18,2) NOT NULL DEFAULT 0,
    Tasa_Interes_Anual      DECIMAL(18,2) NOT NULL DEFAULT 0,
    Cantidad_Cuotas         INT NOT NULL DEFAULT 1,
    Monto_Cuota             DECIMAL(18,2) NOT NULL DEFAULT 0,
    Balance_Pendiente       DECIMAL(18,2) NOT NULL DEFAULT 0,
    Total_Pagado            DECIMAL(18,2) NOT NULL DEFAULT 0,
    Frecuencia_Descuento    NVARCHAR(20) NOT NULL DEFAULT 'QUINCENAL',
    Fecha_Primer_Descuento  DATETIME NOT NULL,
    Estatus                 NVARCHAR(20) NOT NULL DEFAULT 'ACTIVO',
    Observaciones           NVARCHAR(500) NULL,
    EsActivo                BIT NOT NULL DEFAULT 1,
    Usuario_Creacion        NVARCHAR(50) NULL,
    Fecha_Creacion          DATETIME NOT NULL DEFAULT GETDATE(),
    Usuario_Modificacion    NVARCHAR(50) NULL,
    Fecha_Modificacion      DATETIME NULL
)
GO

CREATE TABLE dbo.TRRHH_PRESTAMOS_EMPLEADOS_CUOTAS (
    Cuota_Id                INT IDENTITY(1,1) PRIMARY KEY,
    Prestamo_Id             INT NOT NULL,
    Empresa_Id              INT NOT NULL DEFAULT 1,
    Numero_Cuota            INT NOT NULL,
    Fecha_Vencimiento       DATETIME NOT NULL,
    Monto_Capital           DECIMAL(18,2) NOT NULL DEFAULT 0,
    Monto_Interes           DECIMAL(18,2) NOT NULL DEFAULT 0,
    Monto_Cuota             DECIMAL(18,2) NOT NULL DEFAULT 0,
    Estatus                 NVARCHAR(20) NOT NULL DEFAULT 'PENDIENTE',
    Fecha_Pago              DATETIME NULL,
    Monto_Pagado            DECIMAL(18,2) NOT NULL DEFAULT 0,
    Nomina_Id_Descuento     INT NULL,
    Usuario_Creacion        NVARCHAR(50) NULL,
    Fecha_Creacion          DATETIME NOT NULL DEFAULT GETDATE(),
    Usuario_Modificacion    NVARCHAR(50) NULL,
    Fecha_Modificacion      DATETIME NULL
)
GO
