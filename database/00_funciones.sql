-- Funciones comunes de la base de datos del ERP.
-- Se ejecuta con sqlcmd sobre una base de datos nueva (ver README).

-- Fecha y hora del servidor; todo el código la usa en lugar de la hora de la estación.
CREATE FUNCTION dbo.GetFechaHora()
RETURNS DATETIME
AS
BEGIN
    RETURN GETDATE();
END
GO
