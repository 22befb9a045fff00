/*
 * Turns a string into a readable stream and deserializes XML from it into a requested class with
 * XmlSerializer.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace WorkSpacesClient.Common.Helpers
{
    public static class ParseHelpers
    {
        public static Stream ToStream(this string @this)
        {
            MemoryStream stream = new MemoryStream();
            // StreamWriter writes UTF-8 by default; the writer is left undisposed because
            // disposing it would also close the returned stream.
            StreamWriter writer = new StreamWriter(stream);

            writer.Write(@this);
            writer.Flush();

            stream.Position = 0;

            return stream;
        }

        public static T ParseXml<T>(this string @this) where T : class
        {
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings()
            {
                ConformanceLevel = ConformanceLevel.Document
            };

            // Trim removes leading whitespace, which would otherwise make an XML declaration at
            // the start invalid.
            XmlReader xmlReader = XmlReader.Create(ToStream(@this.Trim()), xmlReaderSettings);
            var serializer = new XmlSerializer(typeof(T));

            return serializer.Deserialize(xmlReader) as T;
        }
    }
}
