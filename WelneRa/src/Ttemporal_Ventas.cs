/*
 * Holds one wide, flat record of auto-properties and carries no logic, so no member is derived
 * from another and any totals must be set by the code that fills it. Every member except the int
 * Unico is nullable. With lifted operators, arithmetic over these members yields null if any
 * operand is null; for example, Neto 100 plus a null Itbis gives null, not 100. Many decimal
 * members come in pairs with and without a _Us suffix, and the class keeps each pair independent.
 */
using System;
namespace WelneRa
{
    public class Ttemporal_Ventas
    {
       public int Unico { get; set; }
       public string? Identificadortemp { get; set; }
       /// <summary>
       /// long? here and in Ttemporal_Ventas_Detalles, so the two match directly. The int?
       /// Identificador_Id of the devolution and other-document classes widens to this type
       /// implicitly.
       /// </summary>
       public long? Identificador_Id { get; set; }
       public int? Empresa_Id { get; set; }
       public int? Oficina_Id { get; set; }
       public int? Caja_Id { get; set; }
       public int? Operacion { get; set; }
       public int? Numero { get; set; }
       public System.DateTime? Fecha { get; set; }
       public int? Tipo_Gastos_Dgii { get; set; }
       public int? Motivo_Id { get; set; }
       public int? Entidad_Id { get; set; }
       public string? Cedularnc { get; set; }
       public string? Nivel_Precio { get; set; }
       public string? Nombre { get; set; }
       public string? Direccion { get; set; }
       public string? Telefonos { get; set; }
       public string? Documento_No { get; set; }
       public System.DateTime? Documento_Fecha { get; set; }
       public int? Dias_Credito { get; set; }
       public System.DateTime? Fecha_Vencimiento { get; set; }
       public int? Tipo_Ncf { get; set; }
       public string? Ncf { get; set; }
       public decimal? Sub_Total { get; set; }
       public decimal? Descuento { get; set; }
       public decimal? Neto { get; set; }
       public decimal? Itbis { get; set; }
       /// <summary>
       /// Nothing here checks Monto against Neto plus Itbis, or against the split into
       /// Monto_Alcontado and Monto_Acredito.
       /// </summary>
       public decimal? Monto { get; set; }
       public string? Concepto { get; set; }
       public decimal? Monto_Alcontado { get; set; }
       public decimal? Monto_Acredito { get; set; }
       /// <summary>
       /// Esnulo and Esamortizado are three-state bool?, so null is distinct from false when
       /// filtering.
       /// </summary>
       public bool? Esnulo { get; set; }
       public string? Estatus_Id { get; set; }
       public string? Estatus { get; set; }
       public string? Proximo { get; set; }
       public int? Asiento_Id { get; set; }
       public bool? Esamortizado { get; set; }
       /// <summary>
       /// Prestamo_Id is a string? here but int? or long? in the loan classes, so joining on it
       /// needs a parse or a format step.
       /// </summary>
       public string? Prestamo_Id { get; set; }
       public string? Adicionado_Por { get; set; }
       public System.DateTime? Fecha_Adicionado { get; set; }
       public string? Modificado_Por { get; set; }
       public System.DateTime? Fecha_Modificado { get; set; }
       public int? Vendedor_Id { get; set; }
       /// <summary>
       /// The Enefectivo, Encheques, Entarjeta and Adevolver members are stored as given, and
       /// nothing here checks their sum against Monto.
       /// </summary>
       public decimal? Enefectivo { get; set; }
       public decimal? Encheques { get; set; }
       public decimal? Entarjeta { get; set; }
       public decimal? Adevolver { get; set; }
       public int? Apertura_Caja_No { get; set; }
       public int? Nota_Credito_No { get; set; }
       public decimal? Nota_Credito_Monto { get; set; }
       public decimal? Sub_Total_Us { get; set; }
       public decimal? Descuento_Us { get; set; }
       public decimal? Neto_Us { get; set; }
       public decimal? Monto_Us { get; set; }
       public decimal? Monto_Alcontado_Us { get; set; }
       public decimal? Monto_Acredito_Us { get; set; }
       public decimal? Enefectivo_Us { get; set; }
       public decimal? Encheques_Us { get; set; }
       public decimal? Entarjeta_Us { get; set; }
       public decimal? Adevolver_Us { get; set; }
       /// <summary>
       /// Stored only; nothing in the class multiplies it into the _Us members, so those stay as
       /// assigned even when this rate changes.
       /// </summary>
       public decimal? Tasa_Cambio_Us { get; set; }
       public decimal? Itbis_Us { get; set; }
       public int? Moneda_Id { get; set; }
       public string? Moneda { get; set; }
       public string? Vendedor_Nombre { get; set; }
       /// <summary>
       /// A long? here, while Ttemporal_Prestamos_Solicitud_Garantias types Documento_Id as a
       /// string?.
       /// </summary>
       public long? Documento_Id { get; set; }
       public decimal? Porcdescto { get; set; }
       public string? Smart_Uid { get; set; }
       public decimal? Latitude { get; set; }
       public decimal? Longitude { get; set; }
       public int? Tipo_Ingreso_Dgii { get; set; }
       public System.DateTime? Fecha_Retencion { get; set; }
       public decimal? Itbis_Retenido { get; set; }
       public decimal? Itbis_Percibido { get; set; }
       public decimal? Retencion_Renta { get; set; }
       public decimal? Isr_Percibido { get; set; }
       public decimal? Impuesto_Selectivo_Consumo { get; set; }
       public decimal? Otros_Impuestos { get; set; }
       public decimal? Propina_Legal { get; set; }
       public decimal? Enbonos { get; set; }
       public decimal? Enpermuta { get; set; }
       public decimal? Enotros { get; set; }
    }
}
