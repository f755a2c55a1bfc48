/*
 * Read-only model of a cam: an ID, a name and a sequence of segments. Each segment has a number,
 * curve type, start, option, master and follower offsets, coefficients and master cam range.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Describes a cam, i.e. a sequence of <see cref="ICamSegment"/> objects that describe positions for master and
    /// follower axes.
    /// </summary>
    public interface ICam
    {
        int ID { get; }
        string Name { get; }
        IEnumerable<ICamSegment> Segments { get; }
    }

    public interface ICamSegment
    {
        int No { get; }
        string Name { get; }
        CamSegmentType Type { get; }
        double Start { get; }
        CamOption Option { get; }
        double MasterOffset { get; }
        double FollowerOffset { get; }
        /// <summary>
        /// The interface fixes no array length.
        /// </summary>
        double[] Coefficient { get; }
        double MasterCamRange { get; }
    }

    public enum CamSegmentType
    {
        /// <summary>
        /// Undefined is 0, so a default CamSegmentType value is Undefined.
        /// </summary>
        Undefined,
        StraightLine,
        Poly3rd,
        Poly5th,
        Poly7th,
        AutoPoly7th,
        Sine,
        AutoPoly3rd,
        AutoPoly5th,
        AutoPoly1st
    }

    /// <summary>
    /// Not marked as flags, so each segment holds exactly one of these options.
    /// </summary>
    public enum CamOption
    {
        NoOption = 0,
        AutoAppend = 1,
        UserDefinedMasterCamRange = 2
    }
}
