/*
 * Serialises an XmlDocument to indented text and copies lists of names and values into or out of
 * the children of an XML node. The two converters save into a MemoryStream, rewind it and read it
 * back as UTF-8. The child helpers swallow any exception, so after a failure whatever was done
 * before it stays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;


namespace ObvoRo.CommonDefine
{
    public class XmlExpand
    {

        public static string ConvertXmlToString_1(XmlDocument xmlDoc)
        {
            MemoryStream ms = new MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8, which matches the UTF-8
            // StreamReader below.
            XmlTextWriter writer = new XmlTextWriter(ms, null);
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(ms, System.Text.Encoding.UTF8);
            // Save leaves the position at the end of the stream, so without rewinding ReadToEnd
            // would return an empty string.
            ms.Position = 0;//必須設為0，否則無法實現回車換行
            string xmlString = sr.ReadToEnd();
            sr.Close();
            ms.Close();
            return xmlString;
        }
        public static string ConvertXmlToString(XmlDocument xmlDoc, bool OmitXmlDeclaration = true)
        {
            MemoryStream MS = new MemoryStream();
            XmlWriterSettings XmlWS = new XmlWriterSettings();
            XmlWS.Indent = true;
            // With the default true the result has no <?xml ...?> header; pass false to keep it.
            XmlWS.OmitXmlDeclaration = OmitXmlDeclaration;
            XmlWriter Xmlwriter = XmlWriter.Create(MS, XmlWS);
            xmlDoc.Save(Xmlwriter);
            StreamReader sr = new StreamReader(MS, System.Text.Encoding.UTF8);
            MS.Position = 0;//必須設為0，否則無法實現回車換行
            string xmlString = sr.ReadToEnd();
            sr.Close();
            MS.Close();
            return xmlString;
        }

        /// <summary>
        /// 將列表內容建立到XML Node底下
        /// </summary>
        /// <param name="node"></param>
        /// <param name="NodeName"></param>
        /// <param name="NodeValue"></param>
        public static void XmlNodeAddChild(XmlNode node, List<string> NodeName, List<string> NodeValue = null)
        {
            // An invalid element name throws partway through. The catch below discards the error,
            // and the children already appended stay.
            try
            {
                // Values are used only when given and as many as the names. Otherwise every name
                // becomes an empty element: three names with two values give three empty elements.
                if (NodeValue != null && NodeName.Count == NodeValue.Count)
                {
                    // New elements must be created by the node's owning document before they can
                    // be appended to the node.
                    XmlDocument XmlDoc = node.OwnerDocument;
                    for (int I = 0; I < NodeName.Count; I++)
                    {
                        XmlElement xmlElement = XmlDoc.CreateElement(NodeName[I]);
                        xmlElement.InnerText = NodeValue[I];
                        node.AppendChild(xmlElement);
                    }
                }
                else
                {
                    XmlDocument XmlDoc = node.OwnerDocument;
                    for (int I = 0; I < NodeName.Count; I++)
                    {
                        XmlElement xmlElement = XmlDoc.CreateElement(NodeName[I]);
                        node.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 給予XML Node讀取輸入獲得NodeName和InnerText
        /// </summary>
        /// <param name="node"></param>
        /// <param name="NodeName"></param>
        /// <param name="NodeValue"></param>
        public static void XmlNodeReadChild(XmlNode node, ref List<string> NodeName, ref List<string> NodeValue)
        {
            // The caller's variables are given new lists, so earlier contents never carry over,
            // even when node has no children.
            NodeName = new List<string>();
            NodeValue = new List<string>();
            try
            {
                if (node.HasChildNodes)
                {
                    for (int I = 0; I < node.ChildNodes.Count; I++)
                    {
                        // Every child node is listed, not just elements: a text child appears as
                        // "#text", and InnerText joins the text of all its descendants.
                        XmlNode SubNode = node.ChildNodes.Item(I);

                        NodeName.Add(SubNode.Name);
                        NodeValue.Add(SubNode.InnerText);

                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
