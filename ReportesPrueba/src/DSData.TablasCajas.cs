using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ReportesPrueba
{
    public partial class DSData : DataSet
    {
        public partial class TCAJAS_CHICAS_TRANSDataTable : TypedTableBase<TCAJAS_CHICAS_TRANSRow>
        {
            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass()
            {
                columnUnico = new DataColumn("Unico", typeof(int), null, MappingType.Element);
                Columns.Add(columnUnico);
                columnFecha = new DataColumn("Fecha", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnFecha);
                columnCaja_Chica_Id = new DataColumn("Caja_Chica_Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnCaja_Chica_Id);
                columnConcepto_Id = new DataColumn("Concepto_Id", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnConcepto_Id);
                columnConcepto = new DataColumn("Concepto", typeof(string), null, MappingType.Element);
                Columns.Add(columnConcepto);
                columnCedulaRNC = new DataColumn("CedulaRNC", typeof(string), null, MappingType.Element);
                Columns.Add(columnCedulaRNC);
                columnANombre = new DataColumn("ANombre", typeof(string), null, MappingType.Element);
                Columns.Add(columnANombre);
                columnDebito = new DataColumn("Debito", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnDebito);
                columnCredito = new DataColumn("Credito", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCredito);
                columnTipo_NCF = new DataColumn("Tipo_NCF", typeof(int), null, MappingType.Element);
                Columns.Add(columnTipo_NCF);
                columnNumero_NCF = new DataColumn("Numero_NCF", typeof(string), null, MappingType.Element);
                Columns.Add(columnNumero_NCF);
                columnMonto_NCF = new DataColumn("Monto_NCF", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMonto_NCF);
                columnItbis = new DataColumn("Itbis", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnItbis);
                columnComentario = new DataColumn("Comentario", typeof(string), null, MappingType.Element);
                Columns.Add(columnComentario);
                columnEstatus_Id = new DataColumn("Estatus_Id", typeof(string), null, MappingType.Element);
                Columns.Add(columnEstatus_Id);
                columnEstatus = new DataColumn("Estatus", typeof(string), null, MappingType.Element);
                Columns.Add(columnEstatus);
                columnEsSistema = new DataColumn("EsSistema", typeof(bool), null, MappingType.Element);
                Columns.Add(columnEsSistema);
                columnEsNulo = new DataColumn("EsNulo", typeof(bool), null, MappingType.Element);
                Columns.Add(columnEsNulo);
                columnAsiento_Id = new DataColumn("Asiento_Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnAsiento_Id);
                columnAdicionado_Por = new DataColumn("Adicionado_Por", typeof(string), null, MappingType.Element);
                Columns.Add(columnAdicionado_Por);
                columnFecha_Adicionado = new DataColumn("Fecha_Adicionado", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnFecha_Adicionado);
                columnModificado_Por = new DataColumn("Modificado_Por", typeof(string), null, MappingType.Element);
                Columns.Add(columnModificado_Por);
                columnFecha_Modificado = new DataColumn("Fecha_Modificado", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnFecha_Modificado);
                columnEmpresa_Id = new DataColumn("Empresa_Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnEmpresa_Id);
                columnUnico.AutoIncrement = true;
                columnUnico.AutoIncrementSeed = -1;
                columnUnico.AutoIncrementStep = -1;
                columnUnico.AllowDBNull = false;
                columnUnico.ReadOnly = true;
                columnFecha.AllowDBNull = false;
                columnCaja_Chica_Id.AllowDBNull = false;
                columnConcepto_Id.AllowDBNull = false;
                columnConcepto.AllowDBNull = false;
                columnConcepto.MaxLength = 150;
                columnCedulaRNC.MaxLength = 15;
                columnANombre.MaxLength = 150;
                columnDebito.AllowDBNull = false;
                columnCredito.AllowDBNull = false;
                columnNumero_NCF.MaxLength = 20;
                columnComentario.MaxLength = 150;
                columnEstatus_Id.AllowDBNull = false;
                columnEstatus_Id.MaxLength = 1;
                columnEstatus.MaxLength = 50;
                columnEsSistema.AllowDBNull = false;
                columnEsNulo.AllowDBNull = false;
                columnAdicionado_Por.AllowDBNull = false;
                columnAdicionado_Por.MaxLength = 50;
                columnFecha_Adicionado.AllowDBNull = false;
                columnModificado_Por.MaxLength = 50;
                columnEmpresa_Id.AllowDBNull = false;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_CHICAS_TRANSRow NewTCAJAS_CHICAS_TRANSRow()
            {
                return (TCAJAS_CHICAS_TRANSRow)NewRow();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TCAJAS_CHICAS_TRANSRow(builder);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override Type GetRowType()
            {
                return typeof(TCAJAS_CHICAS_TRANSRow);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                TCAJAS_CHICAS_TRANSRowChanged?.Invoke(this, new TCAJAS_CHICAS_TRANSRowChangeEvent((TCAJAS_CHICAS_TRANSRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                TCAJAS_CHICAS_TRANSRowChanging?.Invoke(this, new TCAJAS_CHICAS_TRANSRowChangeEvent((TCAJAS_CHICAS_TRANSRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                TCAJAS_CHICAS_TRANSRowDeleted?.Invoke(this, new TCAJAS_CHICAS_TRANSRowChangeEvent((TCAJAS_CHICAS_TRANSRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                TCAJAS_CHICAS_TRANSRowDeleting?.Invoke(this, new TCAJAS_CHICAS_TRANSRowChangeEvent((TCAJAS_CHICAS_TRANSRow)e.Row, e.Action));
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveTCAJAS_CHICAS_TRANSRow(TCAJAS_CHICAS_TRANSRow row)
            {
                Rows.Remove(row);
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                var type = new XmlSchemaComplexType();
                var sequence = new XmlSchemaSequence();
                var ds = new DSData();

                var anySchema = new XmlSchemaAny
                {
                    Namespace = "http://www.w3.org/2001/XMLSchema",
                    MinOccurs = 0m,
                    MaxOccurs = decimal.MaxValue,
                    ProcessContents = XmlSchemaContentProcessing.Lax
                };
                sequence.Items.Add(anySchema);

                var anyDiffgram = new XmlSchemaAny
                {
                    Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1",
                    MinOccurs = 1m,
                    ProcessContents = XmlSchemaContentProcessing.Lax
                };
                sequence.Items.Add(anyDiffgram);

                type.Attributes.Add(new XmlSchemaAttribute { Name = "namespace", FixedValue = ds.Namespace });
                type.Attributes.Add(new XmlSchemaAttribute { Name = "tableTypeName", FixedValue = "TCAJAS_CHICAS_TRANSDataTable" });
                type.Particle = sequence;

                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    using (var ownStream = new MemoryStream())
                    using (var otherStream = new MemoryStream())
                    {
                        dsSchema.Write(ownStream);
                        foreach (XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace))
                        {
                            otherStream.SetLength(0);
                            schema.Write(otherStream);
                            if (ownStream.Length != otherStream.Length)
                                continue;

                            ownStream.Position = 0;
                            otherStream.Position = 0;
                            while (ownStream.Position != ownStream.Length && ownStream.ReadByte() == otherStream.ReadByte())
                            {
                            }
                            if (ownStream.Position == ownStream.Length)
                                return type;
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class TCAJAS_RECIBOSDataTable : TypedTableBase<TCAJAS_RECIBOSRow>
        {
            private DataColumn columnUnico;
            private DataColumn columnRecibo_Id;
            private DataColumn columnEmpresa_Id;
            private DataColumn columnOficina_Id;
            private DataColumn columnCaja_Id;
            private DataColumn columnTipo_Trans;
            private DataColumn columnFecha;
            private DataColumn columnConcepto;
            private DataColumn columnOrigen;
            private DataColumn columnDocumento_Id;
            private DataColumn columnEntidad_Id;
            private DataColumn columnCedulaRNC;
            private DataColumn columnNombre;
            private DataColumn columnTipo_NCF;
            private DataColumn columnNCF;
            private DataColumn columnCapital_PAnterior;
            private DataColumn columnMonto;
            private DataColumn columnCapital;
            private DataColumn columnInteres;
            private DataColumn columnDemora;
            private DataColumn columnOtros;
            private DataColumn columnCapital_PFinal;
            private DataColumn columnEn_Efectivo;
            private DataColumn columnEn_Transferencia;
            private DataColumn columnEn_Cheques;
            private DataColumn columnEn_Tarjetas;
            private DataColumn columnEn_Otros;
            private DataColumn columnNota_No;
            private DataColumn columnADevolver;
            private DataColumn columnAsiento_Id;
            private DataColumn columnAdicionado_Por;
            private DataColumn columnFecha_Adicionado;
            private DataColumn columnModificado_Por;
            private DataColumn columnFecha_Modificado;
            private DataColumn columnApertura_Caja_No;
            private DataColumn columnTipo;
            private DataColumn columnEsNulo;
            private DataColumn columnAnulado_Por;
            private DataColumn columnFecha_Anulado;
            private DataColumn columnMotivo_IdAnula;
            private DataColumn columnComentario_Anula;
            private DataColumn columnForma_Cobro;
            private DataColumn columnNota_Credito_No;
            private DataColumn columnNota_Credito_Monto;
            private DataColumn columnFactura_No;
            private DataColumn columnAsiento_Anula_Id;
            private DataColumn columnSmart_UID;
            private DataColumn columnLatitude;
            private DataColumn columnLongitude;
            private DataColumn columnNCF_Valido_Hasta;
            private DataColumn columnTipo_Ingreso_DGII;
            private DataColumn columnFecha_Retencion;
            private DataColumn columnItbis_Retenido;
            private DataColumn columnItbis_Percibido;
            private DataColumn columnRetencion_Renta;
            private DataColumn columnISR_Percibido;
            private DataColumn columnImpuesto_Selectivo_Consumo;
            private DataColumn columnOtros_Impuestos;
            private DataColumn columnPropina_Legal;
            private DataColumn columnEnBonos;
            private DataColumn columnEnPermuta;
            private DataColumn columnEnOtros;

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public TCAJAS_RECIBOSDataTable()
            {
                TableName = "TCAJAS_RECIBOS";
                BeginInit();
                InitClass();
                EndInit();
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal TCAJAS_RECIBOSDataTable(DataTable table)
            {
                TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                    CaseSensitive = table.CaseSensitive;
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                    Locale = table.Locale;
                if (table.Namespace != table.DataSet.Namespace)
                    Namespace = table.Namespace;
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode]
            [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            [Obsolete("This API supports obsolete formatter-based serialization. It should not be called or extended by application code.", DiagnosticId = "SYSLIB0051")]
            protected TCAJAS_RECIBOSDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            [DebuggerNonUserCode]
            public DataColumn UnicoColumn
            {
                get { return columnUnico; }
            }

            [DebuggerNonUserCode]
            public DataColumn Recibo_IdColumn
            {
                get { return columnRecibo_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Empresa_IdColumn
            {
                get { return columnEmpresa_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Oficina_IdColumn
            {
                get { return columnOficina_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Caja_IdColumn
            {
                get { return columnCaja_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Tipo_TransColumn
            {
                get { return columnTipo_Trans; }
            }

            [DebuggerNonUserCode]
            public DataColumn FechaColumn
            {
                get { return columnFecha; }
            }

            [DebuggerNonUserCode]
            public DataColumn ConceptoColumn
            {
                get { return columnConcepto; }
            }

            [DebuggerNonUserCode]
            public DataColumn OrigenColumn
            {
                get { return columnOrigen; }
            }

            [DebuggerNonUserCode]
            public DataColumn Documento_IdColumn
            {
                get { return columnDocumento_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Entidad_IdColumn
            {
                get { return columnEntidad_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn CedulaRNCColumn
            {
                get { return columnCedulaRNC; }
            }

            [DebuggerNonUserCode]
            public DataColumn NombreColumn
            {
                get { return columnNombre; }
            }

            [DebuggerNonUserCode]
            public DataColumn Tipo_NCFColumn
            {
                get { return columnTipo_NCF; }
            }

            [DebuggerNonUserCode]
            public DataColumn NCFColumn
            {
                get { return columnNCF; }
            }

            [DebuggerNonUserCode]
            public DataColumn Capital_PAnteriorColumn
            {
                get { return columnCapital_PAnterior; }
            }

            [DebuggerNonUserCode]
            public DataColumn MontoColumn
            {
                get { return columnMonto; }
            }

            [DebuggerNonUserCode]
            public DataColumn CapitalColumn
            {
                get { return columnCapital; }
            }

            [DebuggerNonUserCode]
            public DataColumn InteresColumn
            {
                get { return columnInteres; }
            }

            [DebuggerNonUserCode]
            public DataColumn DemoraColumn
            {
                get { return columnDemora; }
            }

            [DebuggerNonUserCode]
            public DataColumn OtrosColumn
            {
                get { return columnOtros; }
            }

            [DebuggerNonUserCode]
            public DataColumn Capital_PFinalColumn
            {
                get { return columnCapital_PFinal; }
            }

            [DebuggerNonUserCode]
            public DataColumn En_EfectivoColumn
            {
                get { return columnEn_Efectivo; }
            }

            [DebuggerNonUserCode]
            public DataColumn En_TransferenciaColumn
            {
                get { return columnEn_Transferencia; }
            }

            [DebuggerNonUserCode]
            public DataColumn En_ChequesColumn
            {
                get { return columnEn_Cheques; }
            }

            [DebuggerNonUserCode]
            public DataColumn En_TarjetasColumn
            {
                get { return columnEn_Tarjetas; }
            }

            [DebuggerNonUserCode]
            public DataColumn En_OtrosColumn
            {
                get { return columnEn_Otros; }
            }

            [DebuggerNonUserCode]
            public DataColumn Nota_NoColumn
            {
                get { return columnNota_No; }
            }

            [DebuggerNonUserCode]
            public DataColumn ADevolverColumn
            {
                get { return columnADevolver; }
            }

            [DebuggerNonUserCode]
            public DataColumn Asiento_IdColumn
            {
                get { return columnAsiento_Id; }
            }

            [DebuggerNonUserCode]
            public DataColumn Adicionado_PorColumn
            {
                get { return columnAdicionado_Por; }
            }

            [DebuggerNonUserCode]
            public DataColumn Fecha_AdicionadoColumn
            {
                get { return columnFecha_Adicionado; }
            }

            [DebuggerNonUserCode]
            public DataColumn Modificado_PorColumn
            {
                get { return columnModificado_Por; }
            }

            [DebuggerNonUserCode]
            public DataColumn Fecha_ModificadoColumn
            {
                get { return columnFecha_Modificado; }
            }

            [DebuggerNonUserCode]
            public DataColumn Apertura_Caja_NoColumn
            {
                get { return columnApertura_Caja_No; }
            }

            [DebuggerNonUserCode]
            public DataColumn TipoColumn
            {
                get { return columnTipo; }
            }

            [DebuggerNonUserCode]
            public DataColumn EsNuloColumn
            {
                get { return columnEsNulo; }
            }

            [DebuggerNonUserCode]
            public DataColumn Anulado_PorColumn
            {
                get { return columnAnulado_Por; }
            }

            [DebuggerNonUserCode]
            public DataColumn Fecha_AnuladoColumn
            {
                get { return columnFecha_Anulado; }
            }

            [DebuggerNonUserCode]
            public DataColumn Motivo_IdAnulaColumn
            {
                get { return columnMotivo_IdAnula; }
            }

            [DebuggerNonUserCode]
            public DataColumn Comentario_AnulaColumn
            {
                get { return columnComentario_Anula; }
            }

            [DebuggerNonUserCode]
            public DataColumn Forma_CobroColumn
            {
                get { return columnForma_Cobro; }
            }

            [DebuggerNonUserCode]
            public DataColumn Nota_Credito_NoColumn
            {
                get { return columnNota_Credito_No; }
            }
        }
    }
}
