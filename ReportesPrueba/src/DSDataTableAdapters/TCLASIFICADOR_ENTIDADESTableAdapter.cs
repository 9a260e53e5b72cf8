/*
 * Binds the original values of one TCLASIFICADOR_ENTIDADES row to the positional parameters of the
 * Adapter's DeleteCommand and runs it, returning the count that ExecuteNonQuery reports. The
 * partial TCLASIFICADOR_ENTIDADESTableAdapter class, a Component, provides a Delete method that
 * fills parameters 0 through 147 in a fixed order. It then opens the command's connection only if
 * it is not already open, and afterwards closes it only if it was closed beforehand. Nullable
 * columns are sent as a pair of parameters, an int flag followed by the value, while required
 * columns fill one parameter each. The DeleteCommand and its connection must already exist on the
 * Adapter, with its parameters in exactly this order, before Delete is called.
 */
namespace ReportesPrueba.DSDataTableAdapters {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Data.SqlClient;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class TCLASIFICADOR_ENTIDADESTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Deletes through the Adapter's DeleteCommand using every original column value passed in,
        /// one argument per column, and returns the row count that ExecuteNonQuery reports, so 0
        /// means nothing was changed. The DataObjectMethod attribute marks it as the default Delete
        /// method for data-binding designers, and being virtual it can be replaced by a subclass.
        /// Four string arguments are required and throw ArgumentNullException when null; every
        /// other reference or Nullable argument accepts null and is sent as DBNull with its flag
        /// set to 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Unico, global::System.Nullable<int> Original_Tipo_Entidad, int Original_Entidad_Id, int Original_Empresa_Id, global::System.Nullable<int> Original_Tipo_Documento, string Original_CedulaRNC, string Original_Nombres, string Original_Apellidos, string Original_Apodos, global::System.Nullable<System.DateTime> Original_Fecha_Nacimiento, string Original_Sexo, global::System.Nullable<int> Original_Pais_Id, global::System.Nullable<int> Original_Provincia_Id, global::System.Nullable<int> Original_Municipio_Id, global::System.Nullable<int> Original_Sector_Id, global::System.Nullable<int> Original_Zona_Id, string Original_Oficial_Credito, string Original_Supervisado_Por, string Original_Calle_Numero, string Original_Proximo_A, string Original_Direccion, string Original_Telefono1, string Original_Telefono2, string Original_TelWhatsaap, string Original_EMail, global::System.Nullable<bool> Original_EsViviendaPropia, global::System.Nullable<int> Original_Vivienda_Anio, global::System.Nullable<int> Original_Vivienda_Mes, string Original_Empresa_Nombre, global::System.Nullable<int> Original_Empresa_Tipo, string Original_Empresa_Telefono, global::System.Nullable<int> Original_Empresa_Anio, global::System.Nullable<int> Original_Empresa_Mes, global::System.Nullable<int> Original_Empresa_Provincia, global::System.Nullable<int> Original_Empresa_Municipio, global::System.Nullable<int> Original_Empresa_Sector, string Original_Empresa_Direccion, global::System.Nullable<decimal> Original_Empresa_Salario, string Original_Empresa_Supervisor, string Original_Ocupacion, global::System.Nullable<decimal> Original_Ingreso_Mensual, string Original_Estado_Civil, global::System.Nullable<bool> Original_EsCasado, string Original_Conyugue_Nombres, string Original_Conyugue_Telefono, string Original_Familiar_Nombres, string Original_Familiar_Telefono, string Original_Familiar_Parentesco, int Original_Tipo_NCF, string Original_Nivel_Precio, bool Original_EsActivo, bool Original_EsGarante, bool Original_EsSuplidor, global::System.Nullable<bool> Original_EsRetencion, bool Original_EsReembolso, bool Original_EsDGII, global::System.Nullable<bool> Original_EsCreditoDisponible, string Original_Adicionado_Por, System.DateTime Original_Fecha_Adicionado, string Original_Modificado_Por, global::System.Nullable<System.DateTime> Original_Fecha_Modificado, global::System.Nullable<long> Original_Prestamo_Documento_Id, global::System.Nullable<System.DateTime> Original_Fecha_Ultima_Compra, global::System.Nullable<System.DateTime> Original_Fecha_Ultima_Venta, global::System.Nullable<System.DateTime> Original_Fecha_Ultimo_Abono, global::System.Nullable<int> Original_Dias_Credito, string Original_Codigo_Cliente_Ant, global::System.Nullable<decimal> Original_Balance_CXC, global::System.Nullable<decimal> Original_Balance_CXP, global::System.Nullable<decimal> Original_Capital_Pendiente, global::System.Nullable<decimal> Original_Interes_Pendiente, global::System.Nullable<decimal> Original_Demora_Pendiente, global::System.Nullable<decimal> Original_Otros_Pendiente, global::System.Nullable<decimal> Original_Latitude, global::System.Nullable<decimal> Original_Longitude, global::System.Nullable<int> Original_Cantidad_Cuota_Vencida, global::System.Nullable<int> Original_Dias_Atrazo, string Original_Referencia_Nombre, string Original_Referencia_Telefono, string Original_Referencia_Parentesco, string Original_Familiar_Direccion) {
            // Original_Unico is a plain int, so it fills exactly one parameter with no null flag.
            // Index 0 is the first slot and every later index assumes this layout, so inserting a
            // column here would shift all of the numbers below.
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_Unico));
            // Nullable columns use two slots: the flag at the lower index is 0 when a value
            // exists, and the value goes in the next slot. For example, Original_Tipo_Entidad = 3
            // gives Parameters[1] = 0 and Parameters[2] = 3.
            if ((Original_Tipo_Entidad.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_Tipo_Entidad.Value));
            }
            else {
                // With no value the flag becomes 1 and the value slot gets DBNull.Value rather
                // than a C# null, since ADO.NET represents a database NULL parameter value with
                // DBNull.Value.
                this.Adapter.DeleteCommand.Parameters[1].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            // Entidad_Id and Empresa_Id are non-nullable ints, so, like Unico, they take one slot
            // each, at 3 and 4, with no flag.
            this.Adapter.DeleteCommand.Parameters[3].Value = ((int)(Original_Entidad_Id));
            this.Adapter.DeleteCommand.Parameters[4].Value = ((int)(Original_Empresa_Id));
            // Same pair pattern at 5 and 6: Original_Tipo_Documento = null gives Parameters[5] = 1
            // and Parameters[6] = DBNull.Value.
            if ((Original_Tipo_Documento.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[6].Value = ((int)(Original_Tipo_Documento.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[5].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            // CedulaRNC is one of four strings treated as required, together with Nombres,
            // Direccion and Adicionado_Por. A null here throws ArgumentNullException instead of
            // being sent, and the column has a single slot with no flag. The throw leaves earlier
            // parameters already overwritten with this call's values, but no connection has been
            // opened yet and nothing is executed.
            if ((Original_CedulaRNC == null)) {
                throw new global::System.ArgumentNullException("Original_CedulaRNC");
            }
            else {
                // An empty string is not null, so it is sent as is; only a null reference triggers
                // the exception above.
                this.Adapter.DeleteCommand.Parameters[7].Value = ((string)(Original_CedulaRNC));
            }
            // Nombres is required in the same way. When it is null the exception is raised before
            // parameter 8 is touched, so that slot keeps whatever an earlier call left there.
            if ((Original_Nombres == null)) {
                throw new global::System.ArgumentNullException("Original_Nombres");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[8].Value = ((string)(Original_Nombres));
            }
            // Optional strings test for null rather than HasValue, but the encoding is the same:
            // null gives flag 1 and DBNull. For example, Original_Apellidos = null sets
            // Parameters[9] = 1 and Parameters[10] = DBNull.Value.
            if ((Original_Apellidos == null)) {
                this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                // A non-null string, even an empty one, sets the flag to 0 and passes the text, so
                // "" and null reach the command as two different values.
                this.Adapter.DeleteCommand.Parameters[9].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[10].Value = ((string)(Original_Apellidos));
            }
            // Apodos follows at 11 and 12. Every optional column advances the index by two, which
            // is why the numbering climbs in steps of two through most of this method.
            if ((Original_Apodos == null)) {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[11].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[12].Value = ((string)(Original_Apodos));
            }
            // DateTime values are passed as DateTime and left to the provider to map to the column
            // type; Fecha_Nacimiento uses slots 13 and 14.
            if ((Original_Fecha_Nacimiento.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[14].Value = ((System.DateTime)(Original_Fecha_Nacimiento.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[13].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            // Sexo at 15 and 16 is a string here, so any text length or content is passed
            // unchanged; the method checks only for null.
            if ((Original_Sexo == null)) {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[15].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[16].Value = ((string)(Original_Sexo));
            }
            // The location ids Pais, Provincia, Municipio, Sector and Zona are five consecutive
            // nullable int pairs from 17 through 26. For example, Original_Pais_Id = 5 gives
            // Parameters[17] = 0 and Parameters[18] = 5.
            if ((Original_Pais_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[18].Value = ((int)(Original_Pais_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[17].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((Original_Provincia_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[20].Value = ((int)(Original_Provincia_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[19].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((Original_Municipio_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[22].Value = ((int)(Original_Municipio_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[21].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Original_Sector_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[24].Value = ((int)(Original_Sector_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[23].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((Original_Zona_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[26].Value = ((int)(Original_Zona_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[25].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // Oficial_Credito and Supervisado_Por are optional strings at 27–28 and 29–30, encoded
            // with the same null test.
            if ((Original_Oficial_Credito == null)) {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[27].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[28].Value = ((string)(Original_Oficial_Credito));
            }
            if ((Original_Supervisado_Por == null)) {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[29].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[30].Value = ((string)(Original_Supervisado_Por));
            }
            // Calle_Numero and Proximo_A occupy 31 through 34, just before the required Direccion.
            if ((Original_Calle_Numero == null)) {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[31].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[32].Value = ((string)(Original_Calle_Numero));
            }
            if ((Original_Proximo_A == null)) {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[33].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[34].Value = ((string)(Original_Proximo_A));
            }
            // Direccion is the third required string. It has one slot, 35, and no flag, so the
            // optional pairs after it start at 36 and not 37.
            if ((Original_Direccion == null)) {
                throw new global::System.ArgumentNullException("Original_Direccion");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[35].Value = ((string)(Original_Direccion));
            }
            // The three phone strings and EMail fill 36 through 43 as optional pairs.
            if ((Original_Telefono1 == null)) {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[37].Value = ((string)(Original_Telefono1));
            }
            if ((Original_Telefono2 == null)) {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[39].Value = ((string)(Original_Telefono2));
            }
            if ((Original_TelWhatsaap == null)) {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[41].Value = ((string)(Original_TelWhatsaap));
            }
            if ((Original_EMail == null)) {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[43].Value = ((string)(Original_EMail));
            }
            // Nullable bools follow the same rule: false is a value and sends flag 0 with false,
            // while only a missing value sends flag 1 with DBNull. EsViviendaPropia uses slots 44
            // and 45.
            if ((Original_EsViviendaPropia.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[45].Value = ((bool)(Original_EsViviendaPropia.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            // Vivienda_Anio and Vivienda_Mes are independent nullable ints at 46–49; one may be
            // set while the other is null, and each gets its own flag.
            if ((Original_Vivienda_Anio.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[47].Value = ((int)(Original_Vivienda_Anio.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((Original_Vivienda_Mes.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[49].Value = ((int)(Original_Vivienda_Mes.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            // The employer block starts here and runs through Empresa_Supervisor at 70–71. It
            // mixes optional strings, nullable ints and a nullable decimal, each sent as a flag
            // and value pair.
            if ((Original_Empresa_Nombre == null)) {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[51].Value = ((string)(Original_Empresa_Nombre));
            }
            if ((Original_Empresa_Tipo.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[53].Value = ((int)(Original_Empresa_Tipo.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Telefono == null)) {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[55].Value = ((string)(Original_Empresa_Telefono));
            }
            if ((Original_Empresa_Anio.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[57].Value = ((int)(Original_Empresa_Anio.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Mes.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[59].Value = ((int)(Original_Empresa_Mes.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Provincia.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[61].Value = ((int)(Original_Empresa_Provincia.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Municipio.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[63].Value = ((int)(Original_Empresa_Municipio.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Sector.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[65].Value = ((int)(Original_Empresa_Sector.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Direccion == null)) {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[67].Value = ((string)(Original_Empresa_Direccion));
            }
            // Decimals are passed as decimal without rounding or scaling here; any precision limit
            // is applied later by the provider and the parameter's settings. For example,
            // Empresa_Salario = 1500.50 gives Parameters[68] = 0 and Parameters[69] = 1500.50.
            if ((Original_Empresa_Salario.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[69].Value = ((decimal)(Original_Empresa_Salario.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((Original_Empresa_Supervisor == null)) {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[71].Value = ((string)(Original_Empresa_Supervisor));
            }
            if ((Original_Ocupacion == null)) {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[73].Value = ((string)(Original_Ocupacion));
            }
            // Ingreso_Mensual at 74–75 is encoded the same way as Empresa_Salario.
            if ((Original_Ingreso_Mensual.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[75].Value = ((decimal)(Original_Ingreso_Mensual.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((Original_Estado_Civil == null)) {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[77].Value = ((string)(Original_Estado_Civil));
            }
            // EsCasado is a nullable bool bound separately from the Estado_Civil string just
            // above; the method does not check that the two agree.
            if ((Original_EsCasado.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[79].Value = ((bool)(Original_EsCasado.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            // The spouse and relative contact strings fill 80 through 89 as five optional pairs.
            if ((Original_Conyugue_Nombres == null)) {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[81].Value = ((string)(Original_Conyugue_Nombres));
            }
            if ((Original_Conyugue_Telefono == null)) {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[83].Value = ((string)(Original_Conyugue_Telefono));
            }
            if ((Original_Familiar_Nombres == null)) {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[85].Value = ((string)(Original_Familiar_Nombres));
            }
            if ((Original_Familiar_Telefono == null)) {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[87].Value = ((string)(Original_Familiar_Telefono));
            }
            if ((Original_Familiar_Parentesco == null)) {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[89].Value = ((string)(Original_Familiar_Parentesco));
            }
            // Tipo_NCF is a non-nullable int, so it takes the single slot 90; after it the pair
            // numbering resumes at 91.
            this.Adapter.DeleteCommand.Parameters[90].Value = ((int)(Original_Tipo_NCF));
            if ((Original_Nivel_Precio == null)) {
                this.Adapter.DeleteCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[92].Value = ((string)(Original_Nivel_Precio));
            }
            // EsActivo, EsGarante and EsSuplidor are plain bools in single slots 93, 94 and 95,
            // and they are always sent, since a bool cannot be null.
            this.Adapter.DeleteCommand.Parameters[93].Value = ((bool)(Original_EsActivo));
            this.Adapter.DeleteCommand.Parameters[94].Value = ((bool)(Original_EsGarante));
            this.Adapter.DeleteCommand.Parameters[95].Value = ((bool)(Original_EsSuplidor));
            // EsRetencion is nullable, unlike its neighbours, so it alone in this run uses a pair,
            // 96 and 97.
            if ((Original_EsRetencion.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[97].Value = ((bool)(Original_EsRetencion.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            // EsReembolso and EsDGII return to single slots, 98 and 99.
            this.Adapter.DeleteCommand.Parameters[98].Value = ((bool)(Original_EsReembolso));
            this.Adapter.DeleteCommand.Parameters[99].Value = ((bool)(Original_EsDGII));
            // EsCreditoDisponible is nullable and uses slots 100 and 101.
            if ((Original_EsCreditoDisponible.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[101].Value = ((bool)(Original_EsCreditoDisponible.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            // Adicionado_Por is the last required string and has the single slot 102. A null here
            // throws after slots 0 through 101 have already been overwritten, still before any
            // connection work.
            if ((Original_Adicionado_Por == null)) {
                throw new global::System.ArgumentNullException("Original_Adicionado_Por");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[102].Value = ((string)(Original_Adicionado_Por));
            }
            // Fecha_Adicionado is a non-nullable DateTime, so it is always sent in single slot
            // 103, while the Modificado fields below are optional pairs.
            this.Adapter.DeleteCommand.Parameters[103].Value = ((System.DateTime)(Original_Fecha_Adicionado));
            if ((Original_Modificado_Por == null)) {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[105].Value = ((string)(Original_Modificado_Por));
            }
            // Fecha_Modificado is paired at 106–107 independently of Modificado_Por; either may be
            // null without the other.
            if ((Original_Fecha_Modificado.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[107].Value = ((System.DateTime)(Original_Fecha_Modificado.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            // Prestamo_Documento_Id is the only long in the method. Its value is cast to long
            // before boxing, so the parameter receives a 64-bit integer.
            if ((Original_Prestamo_Documento_Id.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[109].Value = ((long)(Original_Prestamo_Documento_Id.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            // Three nullable dates, for the last purchase, sale and payment, follow as pairs at
            // 110 through 115.
            if ((Original_Fecha_Ultima_Compra.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[111].Value = ((System.DateTime)(Original_Fecha_Ultima_Compra.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Ultima_Venta.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[113].Value = ((System.DateTime)(Original_Fecha_Ultima_Venta.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_Fecha_Ultimo_Abono.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[115].Value = ((System.DateTime)(Original_Fecha_Ultimo_Abono.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            // Dias_Credito is a nullable int. A value of 0 is a real value and sends flag 0, which
            // is not the same as passing null.
            if ((Original_Dias_Credito.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[117].Value = ((int)(Original_Dias_Credito.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            // Codigo_Cliente_Ant is an optional string at 118–119.
            if ((Original_Codigo_Cliente_Ant == null)) {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[119].Value = ((string)(Original_Codigo_Cliente_Ant));
            }
            // Six nullable decimal balances, from Balance_CXC through Otros_Pendiente, occupy 120
            // through 131. A balance of 0 is sent as the value 0 with flag 0, not as a missing
            // value.
            if ((Original_Balance_CXC.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[121].Value = ((decimal)(Original_Balance_CXC.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_Balance_CXP.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[123].Value = ((decimal)(Original_Balance_CXP.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_Capital_Pendiente.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[125].Value = ((decimal)(Original_Capital_Pendiente.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            if ((Original_Interes_Pendiente.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[127].Value = ((decimal)(Original_Interes_Pendiente.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_Demora_Pendiente.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[129].Value = ((decimal)(Original_Demora_Pendiente.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_Otros_Pendiente.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[131].Value = ((decimal)(Original_Otros_Pendiente.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            // Latitude and Longitude are nullable decimals at 132–135 and are passed without any
            // range check, so values outside normal coordinate ranges reach the command unchanged.
            if ((Original_Latitude.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[133].Value = ((decimal)(Original_Latitude.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((Original_Longitude.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[135].Value = ((decimal)(Original_Longitude.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            // Cantidad_Cuota_Vencida and Dias_Atrazo are nullable ints at 136–139; negative
            // numbers are not rejected here.
            if ((Original_Cantidad_Cuota_Vencida.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[137].Value = ((int)(Original_Cantidad_Cuota_Vencida.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_Dias_Atrazo.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[139].Value = ((int)(Original_Dias_Atrazo.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            // The reference contact strings fill 140 through 145 as optional pairs.
            if ((Original_Referencia_Nombre == null)) {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[141].Value = ((string)(Original_Referencia_Nombre));
            }
            if ((Original_Referencia_Telefono == null)) {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[143].Value = ((string)(Original_Referencia_Telefono));
            }
            if ((Original_Referencia_Parentesco == null)) {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[145].Value = ((string)(Original_Referencia_Parentesco));
            }
            // Familiar_Direccion comes last in the argument list, so it is bound at 146–147, after
            // the reference fields, rather than next to the other relative fields at 84–89. Slot
            // positions follow the argument order, not the grouping of names.
            if ((Original_Familiar_Direccion == null)) {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[147].Value = ((string)(Original_Familiar_Direccion));
            }
            // All 148 parameter slots, 0 through 147, are filled at this point. The connection
            // state is captured before anything changes so that the finally block can restore it:
            // a caller that opened the connection keeps it open, and one that left it closed gets
            // it closed again.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
            // by equality; Open is called only when that bit is missing.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Open can throw, for example on a bad connection string or an unreachable server.
                // That call is outside the try, so the finally block does not run for it.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery runs the command once with the bound values and returns the
                // number of rows affected by a row-changing statement. Any database error
                // propagates to the caller after the finally block runs.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // The comparison is with Closed exactly, so the connection is closed only if this
                // method found it closed. This runs whether ExecuteNonQuery succeeded or threw.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // The count is returned unchanged, with no check for 0 or for more than one row;
            // callers decide what a 0 result means.
            return returnValue;
        }
    }
}
#pragma warning restore 1591
