/*
 * Holds fixed lookup tables of couplings and unit choices. Private constructors build them once,
 * and each table is published through a static Instance field. CouplingTypes fills a single
 * CouplingType with its Coupling entries. UnitChoice fills separate Choice lists for position,
 * speed, acceleration and jerk, in rotating and linear form, plus the speed and acceleration
 * specification lists. Each list is wrapped with AsReadOnly, so callers cannot add or remove
 * entries, though CouplingType and Coupling keep public setters. Entry IDs are not list positions,
 * so look entries up by ID rather than by index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Infos kommen aus GUI_StringIDs.h
    /// </summary>
    public class Coupling
    {
        public int ID { get; set; }
        public int StringID { get; set; }
        public string Comment { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1} - {2}", this.ID, this.StringID, this.Comment);
        }
    }

    public class CouplingType
    {
        /// <summary>
        /// Starts Couplings as an empty list so entries can be added right after construction, as
        /// the CouplingTypes constructor does.
        /// </summary>
        public CouplingType()
        {
            this.Couplings = new List<Coupling>();
        }

        public int ID { get; set; }
        public int StringID { get; set; }
        public string Comment { get; set; }
        public bool Units { get; set; }
        public List<Coupling> Couplings { get; set; }
        /// <summary>
        /// Holds a Coupling ID, not an index into Couplings; for the one type built here it is 0,
        /// the ID of its first coupling.
        /// </summary>
        public int DefaultCouplingID { get; set; }
        public bool ActualValueCoupling { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1} - {2} - {3} - #{4} - {5} - {6}", this.ID, this.StringID, this.Comment, this.Units, this.Couplings.Count, this.DefaultCouplingID, this.ActualValueCoupling);
        }
    }


    /// <summary>
    /// Liste der CouplingType und Coupling. Singleton-Instanz.
    /// </summary>
    public class CouplingTypes
    {
        /// <summary>
        /// The static readonly field is created once when the type is first used, so every caller
        /// shares the same tables.
        /// </summary>
        public static readonly CouplingTypes Instance = new CouplingTypes();

        public IReadOnlyList<CouplingType> Couplings { get; }

        /// <summary>
        /// Private, so Instance is the only object; it builds exactly one coupling type holding
        /// three couplings.
        /// </summary>
        private CouplingTypes()
        {
            CouplingType ct1 = new CouplingType();
            ct1.ID = 1;
            ct1.StringID = 80949;
            ct1.Comment = "Leit-/Folgeachsen";
            ct1.Units = false;
            ct1.ActualValueCoupling = true;
            ct1.DefaultCouplingID = 0;

            // Coupling IDs run 0, 4, 3 in list order, so find a coupling by its ID rather than by
            // its position.
            ct1.Couplings.Add(new Coupling() { ID = 0, StringID = 80948, Comment = "Master-Achse" });
            ct1.Couplings.Add(new Coupling() { ID = 4, StringID = 80950, Comment = "Elektrisches Getriebe" });
            ct1.Couplings.Add(new Coupling() { ID = 3, StringID = 80954, Comment = "Kurvenscheibe" });

            List<CouplingType> list = new List<CouplingType> { ct1 };
            // The list exists only inside this constructor, so the read-only wrapper is the sole
            // way to reach it.
            this.Couplings = list.AsReadOnly();
        }
    }

    /// <summary>
    /// Infos kommen aus GUI_StringIDs.h und /AA/ProjectData/Lists.xml
    /// </summary>
    public class Choice
    {
        public Choice(int id, int stringID, string comment) : this(id, stringID, comment, 0, 0)
        {
        }

        /// <summary>
        /// The shorter constructor passes 0 for both factors; in this code the factors are only
        /// stored and printed.
        /// </summary>
        public Choice(int id, int stringID, string comment, double rpmFactor, double posFactor)
        {
            this.ID = id;
            // A negative string ID yields an empty StringID instead of text. For example,
            // SpeedSpec's "unit" entry passes -1 and gets an empty string, while 750 becomes
            // "750".
            this.StringID = stringID < 0 ? string.Empty : Convert.ToString(stringID);
            this.Comment = comment;
            this.RpmFactor = rpmFactor;
            this.PosFactor = posFactor;
        }

        public int ID { get; }
        public string StringID { get; }
        public string Comment { get; }
        public double RpmFactor { get; }
        public double PosFactor { get; }

        public override string ToString()
        {
            return string.Format("{0} - {1} - {2} - {3} - {4}", this.ID, this.StringID, this.Comment, this.RpmFactor, this.PosFactor);
        }
    }

    /// <summary>
    /// Die einzelnen Einheiten im Menü GeberErweitert. Singleton-Instanz.
    /// </summary>
    public class UnitChoice
    {
        public static readonly UnitChoice Instance = new UnitChoice();

        /// <summary>
        /// Name gibt nicht die gesamten Einheit an, sondern nur die "letzte Ziffer"
        /// </summary>
        public IReadOnlyList<CouplingType> Couplings { get; }

        public IReadOnlyList<Choice> UnitPositionRotating { get; }
        public IReadOnlyList<Choice> UnitPositionLinear { get; }

        public IReadOnlyList<Choice> UnitSpeedRotating { get; }
        public IReadOnlyList<Choice> UnitSpeedLinear { get; }

        public IReadOnlyList<Choice> UnitAccelerationRotating { get; }
        public IReadOnlyList<Choice> UnitAccelerationLinear { get; }

        public IReadOnlyList<Choice> UnitJerkRotating { get; }
        public IReadOnlyList<Choice> UnitJerkLinear { get; }

        public IReadOnlyList<Choice> SpeedSpec { get; }
        public IReadOnlyList<Choice> AccelerationSpec { get; }

        private UnitChoice()
        {
            List<Choice> unitPositionRotating = new List<Choice>()
            {
                new Choice(1, 100, "°"),
                new Choice(2, 104, "rad"),
                new Choice(3, 105, "rev"),
            };

            this.UnitPositionRotating = unitPositionRotating.AsReadOnly();

            // IDs here run 1, 3, 4, 2 in list order, so entries must be found by ID. PosFactor
            // gives each unit's size in mm: 1.0, 0.1, 0.01 and 25.4 for inch.
            List<Choice> unitPositionLinear = new List<Choice>()
            {
                new Choice(1, 101, "mm", 0, 1.0),
                new Choice(3, 103, "0.1 mm", 0, 0.1),
                new Choice(4, 106, "0.01 mm", 0, 0.01),
                new Choice(2, 102, "inch", 0, 25.4),
            };

            this.UnitPositionLinear = unitPositionLinear.AsReadOnly();

            // These entries set only RpmFactor and leave PosFactor at 0. The rpm entry is 1, and
            // °/s is 6.0, which matches one revolution per minute being 6 °/s.
            List<Choice> unitSpeedRotating = new List<Choice>()
            {
                new Choice(1, 200, "°/s", 6.0, 0),
                new Choice(2, 206, "rad/s", 0.104667, 0),
                new Choice(3, 201, "rpm", 1, 0),
            };

            this.UnitSpeedRotating = unitSpeedRotating.AsReadOnly();

            // Per-second units carry RpmFactor 60 and per-minute units 1, while PosFactor gives
            // the length unit in mm. For example, m/s has 60 and 1000, and inch/min has 1 and
            // 25.4.
            List<Choice> unitSpeedLinear = new List<Choice>()
            {
                new Choice(1, 202, "mm/s", 60.0, 1.0),
                new Choice(2, 207, "mm/min", 1, 1.0),
                new Choice(3, 203, "m/s", 60.0, 1000.0),
                new Choice(4, 204, "m/min", 1, 1000.0),
                new Choice(5, 205, "inch/s", 60, 25.4),
                new Choice(6, 208, "inch/min", 1, 25.4),
            };


            this.UnitSpeedLinear = unitSpeedLinear.AsReadOnly();

            // Acceleration and jerk entries use the three-argument constructor, so both factors
            // stay 0.
            List<Choice> unitAccelerationRotating = new List<Choice>()
            {
                new Choice(1, 300, "°/s²"),
                new Choice(2, 304, "rad/s²"),
            };


            this.UnitAccelerationRotating = unitAccelerationRotating.AsReadOnly();

            List<Choice> unitAccelerationLinear = new List<Choice>()
            {
                new Choice(1, 301, "mm/s²"),
                new Choice(2, 302, "m/s²"),
                new Choice(3, 303, "inch/s²"),
            };

            this.UnitAccelerationLinear = unitAccelerationLinear.AsReadOnly();

            List<Choice> unitJerkRotating = new List<Choice>()
            {
                new Choice(1, 400, "°/s³"),
                new Choice(2, 404, "rad/s³"),
            };

            this.UnitJerkRotating = unitJerkRotating.AsReadOnly();

            List<Choice> unitJerkLinear = new List<Choice>()
            {
                new Choice(1, 401, "mm/s³"),
                new Choice(2, 402, "m/s³"),
                new Choice(3, 403, "inch/s³"),
            };

            this.UnitJerkLinear = unitJerkLinear.AsReadOnly();

            // Speed (C3)
            List<Choice> speedSpec = new List<Choice>()
            {
                new Choice(1, -1, "unit"),
                new Choice(2, 750, "%")
            };

            this.SpeedSpec = speedSpec.AsReadOnly();

            // Acceleration (C3)
            List<Choice> accSpec = new List<Choice>()
            {
                new Choice(1, -1, "unit"),
                new Choice(2, 750, "%"),
                new Choice(3, 701, "ms"),
            };

            // AccelerationSpec repeats SpeedSpec's two entries with the same IDs and adds ID 3 for
            // "ms".
            this.AccelerationSpec = accSpec.AsReadOnly();
        }
    }
}
