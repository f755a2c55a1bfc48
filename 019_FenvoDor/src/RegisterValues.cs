/*
 * Holds a register's list of Value entries, each pairing a Content key with display Text. It turns
 * raw content back into text either by exact key match or by treating each Content as a bit number
 * in a mask.
 */
using System;
using System.Xml;
using System.Linq;
using System.Collections.Generic;

namespace FenvoDor
{
    public class RegisterValues
    {
        public RegisterValues()
        {
            m_values = new List<Value>();
        }

        /// <summary>
        /// The Type and NullValue attributes are optional and leave their fields untouched when
        /// missing. Only child elements named Value are collected, and they are appended after any
        /// entries already in the list, so reading twice doubles the entries.
        /// </summary>
        public void ReadFromXMLNode(XmlNode valuesNode)
        {
            if (valuesNode.Attributes != null)
            {
                XmlNode node = valuesNode.Attributes.GetNamedItem("Type");
                if (node != null)
                {
                    m_strType = node.Value;
                }
                XmlNode nodeNullValue = valuesNode.Attributes.GetNamedItem("NullValue");
                if (nodeNullValue != null)
                {
                    m_strNullValue = nodeNullValue.Value;
                }
            }

            XmlNodeList xmlNodeListValues = valuesNode.ChildNodes;

            for (int i = 0; i < xmlNodeListValues.Count; i++)
            {
                XmlNode node = xmlNodeListValues[i];
                switch (node.Name)
                {                    
                    case "Value":
                        Value valueContent = new Value();
                        valueContent.ReadFromXMLNode(node);
                        m_values.Add(valueContent);                        
                        break;                    
                }
            }
        }

        public string GetTextFromContent(string strContent)
        {
            string strText = string.Empty;
            // FirstOrDefault yields null, not the empty string, when no Content matches, and the
            // first matching entry wins on duplicates.
            strText = (from value in m_values where (value.Content == strContent) select value.Text).FirstOrDefault();
            return strText;
        }

        public string GetBitcodedTextFromContent(int nBitMask)
        {
            string strText = string.Empty;

            // Each Content must be integer text, or Convert.ToInt32 throws FormatException when
            // the query runs in the loop below; a null Content counts as 0. Example: Contents 0,
            // 1, 2 with texts A, B, C and nBitMask 5 (binary 101) give A and C joined by a
            // newline.
            var strAvailable = from value in m_values
                               select new { value, content = 1 << Convert.ToInt32(value.Content) };

            var strAvailable2 = from strAvail in strAvailable
                                where ((nBitMask & strAvail.content) != 0)
                                select strAvail.value;

            var query = from value in strAvailable2 select value.Text;

            foreach(string s in query)
            {
                if (strText != string.Empty)
                {
                    strText += "\n";
                }
                strText += s;
            }

            return strText;
        }
       

        public string Type
        {
            get { return m_strType; }
            set { m_strType = value; }
        }

        public string NullValue
        {
            get { return m_strNullValue; }
            set { m_strNullValue = value; }
        }

        public List<Value> Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        private string m_strType;
        private string m_strNullValue;
        private List<Value> m_values;
    }
}
