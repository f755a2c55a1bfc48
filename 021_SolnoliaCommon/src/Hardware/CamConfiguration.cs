/*
 * Reads cam tables for an MCX v3 hardware configuration from the Cams.xml.mcx file in the
 * project's configuration output directory, and turns each Cam element and its Segment children
 * into read-only Cam and CamSegment objects. Get resolves the project context through the service
 * provider, parses the XML and fills any missing attribute with a default. Cams without segments
 * are dropped. Any exception ends parsing silently, so callers get whatever cams were complete
 * before the failure, possibly none.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Hardware
{
    public class CamConfiguration
    {
        public static IEnumerable<ICam> Get(IHardwareConfiguration hardwareConfig)
        {
            var returnValue = new List<ICam>();
            // Any configuration that is not MCX v3 gets an empty list without touching the file
            // system.
            if (!HardwareConfigurationUtilities.IsMcxV3(hardwareConfig))
            {
                return returnValue;
            }

            try
            {
                var projectContext = ServiceProvider.Get<IProjectService>().ProjectContext(new Workspace.ProjectConfig(hardwareConfig.ProjectName, hardwareConfig.Name));
                var camsFile = Path.Combine(projectContext.ProjectConfigOutputDir.FullName, "Cams.xml.mcx");
                // A missing file is not an error; the result is simply empty.
                if (File.Exists(camsFile))
                {
                    var camsDocument = XmlUtilities.LoadXmlWithoutComments(camsFile);
                    var camsRoot = camsDocument.DocumentElement;
                    // The path is absolute, so only Cam elements directly under a root named Cams
                    // are read.
                    var camNodes = camsRoot?.SelectNodes("/Cams/Cam");
                    if (camNodes != null && camNodes.Count > 0)
                    {
                        foreach (System.Xml.XmlElement camNode in camNodes)
                        {
                            // A missing ID becomes 0 and a missing name is built from the ID, e.g.
                            // Cam_3; nothing stops several cams from sharing an ID.
                            var id = XmlUtilities.GetValue(camNode, "@ID", 0);
                            var name = XmlUtilities.GetValue(camNode, "@Name", $"Cam_{id}");
                            var segments = new List<ICamSegment>();
                            var segmentsNodes = camNode.SelectNodes("./Segment");
                            if (segmentsNodes != null && segmentsNodes.Count > 0)
                            {
                                foreach (System.Xml.XmlElement segmentNode in segmentsNodes)
                                {
                                    var no = XmlUtilities.GetValue(segmentNode, "@No", -1);
                                    // The default segment name joins the cam name and segment
                                    // number, e.g. Cam_3_Seg2, or Cam_3_Seg-1 when No is absent.
                                    var segmentName = XmlUtilities.GetValue(segmentNode, "@Name", $"{name}_Seg{no}");
                                    var type = XmlUtilities.GetValue(segmentNode, "@Type", CamSegmentType.Undefined);
                                    var xStart = XmlUtilities.GetValue(segmentNode, "@Xstart", 0.0);
                                    var option = XmlUtilities.GetValue(segmentNode, "@Option", CamOption.NoOption);
                                    var masterOffset = XmlUtilities.GetValue(segmentNode, "@MasterOffset", 0.0);
                                    var followerOffset = XmlUtilities.GetValue(segmentNode, "@FollowerOffset", 0.0);
                                    // Always eight coefficients, read from attributes c0 to c7;
                                    // each absent one is 0.0.
                                    var coefficients = Enumerable.Range(0, 8).Select(i => XmlUtilities.GetValue(segmentNode, $"@c{i}", 0.0)).ToArray();
                                    var camRange = XmlUtilities.GetValue(segmentNode, "@MasterCamRange", 0.0);
                                    var segment = new CamSegment(no, segmentName, type, xStart, option, masterOffset, followerOffset, coefficients, camRange);
                                    segments.Add(segment);
                                }
                            }

                            // A cam with no Segment elements is not returned at all.
                            if (segments.Any())
                            {
                                returnValue.Add(new Cam(id, name, segments));
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            // Reached both after success and after a swallowed exception; in the second case, cams
            // added before the failure are still returned.
            return returnValue;
        }

        /// <summary>
        /// Plain holder whose values are set once in the constructor; Segments is the same list
        /// instance that was passed in.
        /// </summary>
        private class Cam : ICam
        {
            public Cam(int id, string name, IEnumerable<ICamSegment> segments)
            {
                ID = id;
                Name = name;
                Segments = segments;
            }

            public int ID { get; private set; }
            public string Name { get; private set; }
            public IEnumerable<ICamSegment> Segments { get; private set; }
        }

        /// <summary>
        /// Carries one parsed Segment element; the coefficient array is stored as passed, so
        /// changes to its elements show through Coefficient.
        /// </summary>
        private class CamSegment : ICamSegment
        {
            public CamSegment(int no, string name, CamSegmentType type, double start, CamOption option, double masterOffset, double followerOffset, double[] coefficiemt, double masterCamRange)
            {
                No = no;
                Name = name;
                Type = type;
                Start = start;
                Option = option;
                MasterOffset = masterOffset;
                FollowerOffset = followerOffset;
                Coefficient = coefficiemt;
                MasterCamRange = masterCamRange;
            }

            public int No { get; }
            public string Name { get; }
            public CamSegmentType Type { get; }
            public double Start { get; }
            public CamOption Option { get; }
            public double MasterOffset { get; }
            public double FollowerOffset { get; }
            public double[] Coefficient { get; }
            public double MasterCamRange { get; }
        }
    }
}
