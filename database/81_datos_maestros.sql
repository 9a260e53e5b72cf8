-- Cuenta bancaria de la empresa 1 en una instalación nueva: la que editan el formato de cheques
-- y la que elige la reposición de caja chica. (El cliente y el servicio de la empresa 1 vienen en 36.)
INSERT INTO dbo.TBANCOS_CUENTAS_BANCARIAS (Cuenta_Id, Banco_Id, Numero, Nombre, Empresa_Id, Oficina_Id, Adicionado_Por)
VALUES (900, 1, '100-000000-0', 'CUENTA OPERATIVA', 1, 1, 'SISTEMA');
GO
