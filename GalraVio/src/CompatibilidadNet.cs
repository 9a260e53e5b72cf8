using System.Runtime.CompilerServices;

namespace GalraVio
{
    /// <summary>
    /// Miembros de .NET 8 que .NET Framework 4.8 no tiene y que usa este módulo.
    /// </summary>
    internal static class CompatibilidadNet
    {
        private static readonly ConditionalWeakTable<TextBox, string> TextosIndicativos = new ConditionalWeakTable<TextBox, string>();

        extension(TextBox cuadro)
        {
            /// <summary>Texto indicativo del cuadro vacío (en .NET Framework solo se conserva; no se dibuja).</summary>
            public string PlaceholderText
            {
                get => TextosIndicativos.TryGetValue(cuadro, out string texto) ? texto : string.Empty;
                set
                {
                    TextosIndicativos.Remove(cuadro);
                    TextosIndicativos.Add(cuadro, value ?? string.Empty);
                }
            }
        }
    }
}
