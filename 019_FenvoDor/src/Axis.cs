/*
 * Holds one axis description (a name, a coordinate, a coupling and an actual-value flag) and
 * raises PropertyChanged whenever a setter changes a value. The parameterless constructor resets
 * each property to its DefaultValue attribute through reflection. The copy constructor copies the
 * four fields directly instead. LoadFromXml reads the four named child elements and passes any
 * other children to an UnknownNodesHandler. SaveToXml writes the four elements and then asks the
 * handler to write those stored nodes back, so foreign elements survive a load/save round trip
 * when one handler instance is used for both.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;
using IAxis = FenvoDor.Interfaces.IAxis;

namespace FenvoDor
{
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("1B1FB6DF-ACFC-4585-8BF5-191883996AE4")]
    public class Axis : IAxis, IAxisGroupMemberInfo, INotifyPropertyChanged
    {
        #region fields

        /// <summary>
        /// These strings serve both as the XML element names and as the property names sent in
        /// PropertyChanged, so renaming one changes the file format too.
        /// </summary>
        public const string PROPERTY_NAME = "Name";
        public const string PROPERTY_COORDINATE = "Coordinate";
        public const string PROPERTY_COUPLING = "Coupling";
        public const string PROPERTY_ACTUALVALUE = "ActualValue";

        private string _strName;
        private int _nCoordinate;
        private int _nCoupling;
        private bool _bActualValue;

		public event PropertyChangedEventHandler PropertyChanged;

        #endregion Fields

        #region Constructors & Destructors

        public Axis()
        {
            Reset();
        }

        /// <summary>
        /// Copies the fields without going through the setters, so no PropertyChanged is raised and
        /// Reset is not run; sourceAxis must not be null because its properties are read directly.
        /// </summary>
        public Axis(Axis sourceAxis)
        {
            _strName = sourceAxis.Name;
            _nCoordinate = sourceAxis.Coordinate;
            _nCoupling = sourceAxis.Coupling;
            _bActualValue = sourceAxis.ActualValue;
        }
        #endregion Constructors & Destructors

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #region Public Methods and Operators

        /// <summary>
        /// Axis data default settings
        /// </summary>
        private void Reset()
        {
            // Walks the public properties through TypeDescriptor and sets each one that carries a
            // DefaultValueAttribute, giving Name "", Coordinate and Coupling -1 and ActualValue
            // false; it goes through the setters, but no handler can be attached yet when the
            // constructor calls it.
            foreach (PropertyDescriptor pRptr in TypeDescriptor.GetProperties(this))
            {
                DefaultValueAttribute Attr =
                    (DefaultValueAttribute)pRptr.Attributes[typeof (DefaultValueAttribute)];
                if (Attr != null)
                {
                    pRptr.SetValue(this, Attr.Value);
                }
            }
        }
        #endregion

        #region Xml
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            Name = XmlUtilities.GetValue(xmlNode, PROPERTY_NAME, Name);
            Coordinate = XmlUtilities.GetValue(xmlNode, PROPERTY_COORDINATE, Coordinate);
            Coupling = XmlUtilities.GetValue(xmlNode, PROPERTY_COUPLING, Coupling);
            ActualValue = XmlUtilities.GetValue(xmlNode, PROPERTY_ACTUALVALUE, ActualValue);

            string[] knownPropertyNames = new[]
                                          {
                                              PROPERTY_NAME,
                                              PROPERTY_COORDINATE,
                                              PROPERTY_COUPLING,
                                              PROPERTY_ACTUALVALUE
                                          };

            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                // Contains uses ordinal, case-sensitive matching, so an element named "name"
                // counts as unknown and goes to the handler.
                if (!knownPropertyNames.Contains(childNode.Name))
                {
                    unknownNodesHandler.AddNode(this, childNode);
                }
            }
        }

        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString(PROPERTY_NAME,
                Name);
            // XmlConvert writes numbers and booleans independently of the thread's culture, e.g.
            // -1 as "-1" and false as "false".
            xmlTextWriter.WriteElementString(PROPERTY_COORDINATE,
                XmlConvert.ToString(Coordinate));
            xmlTextWriter.WriteElementString(PROPERTY_COUPLING,
                XmlConvert.ToString(Coupling));
            xmlTextWriter.WriteElementString(PROPERTY_ACTUALVALUE,
                XmlConvert.ToString(ActualValue));

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #endregion

        #region IAxis

        [DefaultValue("")]
        public string Name
        {
            get { return _strName; }
            set
            {
                // string.Compare accepts null on either side, so setting null over "" counts as a
                // change and raises the event.
                if (string.Compare(_strName, value, StringComparison.InvariantCulture) != 0)
                {
                    _strName = value;
                    OnPropertyChanged(PROPERTY_NAME);
                }
            }
        }

        [DefaultValue((Int32) (-1))]
        public int Coordinate
        {
            get { return _nCoordinate; }
            set
            {
                if (_nCoordinate != value)
                {
                    _nCoordinate = value;
                    OnPropertyChanged(PROPERTY_COORDINATE);
                }
            }
        }

        [DefaultValue((Int32)(-1))]
        public int Coupling
        {
            get { return _nCoupling; }
            set
            {
                if (_nCoupling != value)
                {
                    _nCoupling = value;
                    OnPropertyChanged(PROPERTY_COUPLING);
                }
            }
        }

        [DefaultValue(false)]
        public bool ActualValue
        {
            get { return _bActualValue; }
            set
            {
                if (_bActualValue != value)
                {
                    _bActualValue = value;
                    OnPropertyChanged(PROPERTY_ACTUALVALUE);
                }
            }
        }

        #endregion
    }
}
