namespace DralaZo
{
    /// <summary>
    /// Miembros de .NET 8 que .NET Framework 4.8 no tiene y que usa esta librería.
    /// </summary>
    internal static class CompatibilidadNet
    {
        extension(Environment)
        {
            /// <summary>Milisegundos desde el arranque del sistema, sin desbordarse a los 24,9 días.</summary>
            public static long TickCount64 => System.Diagnostics.Stopwatch.GetTimestamp() * 1000L / System.Diagnostics.Stopwatch.Frequency;
        }
    }
}
