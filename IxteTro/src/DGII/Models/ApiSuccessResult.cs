/*
 * Generic envelope pairing a numeric code and an optional message with typed content that may be
 * null.
 */
namespace IxteTro.DGII.Models;

public class ApiSuccessResult<TContent>
{
    public int Code { get; set; }
    public string? Message { get; set; }
    public TContent? Content { get; set; }
}
