/*
 * Permission codes for the discounts module, covering line and general discounts, limits,
 * authorization, history and reports. All share the DESC_ prefix.
 */
namespace IxteTro.Descuentos;

/// <summary>Códigos de permiso del módulo de descuentos.</summary>
public static class PermisosDescuentos
{
    public const string Aplicar = "DESC_APLICAR";
    public const string Modificar = "DESC_MODIFICAR";
    public const string Eliminar = "DESC_ELIMINAR";
    public const string VerPrecioMinimo = "DESC_VER_PRECIO_MINIMO";
    public const string VerMaximo = "DESC_VER_MAXIMO";
    public const string GeneralAplicar = "DESC_GENERAL_APLICAR";
    public const string HistorialVer = "DESC_HISTORIAL_VER";
    public const string Autorizar = "DESC_AUTORIZAR";
    public const string ReportesVer = "DESC_REPORTES_VER";
}
