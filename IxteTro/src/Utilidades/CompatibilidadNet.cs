namespace IxteTro;

/// <summary>Miembros de .NET 8 que net48 no tiene y que el código usa.</summary>
internal static class CompatibilidadNet
{
    /// <summary>string.Replace(string, string, StringComparison) de .NET Core.</summary>
    public static string Replace(this string texto, string anterior, string nuevo, StringComparison comparacion)
    {
        if (string.IsNullOrEmpty(anterior)) throw new ArgumentException("El texto a reemplazar no puede estar vacío.", nameof(anterior));
        var sb = new System.Text.StringBuilder();
        int inicio = 0, pos;
        while ((pos = texto.IndexOf(anterior, inicio, comparacion)) >= 0)
        {
            sb.Append(texto, inicio, pos - inicio).Append(nuevo);
            inicio = pos + anterior.Length;
        }
        return sb.Append(texto, inicio, texto.Length - inicio).ToString();
    }
}
