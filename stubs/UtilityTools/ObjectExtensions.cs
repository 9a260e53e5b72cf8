// Stand-in de UtilityTools.Extensions.ObjectExtensions (librería del proveedor, no disponible):
// serializa una entidad a XmlDocument con XmlSerializer, sin espacios de nombres, declarado UTF-8.
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace UtilityTools.Extensions.ObjectExtensions
{
    public static class ObjectExtensions
    {
        /// <summary>El XML de la entidad (su tipo en tiempo de ejecución) como XmlDocument.</summary>
        public static XmlDocument ConvertEntityToXmlDocument(this object entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            using var sw = new StringWriter();
            new XmlSerializer(entity.GetType()).Serialize(sw, entity, ns);
            var doc = new XmlDocument();
            doc.LoadXml(sw.ToString());
            ((XmlDeclaration)doc.FirstChild).Encoding = "utf-8";
            return doc;
        }
    }
}
