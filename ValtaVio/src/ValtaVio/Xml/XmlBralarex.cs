using System.Xml;

namespace ValtaVio.Xml
{
    /// <summary>
    /// file xml su cui cercare i nodi con XPath
    /// </summary>
    public class XmlBralarex
    {
        private XmlDocument documento = new XmlDocument();

        public XmlBralarex(string nomeFile)
        {
            documento.Load(nomeFile);
        }

        public XmlNode CercaNodoXPath(string xpath)
        {
            return documento.SelectSingleNode(xpath);
        }

        public XmlNodeList CaricaListaNodiXPATH(string xpath)
        {
            return documento.SelectNodes(xpath);
        }
    }
}
