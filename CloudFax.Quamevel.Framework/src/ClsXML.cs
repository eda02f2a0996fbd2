/*
 * Keeps an XML string and parses it again on every lookup, so no parsed document is shared between
 * calls.
 */
using System;
using System.Xml;

namespace CloudFax.Quamevel.Framework
{
    public class ClsXML
    {
        private string _XML = string.Empty;
        public ClsXML(string XML)
        {
            _XML = XML;
        }
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        public XmlNodeList GetXMLNodeList(string TagName)
        {
            XmlDocument XD = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            XD.XmlResolver = null;
            XD.LoadXml(_XML);
            return XD.GetElementsByTagName(TagName);
        }
        public string GetXMLNodeText(string TagName)
        {
            XmlDocument XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.LoadXml(_XML);
            // Uses the first element with the tag; if none exists, indexing yields null and
            // reading InnerText throws.
            return XD.GetElementsByTagName(TagName)[0].InnerText;
        }
    }
}
