/*
 * Holds a process-wide, settable AMBIENTE that starts as CERT; ObtenerPrefijoAmbiente overwrites
 * it on every call.
 */
namespace IxteTro.DGII.Enums
{
    public static class ConfigSistem
    {
        public static AMBIENTE GetAMBIENTE { get; set; } = AMBIENTE.CERT;
    }
}
