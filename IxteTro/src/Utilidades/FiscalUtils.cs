/*
 * Checks Dominican cédula and RNC numbers and writes amounts out in Spanish words, with no shared
 * state between calls. ValidarCedula and ValidarRNC each strip dashes and spaces, require an exact
 * digit count, reject a few repeated-digit values and compare a weighted checksum with the last
 * digit. ValidarRncCedulaDGII picks one of the two by the stripped length. NumeroALetras rounds
 * the amount, spells the integer part through the recursive ConvertirEnteroALetras and appends the
 * currency name and the cents as a two-digit fraction.
 */
using System;

namespace IxteTro.Utilidades
{
    /// <summary>
    /// Utilidades puras para validar cédulas, RNC y convertir números a letras.
    /// No requieren acceso a base de datos ni red.
    /// </summary>
    public static class FiscalUtils
    {
        /// <summary>
        /// Valida una cédula dominicana con el algoritmo Luhn modificado oficial de RD (última cifra verificadora).
        /// </summary>
        public static bool ValidarCedula(string cedula)
        {
            if (string.IsNullOrWhiteSpace(cedula))
                return false;

            // Eliminar guiones y espacios
            string digits = cedula.Replace("-", "").Replace(" ", "").Trim();

            // Debe tener exactamente 11 dígitos
            if (digits.Length != 11 || !ulong.TryParse(digits, out _))
                return false;

            // Prohibir cédulas nulas ficticias (00000000000, 11111111111, 99999999999)
            if (digits == "00000000000" || digits == "11111111111" || digits == "99999999999")
                return false;

            // Pesos alternados oficiales DGII: 1, 2, 1, 2, 1, 2, 1, 2, 1, 2
            int[] pesos = { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
            int total = 0;

            // Only the first ten digits are weighted; the eleventh is the check digit compared at
            // the end.
            for (int i = 0; i < 10; i++)
            {
                int val = (digits[i] - '0') * pesos[i];
                // A doubled digit can reach 18, and summing its two digits maps 10..18 to 1..9,
                // e.g. 8 × 2 = 16 becomes 1 + 6 = 7.
                if (val >= 10)
                {
                    // Sumar los dígitos del producto (ej: 16 -> 1 + 6 = 7), o restar 9 oficialmente
                    val = (val / 10) + (val % 10); 
                }
                total += val;
            }

            int residuo = total % 10;
            // The outer % 10 turns a residue of 0 into check digit 0 instead of 10; e.g. a total
            // of 43 leaves residue 3, so the check digit must be 7.
            int verificador = (10 - residuo) % 10;
            int ultimaCifra = digits[10] - '0';

            return verificador == ultimaCifra;
        }

        /// <summary>
        /// Valida un RNC (9 dígitos) con el algoritmo Modulo 11 oficial de la DGII RD.
        /// </summary>
        public static bool ValidarRNC(string rnc)
        {
            if (string.IsNullOrWhiteSpace(rnc))
                return false;

            // Eliminar guiones y espacios
            string digits = rnc.Replace("-", "").Replace(" ", "").Trim();

            // Debe tener exactamente 9 dígitos
            if (digits.Length != 9 || !ulong.TryParse(digits, out _))
                return false;

            // Prohibir valores nulos comunes
            if (digits == "000000000" || digits == "111111111")
                return false;

            // Pesos fijos DGII: 7, 9, 8, 6, 5, 4, 3, 2
            int[] pesos = { 7, 9, 8, 6, 5, 4, 3, 2 };
            int total = 0;

            // Weights cover the first eight digits; the ninth is the check digit.
            for (int i = 0; i < 8; i++)
            {
                int val = (digits[i] - '0') * pesos[i];
                total += val;
            }

            int residuo = total % 11;
            int verificador;

            // Residue 0 maps to 2 and residue 1 to 1, keeping the check digit a single digit.
            // Other residues give 11 − residue, which is 2..9 for residues 2..9 and 1 for residue
            // 10. E.g. a total of 57 leaves 2, so the check digit must be 9.
            if (residuo == 0)
                verificador = 2;
            else if (residuo == 1)
                verificador = 1;
            else
                verificador = 11 - residuo;

            int ultimaCifra = digits[8] - '0';

            return verificador == ultimaCifra;
        }

        /// <summary>
        /// Determina si es un RNC o Cédula y lo valida. Útil para formularios dinámicos.
        /// </summary>
        public static bool ValidarRncCedulaDGII(string documento)
        {
            if (string.IsNullOrWhiteSpace(documento))
                return false;

            string digits = documento.Replace("-", "").Replace(" ", "").Trim();
            // Any length other than 9 or 11 after stripping is rejected; the callee strips again,
            // which leaves the cleaned string unchanged.
            if (digits.Length == 9)
                return ValidarRNC(digits);
            else if (digits.Length == 11)
                return ValidarCedula(digits);

            return false;
        }

        /// <summary>
        /// Convierte un monto numérico a su representación escrita en español formal (con centavos).
        /// </summary>
        public static string NumeroALetras(decimal monto, string moneda = "PESOS")
        {
            // Negative amounts are spelled as their absolute value with a MENOS prefix, so the
            // code below only sees values of zero or more.
            if (monto < 0)
                return "MENOS " + NumeroALetras(Math.Abs(monto), moneda);

            // Rounding before splitting keeps cents below 100: 10.995 rounds to 11.00 and gives 00
            // cents rather than 99 or 100.
            decimal montoRedondeado = Math.Round(monto, 2, MidpointRounding.AwayFromZero);
            // Converting a decimal outside the long range to long throws OverflowException, which
            // this method does not catch.
            long parteEntera = (long)Math.Truncate(montoRedondeado);
            int centavos = (int)((montoRedondeado - parteEntera) * 100);

            string letrasEntera = ConvertirEnteroALetras(parteEntera);
            // E.g. 1250.50 yields "MIL DOSCIENTOS CINCUENTA PESOS CON 50/100".
            return $"{letrasEntera} {moneda} CON {centavos:00}/100".Trim();
        }

        /// <summary>
        /// Splits the number at the largest matching scale (10^12, millions, thousands, hundreds,
        /// tens) and recurses on the quotient and the remainder. A zero remainder adds nothing, so
        /// CERO appears only when the whole number is 0.
        /// </summary>
        private static string ConvertirEnteroALetras(long numero)
        {
            if (numero == 0) return "CERO";
            if (numero < 0) return "MENOS " + ConvertirEnteroALetras(Math.Abs(numero));

            // Billones
            if (numero >= 1000000000000)
            {
                long tera = numero / 1000000000000;
                long resto = numero % 1000000000000;
                // One billón (10^12) is written with UN; larger counts are spelled recursively,
                // e.g. 2 gives DOS BILLONES.
                string prefix = tera == 1 ? "UN BILLÓN" : ConvertirEnteroALetras(tera) + " BILLONES";
                return resto > 0 ? prefix + " " + ConvertirEnteroALetras(resto) : prefix;
            }

            if (numero >= 1000000)
            {
                long millones = numero / 1000000;
                long resto = numero % 1000000;
                string prefix = millones == 1 ? "UN MILLÓN" : ConvertirEnteroALetras(millones) + " MILLONES";
                return resto > 0 ? prefix + " " + ConvertirEnteroALetras(resto) : prefix;
            }

            if (numero >= 1000)
            {
                long miles = numero / 1000;
                long resto = numero % 1000;
                // A single thousand is just MIL, never UN MIL; 2500 gives DOS MIL QUINIENTOS.
                string prefix = miles == 1 ? "MIL" : ConvertirEnteroALetras(miles) + " MIL";
                return resto > 0 ? prefix + " " + ConvertirEnteroALetras(resto) : prefix;
            }

            if (numero >= 100)
            {
                long centenas = numero / 100;
                long resto = numero % 100;
                string[] arrCentenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };
                // Exactly 100 is CIEN, while 101 to 199 use CIENTO, e.g. 150 gives CIENTO
                // CINCUENTA.
                if (numero == 100) return "CIEN";
                return resto > 0 ? arrCentenas[centenas] + " " + ConvertirEnteroALetras(resto) : arrCentenas[centenas];
            }

            if (numero >= 20)
            {
                long decenas = numero / 10;
                long unidades = numero % 10;

                // 21 to 29 are single words; 20 skips this branch and gets VEINTE from the tens
                // table.
                if (numero >= 21 && numero <= 29)
                {
                    string[] especiales = { "VEINTE", "VEINTIUNO", "VEINTIDÓS", "VEINTITRÉS", "VEINTICUATRO", "VEINTICINCO", "VEINTISÉIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
                    return especiales[unidades];
                }

                string[] arrDecenas = { "", "", "VEINTE", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
                // Other tens join the units with Y, and the units come from the table below, so 31
                // gives TREINTA Y UN.
                return unidades > 0 ? arrDecenas[decenas] + " Y " + ConvertirEnteroALetras(unidades) : arrDecenas[decenas];
            }

            // Unidades
            string[] unidadesArr = { "CERO", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ", "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISÉIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE" };
            // Only 0..19 reach this point, each read directly by index.
            return unidadesArr[numero];
        }
    }
}
