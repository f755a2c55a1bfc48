/*
 * Reads a controller entry with its ID and description, plus two lists of controllers it may be
 * changed to. Preferred and allowed changes each come from their own path under Changes.
 */
using JetBrains.Annotations;
using Solnolia.Common.DataTypes.Serialization;
using System.Collections.Generic;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    [PublicAPI]
    public class XmlCurrentControllerData
    {
        [PublicAPI]
        public class Change
        {
            public string ID { get; set; } // for the current controller

            public string Description { get; set; } // for the current controller
            public Change(string id, string description)
            {
                ID = id;
                Description = description;
            }
        }

        public string ID { get; set; } // for the class controller
        public string Description { get; set; } // for the class controller

        public List<Change> PreferredChanges { get; }
        public List<Change> AllowedChanges { get; }

        /// <summary>
        /// Both lists are created empty before reading, so they exist even when the element has no
        /// Changes section.
        /// </summary>
        public XmlCurrentControllerData(XmlElement ctrlNode)
        {
            ID = ctrlNode.GetValue<string>("ID");
            Description = ctrlNode.GetValue<string>("Description");

            PreferredChanges = new List<Change>();
            AllowedChanges = new List<Change>();

            // Change entries are added to each list in document order.
            foreach (XmlNode change in XmlUtilities.SelectNodes(ctrlNode, "Changes/PreferredChanges/Change"))
            {
                PreferredChanges.Add(new Change(change.GetValue<string>("ID"), change.GetValue<string>("Description")));
            }

            foreach (XmlNode change in XmlUtilities.SelectNodes(ctrlNode, "Changes/AllowedChanges/Change"))
            {
                AllowedChanges.Add(new Change(change.GetValue<string>("ID"), change.GetValue<string>("Description")));
            }
        }
    }
}
