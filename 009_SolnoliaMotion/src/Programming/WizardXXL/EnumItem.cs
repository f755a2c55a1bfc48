/*
 * One option of an enumerated parameter, built either from name, label number and value or from an
 * Option XML element. Attributes are kept in a private dictionary that subclasses may change
 * through SetAttribute. Equality and hashing go by label number when it is positive and by
 * reference otherwise.
 */
using System.Collections.Generic;
using System.Xml;
using Solnolia.Motion.Programming.WizardXXL.Interfaces;

namespace Solnolia.Motion.Programming.WizardXXL
{
    public class EnumItem : IEnumItem
    {
        private readonly string _name;
        private readonly string _value;
        private readonly int _labelNo;
        private readonly Dictionary<string, string> _attributes;
        private readonly string _apiCode;

        /// <summary>
        /// Single-value form: name and value are the same string and the label number is -1.
        /// </summary>
        public EnumItem(string value) : this(value, -1, value)
        {
        }

        public EnumItem(string name, int labelNo, string value) : this(name, labelNo, value, new Dictionary<string, string>())
        {
        }

        public EnumItem(string name, int labelNo, string value, IDictionary<string, string> attributes)
        {
            _name = name;
            _labelNo = labelNo;
            _value = value;
            // The dictionary is copied, so later changes by the caller do not reach this item.
            _attributes = new Dictionary<string, string>(attributes);
        }

        public EnumItem(XmlNode xmlNode)
        {
            XmlUtilities.CheckNodeName(xmlNode, "Option");

            // Value is read first because the name falls back to it when there is no Name element.
            _value = XmlUtilities.GetValue(xmlNode, "Value", null);
            _name = XmlUtilities.GetLocalizedValue(xmlNode, "Name", _value);
            _labelNo = XmlUtilities.GetIntValue(xmlNode, "Name/@label", -1);

            // Only this constructor sets _apiCode; items built from strings keep it null.
            _apiCode = XmlUtilities.GetLocalizedValue(xmlNode, "MotionAPI", null);

            _attributes = new Dictionary<string, string>();
            foreach (XmlAttribute attribute in xmlNode.Attributes)
                _attributes.Add(attribute.Name, attribute.Value);
        }

        #region IEnumItem Members

        public string Name
        {
            // The lookup key is the label number as text, for example "-1" for an unlabelled item,
            // with _name as the fallback.
            get { return XmlUtilities.GetLabel(System.Convert.ToString(_labelNo), _name); }
        }

        public int LabelNo
        {
            get { return _labelNo; }
        }

        public string Value
        {
            get { return _value; }
        }

        public string ApiCode
        {
            get { return _apiCode; }
        }

        public ICollection<string> GetAttibuteNames()
        {
            // Returns the live Keys collection, which reflects later SetAttribute calls;
            // GetAttributes below returns a copy instead.
            return _attributes.Keys;
        }

        public IDictionary<string, string> GetAttributes()
        {
            return new Dictionary<string, string>(_attributes);
        }

        public string GetAttribute(string name)
        {
            return GetAttribute(name, null);
        }
        protected void SetAttribute(string name, string value)
        {
            // Removing first and then adding replaces the value; a null value leaves the attribute
            // removed.
            if (_attributes.ContainsKey(name))
                _attributes.Remove(name);
            if (value != null)
                _attributes.Add(name, value);
        }
        public string GetAttribute(string name, string defaultValue)
        {
            if (_attributes.ContainsKey(name))
                return _attributes[name];
            return defaultValue;
        }

        public override int GetHashCode()
        {
            // Kept consistent with Equals: items with the same positive label hash to that label,
            // and all others use the reference-based hash.
            if (_labelNo <= 0)
                return base.GetHashCode();
            return _labelNo;
        }

        public override bool Equals(object obj)
        {
            // Two items with label 12 are equal even when their names or values differ. Labels of
            // 0 or below fall back to reference equality.
            bool result = ((obj is EnumItem) && (_labelNo > 0) && (_labelNo == ((EnumItem)obj)._labelNo));
            return result || base.Equals(obj);
        }
        #endregion
    }
}
