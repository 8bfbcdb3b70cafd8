/*
 * Converts POS records to and from XML text and formats dates and times for them. SerializeObject
 * writes an object as unindented XML declared as UTF-8 and without namespace declarations.
 * ExtractXmlFromText cuts the first element named after a type out of raw framed input, and
 * DeserializeObject reads such a string back into that type.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers
{
    public static class XmlPosConvert
    {
        public static string SerializeObject(object obj, bool omitXmlDeclaration = false)
        {
            if (obj == null)
            {
                return null;
            }

            var settings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = omitXmlDeclaration,
                Indent = false,
                Encoding = Encoding.UTF8
            };

            using (var stringWriter = new StringWriterWithEncoding(Encoding.UTF8))
            using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
            {
                var serializer = new XmlSerializer(obj.GetType());

                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps the serializer from adding
                // xsi and xsd declarations.
                ns.Add("", "");

                serializer.Serialize(xmlWriter, obj, ns);
                var result = stringWriter.ToString();

                return result;
            }
        }

        /// <summary>
        /// Null input gives null, and malformed XML makes Deserialize throw
        /// InvalidOperationException. The result is typed object, so callers still cast.
        /// </summary>
        public static object DeserializeObject<T>(string content)
        {
            if (content == null)
            {
                return null;
            }

            var serializer = new XmlSerializer(typeof(T));

            using (var reader = new StringReader(content))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static string ToDateString(DateTime? date)
        {
            if (date == null)
            {
                return null;
            }

            // Six digits, two each for year, month and day.
            return date.Value.ToString("yyMMdd");
        }

        public static string ToTimeString(DateTime? time)
        {
            if (time == null)
            {
                return null;
            }

            // Uses a 24-hour clock, so half past two in the afternoon gives 143000.
            return time.Value.ToString("HHmmss");
        }

        public static string ExtractXmlFromText<T>(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            // Framing bytes STX and ETX, and the XML declarations that may open each record, are
            // removed so the remaining text can parse as XML inside one root.
            var noSpecialChars = Regex.Replace(text.Replace("\u0002", "").Replace("\u0003", ""), @"<\?xml\s.*?\?>", "");
            // Only the short type name is matched, not its namespace.
            var nodeName = typeof(T).Name;

            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                // A wrapping root lets several concatenated records load as one document. Input
                // that is still not well-formed lands in the catch and yields null.
                xmlDocument.LoadXml("<root>" + noSpecialChars + "</root>");
                // The descendant search matches at any depth in document order, and only the first
                // match is returned.
                var nodes = xmlDocument.SelectNodes("//" + nodeName);
                if (nodes.Count > 0)
                {
                    return nodes[0].OuterXml;
                }

                return null;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
