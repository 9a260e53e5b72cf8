-- Alquileres (GalraVio): contratos y sus líneas, unidades físicas, tarifas por período, plantillas de
-- contrato, daños, extensiones, inspecciones de entrega/devolución, movimientos del depósito e
-- historial de estados. Una columna por propiedad de las entidades Talquileres* de WelneRa.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

CREATE TABLE dbo.TALQUILERES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Numero NVARCHAR(100) NULL,
    Fecha DATETIME NOT NULL DEFAULT (GETDATE()),
    Fecha_Inicio DATETIME NOT NULL DEFAULT (GETDATE()),
    Fecha_Fin DATETIME NOT NULL DEFAULT (GETDATE()),
    Fecha_Devolucion_Real DATETIME NULL,
    Entidad_Id INT NOT NULL DEFAULT (0),
    Nombre_Cliente NVARCHAR(100) NULL,
    CedulaRNC NVARCHAR(100) NULL,
    Telefonos NVARCHAR(100) NULL,
    Direccion NVARCHAR(500) NULL,
    Email NVARCHAR(100) NULL,
    Estado_Id NVARCHAR(100) NULL,
    Tipo_Alquiler NVARCHAR(100) NULL,
    Duracion_Dias DECIMAL(18,2) NOT NULL DEFAULT (0),
    Duracion_Horas DECIMAL(18,2) NOT NULL DEFAULT (0),
    Moneda NVARCHAR(100) NULL,
    Tasa_Cambio DECIMAL(18,4) NOT NULL DEFAULT (1),
    Subtotal DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Itbis DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Descuento DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Cargos_Adicionales DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Deposito_Requerido DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Deposito_Recibido DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Deposito_Retenido DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Deposito_Devuelto DECIMAL(18,2) NOT NULL DEFAULT (0),
    Saldo_Pendiente DECIMAL(18,2) NOT NULL DEFAULT (0),
    Contrato_Template_Id INT NULL,
    Contrato_Texto_Congelado NVARCHAR(MAX) NULL,
    Contrato_Aceptado BIT NOT NULL DEFAULT (0),
    Fecha_Aceptacion_Contrato DATETIME NULL,
    Firma_Digital_Base64 NVARCHAR(MAX) NULL,
    Firma_Nombre NVARCHAR(100) NULL,
    Firma_Identificacion NVARCHAR(100) NULL,
    NCF NVARCHAR(100) NULL,
    Tipo_NCF INT NULL,
    Factura_Id INT NULL,
    Factura_Liquidacion_Id INT NULL,
    Caja_Id INT NULL,
    Usuario_Crea NVARCHAR(100) NULL,
    Vendedor_Id INT NULL,
    Usuario_Entrega NVARCHAR(100) NULL,
    Fecha_Entrega DATETIME NULL,
    Usuario_Recibe NVARCHAR(100) NULL,
    Fecha_Recepcion DATETIME NULL,
    Observaciones NVARCHAR(500) NULL,
    EsNulo BIT NOT NULL DEFAULT (0),
    Fecha_Anulado DATETIME NULL,
    Anulado_Por NVARCHAR(100) NULL,
    Comentario_Anulacion NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_DETALLES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Alquiler_Id INT NOT NULL,
    Detalle_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Producto_Id INT NOT NULL DEFAULT (0),
    Unidad_Id INT NULL,
    Codigo NVARCHAR(100) NULL,
    Descripcion NVARCHAR(500) NULL,
    Serial NVARCHAR(100) NULL,
    Placa NVARCHAR(100) NULL,
    Talla NVARCHAR(100) NULL,
    Color NVARCHAR(100) NULL,
    Modelo NVARCHAR(100) NULL,
    Cantidad DECIMAL(18,2) NOT NULL DEFAULT (1),
    Precio_Tarifa DECIMAL(18,2) NOT NULL DEFAULT (0),
    PorcDescuento DECIMAL(18,2) NOT NULL DEFAULT (0),
    Monto_Descuento DECIMAL(18,2) NOT NULL DEFAULT (0),
    Subtotal DECIMAL(18,2) NOT NULL DEFAULT (0),
    PorcItbis DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Itbis DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total DECIMAL(18,2) NOT NULL DEFAULT (0),
    Tipo_Tarifa NVARCHAR(100) NULL,
    Duracion DECIMAL(18,2) NOT NULL DEFAULT (1),
    Deposito_Unitario DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Deposito DECIMAL(18,2) NOT NULL DEFAULT (0),
    Estado_Linea NVARCHAR(100) NULL,
    Observaciones NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_UNIDADES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Unidad_Id INT NOT NULL,
    Producto_Id INT NOT NULL DEFAULT (0),
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Codigo_Barra NVARCHAR(100) NULL,
    Codigo_Interno NVARCHAR(100) NULL,
    Serial NVARCHAR(100) NULL,
    Placa NVARCHAR(100) NULL,
    VIN NVARCHAR(100) NULL,
    Marca NVARCHAR(100) NULL,
    Modelo NVARCHAR(100) NULL,
    Color NVARCHAR(100) NULL,
    Talla NVARCHAR(100) NULL,
    Anio INT NULL,
    Ubicacion_Fisica NVARCHAR(100) NULL,
    Estado_Fisico NVARCHAR(100) NULL,
    Kilometraje_Actual DECIMAL(18,2) NOT NULL DEFAULT (0),
    Horometro_Actual DECIMAL(18,2) NOT NULL DEFAULT (0),
    Nivel_Combustible NVARCHAR(100) NULL,
    Estado_Disponibilidad NVARCHAR(100) NULL,
    Tarifa_Hora DECIMAL(18,2) NOT NULL DEFAULT (0),
    Tarifa_Dia DECIMAL(18,2) NOT NULL DEFAULT (0),
    Tarifa_Semana DECIMAL(18,2) NOT NULL DEFAULT (0),
    Tarifa_Mes DECIMAL(18,2) NOT NULL DEFAULT (0),
    Deposito_Default DECIMAL(18,2) NOT NULL DEFAULT (0),
    Valor_Reposicion DECIMAL(18,2) NOT NULL DEFAULT (0),
    Requiere_Mantenimiento BIT NOT NULL DEFAULT (0),
    Fecha_Ultimo_Mantenimiento DATETIME NULL,
    Fecha_Proximo_Mantenimiento DATETIME NULL,
    Observaciones NVARCHAR(500) NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_TARIFAS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tarifa_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Producto_Id INT NOT NULL DEFAULT (0),
    Descripcion NVARCHAR(500) NULL,
    Tipo_Periodo NVARCHAR(100) NULL,
    Duracion_Minima DECIMAL(18,2) NOT NULL DEFAULT (1),
    Precio DECIMAL(18,2) NOT NULL DEFAULT (0),
    Deposito_Requerido DECIMAL(18,2) NOT NULL DEFAULT (0),
    Penalidad_Por_Hora_Retraso DECIMAL(18,2) NOT NULL DEFAULT (0),
    Penalidad_Por_Dia_Retraso DECIMAL(18,2) NOT NULL DEFAULT (0),
    Cargo_Limpieza DECIMAL(18,2) NOT NULL DEFAULT (0),
    Cargo_Combustible_Faltante DECIMAL(18,2) NOT NULL DEFAULT (0),
    EsTemporadaAlta BIT NOT NULL DEFAULT (0),
    Fecha_Inicio_Vigencia DATETIME NULL,
    Fecha_Fin_Vigencia DATETIME NULL,
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_CONTRATOS_TEMPLATES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Template_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Codigo NVARCHAR(100) NULL,
    Titulo NVARCHAR(100) NULL,
    Descripcion NVARCHAR(500) NULL,
    Tipo_Alquiler NVARCHAR(100) NULL,
    Categoria_Producto_Id INT NULL,
    Cuerpo_Contrato_Html NVARCHAR(MAX) NULL,
    Terminos_Y_Condiciones NVARCHAR(MAX) NULL,
    EsPredeterminado BIT NOT NULL DEFAULT (0),
    EsActivo BIT NOT NULL DEFAULT (1),
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_DANOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Danio_Id INT NOT NULL,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Producto_Id INT NOT NULL DEFAULT (0),
    Unidad_Id INT NULL,
    Fecha_Incidencia DATETIME NOT NULL DEFAULT (GETDATE()),
    Tipo_Danio NVARCHAR(100) NULL,
    Descripcion NVARCHAR(500) NULL,
    Costo_Estimado DECIMAL(18,2) NOT NULL DEFAULT (0),
    Costo_Cobrado DECIMAL(18,2) NOT NULL DEFAULT (0),
    Metodo_Cobro NVARCHAR(100) NULL,
    Factura_Id INT NULL,
    Fotografias_Json NVARCHAR(MAX) NULL,
    Observaciones NVARCHAR(500) NULL,
    Estado_Incidencia NVARCHAR(100) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE()),
    Modificado_Por NVARCHAR(100) NULL,
    Fecha_Modificado DATETIME NULL
);
GO

CREATE TABLE dbo.TALQUILERES_EXTENSIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Extension_Id INT NOT NULL,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Fecha_Extension DATETIME NOT NULL DEFAULT (GETDATE()),
    Fecha_Fin_Anterior DATETIME NOT NULL DEFAULT (GETDATE()),
    Fecha_Fin_Nueva DATETIME NOT NULL DEFAULT (GETDATE()),
    Dias_Adicionales DECIMAL(18,2) NOT NULL DEFAULT (0),
    Horas_Adicionales DECIMAL(18,2) NOT NULL DEFAULT (0),
    Monto_Adicional DECIMAL(18,2) NOT NULL DEFAULT (0),
    Itbis_Adicional DECIMAL(18,2) NOT NULL DEFAULT (0),
    Total_Adicional DECIMAL(18,2) NOT NULL DEFAULT (0),
    Deposito_Adicional DECIMAL(18,2) NOT NULL DEFAULT (0),
    Factura_Id INT NULL,
    Usuario_Autoriza NVARCHAR(100) NULL,
    Motivo NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

CREATE TABLE dbo.TALQUILERES_INSPECCIONES
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Inspeccion_Id INT NOT NULL,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Fecha_Inspeccion DATETIME NOT NULL DEFAULT (GETDATE()),
    Tipo_Inspeccion NVARCHAR(100) NULL,
    Cliente_Presente NVARCHAR(100) NULL,
    Unidad_Id INT NULL,
    Producto_Id INT NOT NULL DEFAULT (0),
    Kilometraje DECIMAL(18,2) NULL,
    Horometro DECIMAL(18,2) NULL,
    Nivel_Combustible NVARCHAR(100) NULL,
    Estado_Fisico NVARCHAR(100) NULL,
    Accesorios_Entregados NVARCHAR(500) NULL,
    Accesorios_Devueltos NVARCHAR(500) NULL,
    Accesorios_Faltantes NVARCHAR(500) NULL,
    Limpieza NVARCHAR(100) NULL,
    Detalle_Observaciones NVARCHAR(500) NULL,
    Evidencias_Fotos_Json NVARCHAR(MAX) NULL,
    Firma_Conformidad_Base64 NVARCHAR(MAX) NULL,
    Usuario_Inspector NVARCHAR(100) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

CREATE TABLE dbo.TALQUILERES_DEPOSITOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Deposito_Id INT NOT NULL,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Oficina_Id INT NOT NULL DEFAULT (0),
    Fecha DATETIME NOT NULL DEFAULT (GETDATE()),
    Tipo_Movimiento NVARCHAR(100) NULL,
    Monto DECIMAL(18,2) NOT NULL DEFAULT (0),
    Forma_Pago_Id INT NULL,
    Referencia NVARCHAR(100) NULL,
    Caja_Id INT NULL,
    Recibo_Caja_Id INT NULL,
    Usuario_Id NVARCHAR(100) NULL,
    Motivo NVARCHAR(500) NULL,
    Adicionado_Por NVARCHAR(100) NULL,
    Fecha_Adicionado DATETIME NOT NULL DEFAULT (GETDATE())
);
GO

CREATE TABLE dbo.TALQUILERES_HISTORIAL_ESTADOS
(
    Unico INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Historial_Id INT NOT NULL,
    Alquiler_Id INT NOT NULL,
    Empresa_Id INT NOT NULL,
    Estado_Anterior NVARCHAR(100) NULL,
    Estado_Nuevo NVARCHAR(100) NULL,
    Fecha_Cambio DATETIME NOT NULL DEFAULT (GETDATE()),
    Usuario_Id NVARCHAR(100) NULL,
    Observaciones NVARCHAR(500) NULL
);
GO

