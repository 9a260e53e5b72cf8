/*
 * Gives typed access to one row of the TTEMPORAL_NOMINAS_DETALLE table inside the DSData data set.
 * Property getters read a cell through the DataRow indexer and unbox it to a CLR type, and setters
 * write the value back through the same indexer. Value-typed properties cannot hold null, so the
 * nullable columns come with an IsXNull test that reads DBNull state without casting, and a
 * SetXNull writer that stores DBNull. A caller reading a column that may be empty must call
 * IsXNull first, because reading a DBNull cell throws StrongTypingException rather than returning
 * a default. Every member reaches its column through the column objects exposed by the row's
 * tableTTEMPORAL_NOMINAS_DETALLE field, so the row and its table share one schema.
 */
using System;
using System.Data;

namespace ReportesPrueba
{
    public partial class DSData : DataSet
    {
        public partial class TTEMPORAL_NOMINAS_DETALLERow : DataRow
        {
            /// <summary>
            /// Typed DateTime view of the Fecha_Modificado column. IsFecha_ModificadoNull tests its
            /// empty state and SetFecha_ModificadoNull clears it, both near the end of the class.
            /// </summary>
            public System.DateTime Fecha_Modificado
            {
                get
                {
                    // Unboxing DBNull.Value to DateTime throws InvalidCastException. The catch
                    // wraps it in StrongTypingException with the Spanish message naming the column
                    // and table, and keeps the cast error as the inner exception. So a row whose
                    // Fecha_Modificado is empty throws on read instead of yielding
                    // DateTime.MinValue.
                    try { return ((System.DateTime)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_ModificadoColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'Fecha_Modificado' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                // Writing through the DataRow indexer raises the table's column-change events and
                // can move an Unchanged row to Modified. The parameter is a non-nullable DateTime,
                // so this setter can never store an empty value; SetFecha_ModificadoNull is the
                // only way to do that here.
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_ModificadoColumn] = value; }
            }

            /// <summary>
            /// Reads the column reached through Provicion_RegaliaColumn. This is a separate column
            /// object from Provision_RegaliaColumn, which IsProvision_RegaliaNull and
            /// SetProvision_RegaliaNull use. Each accessor follows its spelling exactly as written,
            /// so the two must not be interchanged.
            /// </summary>
            public decimal Provicion_Regalia
            {
                get
                {
                    // Decimal unboxing needs the stored object to be exactly a decimal. A cell
                    // holding 1250.50m returns 1250.50, while DBNull ends in the
                    // StrongTypingException below.
                    try { return ((decimal)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.Provicion_RegaliaColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'Provicion_Regalia' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                // Assigning 0m stores a real zero, which IsProvicion_RegaliaNull reports as not
                // null. Zero and empty stay distinguishable only because clearing goes through
                // DBNull.
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Provicion_RegaliaColumn] = value; }
            }

            /// <summary>
            /// Same read and write pattern as Provicion_Regalia. Reading an empty Total_Descuento
            /// cell throws StrongTypingException, so code that can meet DBNull here should test the
            /// cell first with the base DataRow.IsNull and Total_DescuentoColumn.
            /// </summary>
            public decimal Total_Descuento
            {
                get
                {
                    try { return ((decimal)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.Total_DescuentoColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'Total_Descuento' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Total_DescuentoColumn] = value; }
            }

            /// <summary>
            /// Decimal accessor for Acumulado. It has the same DBNull-to-StrongTypingException
            /// behaviour on read, and its setter cannot store an empty value.
            /// </summary>
            public decimal Acumulado
            {
                get
                {
                    try { return ((decimal)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.AcumuladoColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'Acumulado' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.AcumuladoColumn] = value; }
            }

            /// <summary>
            /// Decimal accessor for Pendiente, following the same pattern as the other decimal
            /// properties.
            /// </summary>
            public decimal Pendiente
            {
                get
                {
                    try { return ((decimal)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.PendienteColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'Pendiente' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.PendienteColumn] = value; }
            }

            /// <summary>
            /// Integer accessor for QuincenasRest. It is the only int-typed property in this part
            /// of the class.
            /// </summary>
            public int QuincenasRest
            {
                get
                {
                    // Unboxing to int needs a boxed Int32 in the cell; the DataTable converts
                    // assigned values to the column's DataType. A cell holding 3 returns 3, and an
                    // empty cell throws StrongTypingException rather than returning 0.
                    try { return ((int)(this[this.tableTTEMPORAL_NOMINAS_DETALLE.QuincenasRestColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("El valor de la columna 'QuincenasRest' de la tabla 'TTEMPORAL_NOMINAS_DETALLE' es DBNull.", e); }
                }
                set { this[this.tableTTEMPORAL_NOMINAS_DETALLE.QuincenasRestColumn] = value; }
            }

            /// <summary>
            /// DataRow.IsNull reports whether the cell holds DBNull without casting it, so it never
            /// throws StrongTypingException. That makes it the check to run before reading any
            /// typed property.
            /// </summary>
            public bool IsNomina_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Nomina_IdColumn); }
            /// <summary>
            /// System.Convert.DBNull is DBNull.Value. Storing it goes through the indexer like any
            /// setter, so it raises the same change events, and it throws NoNullAllowedException if
            /// the column's AllowDBNull is false.
            /// </summary>
            public void SetNomina_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Nomina_IdColumn] = System.Convert.DBNull; }

            public bool IsFechaNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.FechaColumn); }
            public void SetFechaNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.FechaColumn] = System.Convert.DBNull; }

            public bool IsEmpresa_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Empresa_IdColumn); }
            public void SetEmpresa_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Empresa_IdColumn] = System.Convert.DBNull; }

            public bool IsOficina_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Oficina_IdColumn); }
            public void SetOficina_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Oficina_IdColumn] = System.Convert.DBNull; }

            /// <summary>
            /// Mes and Quincena get only the null test and the null writer here; their typed
            /// getters are not part of this file.
            /// </summary>
            public bool IsMesNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.MesColumn); }
            public void SetMesNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.MesColumn] = System.Convert.DBNull; }

            public bool IsQuincenaNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.QuincenaColumn); }
            public void SetQuincenaNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.QuincenaColumn] = System.Convert.DBNull; }

            /// <summary>
            /// Empleado_Id, CedulaRNC and Nombre each get an independent pair. Clearing one leaves
            /// the others untouched.
            /// </summary>
            public bool IsEmpleado_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Empleado_IdColumn); }
            public void SetEmpleado_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Empleado_IdColumn] = System.Convert.DBNull; }

            public bool IsCedulaRNCNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.CedulaRNCColumn); }
            public void SetCedulaRNCNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.CedulaRNCColumn] = System.Convert.DBNull; }

            public bool IsNombreNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.NombreColumn); }
            public void SetNombreNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.NombreColumn] = System.Convert.DBNull; }

            public bool IsDepartamento_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Departamento_IdColumn); }
            public void SetDepartamento_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Departamento_IdColumn] = System.Convert.DBNull; }

            public bool IsCargo_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Cargo_IdColumn); }
            public void SetCargo_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Cargo_IdColumn] = System.Convert.DBNull; }

            public bool IsEsAdministrativoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.EsAdministrativoColumn); }
            public void SetEsAdministrativoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.EsAdministrativoColumn] = System.Convert.DBNull; }

            public bool IsSupervisor_IdNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Supervisor_IdColumn); }
            public void SetSupervisor_IdNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Supervisor_IdColumn] = System.Convert.DBNull; }

            public bool IsSalarioNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.SalarioColumn); }
            public void SetSalarioNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.SalarioColumn] = System.Convert.DBNull; }

            public bool IsSalario_QuincenaNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Salario_QuincenaColumn); }
            public void SetSalario_QuincenaNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Salario_QuincenaColumn] = System.Convert.DBNull; }

            public bool IsMonto_BrutoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Monto_BrutoColumn); }
            public void SetMonto_BrutoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Monto_BrutoColumn] = System.Convert.DBNull; }

            /// <summary>
            /// The D_ columns, from D_AFP to D_Otros, each have their own test and writer with the
            /// same body. Clearing one never clears another.
            /// </summary>
            public bool IsD_AFPNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_AFPColumn); }
            public void SetD_AFPNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_AFPColumn] = System.Convert.DBNull; }

            public bool IsD_ARSNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_ARSColumn); }
            public void SetD_ARSNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_ARSColumn] = System.Convert.DBNull; }

            public bool IsD_ARLNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_ARLColumn); }
            public void SetD_ARLNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_ARLColumn] = System.Convert.DBNull; }

            public bool IsD_ISRNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_ISRColumn); }
            public void SetD_ISRNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_ISRColumn] = System.Convert.DBNull; }

            public bool IsD_Seguro_DepNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_Seguro_DepColumn); }
            public void SetD_Seguro_DepNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_Seguro_DepColumn] = System.Convert.DBNull; }

            public bool IsD_PrestamoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_PrestamoColumn); }
            public void SetD_PrestamoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_PrestamoColumn] = System.Convert.DBNull; }

            public bool IsD_OtrosNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.D_OtrosColumn); }
            public void SetD_OtrosNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.D_OtrosColumn] = System.Convert.DBNull; }

            /// <summary>
            /// Monto_APagar is cleared on its own. Setting it to DBNull does not touch Monto_Bruto
            /// or any D_ column, and nothing in this class recomputes one value from the others.
            /// </summary>
            public bool IsMonto_APagarNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Monto_APagarColumn); }
            public void SetMonto_APagarNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Monto_APagarColumn] = System.Convert.DBNull; }

            /// <summary>
            /// This pair uses Provision_RegaliaColumn, not the Provicion_RegaliaColumn behind the
            /// Provicion_Regalia property.
            /// </summary>
            public bool IsProvision_RegaliaNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Provision_RegaliaColumn); }
            public void SetProvision_RegaliaNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Provision_RegaliaColumn] = System.Convert.DBNull; }

            /// <summary>
            /// The E_ columns, from E_AFP to E_INFOTEP, follow the same pair pattern as the D_
            /// group.
            /// </summary>
            public bool IsE_AFPNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.E_AFPColumn); }
            public void SetE_AFPNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.E_AFPColumn] = System.Convert.DBNull; }

            public bool IsE_ARSNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.E_ARSColumn); }
            public void SetE_ARSNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.E_ARSColumn] = System.Convert.DBNull; }

            public bool IsE_ARLNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.E_ARLColumn); }
            public void SetE_ARLNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.E_ARLColumn] = System.Convert.DBNull; }

            public bool IsE_INFOTEPNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.E_INFOTEPColumn); }
            public void SetE_INFOTEPNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.E_INFOTEPColumn] = System.Convert.DBNull; }

            public bool IsComentarioNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.ComentarioColumn); }
            public void SetComentarioNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.ComentarioColumn] = System.Convert.DBNull; }

            public bool IsForma_PagoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Forma_PagoColumn); }
            public void SetForma_PagoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Forma_PagoColumn] = System.Convert.DBNull; }

            public bool IsCuenta_Banco_DestinoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Cuenta_Banco_DestinoColumn); }
            public void SetCuenta_Banco_DestinoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Cuenta_Banco_DestinoColumn] = System.Convert.DBNull; }

            /// <summary>
            /// The approval, creation and modification pairs, from Aprobado_Por to
            /// Fecha_Modificado, only mark cells empty. No code here fills in dates or names when a
            /// row changes.
            /// </summary>
            public bool IsAprobado_PorNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Aprobado_PorColumn); }
            public void SetAprobado_PorNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Aprobado_PorColumn] = System.Convert.DBNull; }

            public bool IsFecha_AprobadoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_AprobadoColumn); }
            public void SetFecha_AprobadoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_AprobadoColumn] = System.Convert.DBNull; }

            public bool IsAdicionado_PorNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Adicionado_PorColumn); }
            public void SetAdicionado_PorNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Adicionado_PorColumn] = System.Convert.DBNull; }

            public bool IsFecha_AdicionadoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_AdicionadoColumn); }
            public void SetFecha_AdicionadoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_AdicionadoColumn] = System.Convert.DBNull; }

            public bool IsModificado_PorNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Modificado_PorColumn); }
            public void SetModificado_PorNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Modificado_PorColumn] = System.Convert.DBNull; }

            /// <summary>
            /// Guard for the Fecha_Modificado getter above. A caller writes
            /// IsFecha_ModificadoNull() ? fallback : Fecha_Modificado to avoid the
            /// StrongTypingException on an empty cell.
            /// </summary>
            public bool IsFecha_ModificadoNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_ModificadoColumn); }
            public void SetFecha_ModificadoNull() { this[this.tableTTEMPORAL_NOMINAS_DETALLE.Fecha_ModificadoColumn] = System.Convert.DBNull; }

            /// <summary>
            /// Guard for the Provicion_Regalia getter. Because it calls IsNull on the same
            /// Provicion_RegaliaColumn, a true result means reading the property would throw.
            /// </summary>
            public bool IsProvicion_RegaliaNull() { return this.IsNull(this.tableTTEMPORAL_NOMINAS_DETALLE.Provicion_RegaliaColumn); }
        }
    }
}
