/*
 * Loads function names and their parameter names from an XML functions file into memory, and lets
 * callers look up a function by name. LoadFromXML fills ParserCalls.Functions once. FindParserCall
 * then searches that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.VelneNex
{
    public class Parameter
    {
        public string Name
        {
            get;
            set;
        }
    }

    public class Function
    {
        public string Name
        {
            get;
            set;
        }

        public List<Parameter> Parameters
        {
            get;
            set;
        } = new List<Parameter>();
    }
   

    public class ParserCalls
    {

        public List<Function> Functions
        {
            get;
            set;
        } = new List<Function>();

        public Function FindParserCall(string strName)
        {
            // Uses a case-insensitive ordinal compare and returns the first match. Returns null if
            // no function matches.
            return Functions.FirstOrDefault(pc => 0 == string.Compare(pc.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        public void LoadFromXML(string xmlFile)
        {
            // Once any function is loaded, later calls return at once. They add no duplicates and
            // load no other file.
            if (Functions.Count > 0)
                return;

            XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(xmlFile);

            // If the root element has a different name, or the document has no root, nothing is
            // loaded and no error is raised.
            if(xmlDoc.DocumentElement?.Name == "WinSym-FunctionsFile")
            {
                foreach (XmlNode functionNode in XmlUtilities.SelectNodes(xmlDoc.DocumentElement, "Functions/Function"))
                {
                    Function function = new Function
                    {
                        Name = XmlUtilities.GetValue<string>(functionNode, "Name")
                    };

                    foreach (XmlNode paramNode in XmlUtilities.SelectNodes(functionNode, "Parameters/Parameter"))
                    {
                        Parameter parameter = new Parameter
                        {
                            Name = XmlUtilities.GetValue<string>(paramNode, "Name")
                        };
                        // Parameters keep the order in which they appear in the XML.
                        function.Parameters.Add(parameter);
                    }

                    Functions.Add(function);

                }

            }
        }


    }


}
