/*
 * Deserializes XML into T with a new XmlSerializer per call; the string overload disposes its own
 * reader, while the stream overload does not dispose the caller's stream.
 */
using System.IO;
using System.Xml.Serialization;

namespace Welrizo.Common.Serialization
{
    public static class Serializer
    {
        public static T XmlStringToObject<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static T XmlStreamToObject<T>(Stream stream)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }
    }
}
