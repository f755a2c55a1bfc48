using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Describes the MultiControl axis group types (i.e. "MC-Geo" or "MC-Tec").
    /// Does not use a concrete enum type but rather a class that exposes the
    /// available values through the Items collection.
    /// </summary>
    public class AxisGroupType : IComparable<AxisGroupType>
    {
        /// <summary>
        /// Returns a list of units valid for an MC_Geo/MC_Tec axisGroup.
        /// </summary>
        public UnitChoice UnitChoiceEntries { get; private set; }

        /// <summary>
        /// Returns a list of CouplingTypes.
        /// </summary>
        public CouplingTypes CouplingTypesEntries { get; private set; }

        /// <summary>
        /// Items is filled once before any use of the type.
        /// </summary>
        static AxisGroupType()
        {
            LoadXml();
        }

        /// <summary>
        /// Creates the available axis group types accessible through MultiControl.
        /// </summary>
        public static void LoadXml()
        {
            // Replaces Items with new instances, so copies taken earlier keep their old values.
            Items = new ReadOnlyCollection<AxisGroupType>(new List<AxisGroupType>() { new AxisGroupType("MC-Geo"), new AxisGroupType("MC-Tec") });
        }

        /// <summary>
        /// Constructor - initializes a type of axis group
        /// with the default settings.
        /// </summary>
        /// <param name="strAxisGroupType"></param>
        private AxisGroupType(string strAxisGroupType)
        {
           Name = strAxisGroupType;
           UnitChoiceEntries = UnitChoice.Instance;
            // Only MC-Tec gets coupling types; for MC-Geo CouplingTypesEntries stays null.
            switch (strAxisGroupType)
            {
                case "MC-Geo":
                    break;
                case "MC-Tec":
                    CouplingTypesEntries = CouplingTypes.Instance;
                    break;
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="axGrpType"></param>
        private AxisGroupType(AxisGroupType axGrpType)
        {
            Name = axGrpType.Name;
            MinID = axGrpType.MinID;
            MaxID = axGrpType.MaxID;
            // The entry objects are shared, not copied, so changing them affects every copy.
            MotionControl = axGrpType.MotionControl;
            Units = axGrpType.Units;
            Cascading = axGrpType.Cascading;
            StringID = axGrpType.StringID;
            Comment = axGrpType.Comment;
            CouplingTypesEntries = axGrpType.CouplingTypesEntries;
            UnitChoiceEntries = axGrpType.UnitChoiceEntries;
        }

        /// <summary>
        /// The defined axis group types.
        /// </summary>
        public static ICollection<AxisGroupType> Items { get; private set; }

        /// <summary>
        /// Access the name of the axis group type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Access the minimum ID of this AxisGroupType.
        /// </summary>
        public int MinID { get; set; }

        /// <summary>
        /// Access the maximum ID of this AxisGroupType.
        /// </summary>
        public int MaxID { get; set; }

        /// <summary>
        /// True iff motion control is installed for this AxisGroupType.
        /// </summary>
        public bool MotionControl { get; set; }

        /// <summary>
        /// True iff group level units are supported for this AxisGroupType.
        /// </summary>
        public bool Units { get; set; }

        /// <summary>
        /// True iff axis cascading is supported for this AxisGroupType.
        /// </summary>
        public bool Cascading { get; set; }

        /// <summary>
        /// Access the string ID for this AxisGroupType.
        /// </summary>
        public int StringID { get; set; }

        /// <summary>
        /// Access the comment regarding this AxisGroupType.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Returns a copy of the AxisGroupType with the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static AxisGroupType GetByName(string name)
        {
            AxisGroupType axisGroupType = null;
            
            if (!string.IsNullOrEmpty(name))
            {
                // A case-insensitive match; it throws if two items have names that differ only by
                // case.
                axisGroupType = Items.SingleOrDefault(item => item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            }
            
            // Returns a copy so callers can change its settings without altering the shared Items.
            return axisGroupType == null ? null : new AxisGroupType(axisGroupType);
        }

        #region IComparable<AxisGroupType> Members

        public int CompareTo(AxisGroupType other)
        {
            // Ordinal comparison; passing a null other throws.
            return string.Compare(this.Name, other.Name, StringComparison.Ordinal);
        }

        #endregion
    }
}
