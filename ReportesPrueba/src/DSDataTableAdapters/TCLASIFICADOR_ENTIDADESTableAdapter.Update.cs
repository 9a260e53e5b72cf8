using System;
using System.Data;

namespace ReportesPrueba.DSDataTableAdapters
{
    public partial class TCLASIFICADOR_ENTIDADESTableAdapter : System.ComponentModel.Component
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(
            System.Nullable<int> Tipo_Entidad,
            int Entidad_Id,
            int Empresa_Id,
            System.Nullable<int> Tipo_Documento,
            string CedulaRNC,
            string Nombres,
            string Apellidos,
            string Apodos,
            System.Nullable<System.DateTime> Fecha_Nacimiento,
            string Sexo,
            System.Nullable<int> Pais_Id,
            System.Nullable<int> Provincia_Id,
            System.Nullable<int> Municipio_Id,
            System.Nullable<int> Sector_Id,
            System.Nullable<int> Zona_Id,
            string Oficial_Credito,
            string Supervisado_Por,
            string Calle_Numero,
            string Proximo_A,
            string Direccion,
            string Telefono1,
            string Telefono2,
            string TelWhatsaap,
            string EMail,
            System.Nullable<bool> EsViviendaPropia,
            System.Nullable<int> Vivienda_Anio,
            System.Nullable<int> Vivienda_Mes,
            string Empresa_Nombre,
            System.Nullable<int> Empresa_Tipo,
            string Empresa_Telefono,
            System.Nullable<int> Empresa_Anio,
            System.Nullable<int> Empresa_Mes,
            System.Nullable<int> Empresa_Provincia,
            System.Nullable<int> Empresa_Municipio,
            System.Nullable<int> Empresa_Sector,
            string Empresa_Direccion,
            System.Nullable<decimal> Empresa_Salario,
            string Empresa_Supervisor,
            string Ocupacion,
            System.Nullable<decimal> Ingreso_Mensual,
            string Estado_Civil,
            System.Nullable<bool> EsCasado,
            string Conyugue_Nombres,
            string Conyugue_Telefono,
            string Familiar_Nombres,
            string Familiar_Telefono,
            string Familiar_Parentesco,
            int Tipo_NCF,
            string Nivel_Precio,
            bool EsActivo,
            bool EsGarante,
            bool EsSuplidor,
            System.Nullable<bool> EsRetencion,
            bool EsReembolso,
            bool EsDGII,
            System.Nullable<bool> EsCreditoDisponible,
            string Adicionado_Por,
            System.DateTime Fecha_Adicionado,
            string Modificado_Por,
            System.Nullable<System.DateTime> Fecha_Modificado,
            System.Nullable<long> Prestamo_Documento_Id,
            System.Nullable<System.DateTime> Fecha_Ultima_Compra,
            System.Nullable<System.DateTime> Fecha_Ultima_Venta,
            System.Nullable<System.DateTime> Fecha_Ultimo_Abono,
            System.Nullable<int> Dias_Credito,
            string Codigo_Cliente_Ant,
            System.Nullable<decimal> Balance_CXC,
            System.Nullable<decimal> Balance_CXP,
            System.Nullable<decimal> Capital_Pendiente,
            System.Nullable<decimal> Interes_Pendiente,
            System.Nullable<decimal> Demora_Pendiente,
            System.Nullable<decimal> Otros_Pendiente,
            System.Nullable<decimal> Latitude,
            System.Nullable<decimal> Longitude,
            System.Nullable<int> Cantidad_Cuota_Vencida,
            System.Nullable<int> Dias_Atrazo,
            string Referencia_Nombre,
            string Referencia_Telefono,
            string Referencia_Parentesco,
            string Familiar_Direccion,
            int Original_Unico,
            System.Nullable<int> Original_Tipo_Entidad,
            int Original_Entidad_Id,
            int Original_Empresa_Id,
            System.Nullable<int> Original_Tipo_Documento,
            string Original_CedulaRNC,
            string Original_Nombres,
            string Original_Apellidos,
            string Original_Apodos,
            System.Nullable<System.DateTime> Original_Fecha_Nacimiento,
            string Original_Sexo,
            System.Nullable<int> Original_Pais_Id,
            System.Nullable<int> Original_Provincia_Id,
            System.Nullable<int> Original_Municipio_Id,
            System.Nullable<int> Original_Sector_Id,
            System.Nullable<int> Original_Zona_Id,
            string Original_Oficial_Credito,
            string Original_Supervisado_Por,
            string Original_Calle_Numero,
            string Original_Proximo_A,
            string Original_Direccion,
            string Original_Telefono1,
            string Original_Telefono2,
            string Original_TelWhatsaap,
            string Original_EMail,
            System.Nullable<bool> Original_EsViviendaPropia,
            System.Nullable<int> Original_Vivienda_Anio,
            System.Nullable<int> Original_Vivienda_Mes,
            string Original_Empresa_Nombre,
            System.Nullable<int> Original_Empresa_Tipo,
            string Original_Empresa_Telefono,
            System.Nullable<int> Original_Empresa_Anio,
            System.Nullable<int> Original_Empresa_Mes,
            System.Nullable<int> Original_Empresa_Provincia,
            System.Nullable<int> Original_Empresa_Municipio,
            System.Nullable<int> Original_Empresa_Sector,
            string Original_Empresa_Direccion,
            System.Nullable<decimal> Original_Empresa_Salario,
            string Original_Empresa_Supervisor,
            string Original_Ocupacion,
            System.Nullable<decimal> Original_Ingreso_Mensual,
            string Original_Estado_Civil,
            System.Nullable<bool> Original_EsCasado,
            string Original_Conyugue_Nombres,
            string Original_Conyugue_Telefono,
            string Original_Familiar_Nombres,
            string Original_Familiar_Telefono,
            string Original_Familiar_Parentesco,
            int Original_Tipo_NCF,
            string Original_Nivel_Precio,
            bool Original_EsActivo,
            bool Original_EsGarante,
            bool Original_EsSuplidor,
            System.Nullable<bool> Original_EsRetencion,
            bool Original_EsReembolso,
            bool Original_EsDGII,
            System.Nullable<bool> Original_EsCreditoDisponible,
            string Original_Adicionado_Por,
            System.DateTime Original_Fecha_Adicionado,
            string Original_Modificado_Por,
            System.Nullable<System.DateTime> Original_Fecha_Modificado,
            System.Nullable<long> Original_Prestamo_Documento_Id,
            System.Nullable<System.DateTime> Original_Fecha_Ultima_Compra,
            System.Nullable<System.DateTime> Original_Fecha_Ultima_Venta,
            System.Nullable<System.DateTime> Original_Fecha_Ultimo_Abono,
            System.Nullable<int> Original_Dias_Credito,
            string Original_Codigo_Cliente_Ant,
            System.Nullable<decimal> Original_Balance_CXC,
            System.Nullable<decimal> Original_Balance_CXP,
            System.Nullable<decimal> Original_Capital_Pendiente,
            System.Nullable<decimal> Original_Interes_Pendiente,
            System.Nullable<decimal> Original_Demora_Pendiente,
            System.Nullable<decimal> Original_Otros_Pendiente,
            System.Nullable<decimal> Original_Latitude,
            System.Nullable<decimal> Original_Longitude,
            System.Nullable<int> Original_Cantidad_Cuota_Vencida,
            System.Nullable<int> Original_Dias_Atrazo,
            string Original_Referencia_Nombre,
            string Original_Referencia_Telefono,
            string Original_Referencia_Parentesco,
            string Original_Familiar_Direccion)
        {
            if (Tipo_Entidad.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Tipo_Entidad.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = System.DBNull.Value;
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(Entidad_Id));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Empresa_Id));
            if (Tipo_Documento.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(Tipo_Documento.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = System.DBNull.Value;
            }
            if ((CedulaRNC == null))
            {
                throw new System.ArgumentNullException("CedulaRNC");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(CedulaRNC));
            }
            if ((Nombres == null))
            {
                throw new System.ArgumentNullException("Nombres");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(Nombres));
            }
            if ((Apellidos == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(Apellidos));
            }
            if ((Apodos == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(Apodos));
            }
            if (Fecha_Nacimiento.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((System.DateTime)(Fecha_Nacimiento.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = System.DBNull.Value;
            }
            if ((Sexo == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(Sexo));
            }
            if (Pais_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((int)(Pais_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = System.DBNull.Value;
            }
            if (Provincia_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((int)(Provincia_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = System.DBNull.Value;
            }
            if (Municipio_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((int)(Municipio_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = System.DBNull.Value;
            }
            if (Sector_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((int)(Sector_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = System.DBNull.Value;
            }
            if (Zona_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((int)(Zona_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = System.DBNull.Value;
            }
            if ((Oficial_Credito == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((string)(Oficial_Credito));
            }
            if ((Supervisado_Por == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Supervisado_Por));
            }
            if ((Calle_Numero == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((string)(Calle_Numero));
            }
            if ((Proximo_A == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((string)(Proximo_A));
            }
            if ((Direccion == null))
            {
                throw new System.ArgumentNullException("Direccion");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((string)(Direccion));
            }
            if ((Telefono1 == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((string)(Telefono1));
            }
            if ((Telefono2 == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((string)(Telefono2));
            }
            if ((TelWhatsaap == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((string)(TelWhatsaap));
            }
            if ((EMail == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((string)(EMail));
            }
            if (EsViviendaPropia.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((bool)(EsViviendaPropia.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = System.DBNull.Value;
            }
            if (Vivienda_Anio.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((int)(Vivienda_Anio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = System.DBNull.Value;
            }
            if (Vivienda_Mes.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((int)(Vivienda_Mes.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = System.DBNull.Value;
            }
            if ((Empresa_Nombre == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((string)(Empresa_Nombre));
            }
            if (Empresa_Tipo.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((int)(Empresa_Tipo.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = System.DBNull.Value;
            }
            if ((Empresa_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((string)(Empresa_Telefono));
            }
            if (Empresa_Anio.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((int)(Empresa_Anio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = System.DBNull.Value;
            }
            if (Empresa_Mes.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((int)(Empresa_Mes.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = System.DBNull.Value;
            }
            if (Empresa_Provincia.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((int)(Empresa_Provincia.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = System.DBNull.Value;
            }
            if (Empresa_Municipio.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((int)(Empresa_Municipio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = System.DBNull.Value;
            }
            if (Empresa_Sector.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((int)(Empresa_Sector.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = System.DBNull.Value;
            }
            if ((Empresa_Direccion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((string)(Empresa_Direccion));
            }
            if (Empresa_Salario.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((decimal)(Empresa_Salario.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = System.DBNull.Value;
            }
            if ((Empresa_Supervisor == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[37])).Value = ((string)(Empresa_Supervisor));
            }
            if ((Ocupacion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[38])).Value = ((string)(Ocupacion));
            }
            if (Ingreso_Mensual.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = ((decimal)(Ingreso_Mensual.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[39])).Value = System.DBNull.Value;
            }
            if ((Estado_Civil == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[40])).Value = ((string)(Estado_Civil));
            }
            if (EsCasado.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = ((bool)(EsCasado.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[41])).Value = System.DBNull.Value;
            }
            if ((Conyugue_Nombres == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[42])).Value = ((string)(Conyugue_Nombres));
            }
            if ((Conyugue_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[43])).Value = ((string)(Conyugue_Telefono));
            }
            if ((Familiar_Nombres == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[44])).Value = ((string)(Familiar_Nombres));
            }
            if ((Familiar_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[45])).Value = ((string)(Familiar_Telefono));
            }
            if ((Familiar_Parentesco == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[46])).Value = ((string)(Familiar_Parentesco));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[47])).Value = ((int)(Tipo_NCF));
            if ((Nivel_Precio == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[48])).Value = ((string)(Nivel_Precio));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[49])).Value = ((bool)(EsActivo));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[50])).Value = ((bool)(EsGarante));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[51])).Value = ((bool)(EsSuplidor));
            if (EsRetencion.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = ((bool)(EsRetencion.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[52])).Value = System.DBNull.Value;
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[53])).Value = ((bool)(EsReembolso));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[54])).Value = ((bool)(EsDGII));
            if (EsCreditoDisponible.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = ((bool)(EsCreditoDisponible.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[55])).Value = System.DBNull.Value;
            }
            if ((Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Adicionado_Por");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[56])).Value = ((string)(Adicionado_Por));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[57])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[58])).Value = ((string)(Modificado_Por));
            }
            if (Fecha_Modificado.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[59])).Value = System.DBNull.Value;
            }
            if (Prestamo_Documento_Id.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = ((long)(Prestamo_Documento_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[60])).Value = System.DBNull.Value;
            }
            if (Fecha_Ultima_Compra.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = ((System.DateTime)(Fecha_Ultima_Compra.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[61])).Value = System.DBNull.Value;
            }
            if (Fecha_Ultima_Venta.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = ((System.DateTime)(Fecha_Ultima_Venta.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[62])).Value = System.DBNull.Value;
            }
            if (Fecha_Ultimo_Abono.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = ((System.DateTime)(Fecha_Ultimo_Abono.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[63])).Value = System.DBNull.Value;
            }
            if (Dias_Credito.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = ((int)(Dias_Credito.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[64])).Value = System.DBNull.Value;
            }
            if ((Codigo_Cliente_Ant == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[65])).Value = ((string)(Codigo_Cliente_Ant));
            }
            if (Balance_CXC.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = ((decimal)(Balance_CXC.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[66])).Value = System.DBNull.Value;
            }
            if (Balance_CXP.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = ((decimal)(Balance_CXP.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[67])).Value = System.DBNull.Value;
            }
            if (Capital_Pendiente.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = ((decimal)(Capital_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[68])).Value = System.DBNull.Value;
            }
            if (Interes_Pendiente.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = ((decimal)(Interes_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[69])).Value = System.DBNull.Value;
            }
            if (Demora_Pendiente.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = ((decimal)(Demora_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[70])).Value = System.DBNull.Value;
            }
            if (Otros_Pendiente.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = ((decimal)(Otros_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[71])).Value = System.DBNull.Value;
            }
            if (Latitude.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = ((decimal)(Latitude.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[72])).Value = System.DBNull.Value;
            }
            if (Longitude.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = ((decimal)(Longitude.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[73])).Value = System.DBNull.Value;
            }
            if (Cantidad_Cuota_Vencida.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = ((int)(Cantidad_Cuota_Vencida.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[74])).Value = System.DBNull.Value;
            }
            if (Dias_Atrazo.HasValue == true)
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = ((int)(Dias_Atrazo.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[75])).Value = System.DBNull.Value;
            }
            if ((Referencia_Nombre == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[76])).Value = ((string)(Referencia_Nombre));
            }
            if ((Referencia_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[77])).Value = ((string)(Referencia_Telefono));
            }
            if ((Referencia_Parentesco == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[78])).Value = ((string)(Referencia_Parentesco));
            }
            if ((Familiar_Direccion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[79])).Value = ((string)(Familiar_Direccion));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[80])).Value = ((int)(Original_Unico));
            if ((Original_Tipo_Entidad.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = ((int)(Original_Tipo_Entidad.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[81])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[82])).Value = System.DBNull.Value;
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[83])).Value = ((int)(Original_Entidad_Id));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[84])).Value = ((int)(Original_Empresa_Id));
            if ((Original_Tipo_Documento.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = ((int)(Original_Tipo_Documento.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[85])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[86])).Value = System.DBNull.Value;
            }
            if ((Original_CedulaRNC == null))
            {
                throw new System.ArgumentNullException("Original_CedulaRNC");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[87])).Value = ((string)(Original_CedulaRNC));
            }
            if ((Original_Nombres == null))
            {
                throw new System.ArgumentNullException("Original_Nombres");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[88])).Value = ((string)(Original_Nombres));
            }
            if ((Original_Apellidos == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[89])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[90])).Value = ((string)(Original_Apellidos));
            }
            if ((Original_Apodos == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[91])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[92])).Value = ((string)(Original_Apodos));
            }
            if ((Original_Fecha_Nacimiento.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = ((System.DateTime)(Original_Fecha_Nacimiento.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[93])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[94])).Value = System.DBNull.Value;
            }
            if ((Original_Sexo == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[95])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[96])).Value = ((string)(Original_Sexo));
            }
            if ((Original_Pais_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = ((int)(Original_Pais_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[97])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[98])).Value = System.DBNull.Value;
            }
            if ((Original_Provincia_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = ((int)(Original_Provincia_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[99])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[100])).Value = System.DBNull.Value;
            }
            if ((Original_Municipio_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = ((int)(Original_Municipio_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[101])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[102])).Value = System.DBNull.Value;
            }
            if ((Original_Sector_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = ((int)(Original_Sector_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[103])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[104])).Value = System.DBNull.Value;
            }
            if ((Original_Zona_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = ((int)(Original_Zona_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[105])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[106])).Value = System.DBNull.Value;
            }
            if ((Original_Oficial_Credito == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[107])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[108])).Value = ((string)(Original_Oficial_Credito));
            }
            if ((Original_Supervisado_Por == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[109])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[110])).Value = ((string)(Original_Supervisado_Por));
            }
            if ((Original_Calle_Numero == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[111])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[112])).Value = ((string)(Original_Calle_Numero));
            }
            if ((Original_Proximo_A == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[113])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[114])).Value = ((string)(Original_Proximo_A));
            }
            if ((Original_Direccion == null))
            {
                throw new System.ArgumentNullException("Original_Direccion");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[115])).Value = ((string)(Original_Direccion));
            }
            if ((Original_Telefono1 == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[116])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[117])).Value = ((string)(Original_Telefono1));
            }
            if ((Original_Telefono2 == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[118])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[119])).Value = ((string)(Original_Telefono2));
            }
            if ((Original_TelWhatsaap == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[120])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[121])).Value = ((string)(Original_TelWhatsaap));
            }
            if ((Original_EMail == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[122])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[123])).Value = ((string)(Original_EMail));
            }
            if ((Original_EsViviendaPropia.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = ((bool)(Original_EsViviendaPropia.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[124])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[125])).Value = System.DBNull.Value;
            }
            if ((Original_Vivienda_Anio.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = ((int)(Original_Vivienda_Anio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[126])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[127])).Value = System.DBNull.Value;
            }
            if ((Original_Vivienda_Mes.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = ((int)(Original_Vivienda_Mes.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[128])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[129])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Nombre == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[130])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[131])).Value = ((string)(Original_Empresa_Nombre));
            }
            if ((Original_Empresa_Tipo.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = ((int)(Original_Empresa_Tipo.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[132])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[133])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[134])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[135])).Value = ((string)(Original_Empresa_Telefono));
            }
            if ((Original_Empresa_Anio.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = ((int)(Original_Empresa_Anio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[136])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[137])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Mes.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = ((int)(Original_Empresa_Mes.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[138])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[139])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Provincia.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = ((int)(Original_Empresa_Provincia.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[140])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[141])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Municipio.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = ((int)(Original_Empresa_Municipio.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[142])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[143])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Sector.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = ((int)(Original_Empresa_Sector.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[144])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[145])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Direccion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[146])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[147])).Value = ((string)(Original_Empresa_Direccion));
            }
            if ((Original_Empresa_Salario.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = ((decimal)(Original_Empresa_Salario.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[148])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[149])).Value = System.DBNull.Value;
            }
            if ((Original_Empresa_Supervisor == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[150])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[151])).Value = ((string)(Original_Empresa_Supervisor));
            }
            if ((Original_Ocupacion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[152])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[153])).Value = ((string)(Original_Ocupacion));
            }
            if ((Original_Ingreso_Mensual.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = ((decimal)(Original_Ingreso_Mensual.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[154])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[155])).Value = System.DBNull.Value;
            }
            if ((Original_Estado_Civil == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[156])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[157])).Value = ((string)(Original_Estado_Civil));
            }
            if ((Original_EsCasado.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = ((bool)(Original_EsCasado.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[158])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[159])).Value = System.DBNull.Value;
            }
            if ((Original_Conyugue_Nombres == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[160])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[161])).Value = ((string)(Original_Conyugue_Nombres));
            }
            if ((Original_Conyugue_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[162])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[163])).Value = ((string)(Original_Conyugue_Telefono));
            }
            if ((Original_Familiar_Nombres == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[164])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[165])).Value = ((string)(Original_Familiar_Nombres));
            }
            if ((Original_Familiar_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[166])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[167])).Value = ((string)(Original_Familiar_Telefono));
            }
            if ((Original_Familiar_Parentesco == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[168])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[169])).Value = ((string)(Original_Familiar_Parentesco));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[170])).Value = ((int)(Original_Tipo_NCF));
            if ((Original_Nivel_Precio == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[171])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[172])).Value = ((string)(Original_Nivel_Precio));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[173])).Value = ((bool)(Original_EsActivo));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[174])).Value = ((bool)(Original_EsGarante));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[175])).Value = ((bool)(Original_EsSuplidor));
            if ((Original_EsRetencion.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = ((bool)(Original_EsRetencion.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[176])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[177])).Value = System.DBNull.Value;
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[178])).Value = ((bool)(Original_EsReembolso));
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[179])).Value = ((bool)(Original_EsDGII));
            if ((Original_EsCreditoDisponible.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = ((bool)(Original_EsCreditoDisponible.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[180])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[181])).Value = System.DBNull.Value;
            }
            if ((Original_Adicionado_Por == null))
            {
                throw new System.ArgumentNullException("Original_Adicionado_Por");
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[182])).Value = ((string)(Original_Adicionado_Por));
            }
            ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[183])).Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[184])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[185])).Value = ((string)(Original_Modificado_Por));
            }
            if ((Original_Fecha_Modificado.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[186])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[187])).Value = System.DBNull.Value;
            }
            if ((Original_Prestamo_Documento_Id.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = ((long)(Original_Prestamo_Documento_Id.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[188])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[189])).Value = System.DBNull.Value;
            }
            if ((Original_Fecha_Ultima_Compra.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = ((System.DateTime)(Original_Fecha_Ultima_Compra.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[190])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[191])).Value = System.DBNull.Value;
            }
            if ((Original_Fecha_Ultima_Venta.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = ((System.DateTime)(Original_Fecha_Ultima_Venta.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[192])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[193])).Value = System.DBNull.Value;
            }
            if ((Original_Fecha_Ultimo_Abono.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = ((System.DateTime)(Original_Fecha_Ultimo_Abono.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[194])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[195])).Value = System.DBNull.Value;
            }
            if ((Original_Dias_Credito.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = ((int)(Original_Dias_Credito.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[196])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[197])).Value = System.DBNull.Value;
            }
            if ((Original_Codigo_Cliente_Ant == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[198])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[199])).Value = ((string)(Original_Codigo_Cliente_Ant));
            }
            if ((Original_Balance_CXC.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = ((decimal)(Original_Balance_CXC.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[200])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[201])).Value = System.DBNull.Value;
            }
            if ((Original_Balance_CXP.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = ((decimal)(Original_Balance_CXP.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[202])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[203])).Value = System.DBNull.Value;
            }
            if ((Original_Capital_Pendiente.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = ((decimal)(Original_Capital_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[204])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[205])).Value = System.DBNull.Value;
            }
            if ((Original_Interes_Pendiente.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = ((decimal)(Original_Interes_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[206])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[207])).Value = System.DBNull.Value;
            }
            if ((Original_Demora_Pendiente.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = ((decimal)(Original_Demora_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[208])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[209])).Value = System.DBNull.Value;
            }
            if ((Original_Otros_Pendiente.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = ((decimal)(Original_Otros_Pendiente.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[210])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[211])).Value = System.DBNull.Value;
            }
            if ((Original_Latitude.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = ((decimal)(Original_Latitude.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[212])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[213])).Value = System.DBNull.Value;
            }
            if ((Original_Longitude.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = ((decimal)(Original_Longitude.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[214])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[215])).Value = System.DBNull.Value;
            }
            if ((Original_Cantidad_Cuota_Vencida.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = ((int)(Original_Cantidad_Cuota_Vencida.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[216])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[217])).Value = System.DBNull.Value;
            }
            if ((Original_Dias_Atrazo.HasValue == true))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = ((int)(Original_Dias_Atrazo.Value));
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[218])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[219])).Value = System.DBNull.Value;
            }
            if ((Original_Referencia_Nombre == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[220])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[221])).Value = ((string)(Original_Referencia_Nombre));
            }
            if ((Original_Referencia_Telefono == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[222])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[223])).Value = ((string)(Original_Referencia_Telefono));
            }
            if ((Original_Referencia_Parentesco == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[224])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[225])).Value = ((string)(Original_Referencia_Parentesco));
            }
            if ((Original_Familiar_Direccion == null))
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((object)(1));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = System.DBNull.Value;
            }
            else
            {
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[226])).Value = ((object)(0));
                ((Microsoft.Data.SqlClient.SqlParameter)(this.Adapter.UpdateCommand.Parameters[227])).Value = ((string)(Original_Familiar_Direccion));
            }
            System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & System.Data.ConnectionState.Open) 
                        != System.Data.ConnectionState.Open))
            {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try
            {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally
            {
                if ((previousConnectionState == System.Data.ConnectionState.Closed))
                {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
