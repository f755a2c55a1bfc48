/*
 * Shape for XML serialization: an element whose XmlVersion attribute holds the version and whose
 * text content holds the XSL file name.
 */
using System;
using System.Xml.Serialization;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// Class XslFileInfo
    /// </summary>
    [Serializable]
    public class XslFileInfo
    {
        private string _xmlVersion;
        private string _xslFile;

        /// <summary>
        /// XmlVersion
        /// </summary>
        [XmlAttribute("XmlVersion")]
        public string XmlVersion
        {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }
        /// <summary>
        /// XslFile
        /// </summary>
        [XmlText]
        public string XslFile
        {
            // XmlText maps this value to the element's inner text instead of a child element.
            get { return _xslFile; }
            set { _xslFile = value; }
        }
    }
}
