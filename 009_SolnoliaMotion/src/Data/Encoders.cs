/*
 * Loads a catalog of encoder definitions once per process from an XML resource embedded in this
 * assembly, and picks the subset that a drive type and operating-system version support. The
 * lazily created singleton turns every Encoder element into a private Encoder and keeps them, in
 * file order, in a read-only Items list. The static GetEncoders overloads derive the drive type
 * and version from an axis, then add catalog entries by ID in blocks. Each block is gated by drive
 * family, minimum version and whether a bus option is available. Every lookup goes through
 * Get(id), which needs exactly one entry per ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Motion.Data
{
    public class Encoders
    {
        /// <summary>
        /// Shared instance, built on the first call to Get and reused afterwards.
        /// </summary>
        private static Encoders encoders;
        public static Encoders Get()
        {
            // The unlocked check skips the lock once the catalog exists. The second check under
            // the lock stops two threads that both saw null from parsing the resource twice.
            if (encoders == null)
            {
                lock (typeof(Encoders))
                {
                    if (encoders == null)
                    {
                        encoders = new Encoders();
                    }
                }
            }

            return encoders;
        }

        /// <summary>
        /// Reading All builds the catalog on first use, like Get.
        /// </summary>
        public static ICollection<IEncoder> All
        {
            get { return Get().Items; }
        }

        public static ICollection<IEncoder> GetEncoders(IAxis axis, bool anyBusAvailable)
        {
            // Leading 'V' or 'v' characters are trimmed, so "V2.14" parses as version 2.14. Text
            // that is still not a version makes Version.Parse throw.
            Version version = Version.Parse(axis.Version.TrimStart('V', 'v'));
            string driveType = MotionUtilities.GetDriveType(axis);
            return GetEncoders(driveType, version, anyBusAvailable);

        }

        /// <summary>
        /// Returns a new list each call. It is empty for a drive type of neither family. Any ID
        /// missing from the XML makes Get throw instead of being skipped.
        /// </summary>
        public static ICollection<IEncoder> GetEncoders(string driveType, Version osVersion, bool anyBusAvailable)
        {
            List<IEncoder> encoders = new List<IEncoder>();
            if (MotionUtilities.IsJetMove1xx(driveType))
            {
                foreach (int id in new int[] { 0, 1, 4, 5, 11 }) encoders.Add(Get().Get(id));
                // CompareTo(...) >= 0 means "at least". For example, version 2.13 adds ID 16 but
                // not 19, and 2.14 adds both.
                if (osVersion.CompareTo(new Version(2, 11)) >= 0) encoders.Add(Get().Get(16));
                if (osVersion.CompareTo(new Version(2, 14)) >= 0) encoders.Add(Get().Get(19));
            }
            else if (MotionUtilities.IsJetMove2xx(driveType))
            {
                // Inclusive bounds, so twelve entries, IDs 0 through 11.
                for (int id = 0; id <= 11; id++) encoders.Add(Get().Get(id));

                // All three conditions must hold. Without the bus option, or on the excluded drive
                // type, IDs 12 to 15 are never offered.
                if (anyBusAvailable && osVersion.CompareTo(new Version(2, 10)) >= 0 &&
                    !driveType.Equals("JMD203"))
                {
                    for (int id = 12; id <= 14; id++) encoders.Add(Get().Get(id));
                }

                // ID 15 also needs at least 2.13. A 2.12 drive with the bus option therefore gets
                // 12–14 but not 15.
                if (anyBusAvailable  && osVersion.CompareTo(new Version(2, 13)) >= 0 && !driveType.Equals("JMD203"))
                {
                    encoders.Add(Get().Get(15));
                }

                // IDs 17 and 18 depend only on the version, not on the bus option. IDs 16 and 19
                // are never added for this family.
                if (osVersion.CompareTo(new Version(2, 12)) >= 0)
                {
                    for (int id = 17; id <= 18; id++) encoders.Add(Get().Get(id));
                }
            }
            return encoders;
        }

        /// <summary>
        /// Reads the resource and builds one Encoder per element. An unreadable or malformed
        /// resource makes construction, and so Get, throw.
        /// </summary>
        private Encoders()
        {
            List<IEncoder> encoders = new List<IEncoder>();

            Assembly currAssembly = Assembly.GetExecutingAssembly();
            string fileName = "Encoders.xml";
            // The resource name is built from the namespace of ZenriLixDataItemInfos, so
            // Encoders.xml must be embedded under that same namespace.
            string path = typeof(ZenriLixDataItemInfos).Namespace + "." + fileName;
            XmlDocument doc = new XmlDocument();

            using (Stream stream = XmlUtilities.GetStream(fileName, currAssembly, path))
            {
                doc.Load(stream);
            }

            // "//Encoder" matches Encoder elements at any depth, in document order. That order is
            // the order of Items.
            foreach (XmlNode node in doc.SelectNodes("//Encoder"))
            {
                Encoder encoder = new Encoder(node, MotionResources.Strings);
                encoders.Add(encoder);
            }

            // AsReadOnly wraps the list, so callers of Items cannot add or remove entries.
            Items = encoders.AsReadOnly();
        }

        public ICollection<IEncoder> Items { get; private set; }

        /// <summary>
        /// Single throws InvalidOperationException when no entry has the ID and also when two do. A
        /// duplicated value attribute in the XML therefore makes that ID unusable.
        /// </summary>
        public IEncoder Get(int id)
        {
            return Items.Single(e => e.ID == id);
        }

        /// <summary>
        /// One catalog entry, fixed at construction except for its display name, which is looked up
        /// on each read.
        /// </summary>
        private class Encoder : IEncoder
        {
            readonly IJetResourceManager resourceManager;
            readonly int id;
            readonly int labelNo;
            readonly bool isResolutionEditable;
            readonly bool isResolutionVisible;
            readonly string resolutionUnit;
            readonly string description;

            /// <summary>
            /// The ID comes from the value attribute, the display text from the labelNo attribute
            /// through the resource manager, and the description from the text of the Description
            /// child element.
            /// </summary>
            public Encoder(XmlNode optionNode, IJetResourceManager resourceManager)
            {
                this.resourceManager = resourceManager;
                id = optionNode.GetValue<int>("@value");
                labelNo = optionNode.GetValue<int>("@labelNo");
                isResolutionEditable = optionNode.GetValue<bool>("@isResolutionEditable");
                isResolutionVisible = optionNode.GetValue<bool>("@isResolutionVisible");
                resolutionUnit = optionNode.GetValue<string>("@resolutionUnit");

                description = optionNode.GetValue<string>("./Description");
            }

            public int ID { get { return id; } }

            /// <summary>
            /// When the resource has no text for labelNo, a marker naming both numbers is returned
            /// instead. For example, ID 5 with labelNo 120 gives "* 5 (120) *".
            /// </summary>
            public string Name
            {
                get {
                    string name = resourceManager.GetString(labelNo);
                    if (string.IsNullOrEmpty(name)) {
                        name = String.Format("* {0} ({1}) *", id, labelNo);
                    }

                    return name;
                }
            }

            public string Description {
                get { return description; }
            }

            public bool IsResolutionEditable {
                get { return isResolutionEditable; }
            }

            public bool IsResolutionVisible
            {
                get { return isResolutionVisible; }
            }


            /// <summary>
            /// Gets the physical unit of the resolution property.
            /// </summary>
            public string ResolutionUnit
            {
                // A null or empty unit code gives an empty string without calling Units.GetUnit;
                // any other code is translated by it.
                get
                {
                    string unit = resolutionUnit;
                    if (!String.IsNullOrEmpty(unit))
                    {
                        return Units.GetUnit(unit);
                    }

                    return string.Empty;
                }
            }

            /// <summary>
            /// Hash and Equals both use only the ID, so entries with equal IDs compare equal
            /// whatever their other fields are.
            /// </summary>
            public override int GetHashCode()
            {
                return id.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                bool isEqual = false;
                if (obj is Encoder)
                {
                    Encoder other = obj as Encoder;
                    isEqual = this.id.Equals(other.id);
                }

                return isEqual;
            }
        }
    }
}
