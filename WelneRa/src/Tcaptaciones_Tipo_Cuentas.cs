/*
 * Lists account types as an integer code, a description and an active flag, plus fields that
 * record who added or changed them and when.
 */
using System;

namespace WelneRa;

public partial class Tcaptaciones_Tipo_Cuentas
{
    public int Unico { get; set; }

    public int Codigo { get; set; }

    public string Descripcion { get; set; } = null!;

    public bool Esactivo { get; set; }

    public string Adicionado_Por { get; set; } = null!;

    /// <summary>
    /// Non-nullable, so it reads DateTime.MinValue until it is set.
    /// </summary>
    public DateTime Fecha_Adicionado { get; set; }

    public string? Modificado_Por { get; set; }

    public DateTime? Fecha_Modificado { get; set; }
}
