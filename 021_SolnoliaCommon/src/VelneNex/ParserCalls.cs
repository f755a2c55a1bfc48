/*
 * Keeps a list of functions with their parameter names, loaded once from an XML file whose root
 * element is WinSym-FunctionsFile, and looks them up by name ignoring case.
 */
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.VelneNex
{
  public class ParserCalls
  {
    public List<Function> Functions { get; set; } = new List<Function>();

    /// <summary>
    /// Returns the first match or null; e.g. "abs" finds a function named "ABS".
    /// </summary>
    public Function FindParserCall(string strName) => this.Functions.FirstOrDefault<Function>(pc => string.Compare(pc.Name, strName, System.StringComparison.OrdinalIgnoreCase) == 0);

    public void LoadFromXML(string xmlFile)
    {
      // Loading is skipped once any function is present, so a later call with another file neither
      // adds to nor replaces the list.
      if (this.Functions.Count > 0)
        return;
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(xmlFile);
      // Another root element, or none, leaves the list empty without error; malformed XML throws
      // from Load instead.
      if (doc.DocumentElement?.Name != "WinSym-FunctionsFile")
        return;
      // Functions and their parameters keep document order.
      foreach (System.Xml.XmlNode selectNode in XmlUtilities.SelectNodes(doc.DocumentElement, "Functions/Function"))
      {
        Function function = new Function()
        {
          Name = XmlUtilities.GetValue<string>(selectNode, "Name")
        };
        foreach (System.Xml.XmlNode xmlNode in XmlUtilities.SelectNodes(selectNode, "Parameters/Parameter"))
        {
          Parameter parameter = new Parameter()
          {
            Name = XmlUtilities.GetValue<string>(xmlNode, "Name")
          };
          function.Parameters.Add(parameter);
        }
        this.Functions.Add(function);
      }
    }
  }
}
