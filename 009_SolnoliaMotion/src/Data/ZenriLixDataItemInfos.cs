/*
 * Supplies the shared enum set and text resources for motion data item catalogues and reads their
 * VirtualDataItem entries. ZenriLixEnums.Get lazily builds one enum set from an embedded
 * ZenriLixEnums.xml and adds a motor enum listing the Motor table. MergeEnums folds enum
 * definitions from another document into that same instance. ZenriLixDataItemInfos keeps that
 * instance and the motion strings in static fields, which every item built by GetVirtualDataItems
 * receives, and each item's ID must begin with "VIRT.".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using System.Linq.Expressions;
using Solnolia.Common.DataTypes;
using System.Diagnostics;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Base for motion data item infos; all of them share the single enum set returned by
    /// ZenriLixEnums.Get.
    /// </summary>
    public class ZenriLixDataItemInfos : JetDataItemInfos
    {
        protected ZenriLixDataItemInfos()
            : base()
        { }

        /// <summary>
        /// Initialized on first use of this class; calling Get here builds the enum set and,
        /// through the motor enum, loads the Motor table.
        /// </summary>
        protected static readonly IJetEnums motionEnums = ZenriLixEnums.Get();

        protected static readonly IJetResourceManager motionResources = MotionResources.Strings;

        /// <summary>
        /// Base of the catalogue entries read from the motion XML resources.
        /// </summary>
        protected abstract class ZenriLixDataItemInfo : JetDataItemInfo
        {
            protected ZenriLixDataItemInfo(XmlNode xmlNode, IJetResourceManager resourceManager, IJetEnums enums)
                : base(xmlNode, resourceManager, enums)
            {
            }
        }

        /// <summary>
        /// A VirtualDataItem element of a motion catalogue.
        /// </summary>
        private class ZenriLixVirtualDataItemInfo : ZenriLixDataItemInfo
        {
            public ZenriLixVirtualDataItemInfo(XmlNode xmlNode)
                : base(xmlNode, motionResources, motionEnums)
            {
                // The check runs after the base constructor has read the ID from the node.
                if (!ID.StartsWith("VIRT."))
                {
                    // One bad element makes GetVirtualDataItems throw rather than skip it.
                    throw new ArgumentException("ID of virtual data item must start with 'VIRT.'");
                }
            }
        }

        /// <summary>
        /// The VirtualDataItem elements of the document, with the motion texts and enums.
        /// </summary>
        protected static List<ZenriLixDataItemInfo> GetVirtualDataItems(XmlDocument xmlDoc)
        {
            // Selects VirtualDataItem elements at any depth, in document order.
            return xmlDoc.SelectNodes("//VirtualDataItem").Cast<XmlNode>()
                .Select(n => (ZenriLixDataItemInfo)new ZenriLixVirtualDataItemInfo(n)).ToList();
        }

    }

    //
    // WORKFLOW
    // 1. Open resource "ZenriLixEnums.xml" ....
    // 2. ... add new elements in order to support new enums
    // 3. Update class ZenriLixEnums
    //
    public class ZenriLixEnums : JetEnums
    {
        public const string MCLinearPositionUnits = "MCLinearPositionUnits";
        public const string MCLinearSpeedUnits = "MCLinearSpeedUnits";
        public const string MCLinearAccelerationUnits = "MCLinearAccelerationUnits";
        public const string MCLinearJerkUnits = "MCLinearJerkUnits";
        public const string MCRotatoryPositionUnits = "MCRotatoryPositionUnits";
        public const string MCRotatorySpeedUnits = "MCRotatorySpeedUnits";
        public const string MCRotatoryAccelerationUnits = "MCRotatoryAccelerationUnits";
        public const string MCRotatoryJerkUnits = "MCRotatoryJerkUnits";
        public const string MCSpeedDimensions = "MCSpeedDimensions";
        public const string MCAccelerationDimensions = "MCAccelerationDimensions";
        public const string ID_ENUM_MOTOR = "MotorKinds";
        public const string ID_ENUM_ENCODER = "FeedbackTypes";

        /// <summary>
        /// Single shared instance, null until the first Get call.
        /// </summary>
        private static IJetEnums jetEnums;

        /// <summary>
        /// Exposes the Motor table as an enum item, with each motor as an option.
        /// </summary>
        private class MotorEnum : IJetEnumItem
        {
            public static IJetEnumItem GetMotorEnumItem()
            {
                return Instance;
            }

            private MotorEnum()
            {
            }

            public string ID
            {
                get
                {
                    return ID_ENUM_MOTOR;
                }
            }

            public string Name
            {
                get
                {
                    return MotionResources.Strings.GetString(7205);
                }
            }

            public IEnumerable<IJetEnumOption> Options
            {
                get
                {
                    // Returns a fresh list on each call, so callers may change it without
                    // affecting the table.
                    return new List<IJetEnumOption>(Items);
                }
            }

            /// <summary>
            /// Finds the motor by its symbolic ID; returns null when no motor has it.
            /// </summary>
            public IJetEnumOption GetOption(string id)
            {
                return Items.FirstOrDefault(e => (e.ID == id));
            }

            /// <summary>
            /// SingleOrDefault would throw on two motors with one Value, which the Value-keyed
            /// Motor table never holds.
            /// </summary>
            public IJetEnumOption GetOption(int value)
            {
                return Items.SingleOrDefault(e => (e.Value == value));
            }

            /// <summary>
            /// Reading Motor.Items here triggers the Motor static constructor when MotorEnum is
            /// first used.
            /// </summary>
            private static readonly IEnumerable<IJetEnumOption> Items = Data.Motor.Items;
            private static readonly IJetEnumItem Instance = new MotorEnum();
        }

        public static IJetEnums Get()
        {
            if (jetEnums == null)
            {
                // Double-checked locking: the second null test stops two threads that both passed
                // the first from building two instances.
                lock (typeof(ZenriLixEnums))
                {
                    if (jetEnums == null)
                    {
                        IJetResourceManager resourceManager = MotionResources.GetResourceManager(typeof(ZenriLixEnums));
                        Assembly assembly = Assembly.GetExecutingAssembly();
                        jetEnums = new ZenriLixEnums(typeof(ZenriLixEnums).Name + ".xml", assembly, typeof(ZenriLixEnums).FullName + ".xml", resourceManager);
                    }
                }
            }
            return jetEnums;
        }

        /// <summary>
        /// Failures are only traced, so enums already present stay usable.
        /// </summary>
        internal static void MergeEnums(XmlDocument xmlDoc, IJetResourceManager resourceManager)
        {
            try
            {
                ((ZenriLixEnums)Get()).AddEnums(xmlDoc, resourceManager);
            }
            catch (Exception exception)
            {
                Trace.WriteLine("Failed to merge enums: " + exception.ToString());
            }
        }

        protected ZenriLixEnums(string xmlFileName, Assembly assembly, string xmlManifestResource, IJetResourceManager resourceManager)
            : base(xmlFileName, assembly, xmlManifestResource, resourceManager)
        {
            // Added after the base constructor has loaded the XML enums, so the motor enum joins
            // them under ID "MotorKinds".
            AddEnumItem(MotorEnum.GetMotorEnumItem());
        }
    }
}
