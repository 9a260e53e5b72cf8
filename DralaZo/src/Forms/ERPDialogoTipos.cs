namespace DralaZo.Forms
{
    /// <summary>
    /// Tipo de notificación de ERPToastForm.
    /// </summary>
    public enum ERPToastType
    {
        Info,
        Success,
        Warning,
        Error
    }

    /// <summary>
    /// Tipo de ERPDialogoMensaje: fija icono, colores y subtítulo.
    /// </summary>
    public enum ERPDialogoTipo
    {
        Informacion,
        Advertencia,
        Error,
        Pregunta,
        ControlParametro
    }

    /// <summary>
    /// Botones de ERPDialogoMensaje.
    /// </summary>
    public enum ERPDialogoBotones
    {
        OK,
        OKCancel,
        YesNo,
        RetryCancel
    }

    /// <summary>
    /// Datos de un ERPDialogoMensaje para ERPDialogoMensaje.Mostrar(owner, config).
    /// </summary>
    public class ERPDialogoConfig
    {
        public string Titulo { get; set; } = "";
        public string Subtitulo { get; set; } = "";
        public string Mensaje { get; set; } = "";
        public ERPDialogoTipo Tipo { get; set; } = ERPDialogoTipo.Informacion;
        public ERPDialogoBotones Botones { get; set; } = ERPDialogoBotones.OK;
        public string? NombreParametro { get; set; }
        public string? InstruccionParametro { get; set; }
        public string? DetallesTecnicos { get; set; }
    }
}
