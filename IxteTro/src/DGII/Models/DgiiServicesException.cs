/*
 * Exception for failures in DGII services that can carry an error code text and a numeric status
 * code. It writes both into serialization data and reads them back under their property names.
 */
using System.Runtime.Serialization;

namespace IxteTro.DGII.Models;

[Serializable]

/// <summary>
/// Excepción personalizada que representa los errores ocurridos en los Servicios DGII.
/// </summary>
public class DgiiServicesException : Exception
{
    public string? ErrorCode { get; }
    public int? StatusCode { get; }

    public DgiiServicesException()
        : base("Ha ocurrido un error inesperado en los servicios de la DGII.")
    {
    }

    public DgiiServicesException(string message)
        : base(message)
    {
    }

    public DgiiServicesException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// This is the only constructor that sets ErrorCode and StatusCode; the others leave both null.
    /// </summary>
    public DgiiServicesException(string message, string errorCode, int? statusCode = null)
        : base(message)
    {
        ErrorCode = errorCode;
        StatusCode = statusCode;
    }

    protected DgiiServicesException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ErrorCode = info.GetString(nameof(ErrorCode));
        StatusCode = info.GetInt32(nameof(StatusCode));
    }

    /// <summary>
    /// Writes both extra values after the base data, under the same names the protected constructor
    /// reads back.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(nameof(ErrorCode), ErrorCode);
        info.AddValue(nameof(StatusCode), StatusCode);
    }
}
