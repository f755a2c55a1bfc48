/*
 * Reads the motion kinematics catalogue from an XML file in the setup directory into a list of
 * kinematic types, each with its own list of kinematics. LoadXml builds the path and, only when
 * the file exists, hands it to LoadTypesKinematics. That method turns every Types/Type node into a
 * KinematicType, drops type 2006 unless an evaluation option allows it, and may then append a
 * built-in Delta 3D type. The list is only ever appended to, so each LoadXml call adds to whatever
 * earlier calls loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Solnolia.Common.Hardware
{
    // --------------------
    // logical kinematic ID
    public class Kinematic
    {
        /// <summary>
        /// Number of the kinematic within its type, read from the ID child of a Kinematic node.
        /// </summary>
        public int ID { get; set; }
        public int StringID { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// One Type node of the catalogue. Its kinematics come from the node's Kinematics/Kinematic
    /// children, in document order.
    /// </summary>
    public class KinematicType
    {
        /// <summary>
        /// Creating the list here lets both the XML loader and the Delta 3D initializer call Add
        /// without a null check.
        /// </summary>
        public KinematicType()
        {
            Kinematics = new List<Kinematic>();
        }

        public int ID { get; set; }
        public int StringID { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// True only when the XML Units text equals "Yes" in any letter case; any other text gives
        /// false.
        /// </summary>
        public bool Units { get; set; }
        public List<Kinematic> Kinematics { get; set; }
    }

    public class KinematicTypes
    {
        /// <summary>
        /// Returns the live internal list, so callers see every entry that LoadXml adds.
        /// </summary>
        public List<KinematicType> Kinematics
        {
            get { return _kinematics; }
        }

        /// <summary>
        /// The file is expected at SetupDir/Motion/MC-Geo/KinematicTypes.xml. When it is missing,
        /// nothing is loaded and no exception is raised, and the Delta 3D type is not added either,
        /// because that step runs inside LoadTypesKinematics.
        /// </summary>
        public void LoadXml()
        {
            string strXml = Path.Combine(ApplicationInfo.SetupDir.FullName, "Motion", Path.Combine("MC-Geo", "KinematicTypes.xml"));

            if (File.Exists(strXml))
            {
                LoadTypesKinematics(strXml);
            }
        }

        private void LoadTypesKinematics(String strXml)
        {
            XmlNodeList nodeTypeList;
            XmlNode nodeKinematic;
            XmlNodeList nodeKinematicList;

            XmlNode node = Solnolia.Common.DataTypes.Serialization.XmlUtilities.LoadXmlWithoutComments(strXml);
            // Absolute path from the document root. Type nodes anywhere else in the file are not
            // picked up.
            nodeTypeList = node.SelectNodes("/types_xml/Types/Type");

            if (nodeTypeList != null)
            {
                foreach (XmlNode nodeType in nodeTypeList)
                {
                    KinematicType entryKinematicType = new KinematicType();

                    entryKinematicType.ID = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<int>(nodeType, "ID");
                    entryKinematicType.StringID = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<int>(nodeType, "StringID");
                    entryKinematicType.Comment = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<string>(nodeType, "Comment");
                    // Example: "yes" or "YES" gives true; "No" or "1" gives false.
                    entryKinematicType.Units =
                        string.Compare(Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<string>(nodeType, "Units"), "Yes", StringComparison.OrdinalIgnoreCase) == 0;

                    //
                    // JCK-Directory-Available is ignored (no longer used)
                    //

                    nodeKinematicList = nodeType.SelectNodes("Kinematics/Kinematic");

                    // A type whose node has no Kinematic children is still added, with an empty
                    // Kinematics list.
                    if (nodeKinematicList != null)
                    {
                        foreach (XmlNode n in nodeKinematicList)
                        {
                            nodeKinematic = n;

                            Kinematic entryKinematic = new Kinematic();

                            // Each kinematic's ID, StringID and Comment come from child elements
                            // of the same names.
                            entryKinematic.ID = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<int>(nodeKinematic, "ID");
                            entryKinematic.StringID = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<int>(nodeKinematic, "StringID");
                            entryKinematic.Comment = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<string>(nodeKinematic, "Comment");

                            //
                            // JCK-Directory-InArchiv is ignored (no longer used)
                            //

                            entryKinematicType.Kinematics.Add(entryKinematic);
                        }
                    }

                    //
                    // cannot modify xml in context of this release!
                    //
                    // => remove kinematic type 2006: Delta2D
                    if (entryKinematicType.ID != 2006 || SpecialOptions.Motion.Eval.KinematicDelta2D)
                    {
                        // A type is kept unless its ID is 2006 and the KinematicDelta2D option is
                        // off. For example, a type with ID 2006 is dropped when the option is
                        // false, while ID 2005 is always added.
                        _kinematics.Add(entryKinematicType);
                    }
                }


                // When the option is set, the Delta 3D type is appended after all XML types, so it
                // is always last. No check is made for an XML type that already has ID 3007.
                if (SpecialOptions.McxEvalSettings.McxDeltaKinematics)
                {
                    var delta3d = new KinematicType
                    {
                        ID = 3007,
                        StringID = 80903,
                        Comment = "Delta 3D",
                        Units = true
                    };
                    delta3d.Kinematics.Add(new Kinematic
                    {
                        ID = 1,
                        StringID = 80942,
                        Comment = "Arm A"
                    });
                    delta3d.Kinematics.Add(new Kinematic
                    {
                        ID = 2,
                        StringID = 80943,
                        Comment = "Arm B"
                    });
                    delta3d.Kinematics.Add(new Kinematic
                    {
                        ID = 3,
                        StringID = 80944,
                        Comment = "Arm C"
                    });
                    _kinematics.Add(delta3d);
                }
            }
        }

        /// <summary>
        /// Backing store behind Kinematics; it is filled only by LoadTypesKinematics.
        /// </summary>
        private readonly List<KinematicType> _kinematics = new List<KinematicType>();
    }
}
