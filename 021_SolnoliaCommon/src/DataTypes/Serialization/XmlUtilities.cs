using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;


namespace Solnolia.Common.DataTypes.Serialization
{
    /// <summary>
    /// Static helpers for loading, querying and building documents with System.Xml.
    /// </summary>
    public class XmlUtilities
    {
        #region Common XML utilities
        /// <summary>
        /// Names where one XML resource is looked up: first a file under the application config
        /// directory, then an embedded manifest resource of Assembly.
        /// </summary>
        public class ResourceDescriptor
        {
            public ResourceDescriptor( Assembly assembly, string resourceFileName, string resourceManifestName )
            {
                 Assembly = assembly;
                 ResourceFileName = resourceFileName;
                 ResourceManifestName = resourceManifestName;
            }
            public Assembly Assembly { get; private set; }
            public string ResourceFileName { get; private set; }
            public string ResourceManifestName { get; private set; }
        }

        /// <summary>
        ///  xmlFile takes precedence;
        ///  xmlManifestResource is in folder Config and is an EmbeddedResource
        /// </summary>
        /// <param name="resourceDescriptor"></param>
        /// <returns></returns>
        public static XmlDocument Get( ResourceDescriptor resourceDescriptor )
        {
            // The stream is disposed after loading. If neither the file nor the resource exists,
            // the stream is null and Load throws.
            var xmlDoc = new XmlDocument();
            using( Stream stream = GetStream( resourceDescriptor ) )
                xmlDoc.Load( stream );

            return xmlDoc;
        }

        /// <summary>
        /// xmlFile takes precedence;
        /// xmlManifestResource is in folder Config and is an EmbeddedResource
        /// </summary>
        /// <param name="resourceDescriptor">The input file descriptor (name of the file to be loaded).</param>
        /// <returns>returns the stream for a particular resource assembly.</returns>
        public static Stream GetStream( ResourceDescriptor resourceDescriptor )
        {
            return GetStream( resourceDescriptor.ResourceFileName, resourceDescriptor.Assembly, resourceDescriptor.ResourceManifestName );
        }

        /// <summary>
        /// xmlFile takes precedence;
        /// xmlManifestResource is in folder Config and is an EmbeddedResource
        /// </summary>
        /// <param name="xmlFile">The XML file.</param>
        /// <param name="assembly">The assembly.</param>
        /// <param name="xmlManifestResource">The XML manifest resource.</param>
        /// <returns></returns>
        public static Stream GetStream( string xmlFile, Assembly assembly, string xmlManifestResource )
        {
            Stream stream = null;

            // A file of this name under ApplicationInfo.AppDataConfigDir takes precedence over the
            // embedded resource. A null xmlFile goes straight to the resource. The caller owns the
            // returned stream, which is null when the resource does not exist either.
            if( null != xmlFile )
            {
                var fileInfo = new FileInfo( Path.Combine( ApplicationInfo.AppDataConfigDir.FullName, xmlFile ) );
                if( fileInfo.Exists )
                    stream = fileInfo.OpenRead();
            }

            return stream ?? assembly.GetManifestResourceStream( xmlManifestResource );
        }

        /// <summary>
        /// Copies the nodes into a list so later changes to the node list are not seen. A null list
        /// gives an empty result.
        /// </summary>
        public static IEnumerable<XmlNode> ToEnumerable( XmlNodeList nodeList )
        {
            var nodes = new List<XmlNode>();
            if( null != nodeList )
            {
                for( int i = 0; i < nodeList.Count; i++ )
                    nodes.Add( nodeList.Item( i ) );
            }
            return nodes;
        }

        public static IEnumerable<XmlNode> SelectNodes( XmlNode root, string xpath )
        {
            // A null root or an empty selection gives an empty sequence rather than null.
            XmlNodeList nodeList = null == root ? null : root.SelectNodes( xpath );
            if( null != nodeList )
                return nodeList.OfType<XmlNode>();

            return new List<XmlNode>();
        }

        /// <summary>
        /// Reads the node value as specified type from xml node.
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="node">The node.</param>
        /// <param name="xpath">The xpath.</param>
        /// <returns></returns>  
        public static S GetValue<S>( XmlNode node, string xpath )
        {
            // default(S) is the fallback: null for strings, 0 for numbers.
            return GetValue( node, xpath, default(S) );
        }

        /// <summary>
        /// Reads the node value as specified type or returns the default value from xml node.
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="node">The node.</param>
        /// <param name="xpath">The xpath.</param>
        /// <param name="defaultValue">default value used if any exception occurs.</param>
        /// <returns></returns>
        public static S GetValue<S>( XmlNode node, string xpath, S defaultValue )
        {
            // Only attribute and element matches are read; any other node kind or no match returns
            // the fallback. An invalid xpath throws, because the selection is outside any try.
            S result = defaultValue;

            if( null != node )
            {
                XmlNode xmlValue = node.SelectSingleNode( xpath );

                string value = null;
                if( xmlValue is XmlAttribute && null != xmlValue.Value )
                {
                    value = xmlValue.Value;
                }
                else if( xmlValue is XmlElement && null != xmlValue.InnerText )
                {
                    value = xmlValue.InnerText;
                }

                if( null != value )
                {
                    if( typeof(S).IsEnum )
                    {
                        try
                        {
                            // Enum.Parse also accepts numeric text, so "99" parses even without a
                            // member of that value. IsDefined then restores the fallback. Any
                            // failure in this branch keeps the fallback silently.
                            result = (S)Enum.Parse( typeof(S), value );

                            //Check if value is valid in enumeration to prevent wrong behaviour e.g. if SMC-Y is placed on a X-slot
                            if( !Enum.IsDefined( typeof(S), Convert.ToInt32( result ) ) )
                                result = defaultValue;
                        }
                        catch( Exception )
                        {
                            // ignored
                        }
                    }
                    else
                    {
                        ulong parsedUlong;
                        // For integer targets, text accepted by NumberUtilities.TryParseULong is
                        // re-rendered as decimal first, so Convert.ChangeType only ever sees
                        // decimal digits for those values.
                        if( IsInt<S>() && NumberUtilities.TryParseULong( value, out parsedUlong ) )
                            value = parsedUlong.ToString(); // Ulong online for parsing hex values.

                        // Invariant culture makes "1.5" parse the same on every machine locale.
                        // Conversion errors here are not caught and reach the caller despite the
                        // fallback.
                        result = (S)Convert.ChangeType( value, typeof(S), CultureInfo.InvariantCulture );
                    }
                }

            }

            return result;
        }

        private static bool IsInt<S>()
        {
            // Only the eight integer types count; char, float, double and decimal skip the ulong
            // step.
            return new[] { typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong) }.Contains( typeof(S) );
        }

        /// <summary>
        /// Reads the node values as specified type from xml node.
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="node">The node.</param>
        /// <param name="xpath">The xpath.</param>
        /// <returns></returns>  
        public static IEnumerable<S> GetValues<S>( XmlNode node, string xpath )
        {
            var result = new List<S>();

            if( null != node )
            {
                XmlNodeList xmlValue = node.SelectNodes( xpath );

                if( xmlValue != null )
                {
                    foreach( XmlNode xmlNode in xmlValue )
                    {
                        string value = null;
                        if( xmlNode is XmlAttribute && null != xmlNode.Value )
                        {
                            value = xmlNode.Value;
                        }
                        else if( xmlNode is XmlElement && null != xmlNode.InnerText )
                        {
                            value = xmlNode.InnerText;
                        }

                        if( null != value )
                        {
                            // Unlike GetValue, there is no ulong step and no enum range check. One
                            // bad value throws, and no partial list is returned.
                            var val = typeof(S).IsEnum ? (S)Enum.Parse( typeof(S), value ) : (S)Convert.ChangeType( value, typeof(S), CultureInfo.InvariantCulture );
                            result.Add( val );
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads from xml node and converts each new entry with function fctXmlToObject to an object of type S.
        /// </summary>
        /// <typeparam name="S"></typeparam>
        /// <param name="node">The parent node.</param>
        /// <param name="xpath">The path.</param>
        /// <param name="fctXmlToObject">The FCT XML to object.</param>
        /// <returns></returns>
        public static IEnumerable<S> GetValues<S>( XmlNode node, string xpath, Func<XmlNode, S> fctXmlToObject )
        {
            // Lazy: the converter runs again on each enumeration, so callers that need one object
            // per node call ToList.
            return SelectNodes( node, xpath ).Select( fctXmlToObject );
        }

        public static string GetAttribute( XmlNode node, string xpath, string attrName )
        {
            var xmlNodes = SelectNodes( node, xpath ).ToList();
            if( xmlNodes.Any() )
            {
                // Only the first match is used. The attribute must exist on it, because a missing
                // attribute is a null entry and reading Value then throws.
                var xmlNode = xmlNodes[0];
                if( null != xmlNode.Attributes )
                    return xmlNode.Attributes[attrName].Value;
            }
            return string.Empty;
        }

        public static T ConvertValue<T>( string strValue )
        {
            var result = default(T);

            // Null or empty input returns default(T) without consulting a converter.
            if( string.IsNullOrEmpty( strValue ) )
                return result;

            var converter = TypeDescriptor.GetConverter( typeof(T) );

            // "#x" marks hex, so "#x1F" becomes 31 before conversion to T. Hex that fails to parse
            // as uint leaves default(T), but a value too large for T throws in ChangeType. Other
            // text goes through the TypeConverter and throws on bad input.
            if( strValue.StartsWith( "#x" ) )
            {
                uint helper;
                if( uint.TryParse( strValue.Substring( 2 ), NumberStyles.HexNumber, null, out helper ) )
                {
                    result = (T)Convert.ChangeType( helper, typeof(T), CultureInfo.InvariantCulture );
                }
            }
            else
            {
                result = (T)converter.ConvertFromInvariantString( strValue );
            }
            return result;
        }

        public static XmlElement AddElement( XmlElement parent, string name, string value = null )
        {
            // Both checks throw NullReferenceException, not ArgumentNullException, so callers
            // catching argument errors will not see them.
            if( parent == null )
                throw new NullReferenceException( "'parent' must not be 'null'" );

            if( parent.OwnerDocument == null )
                throw new NullReferenceException( "'parent' has no owner document" );

            XmlElement element = parent.OwnerDocument.CreateElement( name );

            // A null value leaves the new element without text content.
            if( value != null )
                element.InnerText = value;

            parent.AppendChild( element );

            return element;
        }

        public static XmlComment AddComment( XmlElement parent, string comment )
        {
            if( parent == null )
                throw new NullReferenceException( "'parent' must not be 'null'" );

            if( parent.OwnerDocument == null )
                throw new NullReferenceException( "'parent' has no owner document" );

            XmlComment result = parent.OwnerDocument.CreateComment( comment );
            parent.AppendChild( result );
            return result;
        }

        /// <summary>
        /// Loads the XML even if the document contains comments.
        /// </summary>
        /// <param name="dir">The dir.</param>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public static XmlDocument LoadXmlWithoutComments( DirectoryInfo dir, string filename )
        {
            var filepath = Path.Combine( dir.FullName, filename );
            return LoadXmlWithoutComments( filepath );
        }

        public static XmlDocument LoadXmlWithoutComments( string filepath )
        {
            // Comments in the source are dropped. A missing file or malformed XML is swallowed and
            // an empty document is returned, so callers must check DocumentElement for null.
            var doc = new XmlDocument();
            var settings = new XmlReaderSettings { IgnoreComments = true };
            try
            {
                using( var reader = XmlReader.Create( filepath, settings ) )
                {
                    doc.Load( reader );
                }
            }
            catch( Exception )
            {
                // ignored
            }
            return doc;
        }

        public static XmlDocument LoadXmlWithoutComments( Stream stream )
        {
            var doc = new XmlDocument();
            LoadXmlWithoutComments( doc, stream );

            return doc;
        }

        public static void LoadXmlWithoutComments( XmlDocument xmlDoc, Stream stream )
        {
            // Unlike the path overload, errors propagate here. The reader does not close the
            // stream, so the caller keeps ownership of it.
            var settings = new XmlReaderSettings { IgnoreComments = true };
            using( var reader = XmlReader.Create( stream, settings ) )
                xmlDoc.Load( reader );
        }

        /// <summary>
        /// Convert System.Xml.Linq.XElement to System.Xml.XmlElement
        /// </summary>
        /// <param name="xElement"></param>
        /// <returns></returns>
        public static XmlElement ToXmlElement( XElement xElement )
        {
            var xmlDoc = new XmlDocument();
            // The element belongs to a new document of its own; it must be imported before it can
            // be inserted into another document.
            xmlDoc.Load( xElement.CreateReader() );
            return xmlDoc.DocumentElement;
        }

        public static void ValidateXml( XmlDocument xmlDoc, string xsdFile, ValidationEventHandler handler )
        {
            // The schema reader resolves no external resources. With a null handler, the first
            // schema or validation error throws instead of being reported.
            XmlSchema schema = XmlSchema.Read( new XmlTextReader( xsdFile ) { XmlResolver = null }, handler );
            var schemaSet = new XmlSchemaSet();
            schemaSet.Add( schema );
            schemaSet.Compile();
            xmlDoc.Schemas.Add( schemaSet );
            xmlDoc.Validate( handler );
        }

        public static void ValidateXml( string xmlFile, string xsdFile, ValidationEventHandler handler )
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load( xmlFile );
            ValidateXml( xmlDoc, xsdFile, handler );
        }

        /// <summary>
        /// Shorten the parameters of function PeekXml
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="xPath"></param>
        /// <param name="elementCompare"></param>
        /// <param name="withValue"></param>
        /// <returns></returns>
        private static XmlNodeList PeekXml( XmlDocument xmlDocument, string xPath, string elementCompare, string withValue, string elementInterest )
        {
            // Finds the first node under the document element matching xPath whose elementCompare
            // text equals withValue, and returns its elementInterest nodes. Any miss returns null.
            // For example, xPath "Item", elementCompare "Key", withValue "A" and elementInterest
            // "Val" give the Val nodes of the first Item whose Key is "A".
            if( null == xmlDocument || null == xmlDocument.DocumentElement )
                return null;

            var nodeList = xmlDocument.DocumentElement.SelectNodes( xPath );

            if( null == nodeList || 0 == nodeList.Count )
                return null;
            if( string.IsNullOrEmpty( elementCompare ) )
                return null;
            
            foreach( XmlNode node in nodeList )
            {
                var select = node.SelectSingleNode( elementCompare );

                // Only the first child node is compared, so an element whose content starts with a
                // child element never matches.
                if( null == select || null == select.FirstChild || select.FirstChild.Value != withValue )
                    continue;

                return node.SelectNodes( elementInterest );
            }

            return null;
        }

        /// <summary>
        /// Peeks at the given XML file an returns the value of the file
        /// </summary>
        /// <param name="xmlDocument">the path. where the XML file or Solnolia archive is located</param>
        /// <param name="xPath">the parents path were to look for elements</param>
        /// <param name="elementCompare">the element which contains the value</param>
        /// <param name="withValue">the element which is required in elementCompare</param>
        /// <param name="elementInterest">the element which is being collected</param>
        /// <param name="strDefault">the default value.</param>
        /// <returns>
        /// any value which is stored in the XML
        /// </returns>
        public static string PeekXml( XmlDocument xmlDocument, string xPath, string elementCompare, string withValue, string elementInterest, string strDefault = "" )
        {
            var nodeList = PeekXml( xmlDocument, xPath, elementCompare, withValue, elementInterest );
            // Returns the first child value of the first found node, and strDefault whenever any
            // step yields nothing.
            if( null != nodeList && 0 < nodeList.Count && null != nodeList[0].FirstChild )
                return nodeList[0].FirstChild.Value;
            return strDefault;
        }

        public static List<string> PeekMultipleXml( XmlDocument xmlDocument, string xPath, string elementCompare, string withValue, string elementInterest )
        {
            var result = new List<string>();
            var nodeList = PeekXml( xmlDocument, xPath, elementCompare, withValue, elementInterest );
            if( null != nodeList )
            {
                foreach( XmlNode node in nodeList )
                {
                    // Every found node must have a child; an empty element makes FirstChild null
                    // and throws.
                    result.Add( node.FirstChild.Value );
                }
            }
            return result;
        }

        public static int GetChildIndex( XmlNode parent, XmlNode child )
        {
            // Counts all child node kinds, including text and comments, so the index matches
            // ChildNodes rather than the element position. A null parent or child gives -1.
            var result = -1;
            if( parent != null && child != null )
            {
                foreach( var item in parent.ChildNodes )
                {
                    result++;
                    if( child == item )
                        return result;
                }
            }

            return -1;
        }

        #endregion // Common XML utilities
    }
}
