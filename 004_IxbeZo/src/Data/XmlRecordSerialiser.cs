/*
 * Converts Record objects to and from compact XML strings. Serialise writes the runtime type with
 * no declaration, no indentation and no namespace attributes. Deserialise either takes the
 * expected type from the caller or works it out from the root element's name. To do that, it
 * searches every loaded non-dynamic assembly for a Record subtype whose simple name matches.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using IxbeZo.Records;

namespace IxbeZo.Data
{
    public static class XmlRecordSerialiser
    {
        /// <summary>
        /// Mapping an empty prefix to an empty namespace stops XmlSerializer from adding its
        /// default xsi and xsd namespace declarations to the root element.
        /// </summary>
        private static XmlSerializerNamespaces blank;

        static XmlRecordSerialiser()
        {
            blank = new XmlSerializerNamespaces();
            blank.Add("", "");
        }

        public static string Serialise(Record record)
        {
            var serialiser = new XmlSerializer(record.GetType());
            using (var stringWriter = new StringWriter())
            using (var writer =
                XmlWriter.Create(stringWriter, new XmlWriterSettings { Indent = false, OmitXmlDeclaration = true }))
            {
                serialiser.Serialize(writer, record, blank);
                return stringWriter.ToString();
            }
        }

        public static T Deserialise<T>(string serialisedRecord) where T : Record
        {
            return (T)Deserialise(typeof(T), serialisedRecord);

        }

        public static Record Deserialise(string serialisedRecord)
        {
            return Deserialise(ResolveType(serialisedRecord), serialisedRecord);
        }

        private static Type ResolveType(string xml)
        {
            using (var stringReader = new StringReader(xml))
            using (var reader = XmlReader.Create(stringReader))
            {
                // MoveToContent skips any declaration, whitespace or comments. If the first
                // content node is not an element, the code goes straight to the throw. The same
                // exception is raised when no assembly has a matching type.
                if (reader.MoveToContent() == XmlNodeType.Element)
                {
                    Type recordType;
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(ass => !ass.IsDynamic))
                        if ((recordType = assembly.GetTypes().Where(typeof(Record).IsAssignableFrom)
                                                  .SingleOrDefault(type => type.Name == reader.Name)) != null)
                            return recordType;
                }
                throw new ArgumentException("XML document has no root node.", "xml");
            }
        }

        private static Record Deserialise(Type recordType, string serialisedRecord)
        {
            var xmlNodeSerialiser = new XmlSerializer(recordType);
            using (var stringReader = new StringReader(serialisedRecord))
            using (var reader = XmlReader.Create(stringReader))
                return (Record)xmlNodeSerialiser.Deserialize(reader);
            
        }
    }
}
