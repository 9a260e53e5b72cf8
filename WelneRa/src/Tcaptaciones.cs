/*
 * Represents one deposit-type account, identified by a string Numero, with its holder, amount,
 * running balance, term, lifecycle dates, status and flags. It is a property bag with no logic, so
 * no balance arithmetic happens here.
 */
using System;

namespace WelneRa;

public partial class Tcaptaciones
{
    public int Unico { get; set; }

    public string Numero { get; set; } = null!;

    public int Oficina_Id { get; set; }

    public DateTime Fecha { get; set; }

    public int Entidad_Id { get; set; }

    public string Cedularnc { get; set; } = null!;

    public string Anombre { get; set; } = null!;

    public string Codigosha { get; set; } = null!;

    public decimal Monto { get; set; }

    /// <summary>
    /// Debito and Credito are nullable while Monto and Balance are not; adding a null Debito to
    /// Balance yields null rather than Balance.
    /// </summary>
    public decimal? Debito { get; set; }

    public decimal? Credito { get; set; }

    public decimal Balance { get; set; }

    public bool Escertificado { get; set; }

    /// <summary>
    /// Plazo is a bare integer; nothing here states its unit or relates it to Fecha_Termino.
    /// </summary>
    public int Plazo { get; set; }

    public DateTime? Fecha_Termino { get; set; }

    public DateTime? Fecha_Renovado { get; set; }

    public DateTime? Fecha_Cancelado { get; set; }

    /// <summary>
    /// Each lifecycle date stays null until its event is recorded.
    /// </summary>
    public DateTime? Ufecha_Generado { get; set; }

    public string? Estatus_Id { get; set; }

    public string? Estatus { get; set; }

    public string? Adicionado_Por { get; set; }

    public DateTime? Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }

    public bool Esbloqueado { get; set; }

    /// <summary>
    /// Tipoid is a plain int that starts at 0; nothing in this class ties it to
    /// Tcaptaciones_Tipo_Cuentas.
    /// </summary>
    public int Tipoid { get; set; }
}
