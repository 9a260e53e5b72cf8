/*
 * Plain data carriers for printing: the company and office header of printed documents, one
 * print-audit event, the options the print selector offers for a document, the print-once decision
 * for a comanda, and one row of the per-role print-permission grid. ImpresionPermisosCatalogo
 * holds the fixed list of print permissions. It is built once when the class is first used and is
 * indexed by code, so lookups ignore case and surrounding spaces. The grid rows repeat the
 * catalog's descriptive fields and add the current mark and the mark as loaded.
 */
namespace IxteTro.Impresion;

/// <summary>
/// Datos oficiales que encabezan un documento impreso: empresa (TEMPRESAS) y oficina emisora
/// (TEMPRESAS_OFICINAS).
/// </summary>
public sealed class DatosOficialesEmpresaDTO
{
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public string NombreEmpresa { get; set; } = string.Empty;
    public string NombreComercialOSiglas { get; set; } = string.Empty;
    public string Rnc { get; set; } = string.Empty;
    public string Slogan { get; set; } = string.Empty;
    public string MensajeFacturaEmpresa { get; set; } = string.Empty;
    public string NombreOficina { get; set; } = string.Empty;
    public string DireccionOficina { get; set; } = string.Empty;
    public string TelefonosOficina { get; set; } = string.Empty;
    public string EmailOficina { get; set; } = string.Empty;
}

/// <summary>Un evento de la auditoría de impresión (TIMPRESION_AUDITORIA).</summary>
public sealed class AuditoriaImpresionDTO
{
    public long AuditId { get; set; }
    public int EmpresaId { get; set; }
    public int OficinaId { get; set; }
    public string SerialEquipo { get; set; } = string.Empty;
    /// <summary>
    /// Captured when the object is constructed, so an event built on one machine and saved later
    /// still names that machine.
    /// </summary>
    public string EstacionPC { get; set; } = Environment.MachineName;
    public string TipoEvento { get; set; } = string.Empty;
    public string DocumentoCodigo { get; set; } = string.Empty;
    public string CampoClave { get; set; } = string.Empty;
    public string ValorAnterior { get; set; } = string.Empty;
    public string ValorNuevo { get; set; } = string.Empty;
    public string Usuario { get; set; } = string.Empty;
    public string Detalle { get; set; } = string.Empty;
    /// <summary>
    /// Local time taken at construction, not at save.
    /// </summary>
    public DateTime FechaEvento { get; set; } = DateTime.Now;
}

/// <summary>Opciones que el selector de impresión ofrece para un documento.</summary>
public sealed class OpcionesSelectorImpresionDTO
{
    public string DocumentoCodigo { get; set; } = string.Empty;
    public string DocumentoNombre { get; set; } = string.Empty;
    public bool EsReimpresion { get; set; }
    public bool PermiteTicket { get; set; }
    public bool PermiteMatricial { get; set; }
    public bool PermiteVistaPrevia { get; set; }
    public bool PermiteRecordar { get; set; }
    public bool PermiteCambiarCopias { get; set; }
    public bool PermiteCambiarImpresora { get; set; }
    /// <summary>
    /// Unless a caller assigns other values, the selector starts on an 80 mm ticket, one copy and
    /// preview as the method.
    /// </summary>
    public FormatoPapelImpresion Formato { get; set; } = FormatoPapelImpresion.Ticket80mm;
    public int AnchoPapelMm { get; set; }
    public string ImpresoraConfigurada { get; set; } = string.Empty;
    public string ImpresoraFisica { get; set; } = string.Empty;
    public bool ImpresoraDisponible { get; set; }
    public string MensajeImpresora { get; set; } = string.Empty;
    public int Copias { get; set; } = 1;
    public string NivelOrigen { get; set; } = string.Empty;
    public MetodoImpresion MetodoPredeterminado { get; set; } = MetodoImpresion.VistaPrevia;
}

/// <summary>Decisión de imprimir una comanda una sola vez (o reimprimirla con autorización).</summary>
public sealed class ResultadoIdempotenciaComandaDTO
{
    public bool PermitidoImprimir { get; set; }
    public bool FueDuplicadoBloqueado { get; set; }
    public bool EsReimpresionAutorizada { get; set; }
    public string Motivo { get; set; } = string.Empty;
}

/// <summary>Un permiso de impresión de un rol, para la grilla de edición (TACCESOS_IMPRESION_X_ROLES).</summary>
public sealed class PermisoImpresionRolDTO
{
    public string PermisoCodigo { get; set; } = string.Empty;
    public string Categoria { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    /// <summary>
    /// Null means the permission has no parent; in the catalog below that holds for ConfigVer and
    /// ReimpresionAutorizar.
    /// </summary>
    public string? PermisoPadre { get; set; }
    public int Orden { get; set; }
    public bool EsSensible { get; set; }

    public bool Permitido { get; set; }
    /// <summary>
    /// Holds the mark as loaded, so a mark toggled twice counts as unchanged by TieneCambios.
    /// </summary>
    public bool PermitidoOriginal { get; set; }

    /// <summary>true cuando la marca cambió desde que se cargó.</summary>
    public bool TieneCambios => Permitido != PermitidoOriginal;
}

/// <summary>Definición de un permiso del catálogo de impresión.</summary>
public sealed class DefinicionPermisoImpresion
{
    public string Codigo { get; set; } = string.Empty;
    public string Categoria { get; set; } = string.Empty;
    public string Nombre { get; set; } = string.Empty;
    public string Descripcion { get; set; } = string.Empty;
    public string? PermisoPadre { get; set; }
    public int Orden { get; set; }
    public bool EsSensible { get; set; }
}

/// <summary>Catálogo oficial de permisos de impresión (códigos de PermisosImpresion).</summary>
public static class ImpresionPermisosCatalogo
{
    /// <summary>
    /// Orden runs from 10 to 70 in steps of 10. Every entry that has a parent points at ConfigVer.
    /// Editing configuration, administering formats and authorizing reprints are the three entries
    /// flagged as sensitive.
    /// </summary>
    private static readonly IReadOnlyList<DefinicionPermisoImpresion> _catalogo = new List<DefinicionPermisoImpresion>
    {
        Crear(PermisosImpresion.ConfigVer, "CONFIGURACION", "Ver configuración de impresión",
            "Permite consultar impresoras, formatos y perfiles de impresión por empresa, oficina y equipo.", null, 10, false),
        Crear(PermisosImpresion.ConfigEditar, "CONFIGURACION", "Editar configuración de impresión",
            "Permite cambiar y recordar la impresora, el formato y el método de cada documento.", PermisosImpresion.ConfigVer, 20, true),
        Crear(PermisosImpresion.FormatosAdministrar, "CONFIGURACION", "Administrar formatos",
            "Permite modificar márgenes, fuentes, logo y separadores de los formatos de impresión.", PermisosImpresion.ConfigVer, 30, true),
        Crear(PermisosImpresion.ComandasConfigurar, "CONFIGURACION", "Configurar comandas",
            "Permite configurar las estaciones y la emisión de comandas.", PermisosImpresion.ConfigVer, 40, false),
        Crear(PermisosImpresion.CopiasConfigurar, "OPERACION", "Configurar copias",
            "Permite cambiar la cantidad de copias al imprimir.", PermisosImpresion.ConfigVer, 50, false),
        Crear(PermisosImpresion.PruebasEjecutar, "OPERACION", "Ejecutar impresiones de prueba",
            "Permite imprimir páginas y documentos de prueba.", PermisosImpresion.ConfigVer, 60, false),
        Crear(PermisosImpresion.ReimpresionAutorizar, "SUPERVISION", "Autorizar reimpresiones",
            "Permite reimprimir documentos y comandas ya emitidos.", null, 70, true)
    };

    /// <summary>
    /// Static initializers run in textual order, so this field must stay after _catalogo, or
    /// ToDictionary would read null. ToDictionary throws on a repeated code, including codes that
    /// differ only in case, and that would make the whole class fail to initialize.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, DefinicionPermisoImpresion> _porCodigo =
        _catalogo.ToDictionary(p => p.Codigo, p => p, StringComparer.OrdinalIgnoreCase);

    public static IReadOnlyList<DefinicionPermisoImpresion> Catalogo => _catalogo;

    /// <summary>La definición del código (sin distinguir mayúsculas ni espacios) o null.</summary>
    public static DefinicionPermisoImpresion? ObtenerPorCodigo(string codigo)
    {
        // Null, empty or blank input returns null without touching the dictionary.
        if (string.IsNullOrWhiteSpace(codigo))
            return null;

        // Trim plus the case-insensitive comparer let a code with different casing or surrounding
        // spaces still find its definition.
        return _porCodigo.TryGetValue(codigo.Trim(), out var permiso) ? permiso : null;
    }

    /// <summary>
    /// A positional builder that keeps the catalog to one call per permission, with arguments in
    /// the same order as the properties they fill.
    /// </summary>
    private static DefinicionPermisoImpresion Crear(string codigo, string categoria, string nombre, string descripcion, string? padre, int orden, bool esSensible)
    {
        return new DefinicionPermisoImpresion
        {
            Codigo = codigo,
            Categoria = categoria,
            Nombre = nombre,
            Descripcion = descripcion,
            PermisoPadre = padre,
            Orden = orden,
            EsSensible = esSensible
        };
    }
}
