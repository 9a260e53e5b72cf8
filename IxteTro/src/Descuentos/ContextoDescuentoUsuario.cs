/*
 * Holds the per-session values that the discount module passes around: company, office, user name,
 * super-admin flag, workstation, document identifiers and document type. The workstation defaults
 * to the machine name and the document type defaults to "FACTURA".
 */
using System;

namespace IxteTro.Descuentos;

/// <summary>Contexto resuelto de la sesión actual para el módulo de descuentos.</summary>
public sealed class ContextoDescuentoUsuario
{
    public int EmpresaId { get; set; }

    public int OficinaId { get; set; }

    public string NombreUsuario { get; set; } = string.Empty;

    public bool EsSuperAdministrador { get; set; }

    public string EstacionPC { get; set; } = Environment.MachineName;

    public long? IdentificadorId { get; set; }

    public string IdentificadorTemp { get; set; } = string.Empty;

    public string TipoDocumento { get; set; } = "FACTURA";
}
