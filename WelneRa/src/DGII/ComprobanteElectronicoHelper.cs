using System;
using System.Collections.Generic;
using WelneRa.DGII.Types;

namespace WelneRa.DGII
{
    /// <summary>
    /// Helper para títulos, nomenclaturas y clasificación de comprobantes fiscales electrónicos (ECF)
    /// conforme a la norma técnica de la DGII.
    /// Centraliza reglas para dictaminar si el comprobante asume posiciones de Cliente o Proveedor/Exterior
    /// en reportes.
    /// </summary>
    public static class ComprobanteElectronicoHelper
    {
        /// <summary>
        /// These constants repeat the dictionary values at the bottom of the class, so both must
        /// change together.
        /// </summary>
        public const string NOMBRE_E31 = "Factura de Crédito Fiscal Electrónica";
        public const string NOMBRE_E32 = "Factura de Consumo Electrónica";
        public const string NOMBRE_E33 = "Nota de Débito Electrónica";
        public const string NOMBRE_E34 = "Nota de Crédito Electrónica";
        public const string NOMBRE_E41 = "Comprobante Electrónico de Compras";
        public const string NOMBRE_E43 = "Comprobante Electrónico para Gastos Menores";
        public const string NOMBRE_E44 = "Comprobante Electrónico para Regímenes Especiales";
        public const string NOMBRE_E45 = "Comprobante Electrónico Gubernamental";
        public const string NOMBRE_E46 = "Comprobante Electrónico para Exportaciones";
        public const string NOMBRE_E47 = "Comprobante Electrónico para Pagos al Exterior";

        /// <summary>
        /// Devuelve el nombre oficial completo asociado al número del tipo de comprobante (ej. 47).
        /// </summary>
        public static string ObtenerNombreOficial(int tipoECF)
        {
            // A known type returns its name. Any other number gets a generic title padded to two
            // digits, so 5 gives "(E05)".
            if (NombresOficialesPorTipo.TryGetValue(tipoECF, out var nombre))
            {
                return nombre;
            }
            return $"Comprobante Fiscal Electrónico (E{tipoECF:00})";
        }

        /// <summary>
        /// Devuelve el nombre oficial a partir del enumerador de tipos de DGII.
        /// </summary>
        public static string ObtenerNombreOficial(TipoeCFType tipoECF)
        {
            return ObtenerNombreOficial((int)tipoECF);
        }

        /// <summary>
        /// Resuelve el nombre oficial a partir de la cadena técnica de la serie ECF (encf).
        /// </summary>
        public static string ObtenerNombreOficial(string encf)
        {
            // When the series cannot be parsed, this returns a generic title without a code.
            if (TryResolverTipoDesdeEncf(encf, out int tipo))
            {
                return ObtenerNombreOficial(tipo);
            }
            return "Comprobante Fiscal Electrónico";
        }

        /// <summary>
        /// Resuelve el título oficial a partir del número asignado (31-47)
        /// o, en su defecto, de la serie técnica electrónica (encf).
        /// </summary>
        public static string ObtenerNombreOficial(int? tipoNCF, string encf)
        {
            // The same as ResolverTituloReporte without a fallback.
            return ResolverTituloReporte(tipoNCF, encf);
        }

        /// <summary>
        /// Resuelve el código numérico del tipo de comprobante (31-47).
        /// </summary>
        public static int ResolverTipoECF(int? tipoNCF, string encf)
        {
            // The numeric type wins only if it is in 31-47 and also named in the dictionary. A
            // value such as 42 falls through to the serial string.
            if (tipoNCF.HasValue && tipoNCF.Value >= 31 && tipoNCF.Value <= 47 && NombresOficialesPorTipo.ContainsKey(tipoNCF.Value))
            {
                return tipoNCF.Value;
            }

            if (TryResolverTipoDesdeEncf(encf, out int tipo))
            {
                return tipo;
            }

            // If neither source is valid, the raw number is returned even when it is out of range.
            // Null returns 0, which no lookup matches.
            return tipoNCF ?? 0;
        }

        /// <summary>
        /// Extrae el tipo numérico ECF a partir de la serie oficial (ej. "E320000000001").
        /// </summary>
        public static bool TryResolverTipoDesdeEncf(string encf, out int tipo)
        {
            // tipo is 0 whenever this returns false.
            tipo = 0;
            if (string.IsNullOrWhiteSpace(encf))
            {
                return false;
            }

            var normalized = encf.Trim().ToUpperInvariant();
            // Takes the two characters after "E", so "e320000000001" gives 32. Whatever those
            // digits are, including 99, the method returns true without checking the range.
            if (normalized.StartsWith("E") && normalized.Length >= 3 && int.TryParse(normalized.Substring(1, 2), out int parsedTipo))
            {
                tipo = parsedTipo;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resuelve el título oficial del comprobante con retroceso flexible ante valores nulos o no estándar.
        /// </summary>
        public static string ResolverTituloReporte(int? tipoNCF, string encf, string fallback = null)
        {
            int tipo = ResolverTipoECF(tipoNCF, encf);
            // The type is looked up again, because ResolverTipoECF can return an unknown number.
            if (NombresOficialesPorTipo.TryGetValue(tipo, out var titulo))
            {
                return titulo;
            }

            // The caller's fallback takes precedence over the generic title only when it is not
            // blank.
            if (!string.IsNullOrWhiteSpace(fallback))
            {
                return fallback;
            }
            
            return "Comprobante Fiscal Electrónico";
        }

        /// <summary>
        /// Determina el título de la sección de identificación de la contraparte (Cliente / Proveedor / Exterior) 
        /// de acuerdo con el tipo de comprobante oficial.
        /// </summary>
        public static string ObtenerTituloSeccionContraparte(int? tipoNCF, string encf)
        {
            int tipo = ResolverTipoECF(tipoNCF, encf);

            // Only type 47 describes a foreign beneficiary. Types 41 and 43 put a supplier in the
            // counterpart section, and every other type, including unknown ones, uses client
            // wording.
            if (tipo == 47)
            {
                return "DATOS DEL BENEFICIARIO / PROVEEDOR EN EL EXTERIOR";
            }
            else if (tipo == 41 || tipo == 43)
            {
                return "DATOS DEL PROVEEDOR / VENDEDOR";
            }
            
            return "DATOS DEL CLIENTE / COMPRADOR";
        }

        /// <summary>
        /// Determina la etiqueta de identificación tributaria o ID extranjero según corresponda.
        /// </summary>
        public static string ObtenerEtiquetaIdentificacion(int? tipoNCF, string encf)
        {
            int tipo = ResolverTipoECF(tipoNCF, encf);
            // Only type 47 uses the foreign tax ID label. All other types use RNC/Cédula.
            if (tipo == 47)
            {
                return "Identificación Tributaria Extranjera:";
            }
            return "RNC / Cédula:";
        }

        /// <summary>
        /// Determina la etiqueta de documento de identificación de la contraparte según corresponda.
        /// </summary>
        public static string ObtenerEtiquetaDocumentoContraparte(int? tipoNCF, string encf)
        {
            // The same result as ObtenerEtiquetaIdentificacion.
            return ObtenerEtiquetaIdentificacion(tipoNCF, encf);
        }

        /// <summary>
        /// Determina si el tipo de comprobante está dentro del rango oficial 31 al 47.
        /// </summary>
        public static bool EsECF(int? tipoNCF, string encf)
        {
            // The range check is numeric only, so 35 counts as an electronic receipt even though
            // it has no name.
            int tipo = ResolverTipoECF(tipoNCF, encf);
            return tipo >= 31 && tipo <= 47;
        }

        /// <summary>
        /// This is the source of the known types. Types 35-40 and 42 are absent, so they get
        /// generic titles.
        /// </summary>
        private static readonly Dictionary<int, string> NombresOficialesPorTipo = new Dictionary<int, string>
        {
            [31] = "Factura de Crédito Fiscal Electrónica",
            [32] = "Factura de Consumo Electrónica",
            [33] = "Nota de Débito Electrónica",
            [34] = "Nota de Crédito Electrónica",
            [41] = "Comprobante Electrónico de Compras",
            [43] = "Comprobante Electrónico para Gastos Menores",
            [44] = "Comprobante Electrónico para Regímenes Especiales",
            [45] = "Comprobante Electrónico Gubernamental",
            [46] = "Comprobante Electrónico para Exportaciones",
            [47] = "Comprobante Electrónico para Pagos al Exterior"
        };
    }
}
