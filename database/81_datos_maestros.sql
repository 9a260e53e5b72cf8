-- Datos maestros mínimos de la empresa 1 en una instalación nueva: un empleado (responsable de
-- caja chica, supervisor de almacén, préstamos y nómina) y una cuenta bancaria (formato de
-- cheques, reposición de caja chica). El cliente y el servicio de la empresa 1 vienen en 36.
INSERT INTO dbo.TRRHH_EMPLEADOS (Empleado_Id, Empresa_Id, Oficina_Id, Cargo, Cedularnc, Nombres, Apellidos, Salario_Mensual, Forma_Pago, Banco_Id, Tipo_Cuenta_Banco)
VALUES (900, 1, 1, 'ADMINISTRADOR', '00100000001', 'ADMINISTRADOR', 'DEL SISTEMA', 0, 'ACH', 1, 'AH');
GO
INSERT INTO dbo.TBANCOS_CUENTAS_BANCARIAS (Cuenta_Id, Banco_Id, Numero, Nombre, Empresa_Id, Oficina_Id, Adicionado_Por)
VALUES (900, 1, '100-000000-0', 'CUENTA OPERATIVA', 1, 1, 'SISTEMA');
GO
