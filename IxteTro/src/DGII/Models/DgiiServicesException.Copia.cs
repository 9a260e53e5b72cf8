/*
 * An exception for failures of the fiscal services that can carry an optional error code and HTTP
 * status. It also writes and reads both values through the SerializationInfo-based serialization
 * path.
 */
using System;
using System.Runtime.Serialization;

namespace IxteTro.DGII.Models
{
    [Serializable]
    public class DgiiServicesException : Exception
    {
        public string ErrorCode { get; }
        public int? StatusCode { get; }

        /// <summary>
        /// The parameterless form supplies a fixed Spanish message for unspecified failures.
        /// </summary>
        public DgiiServicesException() : base("Ha ocurrido un error inesperado en los servicios de la DGII.") { }

        public DgiiServicesException(string message) : base(message) { }

        public DgiiServicesException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Only this constructor sets ErrorCode and StatusCode. The other constructors leave both
        /// null.
        /// </summary>
        public DgiiServicesException(string message, string errorCode, int? statusCode = null)
            : base(message)
        {
            ErrorCode = errorCode;
            StatusCode = statusCode;
        }

        /// <summary>
        /// Deserialization constructor that reads back the two values stored under their property
        /// names by GetObjectData.
        /// </summary>
        protected DgiiServicesException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorCode = info.GetString(nameof(ErrorCode));
            StatusCode = info.GetInt32(nameof(StatusCode));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is stored first, and the two extra values are then added under the
            // same names the deserialization constructor reads.
            base.GetObjectData(info, context);
            info.AddValue(nameof(ErrorCode), ErrorCode);
            info.AddValue(nameof(StatusCode), StatusCode);
        }
    }
}
