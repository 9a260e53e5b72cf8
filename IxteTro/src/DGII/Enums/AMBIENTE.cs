namespace IxteTro.DGII.Enums;

/// <summary>
/// Ambiente de la DGII. Los nombres son los valores de la variable DGII_AMBIENTE y se envían con
/// ToString().
/// </summary>
public enum AMBIENTE
{
    DEV,
    CERT,
    PROD
}
