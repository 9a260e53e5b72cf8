/*
 * Table-driven checks of FiscalUtils: the check digit of RNC and cédula numbers, and the Spanish
 * wording of an amount in pesos with its cents over 100.
 */
using IxteTro.Utilidades;
using Xunit;

namespace VelreFenERP.Tests.IxteTro
{
    /// <summary>Verificación de cédula y RNC, y monto en letras.</summary>
    public class FiscalUtilsTests
    {
        [Theory]
        [InlineData("131-00000-2", true)]  // residuo 9 -> dígito 11 - 9
        [InlineData("000000002", true)]    // residuo 0 -> dígito 2
        [InlineData("000000401", true)]    // residuo 1 -> dígito 1
        [InlineData("000000400", false)]
        [InlineData("111111111", false)]   // valor nulo prohibido
        [InlineData("13100000", false)]    // 8 dígitos
        public void Rnc_Modulo11(string rnc, bool valido) => Assert.Equal(valido, FiscalUtils.ValidarRNC(rnc));

        /// <summary>
        /// Dashes are ignored when counting digits. Nine digits are checked as an RNC, eleven as a
        /// cédula, and any other length, including ten digits or a blank value, is invalid.
        /// </summary>
        [Theory]
        [InlineData("0011391820", false)]  // 10 dígitos: ni RNC ni cédula
        [InlineData("001-1391820-5", true)]
        [InlineData("001-1391820-4", false)]
        [InlineData("  ", false)]
        public void Documento_SeEligePorLongitud(string documento, bool valido) => Assert.Equal(valido, FiscalUtils.ValidarRncCedulaDGII(documento));

        /// <summary>
        /// Attribute arguments cannot be decimal, so the amounts arrive as double and are cast.
        /// Note that 100 reads CIEN while 101 reads CIENTO UN.
        /// </summary>
        [Theory]
        [InlineData(1250.50, "MIL DOSCIENTOS CINCUENTA PESOS CON 50/100")]
        [InlineData(100, "CIEN PESOS CON 00/100")]
        [InlineData(101, "CIENTO UN PESOS CON 00/100")]
        [InlineData(23, "VEINTITRÉS PESOS CON 00/100")]
        [InlineData(45, "CUARENTA Y CINCO PESOS CON 00/100")]
        [InlineData(2000000, "DOS MILLONES PESOS CON 00/100")]
        [InlineData(10.995, "ONCE PESOS CON 00/100")]   // se redondea antes de separar centavos
        [InlineData(-5, "MENOS CINCO PESOS CON 00/100")]
        public void MontoEnLetras(double monto, string esperado) => Assert.Equal(esperado, FiscalUtils.NumeroALetras((decimal)monto));
    }
}
