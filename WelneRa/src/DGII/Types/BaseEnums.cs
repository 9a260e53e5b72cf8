/*
 * Defines the enumerations that XmlSerializer uses to turn document fields into fixed code strings
 * and back. Each member's XmlEnum text, not its C# name or number, is what appears in the XML, and
 * reading XML only succeeds when the text matches one of these strings exactly. The numeric
 * backing values sometimes equal the codes and sometimes are just positions, so code should rely
 * on the XML text, not on casts.
 */
namespace WelneRa.DGII.Types;

using System.Xml.Serialization;

[XmlType("VersionType")]
public enum VersionType
{
    /// <summary>
    /// The only version: the number 1 serializes as the text "1.0".
    /// </summary>
    [XmlEnum("1.0")] _1_0 = 1,
}

/// <summary>
/// Backing numbers equal the document codes, so (TipoeCFType)31 is FacturaCreditoFiscalElectronica.
/// The codes skip 35 to 40 and 42.
/// </summary>
public enum TipoeCFType
{
    [XmlEnum("31")] FacturaCreditoFiscalElectronica = 31,
    [XmlEnum("32")] FacturaConsumoElectronica = 32,
    [XmlEnum("33")] NotaDebitoElectronica = 33,
    [XmlEnum("34")] NotaCreditoElectronica = 34,
    [XmlEnum("41")] ComprasElectronico = 41,
    [XmlEnum("43")] GastosMenoresElectronico = 43,
    [XmlEnum("44")] RegimenesEspecialesElectronico = 44,
    [XmlEnum("45")] GubernamentalElectronico = 45,
    [XmlEnum("46")] ComprobanteExportacionesElectronico = 46,
    [XmlEnum("47")] ComprobantePagosExteriorElectronico = 47,
}

[XmlType("ViaTransporteType")]
public enum ViaTransporteType
{
    /// <summary>
    /// The text has a leading zero: Maritimo (2) writes "02", and reading "2" fails because it does
    /// not match "02".
    /// </summary>
    [XmlEnum("01")] Terrestre = 1,
    [XmlEnum("02")] Maritimo = 2,
    [XmlEnum("03")] Aerea = 3,
}

public enum TipoIngresosValidationType
{
    /// <summary>
    /// These use two-digit codes with a leading zero, like ViaTransporteType. The numeric value is
    /// the code without padding.
    /// </summary>
    [XmlEnum("01")] IngresosPorOperacionesNoFinancieros = 1,
    [XmlEnum("02")] IngresosFinancieros = 2,
    [XmlEnum("03")] IngresosExtraordinarios = 3,
    [XmlEnum("04")] IngresosPorArrendamientos = 4,
    [XmlEnum("05")] IngresosPorVentaDeActivoDepreciable = 5,
    [XmlEnum("06")] OtrosIngresos = 6,
}

public enum TipoPagoType
{
    /// <summary>
    /// These are single-digit codes with no padding, unlike the two-digit enums above.
    /// </summary>
    [XmlEnum("1")] Contado = 1,
    [XmlEnum("2")] Credito = 2,
    [XmlEnum("3")] Gratuito = 3,
}

public enum TipoMonedaType
{
    /// <summary>
    /// Numbering starts at 0 and follows list order, so an unset field defaults to BRL. The numbers
    /// are not currency codes.
    /// </summary>
    [XmlEnum("BRL")] BRL = 0,
    [XmlEnum("CAD")] CAD = 1,
    [XmlEnum("CHF")] CHF = 2,
    [XmlEnum("CHY")] CHY = 3,
    [XmlEnum("XDR")] XDR = 4,
    [XmlEnum("DKK")] DKK = 5,
    [XmlEnum("EUR")] EUR = 6,
    [XmlEnum("GBP")] GBP = 7,
    [XmlEnum("JPY")] JPY = 8,
    [XmlEnum("NOK")] NOK = 9,
    [XmlEnum("SCP")] SCP = 10,
    [XmlEnum("SEK")] SEK = 11,
    [XmlEnum("USD")] USD = 12,
    [XmlEnum("VEF")] VEF = 13,
    [XmlEnum("HTG")] HTG = 14,
    [XmlEnum("MXN")] MXN = 15,
}

public enum UnidadMedidaType
{
    /// <summary>
    /// The text is the backing number written without padding, from "1" to "62". 0 has no mapping.
    /// </summary>
    [XmlEnum("1")] BARR = 1,
    [XmlEnum("2")] BOL = 2,
    [XmlEnum("3")] BOT = 3,
    [XmlEnum("4")] BULTO = 4,
    [XmlEnum("5")] BOTELLA = 5,
    [XmlEnum("6")] CAJ = 6,
    [XmlEnum("7")] CAJETILLA = 7,
    [XmlEnum("8")] CM = 8,
    [XmlEnum("9")] CIL = 9,
    [XmlEnum("10")] CONJ = 10,
    [XmlEnum("11")] CONT = 11,
    [XmlEnum("12")] DIA = 12,
    [XmlEnum("13")] DOC = 13,
    [XmlEnum("14")] FARD = 14,
    [XmlEnum("15")] GL = 15,
    [XmlEnum("16")] GRAD = 16,
    [XmlEnum("17")] GR = 17,
    [XmlEnum("18")] GRAN = 18,
    [XmlEnum("19")] HOR = 19,
    [XmlEnum("20")] HUAC = 20,
    [XmlEnum("21")] KG = 21,
    [XmlEnum("22")] KWH = 22,
    [XmlEnum("23")] LB = 23,
    [XmlEnum("24")] LITRO = 24,
    [XmlEnum("25")] LOT = 25,
    [XmlEnum("26")] M = 26,
    [XmlEnum("27")] M2 = 27,
    [XmlEnum("28")] M3 = 28,
    [XmlEnum("29")] MMBTU = 29,
    [XmlEnum("30")] MIN = 30,
    [XmlEnum("31")] PAQ = 31,
    [XmlEnum("32")] PAR = 32,
    [XmlEnum("33")] PIE = 33,
    [XmlEnum("34")] PZA = 34,
    [XmlEnum("35")] ROL = 35,
    [XmlEnum("36")] SOBR = 36,
    [XmlEnum("37")] SEG = 37,
    [XmlEnum("38")] TANQUE = 38,
    [XmlEnum("39")] TONE = 39,
    [XmlEnum("40")] TUB = 40,
    [XmlEnum("41")] YD = 41,
    [XmlEnum("42")] YD2 = 42,
    [XmlEnum("43")] UND = 43,
    [XmlEnum("44")] EA = 44,
    [XmlEnum("45")] MILLAR = 45,
    [XmlEnum("46")] SAC = 46,
    [XmlEnum("47")] LAT = 47,
    [XmlEnum("48")] DIS = 48,
    [XmlEnum("49")] BID = 49,
    [XmlEnum("50")] RAC = 50,
    [XmlEnum("51")] Q = 51,
    [XmlEnum("52")] GRT = 52,
    [XmlEnum("53")] P2 = 53,
    [XmlEnum("54")] PAX = 54,
    [XmlEnum("55")] PULG = 55,
    [XmlEnum("56")] STAY = 56,
    [XmlEnum("57")] BDJ = 57,
    [XmlEnum("58")] HA = 58,
    [XmlEnum("59")] ML = 59,
    [XmlEnum("60")] MG = 60,
    [XmlEnum("61")] OZ = 61,
    [XmlEnum("62")] OZT = 62,
}

public enum TipoAjusteType
{
    /// <summary>
    /// These are letter codes, and an unset field defaults to Descuento ("D").
    /// </summary>
    [XmlEnum("D")] Descuento = 0,
    [XmlEnum("R")] Recargo = 1,
}

public enum TipoAfiliacionType
{
    [XmlEnum("1")] Afiliada = 1,
    [XmlEnum("2")] NoAfiliada = 2,
}

public enum TipoCuentaPagoType
{
    /// <summary>
    /// These are two-letter codes, and an unset field defaults to CuentaCorriente ("CT").
    /// </summary>
    [XmlEnum("CT")] CuentaCorriente = 0,
    [XmlEnum("AH")] Ahorro = 1,
    [XmlEnum("OT")] Otra = 2,
}

public enum TipoDescuentoRecargoType
{
    /// <summary>
    /// The codes are the symbols themselves, and the default is MontoFijo ("$").
    /// </summary>
    [XmlEnum("$")] MontoFijo = 0,
    [XmlEnum("%")] Porcentaje = 1,
}
