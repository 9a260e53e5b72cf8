using WelneRa;
using System;
using System.Text.Json.Serialization;

namespace WelneRa
{
    /// <summary>
    /// Representa cada una de las instrucciones de dispersión individuales contenidas 
    /// dentro de un lote ACH. Es la línea que contiene cuenta, monto y estado del depósito.
    /// </summary>
    public class Tnominas_Ach_Detalle
    {
        /// <summary>
        /// No Unico key here. Within a batch a line is identified by Lote_ACH_Id together with
        /// Secuencia_Id.
        /// </summary>
        public int Empresa_Id { get; set; } = 1;
        public int Secuencia_Id { get; set; }
        public int Lote_ACH_Id { get; set; }
        public int Empleado_Id { get; set; }
        public string Cedularnc { get; set; } = string.Empty;
        public string Nombre_Beneficiario { get; set; } = string.Empty;
        public int Banco_Destino_Id { get; set; }
        /// <summary>
        /// Defaults to "AHORROS", so a line built without an account type is sent as a savings
        /// account.
        /// </summary>
        public string Tipo_Cuenta { get; set; } = "AHORROS";
        public string Numero_Cuenta_Destino { get; set; } = string.Empty;
        /// <summary>
        /// The amount has no lower bound here; a zero or negative amount is kept as given.
        /// </summary>
        public decimal Monto_Pagar { get; set; }
        /// <summary>
        /// Referencia_Pago and Mensaje_Respuesta start as null, while the other strings start
        /// empty.
        /// </summary>
        public string Referencia_Pago { get; set; }
        public string Estatus_Transaccion { get; set; } = "PENDIENTE";
        public string Mensaje_Respuesta { get; set; }

        // Campos de Auditoría
        public string Usuario_Creacion { get; set; } = "SISTEMA";
        /// <summary>
        /// Taken from the local clock when the object is built.
        /// </summary>
        public DateTime Fecha_Creacion { get; set; } = DateTime.Now;
    }
}
