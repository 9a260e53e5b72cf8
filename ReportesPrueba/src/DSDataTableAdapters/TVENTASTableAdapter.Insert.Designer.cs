using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Data.SqlClient;

namespace ReportesPrueba.DSDataTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TVENTASTableAdapter : System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long Identificador_Id, int Empresa_Id, int Oficina_Id, global::System.Nullable<int> Caja_Id, int Operacion, int Numero, System.DateTime Fecha, global::System.Nullable<int> Entidad_Id, string CedulaRNC, string Nivel_Precio, string Nombre, string Direccion, string Telefonos, string Numero_De_Orden, global::System.Nullable<int> Dias_Credito, global::System.Nullable<System.DateTime> Fecha_Vencimiento, global::System.Nullable<int> Tipo_NCF, string NCF, global::System.Nullable<decimal> Sub_Total, global::System.Nullable<decimal> Descuento, global::System.Nullable<decimal> Neto, global::System.Nullable<decimal> Itbis, global::System.Nullable<decimal> Monto, string Concepto, global::System.Nullable<decimal> Monto_AlContado, global::System.Nullable<decimal> Monto_ACredito, string Estatus_Id, string Estatus, string Proximo, global::System.Nullable<int> Asiento_Id, global::System.Nullable<bool> EsAmortizado, string Prestamo_Id, string Adicionado_Por, System.DateTime Fecha_Adicionado, string Modificado_Por, global::System.Nullable<System.DateTime> Fecha_Modificado, global::System.Nullable<int> Vendedor_Id, global::System.Nullable<decimal> EnEfectivo, global::System.Nullable<decimal> EnTransferencia, global::System.Nullable<decimal> EnCheques, global::System.Nullable<decimal> EnTarjeta, global::System.Nullable<decimal> ADevolver, global::System.Nullable<int> Apertura_Caja_No, bool EsNulo, string Anulado_Por, global::System.Nullable<System.DateTime> Fecha_Anulado, global::System.Nullable<int> Motivo_IdAnula, string Comentario_Anula, global::System.Nullable<int> Nota_Credito_No, global::System.Nullable<decimal> Nota_Credito_Monto, string Codigo_Cliente_Ant, string Codigo_Venta_Ant, global::System.Nullable<decimal> Sub_Total_US, global::System.Nullable<decimal> Descuento_US, global::System.Nullable<decimal> Neto_US, global::System.Nullable<decimal> Monto_US, global::System.Nullable<decimal> Monto_AlContado_US, global::System.Nullable<decimal> Monto_ACredito_US, global::System.Nullable<decimal> EnEfectivo_US, global::System.Nullable<decimal> EnTransferencia_US, global::System.Nullable<decimal> EnCheques_US, global::System.Nullable<decimal> EnTarjeta_US, global::System.Nullable<decimal> ADevolver_US, global::System.Nullable<decimal> Tasa_Cambio_US, global::System.Nullable<decimal> Itbis_US, global::System.Nullable<int> Moneda_Id, string Moneda, string Vendedor_Nombre, global::System.Nullable<long> Asiento_Anula_Id, global::System.Nullable<int> Tipo, global::System.Nullable<long> Documento_Id, global::System.Nullable<decimal> PorcDescto, global::System.Nullable<decimal> Total_Costo, string Smart_UID, global::System.Nullable<int> Asiento_Costo_Id, global::System.Nullable<System.DateTime> NCF_Valido_Hasta, global::System.Nullable<int> Tipo_Ingreso_DGII, global::System.Nullable<System.DateTime> Fecha_Retencion, global::System.Nullable<decimal> Itbis_Retenido, global::System.Nullable<decimal> Itbis_Percibido, global::System.Nullable<decimal> Retencion_Renta, global::System.Nullable<decimal> ISR_Percibido, global::System.Nullable<decimal> Impuesto_Selectivo_Consumo, global::System.Nullable<decimal> Otros_Impuestos, global::System.Nullable<decimal> Propina_Legal, global::System.Nullable<decimal> EnBonos, global::System.Nullable<decimal> EnPermuta, global::System.Nullable<decimal> EnOtros, string DGII_Track_Id, string DGII_Estado, global::System.Nullable<bool> DGII_EsRenviado, string Comentario, string DGII_CodigoSeguridadeCF, string Url_Consulta_Timbre) {
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(Identificador_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(Empresa_Id));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Oficina_Id));
            if ((Caja_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(Caja_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((int)(Operacion));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((int)(Numero));
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((System.DateTime)(Fecha));
            if ((Entidad_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((int)(Entidad_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((CedulaRNC == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(CedulaRNC));
            }
            if ((Nivel_Precio == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(Nivel_Precio));
            }
            if ((Nombre == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(Nombre));
            }
            if ((Direccion == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(Direccion));
            }
            if ((Telefonos == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((string)(Telefonos));
            }
            if ((Numero_De_Orden == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[13])).Value = ((string)(Numero_De_Orden));
            }
            if ((Dias_Credito.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = ((int)(Dias_Credito.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Vencimiento.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = ((System.DateTime)(Fecha_Vencimiento.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            if ((Tipo_NCF.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = ((int)(Tipo_NCF.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            if ((NCF == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[17])).Value = ((string)(NCF));
            }
            if ((Sub_Total.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = ((decimal)(Sub_Total.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            if ((Descuento.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = ((decimal)(Descuento.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            if ((Neto.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = ((decimal)(Neto.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            if ((Itbis.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = ((decimal)(Itbis.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            if ((Monto.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = ((decimal)(Monto.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            if ((Concepto == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[23])).Value = ((string)(Concepto));
            }
            if ((Monto_AlContado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = ((decimal)(Monto_AlContado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            if ((Monto_ACredito.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = ((decimal)(Monto_ACredito.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[25])).Value = global::System.DBNull.Value;
            }
            if ((Estatus_Id == null)) {
                throw new global::System.ArgumentNullException("Estatus_Id");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[26])).Value = ((string)(Estatus_Id));
            }
            if ((Estatus == null)) {
                throw new global::System.ArgumentNullException("Estatus");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[27])).Value = ((string)(Estatus));
            }
            if ((Proximo == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[28])).Value = ((string)(Proximo));
            }
            if ((Asiento_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = ((int)(Asiento_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[29])).Value = global::System.DBNull.Value;
            }
            if ((EsAmortizado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = ((bool)(EsAmortizado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            if ((Prestamo_Id == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[31])).Value = ((string)(Prestamo_Id));
            }
            if ((Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Adicionado_Por");
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[32])).Value = ((string)(Adicionado_Por));
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[33])).Value = ((System.DateTime)(Fecha_Adicionado));
            if ((Modificado_Por == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[34])).Value = ((string)(Modificado_Por));
            }
            if ((Fecha_Modificado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = ((System.DateTime)(Fecha_Modificado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[35])).Value = global::System.DBNull.Value;
            }
            if ((Vendedor_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = ((int)(Vendedor_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            if ((EnEfectivo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = ((decimal)(EnEfectivo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[37])).Value = global::System.DBNull.Value;
            }
            if ((EnTransferencia.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = ((decimal)(EnTransferencia.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[38])).Value = global::System.DBNull.Value;
            }
            if ((EnCheques.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = ((decimal)(EnCheques.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[39])).Value = global::System.DBNull.Value;
            }
            if ((EnTarjeta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = ((decimal)(EnTarjeta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[40])).Value = global::System.DBNull.Value;
            }
            if ((ADevolver.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = ((decimal)(ADevolver.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[41])).Value = global::System.DBNull.Value;
            }
            if ((Apertura_Caja_No.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = ((int)(Apertura_Caja_No.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[42])).Value = global::System.DBNull.Value;
            }
            ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[43])).Value = ((bool)(EsNulo));
            if ((Anulado_Por == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[44])).Value = ((string)(Anulado_Por));
            }
            if ((Fecha_Anulado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = ((System.DateTime)(Fecha_Anulado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[45])).Value = global::System.DBNull.Value;
            }
            if ((Motivo_IdAnula.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = ((int)(Motivo_IdAnula.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[46])).Value = global::System.DBNull.Value;
            }
            if ((Comentario_Anula == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[47])).Value = ((string)(Comentario_Anula));
            }
            if ((Nota_Credito_No.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = ((int)(Nota_Credito_No.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[48])).Value = global::System.DBNull.Value;
            }
            if ((Nota_Credito_Monto.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = ((decimal)(Nota_Credito_Monto.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[49])).Value = global::System.DBNull.Value;
            }
            if ((Codigo_Cliente_Ant == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[50])).Value = ((string)(Codigo_Cliente_Ant));
            }
            if ((Codigo_Venta_Ant == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[51])).Value = ((string)(Codigo_Venta_Ant));
            }
            if ((Sub_Total_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = ((decimal)(Sub_Total_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[52])).Value = global::System.DBNull.Value;
            }
            if ((Descuento_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = ((decimal)(Descuento_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[53])).Value = global::System.DBNull.Value;
            }
            if ((Neto_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = ((decimal)(Neto_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[54])).Value = global::System.DBNull.Value;
            }
            if ((Monto_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = ((decimal)(Monto_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[55])).Value = global::System.DBNull.Value;
            }
            if ((Monto_AlContado_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = ((decimal)(Monto_AlContado_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[56])).Value = global::System.DBNull.Value;
            }
            if ((Monto_ACredito_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = ((decimal)(Monto_ACredito_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[57])).Value = global::System.DBNull.Value;
            }
            if ((EnEfectivo_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = ((decimal)(EnEfectivo_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[58])).Value = global::System.DBNull.Value;
            }
            if ((EnTransferencia_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = ((decimal)(EnTransferencia_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[59])).Value = global::System.DBNull.Value;
            }
            if ((EnCheques_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = ((decimal)(EnCheques_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[60])).Value = global::System.DBNull.Value;
            }
            if ((EnTarjeta_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = ((decimal)(EnTarjeta_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[61])).Value = global::System.DBNull.Value;
            }
            if ((ADevolver_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = ((decimal)(ADevolver_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[62])).Value = global::System.DBNull.Value;
            }
            if ((Tasa_Cambio_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = ((decimal)(Tasa_Cambio_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[63])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_US.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = ((decimal)(Itbis_US.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[64])).Value = global::System.DBNull.Value;
            }
            if ((Moneda_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = ((int)(Moneda_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[65])).Value = global::System.DBNull.Value;
            }
            if ((Moneda == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[66])).Value = ((string)(Moneda));
            }
            if ((Vendedor_Nombre == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[67])).Value = ((string)(Vendedor_Nombre));
            }
            if ((Asiento_Anula_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = ((long)(Asiento_Anula_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[68])).Value = global::System.DBNull.Value;
            }
            if ((Tipo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = ((int)(Tipo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[69])).Value = global::System.DBNull.Value;
            }
            if ((Documento_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = ((long)(Documento_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[70])).Value = global::System.DBNull.Value;
            }
            if ((PorcDescto.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = ((decimal)(PorcDescto.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[71])).Value = global::System.DBNull.Value;
            }
            if ((Total_Costo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = ((decimal)(Total_Costo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[72])).Value = global::System.DBNull.Value;
            }
            if ((Smart_UID == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[73])).Value = ((string)(Smart_UID));
            }
            if ((Asiento_Costo_Id.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = ((int)(Asiento_Costo_Id.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[74])).Value = global::System.DBNull.Value;
            }
            if ((NCF_Valido_Hasta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = ((System.DateTime)(NCF_Valido_Hasta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[75])).Value = global::System.DBNull.Value;
            }
            if ((Tipo_Ingreso_DGII.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = ((int)(Tipo_Ingreso_DGII.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[76])).Value = global::System.DBNull.Value;
            }
            if ((Fecha_Retencion.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = ((System.DateTime)(Fecha_Retencion.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[77])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_Retenido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = ((decimal)(Itbis_Retenido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[78])).Value = global::System.DBNull.Value;
            }
            if ((Itbis_Percibido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = ((decimal)(Itbis_Percibido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[79])).Value = global::System.DBNull.Value;
            }
            if ((Retencion_Renta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = ((decimal)(Retencion_Renta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[80])).Value = global::System.DBNull.Value;
            }
            if ((ISR_Percibido.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[81])).Value = ((decimal)(ISR_Percibido.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[81])).Value = global::System.DBNull.Value;
            }
            if ((Impuesto_Selectivo_Consumo.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[82])).Value = ((decimal)(Impuesto_Selectivo_Consumo.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[82])).Value = global::System.DBNull.Value;
            }
            if ((Otros_Impuestos.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[83])).Value = ((decimal)(Otros_Impuestos.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[83])).Value = global::System.DBNull.Value;
            }
            if ((Propina_Legal.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[84])).Value = ((decimal)(Propina_Legal.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[84])).Value = global::System.DBNull.Value;
            }
            if ((EnBonos.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[85])).Value = ((decimal)(EnBonos.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[85])).Value = global::System.DBNull.Value;
            }
            if ((EnPermuta.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[86])).Value = ((decimal)(EnPermuta.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[86])).Value = global::System.DBNull.Value;
            }
            if ((EnOtros.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[87])).Value = ((decimal)(EnOtros.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[87])).Value = global::System.DBNull.Value;
            }
            if ((DGII_Track_Id == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[88])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[88])).Value = ((string)(DGII_Track_Id));
            }
            if ((DGII_Estado == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[89])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[89])).Value = ((string)(DGII_Estado));
            }
            if ((DGII_EsRenviado.HasValue == true)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[90])).Value = ((bool)(DGII_EsRenviado.Value));
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[90])).Value = global::System.DBNull.Value;
            }
            if ((Comentario == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[91])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[91])).Value = ((string)(Comentario));
            }
            if ((DGII_CodigoSeguridadeCF == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[92])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[92])).Value = ((string)(DGII_CodigoSeguridadeCF));
            }
            if ((Url_Consulta_Timbre == null)) {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[93])).Value = global::System.DBNull.Value;
            }
            else {
                ((System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[93])).Value = ((string)(Url_Consulta_Timbre));
            }
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = ((int)(this.Adapter.InsertCommand.ExecuteNonQuery()));
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }

            return returnValue;
        }
    }
}
