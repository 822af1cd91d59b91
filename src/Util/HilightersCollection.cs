/*
 * The user's hilighters by name. As a user setting it is stored as XML: each rule is written as
 * Hilighter's own <hilighter> element, and ReadXml reads back what WriteXml writes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Evmevan.DotTail.Util
{
    public class HilightersCollection : Dictionary<string, Hilighter>, IXmlSerializable
    {
        private static XmlSerializer serializer = new XmlSerializer(typeof(Hilighter));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                Hilighter h = (Hilighter)serializer.Deserialize(reader);
                Add(h.Name, h);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            foreach (Hilighter h in Values)
            {
                serializer.Serialize(writer, h, namespaces);
            }
        }
    }
}
