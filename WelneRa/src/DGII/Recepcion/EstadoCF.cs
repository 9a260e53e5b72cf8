namespace WelneRa.DGII.Recepcion
{
    /// <summary>
    /// Resultados que arrojarán los procesos del servicio recepción de comprobantes fiscales electrónicos 
    /// </summary>
    public enum EstadoCF
    {
        /// <summary>
        /// Si los documentos pasan todas las validaciones
        /// </summary>
        Aceptado = 1,

        /// <summary>
        /// Se retornará este valor en caso que falle cualquier validación
        /// </summary>
        Rechazado = 2,

        /// <summary>
        /// Se retornará este valor en caso se haya recibido correctamente el lote y esté en proceso de validación
        /// </summary>
        EnProceso = 3,

        /// <summary>
        /// Se procesó pero NO se ha recibido el Resumen de Factura Consumo Electrónica 
        /// </summary>
        AceptadoCondicional = 4,

        /// <summary>
        /// No se encontraron documentos
        /// </summary>
        NoEncontrado = 5

    }
}
