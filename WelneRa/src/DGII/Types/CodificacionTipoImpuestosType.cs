/*
 * Lists additional tax codes for XML, each written as a three-digit string from 001 to 039 whose
 * number equals the member's integer value. XmlSerializer matches the text exactly, so input must
 * carry the leading zeros. Codes 023 to 039 reuse the product names of codes 006 to 022 with a 2
 * suffix, and each is still a separate code.
 */
using System.Xml.Serialization;

namespace WelneRa.DGII.Types
{
    [XmlType("CodificacionTipoImpuestosType")]
    public enum CodificacionTipoImpuestosType
    {

        /// <summary>
        /// PropinaLegal is stored as 1 and written as "001"; likewise Whisky is 13 and "013". Only
        /// this text is recognised when reading, not the bare integer.
        /// </summary>
        [XmlEnum("001")]
        PropinaLegal = 1,
        [XmlEnum("002")]
        ContribucionDesarrolloTelecomunicaciones = 2,
        [XmlEnum("003")]
        ServiciosSeguros = 3,
        [XmlEnum("004")]
        ServiciosTelecomunicaciones = 4,
        [XmlEnum("005")]
        ExpedicionPrimeraPlaca = 5,
        [XmlEnum("006")]
        Cerveza = 6,
        [XmlEnum("007")]
        VinosUva = 7,
        [XmlEnum("008")]
        VermutYVinosFrescas = 8,
        [XmlEnum("009")]
        DemásBebidasFermentadas = 9,
        [XmlEnum("010")]
        AlcoholEtilicoMayor80 = 10,
        [XmlEnum("011")]
        AlcoholEtilicoMenor80 = 11,
        [XmlEnum("012")]
        AguardientesUva = 12,
        [XmlEnum("013")]
        Whisky = 13,
        [XmlEnum("014")]
        RonAguardientesCaña = 14,
        [XmlEnum("015")]
        GinYGinebra = 15,
        [XmlEnum("016")]
        Vodka = 16,
        [XmlEnum("017")]
        Licores = 17,
        [XmlEnum("018")]
        LosDemásBebidasAlcoholes = 18,
        [XmlEnum("019")]
        CigarrillosCajetilla20 = 19,
        [XmlEnum("020")]
        LosDemásCigarrillos20 = 20,
        [XmlEnum("021")]
        CigarrillosCajetilla10 = 21,
        [XmlEnum("022")]
        LosDemásCigarrillos10 = 22,
        /// <summary>
        /// Opens the second group. It has the same name as Cerveza (006) but its own code 023 and
        /// value 23.
        /// </summary>
        [XmlEnum("023")]
        Cerveza2 = 23,
        [XmlEnum("024")]
        VinosUva2 = 24,
        [XmlEnum("025")]
        VermutYVinosFrescas2 = 25,
        [XmlEnum("026")]
        DemásBebidasFermentadas2 = 26,
        [XmlEnum("027")]
        AlcoholEtilicoMayor80_2 = 27,
        [XmlEnum("028")]
        AlcoholEtilicoMenor80_2 = 28,
        [XmlEnum("029")]
        AguardientesUva2 = 29,
        [XmlEnum("030")]
        Whisky2 = 30,
        [XmlEnum("031")]
        RonAguardientesCaña2 = 31,
        [XmlEnum("032")]
        GinYGinebra2 = 32,
        [XmlEnum("033")]
        Vodka2 = 33,
        [XmlEnum("034")]
        Licores2 = 34,
        [XmlEnum("035")]
        LosDemásBebidasAlcoholes2 = 35,
        [XmlEnum("036")]
        CigarrillosCajetilla20_2 = 36,
        [XmlEnum("037")]
        LosDemásCigarrillos20_2 = 37,
        [XmlEnum("038")]
        CigarrillosCajetilla10_2 = 38,
        /// <summary>
        /// This is the last code. Any text outside 001 to 039 makes deserialization throw.
        /// </summary>
        [XmlEnum("039")]
        LosDemásCigarrillos10_2 = 39
    }
}
