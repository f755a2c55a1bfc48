/*
 * Static helpers that read text, integers and booleans from XML nodes and attributes with
 * fall-back defaults, load a node from a file its "file" attribute names, and translate label keys
 * through string tables. LoadMessageFile fills a German and an English table from two XML files
 * and selects English. SetLanguage switches between them, and GetLocalizedValue and GetLabel look
 * keys up in the active table. The tables are shared static state, so until LoadMessageFile
 * succeeds every lookup returns its default.
 */
using System;
using System.Data;
using System.Xml;

namespace Solnolia.Motion.Programming.WizardXXL
{
  public class XmlUtilities
  {
    /// <summary>
    /// Tables of rows with ID and content columns, read from the message files.
    /// </summary>
    private static DataTable labelTableDE;
    private static DataTable labelTableEN;
    /// <summary>
    /// Active table; null before loading or when that language failed to load, in which case
    /// GetLabel returns the default.
    /// </summary>
    private static DataTable labelTable;

    public static string GetValue(XmlNode xmlNode, string xpath, string defaultValue)
    {
      XmlNode valueNode = xmlNode.SelectSingleNode(xpath);
      if (valueNode != null) {
        return valueNode.InnerText;
      }
      return defaultValue;
    }

    public static int GetIntValue(XmlNode xmlNode, string xpath, int defaultValue)
    {
      int intValue = defaultValue;
      // The default is passed along as text so a missing node parses back to it; text that does
      // not parse, such as "abc", also gives the default.
      if (! Int32.TryParse(GetValue(xmlNode, xpath, defaultValue.ToString()), out intValue)) {
        intValue = defaultValue;
      }
      return intValue;
    }

    public static string GetLocalizedValue(XmlNode xmlNode, string xpath, string defaultValue)
    {
      XmlNode valueNode = xmlNode.SelectSingleNode(xpath);
      string result = defaultValue;
      if (valueNode != null) {
        result = valueNode.InnerText;
        // The node's own text is the fallback when it has no label attribute or the key is not
        // found.
        string key = GetAttribute(valueNode, "label", null);
        result = GetLabel(key, result);
      }
      return result;
    }

    public static string GetAttribute(XmlNode node, string attributeName, string defaultValue)
    {
      // Expects an element node; Attributes is null for other node kinds.
      XmlNode attributeNode = node.Attributes.GetNamedItem(attributeName);
      if (attributeNode != null) {
        return attributeNode.Value;
      }
      return defaultValue;
    }

    public static bool GetBoolAttribute(XmlNode node, string attributeName, bool defaultValue)
    {
      bool boolValue = defaultValue;
      // Boolean.TryParse accepts only "true" or "false" in any case, so "1" gives the default.
      if (! Boolean.TryParse(GetAttribute(node, attributeName, defaultValue.ToString()), out boolValue)) {
        boolValue = defaultValue;
      }
      return boolValue;
    }

    public static int GetIntAttribute(XmlNode node, string attributeName, int defaultValue)
    {
      int intValue = defaultValue;
      if (! Int32.TryParse(GetAttribute(node, attributeName, defaultValue.ToString()), out intValue)) {
        intValue = defaultValue;
      }
      return intValue;
    }

    /// <summary>
    /// eventually loads a node from a file, and returns it.
    /// </summary>
    /// <param name="xmlNode"> must have Name = tag</param>
    public static XmlNode ResolveIndirection(XmlNode xmlNode, string tag)
    {
      CheckNodeName(xmlNode, tag);
      string fileName = GetAttribute(xmlNode, "file", "");
      // With no file attribute the node is returned unchanged.
      if (! fileName.Equals("")) {
        // load the description from the external file
        XmlDocument extendedDoc = new XmlDocument();
        // No resolver, so external DTDs and entities referenced by the file are not fetched.
        extendedDoc.XmlResolver = null;
        extendedDoc.Load(fileName);
        xmlNode = extendedDoc.DocumentElement;
        // The loaded root element must carry the same tag; load errors and a wrong tag both
        // propagate as exceptions.
        CheckNodeName(xmlNode, tag);
      }
      return xmlNode;
    }

    public static void CheckNodeName(XmlNode xmlNode, string tag)
    {
      // A null tag skips the check.
      if ((tag != null) && ! xmlNode.Name.Equals(tag)) {
        string errorMsg = String.Format("XML node <{0}> expected, but was <{1}>", tag, xmlNode.Name);
        throw new ArgumentException(errorMsg);
      }
    }

    public static void LoadMessageFile(string baseDir)
    {
      // Each language file is loaded on its own; a failure is only traced and leaves that table as
      // it was, null on the first call.
      try {
        DataSet ds = new DataSet();
        ds.ReadXml(baseDir + "\\Strings_DEU.xml");
        XmlUtilities.labelTableDE = ds.Tables["string"];
      }
      catch (Exception exc) {
        System.Diagnostics.Trace.WriteLine("Failed to load message files: " + exc.Message);
      }

      try {
        DataSet ds = new DataSet();
        ds.ReadXml(baseDir + "\\Strings_ENU.xml");
        XmlUtilities.labelTableEN = ds.Tables["string"];
      }
      catch (Exception exc) {
        System.Diagnostics.Trace.WriteLine("Failed to load message files: " + exc.Message);
      }
      // English is selected after every load, whatever language was set before.
      XmlUtilities.labelTable = XmlUtilities.labelTableEN;
    }

    public static void SetLanguage(string lang)
    {
      // Any code other than "DEU" selects English.
      XmlUtilities.labelTable = lang.Equals("DEU") ? XmlUtilities.labelTableDE : XmlUtilities.labelTableEN;
    }

    public static string GetLabel(string key, string defaultValue)
    {
      if (key != null && XmlUtilities.labelTable != null)
      {
        // Quotes are doubled so a key with an apostrophe stays a valid filter, e.g. "it's" becomes
        // ID = 'it''s'; on several matches the first row wins.
        DataRow[] rows = XmlUtilities.labelTable.Select(string.Format("ID = '{0}'", key.Replace("'", "''")));
        if (rows != null && rows.Length > 0)
        {
          // A content cell that is not a string, such as DBNull, yields null instead of the
          // default.
          defaultValue = (rows[0]["content"] as string);
        }
      }
      return defaultValue;
    }

    public static string GetError(string key, string defaultValue)
    {
      // Always returns the default; the key is ignored.
      return defaultValue;
    }
  }
}
