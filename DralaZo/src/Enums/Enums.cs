namespace DralaZo.Enums
{
    /// <summary>
    /// Estilo visual de un VelreFenButton. Los nombres en español son sinónimos de los ingleses
    /// (Primario = Primary, Secundario = Secondary) y se pintan igual.
    /// </summary>
    public enum VelreFenButtonStyle
    {
        Primary,
        Secondary,
        Ghost,
        Success,
        Danger,
        Outline,
        Info,
        Warning,
        Default,
        Search,
        Light,
        Base,
        Accent,
        Standard,
        IconOnly,
        TerciaryOutline,
        Subtle,
        SecondaryOutline,
        PrimaryOutline,
        Normal,
        Ninguno,
        Neutral,
        Navigation,
        DashedBorder,
        Dark,
        CtaPrimary,
        Confirmation,
        ActionSecondary,
        Secundario = Secondary,
        Primario = Primary
    }

    /// <summary>
    /// Acción que representa un botón; fija su icono y su estilo por defecto.
    /// </summary>
    public enum TbTipoBoton
    {
        Normal,
        Guardar,
        Cancelar,
        Eliminar,
        Procesar,
        Previsualizar,
        Ninguno,
        Generico,
        Consultar,
        Buscar,
        Aceptar,
        VistaGrid,
        Nuevo,
        ItemInsert,
        Info,
        Imprimir,
        Exportar,
        Export,
        CrearCita,
        Cerrar,
        Analizar,
        Actualizar,
        _Nulo,
        Tradiccional,
        TbtBoton,
        TB_REFRESH,
        TB_EXCELL,
        TB_CONTABILIDAD,
        TB_CLOSE,
        Siguiente,
        Save,
        Salir,
        Report,
        Registrarse,
        Reenviar,
        Printer,
        Primario,
        Peligro,
        Map,
        ImprimirPDF,
        Hyperlink,
        GuardarVisita,
        Grabar,
        General,
        Extender,
        ExportarExcel,
        Exit,
        Excel,
        Estandar,
        Enviar,
        Ejecutar,
        Editar,
        Download,
        Database,
        Custom,
        Confirmado,
        Configuracion,
        Button,
        BtnSalir,
        BtnCopiar,
        Abrir
    }

    /// <summary>
    /// Formato de captura de un VelreFenTextBox.
    /// </summary>
    public enum TbFormato
    {
        Ninguno,
        NADA,
        Texto,
        Cadena,
        Lectura,
        Alfanumerico,
        Entero,
        Default,
        Decimal,
        ToUpper,
        DecimalC,
        Codigo,
        NumeroEntero,
        Mayusculas,
        FormatoNumerico_2Decimales,
        AlfaNumeroTexto
    }

    /// <summary>
    /// Cómo busca un VelreFenTextBox de búsqueda el valor digitado.
    /// </summary>
    public enum TbTipoCampoBusqueda
    {
        Ninguno,
        TextoSinFormato,
        Texto,
        CampoNumerico,
        QueryGenerico,
        String,
        Id,
        TxtCodigo,
        CadenaTxt
    }

    /// <summary>
    /// Regla de validación de un campo (ver ValidationEngine). El valor cero, NoEstarVacio, es la
    /// regla de campo obligatorio.
    /// </summary>
    public enum TbTipoValidacion
    {
        NoEstarVacio,
        Noupdatedefault,
        Informativo,
        EMail,
        SoloTexto,
        SoloNumero,
        RncCedulaDGII,
        NumeroTelefono,
        MenorOIgualA,
        MayorQue,
        MayorOIgualA,
        LongitudMinima,
        FechaNoFutura,
        EstaVacio,
        EnRango,
        Decimal,
        /// <summary>Mismo valor que EMail (los diseñadores usan ambas grafías).</summary>
        EMAIL = EMail
    }
}
