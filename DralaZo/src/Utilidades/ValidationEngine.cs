using System;
using DralaZo.Enums;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Motor central genérico de validaciones visuales.
    /// Aplica las reglas de negocio sobre los controles de la interfaz sin ensuciar
    /// el código del controlador.
    /// </summary>
    public static class ValidationEngine
    {
        /// <summary>
        /// Evalúa una regla de validación contra los datos actuales del control
        /// y pinta el error visual en el ErrorProvider correspondiente.
        /// </summary>
        /// <param name="item">Regla de validación asociada al control</param>
        /// <param name="drDataGlobal">Fila temporal del DataTable subyacente a validar</param>
        /// <param name="objUtil">Instancia de utilidades globales del ERP</param>
        /// <param name="errorProvider">Componente ErrorProvider donde se fijará el error gráfico</param>
        /// <param name="cantErrores">Referencia al contador de errores acumulados (se incrementa en 1 si falla)</param>
        /// <param name="mensajeGeneral">Referencia al texto acumulado de todos los errores encontrados</param>
        /// <param name="valorTextoSecundario">Valor opcional de control secundario o ID interno (ej. comparaciones externas de controles VelreFenInputControl)</param>
        /// <returns>True si la validación es correcta; False si la validación falla</returns>
        public static bool EjecutarValidacion(Valida item, System.Data.DataRow drDataGlobal, Utilidades.ERPUtils objUtil, System.Windows.Forms.ErrorProvider errorProvider, ref int cantErrores, ref string mensajeGeneral, string valorTextoSecundario = "")
        {
            // Reviews one rule against one row and stops at the first failure. Each failing path
            // calls MarcarError exactly once, so a failed rule adds exactly one to
            // cantErrores.
            bool esValido = true;
            string valor = "";
            decimal numValor = 0;
            string targetField = item.NombreCampo?.Trim() ?? string.Empty;

            // 1. Limpiar fondo de coloración error antigua de campos de texto/input tradicionales
            if (item.comtrol != null)
            {
                if (item.comtrol is System.Windows.Forms.TextBox || item.comtrol.GetType().Name == "VelreFenTextBox")
                {
                    // Resets the error tint before any checks so a control that passes now loses
                    // the colour from an earlier failed run. MarcarError repaints it if
                    // this run fails.
                    item.comtrol.BackColor = System.Drawing.Color.White;
                }
            }

            // 2. Extraer valor desde el DataRow bajo validación
            if (!string.IsNullOrWhiteSpace(targetField) && drDataGlobal.Table.Columns.Contains(targetField))
            {
                // DBNull is caught before ToString, which would turn it into an empty string. This
                // runs ahead of the type switch; EMail rules are exempt so a blank address is allowed.
                if (drDataGlobal[targetField] is System.DBNull && item.TipoValidacion != TbTipoValidacion.EMail)
                {
                    MarcarError(item, targetField + ", No Puede Estar Nulo", errorProvider, ref cantErrores, ref mensajeGeneral);
                    return false;
                }
                else
                {
                    valor = drDataGlobal[targetField].ToString().Trim();
                }
            }

            // 3. Si es un ComboBox o Selector (VelreFenCombobox), validar el SelectedValue
            if (item.comtrol != null && (item.comtrol is System.Windows.Forms.ComboBox || item.comtrol.GetType().Name == "VelreFenCombobox"))
            {
                // The "as" cast gives null for a VelreFenCombobox that does not derive from
                // ComboBox, and the selection check is then skipped. A bound combo with
                // SelectedValue "0" counts as having no selection.
                System.Windows.Forms.ComboBox combo = item.comtrol as System.Windows.Forms.ComboBox;
                if (combo != null && combo.DataSource != null)
                {
                    if (combo.SelectedValue == null || combo.SelectedValue.ToString() == "0")
                    {
                        MarcarError(item, targetField + ", No Puede Estar Nulo", errorProvider, ref cantErrores, ref mensajeGeneral);
                        return false;
                    }
                }
            }

            // 4. Validación común de campo vacío (Obligatorio/Required)
            if (valor == "" || valor.ToUpper() == "NULL" || (valorTextoSecundario != "" && valorTextoSecundario.Trim() == ""))
            {
                // EMail is exempt so an optional address can be left blank; the EMail case below
                // also skips empty values.
                if (item.TipoValidacion != TbTipoValidacion.EMail)
                {
                    MarcarError(item, targetField + ", No Puede Estar Vacío", errorProvider, ref cantErrores, ref mensajeGeneral);
                    return false;
                }
            }

            // 5. Ejecutar validaciones de tipo especializadas Avanzadas
            switch (item.TipoValidacion)
            {
                case TbTipoValidacion.MayorOIgualA:
                    // If valor does not parse, TryParse leaves numValor at 0, so non-numeric text
                    // is compared as 0. If Valor1 does not parse, the bound check is skipped and
                    // the rule passes.
                    decimal.TryParse(valor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out numValor);
                    if (decimal.TryParse(item.Valor1, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal minVal))
                    {
                        if (numValor < minVal) esValido = false;
                    }
                    break;

                case TbTipoValidacion.MenorOIgualA:
                    decimal.TryParse(valor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out numValor);
                    if (decimal.TryParse(item.Valor1, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal maxVal))
                    {
                        if (numValor > maxVal) esValido = false;
                    }
                    break;

                case TbTipoValidacion.EnRango:
                    decimal.TryParse(valor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out numValor);
                    if (decimal.TryParse(item.Valor1, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal lowRange) &&
                        decimal.TryParse(item.Valor2, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal highRange))
                    {
                        // Both bounds are inclusive: with Valor1 "1" and Valor2 "10", the values 1
                        // and 10 pass and 10.01 fails.
                        if (numValor < lowRange || numValor > highRange) esValido = false;
                    }
                    break;

                case TbTipoValidacion.LongitudMinima:
                    // int.Parse throws FormatException when Valor1 is not an integer. With Valor1
                    // "3", "ab" fails and "abc" passes.
                    if (valor.Trim().Length < int.Parse(item.Valor1)) esValido = false;
                    break;

                case TbTipoValidacion.SoloNumero:
                    if (!objUtil.ValidaSoloNumero(valor))
                    {
                        item.Mensaje = "Solo está permitido ingresar números";
                        esValido = false;
                    }
                    break;

                case TbTipoValidacion.Decimal:
                    if (!objUtil.ValidaDecimal(valor))
                    {
                        item.Mensaje = "No es un número decimal válido";
                        esValido = false;
                    }
                    break;

                case TbTipoValidacion.NumeroTelefono:
                    // Dashes are removed before checking, e.g. "809-555-1234" is checked as
                    // "8095551234".
                    if (!objUtil.ValidaTelef(valor.Replace("-", string.Empty)))
                    {
                        item.Mensaje = "No es un número de teléfono válido";
                        esValido = false;
                    }
                    break;

                case TbTipoValidacion.EMail:
                    if (!string.IsNullOrWhiteSpace(valor) && !objUtil.ValidaEMail(valor))
                    {
                        item.Mensaje = "No es un correo electrónico válido";
                        esValido = false;
                    }
                    break;

                case TbTipoValidacion.RncCedulaDGII:
                    if (!string.IsNullOrWhiteSpace(valor))
                    {
                        if (!Utilidades.ERPUtils.ValidarRncCedulaDGII(valor))
                        {
                            item.Mensaje = "La Cédula o RNC ingresado no es válido según los algoritmos oficiales de la DGII";
                            esValido = false;
                        }
                    }
                    break;

                case TbTipoValidacion.FechaNoFutura:
                    // DateTime.TryParse uses the current culture. Text that does not parse raises
                    // no error in this rule.
                    if (DateTime.TryParse(valor, out DateTime fechaObj))
                    {
                        // Only the dates are compared, so any time later today still passes.
                        if (fechaObj.Date > DateTime.Now.Date)
                        {
                            item.Mensaje = "La fecha no puede ser posterior a la fecha actual";
                            esValido = false;
                        }
                        else if (fechaObj.Year < 1900)
                        {
                            item.Mensaje = "La fecha ingresada es inválida o anómala";
                            esValido = false;
                        }
                    }
                    break;
            }

            // The specialised cases overwrite item.Mensaje on the rule object itself, and that
            // text stays on the Valida instance. The range and length cases report whatever
            // message the rule already carries.
            if (!esValido)
            {
                MarcarError(item, item.Mensaje, errorProvider, ref cantErrores, ref mensajeGeneral);
            }

            return esValido;
        }

        /// <summary>
        /// Records the error only and never returns early; each caller returns on its own. Each
        /// message ends its own line.
        /// </summary>
        private static void MarcarError(Valida item, string mensaje, System.Windows.Forms.ErrorProvider errorProvider, ref int cantErrores, ref string mensajeGeneral)
        {
            cantErrores++;
            mensajeGeneral += mensaje + "\r\n";
            if (item.comtrol != null)
            {
                errorProvider.SetError(item.comtrol, mensaje);
                if (item.comtrol is System.Windows.Forms.TextBox || item.comtrol.GetType().Name == "VelreFenTextBox")
                {
                    item.comtrol.BackColor = System.Drawing.Color.FromArgb(255, 192, 192); // Fondo pastel de error ERP
                }
            }
        }
    }
}
