/*
 * Holds one rate row: a Desde/Hasta decimal range under a Codigo, with two annual interest rates,
 * a legal percentage and amount, a Tipo_Garantia and audit fields. The class only carries data and
 * has no behaviour of its own.
 */
using System;

namespace WelneRa
{
    public class Tproductos_Financieros_Tarifas
    {
        public int Unico { get; set; }
        public int Codigo { get; set; }
        /// <summary>
        /// Nothing here keeps Desde at or below Hasta. Whether either bound is inclusive is decided
        /// by whatever code matches an amount against the row.
        /// </summary>
        public decimal Desde { get; set; }
        public decimal Hasta { get; set; }

        public decimal Tasa_Interes_Anual { get; set; }

        public decimal Tasa_Interes_Anual_Min { get; set; }

        public decimal Porcentaje_Legal { get; set; }

        public decimal Monto_Legal { get; set; }

        /// <summary>
        /// These strings have no initializer, so they stay null until they are assigned.
        /// </summary>
        public string Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public string Tipo_Garantia { get; set; }

        public Tproductos_Financieros_Tarifas()
        {
        }
    }
}
