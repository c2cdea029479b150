/*
 * Holds one document as an XML body, an XDocument template, header information and HTML text.
 */
using System.Xml;
using System.Xml.Linq;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class Document : IDocument
    {
        /// <summary>
        /// Every part starts non-null and empty, so code can load into Body or read Header without
        /// a null check, unless a caller later assigns null.
        /// </summary>
        public Document()
        {
            Body = new XmlDocument();
            Template = new XDocument();
            Header = new DocumentInfo();
        }

        #region Implementation of IDocument

        public IDocumentInfo Header { get; set; }

        public XmlDocument Body { get; set; }

        public XDocument Template { get; set; }

        private string _htmlContent = string.Empty;
        public string HtmlContent 
        { 
            get 
            { 
                return _htmlContent; 
            }
            set
            {
                _htmlContent = value;
            }
        }

        public bool isAnswer { get; set; }

        #endregion
    }
}
