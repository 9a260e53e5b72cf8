/*
 * Models a commercial approval or rejection document (root ACECF) for XmlSerializer, plus a plain
 * response with a code, a state and messages. The root builds its single detail in the
 * constructor, so a new instance never has a null detail, and it keeps one unmapped child element
 * in Any. Detail fields become child elements, and DetalleMotivoRechazo appears only when it has
 * text.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using WelneRa.DGII.Types;

namespace WelneRa.DGII.AprobacionComercial
{
    [Serializable()]
    [XmlRoot("ACECF")]
    public class ACECF
    {
        [XmlElement("DetalleAprobacionComercial")]
        public DetalleAprobacionComercial DetalleAprobacionComercial { get; set; }

        /// <summary>
        /// A child element with no matching property is kept here when reading, and is written back
        /// out when serializing.
        /// </summary>
        [XmlAnyElement]
        public XmlElement? Any { get; set; }

        public ACECF()
        {
            DetalleAprobacionComercial = new DetalleAprobacionComercial();
        }
    }

    [Serializable()]
    public class DetalleAprobacionComercial
    {
        [XmlElement("Version")]
        public string Version { get; set; } = "1.0";

        [XmlElement("RNCEmisor")]
        public string? RNCEmisor { get; set; }

        [XmlElement("eNCF")]
        public string? eNCF { get; set; }

        [XmlElement("FechaEmision")]
        public string? FechaEmision { get; set; }

        [XmlElement("MontoTotal")]
        public decimal MontoTotal { get; set; }

        [XmlElement("RNCComprador")]
        public string? RNCComprador { get; set; }

        /// <summary>
        /// Set this before serializing: the default 0 has no XmlEnum mapping, so XmlSerializer
        /// throws instead of writing it.
        /// </summary>
        [XmlElement("Estado")]
        public EstadoType Estado { get; set; }

        [XmlElement("DetalleMotivoRechazo", IsNullable = true)]
        public string DetalleMotivoRechazo { get; set; } = null!;

        /// <summary>
        /// XmlSerializer finds this method by its name. It returns false for null or empty text,
        /// which omits the element, so no nil element is ever written.
        /// </summary>
        public bool ShouldSerializeDetalleMotivoRechazo()
        {
            return !string.IsNullOrEmpty(DetalleMotivoRechazo);
        }

        [XmlElement("FechaHoraAprobacionComercial")]
        public string? FechaHoraAprobacionComercial { get; set; }
    }

    public class RespuestaAprobacionComercial
    {
        public string? Codigo { get; set; }

        public string? Estado { get; set; }

        public System.Collections.Generic.List<string>? Mensaje { get; set; }
    }
}
