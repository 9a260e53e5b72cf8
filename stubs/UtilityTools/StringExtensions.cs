// Stand-in de UtilityTools.Extensions.StringExtensions (librería del proveedor, no disponible):
// solo la extensión que llama el código (FiscalService).
namespace UtilityTools.Extensions.StringExtensions
{
    public static class StringExtensions
    {
        /// <summary>string.IsNullOrEmpty como extensión.</summary>
        public static bool IsNullOrEmpty(this string? texto) => string.IsNullOrEmpty(texto);
    }
}
