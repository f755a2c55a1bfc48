/*
 * Loads pseudo register descriptions once from an XML resource embedded in this assembly and
 * serves them as a shared read-only list of data item infos. Callers can look items up by ID,
 * check whether an ID exists or is available for a drive, and turn an object ID plus a pseudo
 * register item into a numeric register number. The load runs lazily on the first read of Items,
 * and every other static member goes through Items.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

#endregion

namespace Solnolia.Motion.Data
{
    public class PseudoRegisterInfo : JetDataItemInfos
    {
        #region Private Types

        /// <summary>
        /// Keeps the number parsed from the ID, read later by GetRegisterNo. Only IDs of exactly
        /// eight characters that start with "PR" are parsed; for any other ID, or a tail that is
        /// not digits, Property stays 0.
        /// </summary>
        private class PRegisterInfo : JetDataItemInfo
        {
            #region Construction and Destruction

            public PRegisterInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr, ZenriLixEnums.Get())
            {
                if (!ID.StartsWith("PR") || ID.Length != 8)
                    return;

                // Example: ID "PR001234" yields Property 1234.
                uint.TryParse(ID.Substring(ID.Length - 4, 4), out _property);
            }

            #endregion

            #region Instance Members

            private readonly uint _property;

            public uint Property { get { return _property; } }

            #endregion
        }

        #endregion

        #region Private Constants

        private const string XML_FILENAME = "PseudoRegisterInfo.xml";

        #endregion

        #region Static Members

        /// <summary>
        /// Double-checked locking: volatile makes a list published by one thread visible to others,
        /// and the second null check inside the lock stops two threads from both loading.
        /// </summary>
        private static volatile IEnumerable<IJetDataItemInfo> _items;

        public static IEnumerable<IJetDataItemInfo> Items
        {
            get
            {
                if (_items == null)
                {
                    lock (typeof(PseudoRegisterInfo))
                    {
                        if (_items == null)
                            _items = LoadPseudoRegisterInfo().AsReadOnly();
                    }
                }

                return _items;
            }
        }

        private PseudoRegisterInfo()
        {
        }

        private static List<IJetDataItemInfo> LoadPseudoRegisterInfo()
        {
            var resources = MotionResources.GetResourceManager(typeof(PseudoRegisterInfo));

            var thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var nameSpace = typeof(PseudoRegisterInfo).Namespace + "." + XML_FILENAME;

            var items = new List<JetDataItemInfo>();

            var doc = new XmlDocument();
            using (var xmlStream = XmlUtilities.GetStream(XML_FILENAME, thisAssembly, nameSpace))
                XmlUtilities.LoadXmlWithoutComments(doc, xmlStream);

            // merge same enums from different resources to maintain translateability
            ZenriLixEnums.MergeEnums(doc, resources);

            // MergeEnums has already run on the document, so each Register node is built against
            // the merged enums.
            var nodeList = doc.SelectNodes("//Register");
            if (nodeList != null)
                foreach (XmlNode node in nodeList)
                {
                    var item = new PRegisterInfo(node, resources);
                    items.Add(item);
                }

            return ExpandDataItemList(items);
        }

        /// <summary>
        /// Returns null when no item or more than one item matches the ID, so duplicate IDs count
        /// as not found.
        /// </summary>
        public static IJetDataItemInfo GetItem(string id)
        {
            var found = Items.Where(i => Equals(i.ID, id)).ToList();

            if (found.Count() != 1)
                return null;

            return found.ElementAt(0);
        }

        public static bool Exists(string id)
        {
            return !string.IsNullOrEmpty(id) && Items.Any(i => Equals(i.ID, id));
        }

        /// <summary>
        /// osVersion is only checked for null; once the ID exists, the result depends only on the
        /// drive type flag.
        /// </summary>
        public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
        {
            if (driveType == null || osVersion == null || !Exists(jetID))
                return false;

            return driveType.IsEthetCAT;
        }

        /// <summary>
        /// Returns uint.MaxValue unless the controller is given, the parameter was built by this
        /// class and objectID is in 1..9999.
        /// </summary>
        public static uint GetRegisterNo(ControllerType controllerType, int objectID, IJetDataItemInfo parameter)
        {
            var registerNo = uint.MaxValue;

            if (controllerType != null && parameter is PRegisterInfo && objectID > 0 && objectID < 10000)
            {
                const uint pseudoRegisterBase = 2000000000;

                // Example: objectID 3 and Property 1234 give 2000000000 + 300000 + 1234 =
                // 2000301234; the largest objectID, 9999, gives 2999900000 plus Property, which
                // still fits in a uint.
                registerNo = (uint)(pseudoRegisterBase + objectID * 100000) + ((PRegisterInfo)parameter).Property;
            }

            return registerNo;
        }

        #endregion
    }
}
