/*
 * Permission codes for the printing module, from viewing settings to authorizing reprints. All
 * share the IMPRESION_ prefix.
 */
namespace IxteTro.Impresion;

/// <summary>Códigos de permiso del módulo de impresión.</summary>
public static class PermisosImpresion
{
    public const string ConfigVer = "IMPRESION_CONFIG_VER";
    public const string ConfigEditar = "IMPRESION_CONFIG_EDITAR";
    public const string FormatosAdministrar = "IMPRESION_FORMATOS_ADMINISTRAR";
    public const string ComandasConfigurar = "IMPRESION_COMANDAS_CONFIGURAR";
    public const string CopiasConfigurar = "IMPRESION_COPIAS_CONFIGURAR";
    public const string PruebasEjecutar = "IMPRESION_PRUEBAS_EJECUTAR";
    public const string ReimpresionAutorizar = "IMPRESION_REIMPRESION_AUTORIZAR";
}
