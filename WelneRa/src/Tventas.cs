/*
 * Maps one sale header row of the "ventas" table through data annotations: each public property
 * maps to one column, nullable value types allow NULL, and the class has no logic of its own. Peso
 * amounts, their dollar counterparts, means of payment, void data and DGII electronic-voucher
 * fields all sit on the same row. Related detail, devolution and component rows are separate
 * entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace WelneRa
{
    /// <summary>
    /// The [Table] attribute fixes the table name, so renaming the class does not move the mapping.
    /// By convention a column still takes its property's name, so renaming a property changes its
    /// column.
    /// </summary>
    [Table("ventas")]
    public class Tventas
    {
        /// <summary>
        /// [Key] makes Unico the primary key. Because it is a non-nullable int, a new object holds
        /// 0 until something assigns it.
        /// </summary>
        [Key]
        public int Unico { get; set; }  // PK principal de ventas

        public long Identificador_Id { get; set; }

        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public int? Caja_Id { get; set; }

        public int Operacion { get; set; }
        public int Numero { get; set; }
        public DateTime Fecha { get; set; }

        public int? Entidad_Id { get; set; }
        public string Cedularnc { get; set; }
        public string Nivel_Precio { get; set; }
        public string Nombre { get; set; }
        public string Direccion { get; set; }
        public string Telefonos { get; set; }
        public string Numero_De_Orden { get; set; }

        public int? Dias_Credito { get; set; }
        public DateTime? Fecha_Vencimiento { get; set; }

        /// <summary>
        /// These two have the shapes that ComprobanteElectronicoHelper takes (int? type, string
        /// series). There, a Tipo_Ncf from 31 to 47 that is in its name table wins; otherwise the
        /// two digits after "E" in the series are used. For example, null with "E320000000001"
        /// gives 32, "Factura de Consumo Electrónica". Likewise, 42 with an unparseable series
        /// stays 42 and gets the generic title.
        /// </summary>
        public int? Tipo_Ncf { get; set; }
        public string Ncf { get; set; }

        public decimal? Sub_Total { get; set; }
        public decimal? Descuento { get; set; }
        public decimal? Descuento_General { get; set; }
        public decimal? Neto { get; set; }
        public decimal? Itbis { get; set; }
        public decimal? Monto { get; set; }
        public string Concepto { get; set; }
        public decimal? Monto_Alcontado { get; set; }
        public decimal? Monto_Acredito { get; set; }

        public string Estatus_Id { get; set; }
        public string Estatus { get; set; }
        public string Proximo { get; set; }
        public int? Asiento_Id { get; set; }
        public bool? Esamortizado { get; set; }
        public string Prestamo_Id { get; set; }
        public string Adicionado_Por { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime with no initializer, so it holds DateTime.MinValue until
        /// it is assigned.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Vendedor_Id { get; set; }
        public decimal? Enefectivo { get; set; }
        public decimal? Entransferencia { get; set; }
        public decimal? Encheques { get; set; }
        public decimal? Entarjeta { get; set; }
        public decimal? Adevolver { get; set; }

        public int? Apertura_Caja_No { get; set; }
        /// <summary>
        /// Esnulo defaults to false, while every other void field is nullable and stays null on a
        /// sale that was never voided.
        /// </summary>
        public bool Esnulo { get; set; }
        public string Anulado_Por { get; set; }
        public DateTime? Fecha_Anulado { get; set; }
        public int? Motivo_Idanula { get; set; }
        public string Comentario_Anula { get; set; }

        public int? Nota_Credito_No { get; set; }
        public decimal? Nota_Credito_Monto { get; set; }

        public string Codigo_Cliente_Ant { get; set; }
        public string Codigo_Venta_Ant { get; set; }

        // Dólar
        public decimal? Sub_Total_Us { get; set; }
        public decimal? Descuento_Us { get; set; }
        public decimal? Neto_Us { get; set; }
        public decimal? Monto_Us { get; set; }
        public decimal? Monto_Alcontado_Us { get; set; }
        public decimal? Monto_Acredito_Us { get; set; }
        public decimal? Enefectivo_Us { get; set; }
        public decimal? Entransferencia_Us { get; set; }
        public decimal? Encheques_Us { get; set; }
        public decimal? Entarjeta_Us { get; set; }
        public decimal? Adevolver_Us { get; set; }
        /// <summary>
        /// The class computes nothing, so the dollar columns and this rate agree with the peso
        /// columns only as far as the code that writes them makes them agree.
        /// </summary>
        public decimal? Tasa_Cambio_Us { get; set; }
        public decimal? Itbis_Us { get; set; }

        public int? Moneda_Id { get; set; }
        public string Moneda { get; set; }

        public string Vendedor_Nombre { get; set; }
        public long? Asiento_Anula_Id { get; set; }
        public int? Tipo { get; set; }
        public long? Documento_Id { get; set; }
        public decimal? Porcdescto { get; set; }
        public decimal? Total_Costo { get; set; }
        /// <summary>
        /// The explicit null initializer gives the same value a string property would have anyway.
        /// </summary>
        public string Smart_Uid { get; set; } = null;
        public int? Asiento_Costo_Id { get; set; }

        // E-CF DGII
        public DateTime? Ncf_Valido_Hasta { get; set; }
        /// <summary>
        /// Every DGII tax field is nullable, so a row may carry none, some or all of the
        /// withholdings, perceived taxes, selective tax, other taxes and legal tip.
        /// </summary>
        public int? Tipo_Ingreso_Dgii { get; set; }
        public DateTime? Fecha_Retencion { get; set; }
        public decimal? Itbis_Retenido { get; set; }
        public decimal? Itbis_Percibido { get; set; }
        public decimal? Retencion_Renta { get; set; }
        public decimal? Isr_Percibido { get; set; }
        public decimal? Impuesto_Selectivo_Consumo { get; set; }
        public decimal? Otros_Impuestos { get; set; }
        public decimal? Propina_Legal { get; set; }

        // Medios de pago adicionales
        public decimal? Enbonos { get; set; }
        /// <summary>
        /// These extra means of payment are nullable decimals like Enefectivo, Entransferencia,
        /// Encheques and Entarjeta, so an unused method can be null rather than 0.
        /// </summary>
        public decimal? Enpermuta { get; set; }
        public decimal? Enotros { get; set; }

        /// <summary>
        /// EsAperturarCaso is a plain bool that defaults to false, unlike the three-state
        /// Esamortizado.
        /// </summary>
        public bool EsAperturarCaso { get; set; }
        public string Comentario { get; set; }
    }
}
