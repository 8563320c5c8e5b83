using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ValdaTo.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object serializationObject, string path)
        {
            using (var stream = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(serializationObject.GetType()).Serialize(stream, serializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the type from the file. With catchExceptions a failure gives null
        /// instead of throwing; with useCanDeserializeToCheck a file that the serializer can't read
        /// gives null.
        /// </summary>
        public static object DeserializeXml(Type serializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
