/*
 * Loads, once per process, a read-only catalog of axis types from Motion.xml and lets callers find
 * entries by name. The static constructor runs LoadXml before the class is first used. Each
 * /motion_xml/Axes/Axis node becomes one AxisInfo, and its flags are true only when the element
 * text is exactly "Yes". If the file is absent, Items stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.DataTypes.Serialization;
using System.Xml;
using System.IO;
using System.Collections.ObjectModel;

namespace Solnolia.Common.DataTypes
{
    public class AxisInfo
    {
        static AxisInfo()
        {
            // CodeBase is a URI, so it is turned into a local path first. The relative path points
            // to a Hardware folder next to the assembly's folder.
            var assemblyFolder = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            var fileMotionXml = Path.Combine(assemblyFolder, @"..\Hardware\Motion.xml");
            if (File.Exists(fileMotionXml))
            {
                LoadXml(fileMotionXml);
            }
        }


        /// <summary>
        /// The whole list is built before Items is assigned, so Items is never seen half filled. A
        /// malformed file or an unparsable version number throws from here, which callers see as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        private static void LoadXml(string fileMotionXml)
        {
            var doc = new XmlDocument();
            doc.Load(fileMotionXml);

            var items = new List<AxisInfo>();
            foreach (XmlNode node in doc.SelectNodes("/motion_xml/Axes/Axis"))
            {
                var item = new AxisInfo();
                item.Name = XmlUtilities.GetValue<string>(node, "Name");
                item.OSID = XmlUtilities.GetValue<string>(node, "OSID");
                item.IsMotionControlSupported = XmlUtilities.GetValue<string>(node, "MotionControl").Equals("Yes");
                item.IsHardware = XmlUtilities.GetValue<string>(node, "Hardware").Equals("Yes");
                item.IsUnitConfigurationSupported = XmlUtilities.GetValue<string>(node, "Units").Equals("Yes");
                item.IsSimulation = XmlUtilities.GetValue<string>(node, "Simulation").Equals("Yes");
                item.IsModuloDirectionSupported = XmlUtilities.GetValue<string>(node, "ModuloDirection").Equals("Yes");

                var versions = new List<Version>();
                foreach (XmlNode vnode in node.SelectNodes("./Versions/Version/Number"))
                {
                    var version = new Version(vnode.InnerText);
                    versions.Add(version);
                }
                item.OSVersions = new ReadOnlyCollection<Version>(versions);

                items.Add(item);
            }
            Items = new ReadOnlyCollection<AxisInfo>(items);
        }
        public static ICollection<AxisInfo> Items { get; private set; }

        /// <summary>
        /// Uses ordinal, case-sensitive matching and throws unless exactly one item has the name.
        /// It also throws when Motion.xml was missing and Items is null.
        /// </summary>
        public static AxisInfo GetByName(string name)
        {
            return Items.Single(item => item.Name.Equals(name));
        }

        /// <summary>
        /// Private, so entries only come from LoadXml.
        /// </summary>
        private AxisInfo()
        {
        }

        
        public string Name { get; private set; }
        public string OSID { get; private set; }

        public bool IsMotionControlSupported { get; private set; }
        public bool IsHardware { get; private set; }
        public bool IsUnitConfigurationSupported { get; private set; }
        public bool IsSimulation { get; private set; }
        public bool IsModuloDirectionSupported { get; private set; }
        public ICollection<Version> OSVersions { get; private set; }
    }
}
