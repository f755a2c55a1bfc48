/*
 * Loads an external cam editor assembly from a configured path by reflection and opens its main
 * window as a modal dialog bound to the project's Cams.xml. When the editor's main window also
 * takes a Func<XDocument>, Show passes a delegate that builds a cam definition document on demand.
 * The nested adapter supplies a fixed in-memory list of cams, McxDataToJetCam turns each cam's
 * segments into the editor's segment model, and CreateXML serializes them with fixed colors and
 * flags. The assembly is loaded once during static initialization. IsAvailable reports whether
 * that load succeeded, and Show swallows every exception.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;

namespace Solnolia.Motion.Setup.View.Wpf.McxGlobal
{
    public class CamEditorAdapter
    {
        /// <summary>
        /// Declared before camEditorDll on purpose: static fields initialize in textual order, so
        /// the path is already set when LoadLib runs for the next field.
        /// </summary>
        private static readonly string CAM_EDITOR_EXE = Solnolia.Common.SpecialOptions.Motion.Eval.Mcx3CamDiskEditorPath;

        /// <summary>
        /// Loaded once per process; stays null whenever LoadLib fails, and IsAvailable is derived
        /// from it.
        /// </summary>
        private static readonly Assembly camEditorDll = LoadLib();

        /// <summary>
        /// Returns null when the path is null or empty, when no file exists there, or when
        /// Assembly.LoadFrom throws. The catch keeps a bad editor file from failing the type
        /// initializer of this class.
        /// </summary>
        private static Assembly LoadLib()
        {
            Assembly assembly = null;

            try
            {
                if (!string.IsNullOrEmpty(CAM_EDITOR_EXE) && System.IO.File.Exists(CAM_EDITOR_EXE))
                {
                    assembly = Assembly.LoadFrom(CAM_EDITOR_EXE);
                }
            }
            catch
            {
                // no McxEditor lib available
                // therefore cam editor cant be used and stays null
            }

            return assembly;
        }

        /// <summary>
        /// Callers should check this before Show. With a null assembly, Show hits a
        /// NullReferenceException that its catch swallows, so no window appears.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                return camEditorDll != null;
            }
        }

        /// <summary>
        /// Opens the editor modally and returns after the dialog closes. Any failure, such as a
        /// missing type, a constructor mismatch or an exception inside the editor, is silently
        /// ignored.
        /// </summary>
        public static void Show(IProjectContext projectContext)
        {
            try
            {
                // path to Cams.xml
                var camFilePath = System.IO.Path.Combine(projectContext.ProjectConfigOutputDir.FullName, "Cams.xml");

                // Looked up by full name. Assembly.GetType returns null when the type is absent,
                // and the next GetConstructor call then throws into the catch below.
                var mainWindowTypeName = "CamEditorWPF.MainWindow";
                var mainWindowType = camEditorDll.GetType(mainWindowTypeName);

                // Signature of the richer constructor: the cam file path plus a callback that
                // yields an XDocument.
                Type[] types = new Type[] { typeof(string), typeof(Func<XDocument>) };

                // Only a public instance constructor with exactly these two parameter types
                // matches; otherwise this returns null.
                var mainWindowConstructor = mainWindowType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, types, null);

                object mainWindow = null;

                // Fallback for editor builds without the two-argument constructor:
                // Activator.CreateInstance picks a public constructor that accepts the single path
                // string.
                if (mainWindowConstructor == null)
                {
                    mainWindow = Activator.CreateInstance(mainWindowType, camFilePath);
                }
                else
                {
                    // Captured by the delegate below, so the XML is built only when the editor
                    // invokes the callback. Each invocation builds a new document.
                    var curHWConfig = projectContext.HardwareConfig
                    ;
                    Func<XDocument> loadExternCamDefinitionXml = delegate () { return ReadMcxCamConfig(curHWConfig); };

                    // The resulting object is cast to Window for ShowDialog, so the editor type
                    // must derive from System.Windows.Window or the cast throws into the catch.
                    mainWindow = Activator.CreateInstance(mainWindowType, camFilePath, loadExternCamDefinitionXml);
                }

                ((Window)mainWindow).ShowDialog();
            }
            catch (Exception)
            {
                // Nop
            }
        }

        /// <summary>
        /// Builds the document from the cams returned by the McxAdapter singleton: McxDataToJetCam
        /// converts them and the private CreateXML overload serializes them.
        /// </summary>
        public static XDocument ReadMcxCamConfig(IHardwareConfiguration hwConfig)
        {
            return HelperClasses.CreateXML(HelperClasses.McxAdapter.Instance.ReadCamConfiguration());
        }

        /// <summary>
        /// Groups the data model, the conversion and the XML writer used by ReadMcxCamConfig.
        /// Nothing outside this class can reach its private members.
        /// </summary>
        private class HelperClasses
        {
            /// <summary>
            /// Produces one JetCam per input cam, in input order, named "Cam_" plus the cam ID. A
            /// cam with no segments yields a JetCam with an empty segment list.
            /// </summary>
            private static List<JetCam> McxDataToJetCam(IEnumerable<IMcxCam> mcxCams)
            {
                var jetCams = new List<JetCam>();
                foreach (var mcxCam in mcxCams)
                {
                    // Restarts at 1 for every cam, so segment names are "Segment_1", "Segment_2"
                    // and so on within each cam.
                    int count = 1;
                    var segs = new List<JetSegment>();
                    foreach (var seg in mcxCam.Segments)
                    {
                        // X runs from SegmentStart to SegmentStart + Coefficient[0], and Y from
                        // FollowerOffset to FollowerOffset + Coefficient[1]. Coefficients 2
                        // through 7 fill D1start through D3end. For cam 3's first segment: X
                        // 0..111, Y -10..80, D1 0..0. Coefficient needs at least eight elements or
                        // an IndexOutOfRangeException propagates.
                        var jetSegment = new JetSegment(
                            string.Format("Segment_{0}", count),
                            ToKindOfFunction(seg.SegmentType),
                            seg.SegmentStart,
                            seg.SegmentStart + seg.Coefficient[0],
                            seg.FollowerOffset,
                            seg.FollowerOffset + seg.Coefficient[1],
                            seg.Coefficient[2],
                            seg.Coefficient[3],
                            seg.Coefficient[4],
                            seg.Coefficient[5],
                            seg.Coefficient[6],
                            seg.Coefficient[7]);
                        segs.Add(jetSegment);
                        count += 1;
                    }
                    var cam = new JetCam(string.Format("Cam_{0}", mcxCam.ID), mcxCam.ID, segs);
                    jetCams.Add(cam);
                }

                return jetCams;
            }

            /// <summary>
            /// Only the four Auto* segment types map to a concrete kind, for example AutoPoly3rd
            /// gives Poly3. Every other type, including unnamed values such as 0, yields Undefined.
            /// </summary>
            private static KindOfFunction ToKindOfFunction(CamSegmentType segmentType)
            {
                switch (segmentType)
                {
                    case CamSegmentType.AutoPoly1st:
                        return KindOfFunction.Straight;
                    case CamSegmentType.AutoPoly3rd:
                        return KindOfFunction.Poly3;
                    case CamSegmentType.AutoPoly5th:
                        return KindOfFunction.Poly5;
                    case CamSegmentType.AutoPoly7th:
                        return KindOfFunction.Poly7;
                    case CamSegmentType.StraightLine:
                    case CamSegmentType.Poly3rd:
                    case CamSegmentType.Poly5th:
                    case CamSegmentType.Poly7th:
                    case CamSegmentType.Sine:
                    default:
                        return KindOfFunction.Undefined;
                }
            }

            /// <summary>
            /// Writes a JetCamContainer root with Major 2 and Minor 1. Each cam becomes a JetCam
            /// element holding five color elements followed by one JetSegment element per segment.
            /// The color values, continuity flags and Lambda come from static constants, so they
            /// are identical for every cam and segment. Only names, IDs, kinds and the X, Y and D
            /// values vary.
            /// </summary>
            private static XDocument CreateXML(List<JetCam> jetCams)
            {
                // Every element name is qualified with this namespace. The explicit xmlns
                // attribute on the root declares it as the default, so child elements need no
                // prefix.
                XNamespace solnolia = "http://www.solnolia.de";
                XDocument document = new XDocument(new XElement(solnolia + "JetCamContainer", new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"), new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"), new XAttribute("Major", "2"), new XAttribute("Minor", "1"), new XAttribute("xmlns", "http://www.solnolia.de"), jetCams.Select(
                    jet => new XElement(solnolia + "JetCam",
                        new XAttribute("Name", jet.Name),
                        new XAttribute("ID", jet.ID),
                        new XElement(solnolia + "ColorPosition", new XAttribute("Alpha", ColorPosition.Alpha), new XAttribute("Red", ColorPosition.Red), new XAttribute("Green", ColorPosition.Green), new XAttribute("Blue", ColorPosition.Blue)),
                        new XElement(solnolia + "ColorVelocity", new XAttribute("Alpha", ColorVelocity.Alpha), new XAttribute("Red", ColorVelocity.Red), new XAttribute("Green", ColorVelocity.Green), new XAttribute("Blue", ColorVelocity.Blue)),
                        new XElement(solnolia + "ColorAcceleration", new XAttribute("Alpha", ColorAcceleration.Alpha), new XAttribute("Red", ColorAcceleration.Red), new XAttribute("Green", ColorAcceleration.Green), new XAttribute("Blue", ColorAcceleration.Blue)),
                        new XElement(solnolia + "ColorJerk", new XAttribute("Alpha", ColorJerk.Alpha), new XAttribute("Red", ColorJerk.Red), new XAttribute("Green", ColorJerk.Green), new XAttribute("Blue", ColorJerk.Blue)),
                        new XElement(solnolia + "ColorPower", new XAttribute("Alpha", ColorPower.Alpha), new XAttribute("Red", ColorPower.Red), new XAttribute("Green", ColorPower.Green), new XAttribute("Blue", ColorPower.Blue)),
                        jet.JetSegments.Select(
                            jetseg => new XElement(solnolia + "JetSegment",
                                new XAttribute("Name", jetseg.Name),
                                new XAttribute("SegmentKind", jetseg.SegmentKind),
                                new XAttribute("Xstart", jetseg.Xstart),
                                new XAttribute("Xend", jetseg.Xend),
                                new XAttribute("Ystart", jetseg.Ystart),
                                new XAttribute("IsYstartContinuous", JetSegment.IsYstartContinuous),
                                new XAttribute("Yend", jetseg.Yend),
                                new XAttribute("IsYendContinuous", JetSegment.IsYendContinuous),
                                new XAttribute("Lambda", JetSegment.Lambda),
                                new XAttribute("D1start", jetseg.D1start),
                                new XAttribute("IsD1startContinuous", JetSegment.IsD1startContinuous),
                                new XAttribute("D1end", jetseg.D1end),
                                new XAttribute("IsD1endContinuous", JetSegment.IsD1endContinuous),
                                new XAttribute("D2start", jetseg.D2start),
                                new XAttribute("IsD2startContinuous", JetSegment.IsD2startContinuous),
                                new XAttribute("D2end", jetseg.D2end),
                                new XAttribute("IsD2endContinuous", JetSegment.IsD2endContinuous),
                                new XAttribute("D3start", jetseg.D3start),
                                new XAttribute("IsD3startContinuous", JetSegment.IsD3startContinuous),
                                new XAttribute("D3end", jetseg.D3end),
                                new XAttribute("IsD3endContinuous", JetSegment.IsD3endContinuous)
                            )
                        )
                    )
                )));
                // Enum values such as SegmentKind are written by name, e.g. "Poly5".
                return document;
            }

            /// <summary>
            /// Entry point used by ReadMcxCamConfig: converts, then serializes.
            /// </summary>
            internal static XDocument CreateXML(IEnumerable<IMcxCam> mcxCams)
            {
                return CreateXML(McxDataToJetCam(mcxCams));
            }


            /// <summary>
            /// Singleton cam source whose data is a static list of three cams, IDs 3, 4 and 38,
            /// built once in the static constructor. No hardware is queried.
            /// </summary>
            public class McxAdapter : IMcxAdapter
            {
                /// <summary>
                /// Initialized before the static constructor body runs, so the list exists when the
                /// constructor fills it.
                /// </summary>
                private static readonly List<McxCam> camList = new List<McxCam>();

                public static readonly McxAdapter Instance = new McxAdapter();

                /// <summary>
                /// Private so that Instance is the only adapter.
                /// </summary>
                private McxAdapter() { }

                static McxAdapter()
                {
                    // Arguments are segment type, segment start, option, master offset, follower
                    // offset, coefficients and master cam range. Starts 0, 111, 222 and 333 each
                    // add width 111, so every segment's Xend equals the next start. Follower
                    // offsets chain the same way: -10+90=80, then 80+43=123, then 123-63=60, with
                    // a final Yend of 60+361=421.
                    McxCam cam = new McxCam(3);
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly1st, 0, CamOption.NoOption, 0, -10, new double[8] { 111, 90, 0, 0, 0, 0, 0, 0 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly3rd, 111, CamOption.NoOption, 0, 80, new double[8] { 111, 43, 45, 78, 0, 0, 0, 0 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly5th, 222, CamOption.NoOption, 0, 123, new double[8] { 111, -63, 12, 34, 7, -6, 0, 0 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly7th, 333, CamOption.NoOption, 0, 60, new double[8] { 111, 361, 67, 12, 2, 7, 2, 4 }, 0));
                    camList.Add(cam);
                    cam = new McxCam(4);
                    // Cam 4 chains X 0..400, 400..1600 and 1600..2700, and Y 0..100, 100..1900 and
                    // 1900..10.
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly7th, 0, CamOption.NoOption, 0, 0, new double[8] { 400, 100, 23, 8, 6, 7, 3, 3 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly5th, 400, CamOption.NoOption, 0, 100, new double[8] { 1200, 1800, 64, 9, 4, 4, 0, 0 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly3rd, 1600, CamOption.NoOption, 0, 1900, new double[8] { 1100, -1890, 34, -67, 0, 0, 0, 0 }, 0));
                    camList.Add(cam);
                    cam = new McxCam(38);
                    // Cam 38 gives X 0..100 then 100..300, and Y 0..100 then 100..200.
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly1st, 0, CamOption.NoOption, 0, 0, new double[8] { 100, 100, 5, -21, 0, 0, 0, 0 }, 0));
                    cam.AddSegment(new McxCamSegment(CamSegmentType.AutoPoly1st, 100, CamOption.NoOption, 0, 100, new double[8] { 200, 100, -33, -18, 3, -2, 0, 0 }, 0));
                    camList.Add(cam);
                }

                /// <summary>
                /// Returns the same shared list instance on every call; ReadMcxCamConfig does not
                /// copy it before converting.
                /// </summary>
                public IEnumerable<IMcxCam> ReadCamConfiguration()
                {
                    return camList;
                }

                /// <summary>
                /// Segment order is insertion order, and that order drives the 1-based segment
                /// numbering in the output.
                /// </summary>
                private class McxCam : IMcxCam
                {
                    private readonly List<McxCamSegment> segments = new List<McxCamSegment>();

                    public McxCam(int id)
                    {
                        ID = id;
                    }

                    /// <summary>
                    /// Copies the given segments into this cam's own list, so later changes to
                    /// segmentList's membership don't affect the cam.
                    /// </summary>
                    public McxCam(int id, IList<McxCamSegment> segmentList)
                    {
                        ID = id;
                        segments.AddRange(segmentList);
                    }

                    public int ID { get; private set; }

                    /// <summary>
                    /// Exposes the internal list itself, so segments added later through AddSegment
                    /// show up in it.
                    /// </summary>
                    public IEnumerable<IMcxCamSegment> Segments => segments;

                    public IEnumerable<IMcxCamSegment> getSegments() => segments;

                    public void AddSegment(McxCamSegment segment)
                    {
                        segments.Add(segment);
                    }
                }

                /// <summary>
                /// Values are set only through the constructor. The coefficient array is kept by
                /// reference, not copied.
                /// </summary>
                private class McxCamSegment : IMcxCamSegment
                {
                    public McxCamSegment(CamSegmentType segmentType, double segmentStart, CamOption option, double masterOffset, double followerOffset, double[] coefficient, double masterCamRange)
                    {
                        SegmentType = segmentType;
                        SegmentStart = segmentStart;
                        Option = option;
                        MasterOffset = masterOffset;
                        FollowerOffset = followerOffset;
                        Coefficient = coefficient;
                        MasterCamRange = masterCamRange;
                    }

                    public CamSegmentType SegmentType { get; private set; }
                    public double SegmentStart { get; private set; }
                    public CamOption Option { get; private set; }
                    public double MasterOffset { get; private set; }
                    public double FollowerOffset { get; private set; }
                    public double[] Coefficient { get; private set; }
                    public double MasterCamRange { get; private set; }
                }
            }


            /// <summary>
            /// Editor-side cam: display name, numeric ID and ordered segments, read only by
            /// CreateXML.
            /// </summary>
            private class JetCam
            {
                public string Name { get; set; }
                public int ID { get; set; }
                public List<JetSegment> JetSegments { get; set; }

                public JetCam(string name, int iD, List<JetSegment> jetSegments)
                {
                    Name = name;
                    ID = iD;
                    JetSegments = jetSegments;
                }
            }

            /// <summary>
            /// Holds the per-segment values that vary in the output. Values shared by all segments
            /// live in the static properties below.
            /// </summary>
            private class JetSegment
            {
                public string Name { get; set; }
                public KindOfFunction SegmentKind { get; set; }
                public double Xstart { get; set; }
                public double Xend { get; set; }
                public double Ystart { get; set; }
                public double Yend { get; set; }
                public double D1start { get; set; }
                public double D1end { get; set; }
                public double D2start { get; set; }
                public double D2end { get; set; }
                public double D3start { get; set; }
                public double D3end { get; set; }

                public JetSegment(string name, KindOfFunction segmentKind, double xstart, double xend, double ystart, double yend, double d1start, double d1end, double d2start, double d2end, double d3start, double d3end)
                {
                    Name = name;
                    SegmentKind = segmentKind;
                    Xstart = xstart;
                    Xend = xend;
                    Ystart = ystart;
                    Yend = yend;
                    D1start = d1start;
                    D1end = d1end;
                    D2start = d2start;
                    D2end = d2end;
                    D3start = d3start;
                    D3end = d3end;
                }

                /// <summary>
                /// These flags are all false and Lambda is 1. Being static, they are written
                /// unchanged on every JetSegment element.
                /// </summary>
                public static bool IsYstartContinuous { get; } = false;

                public static bool IsYendContinuous { get; } = false;

                public static double Lambda { get; } = 1;

                public static bool IsD1startContinuous { get; } = false;

                public static bool IsD1endContinuous { get; } = false;

                public static bool IsD2startContinuous { get; } = false;

                public static bool IsD2endContinuous { get; } = false;

                public static bool IsD3startContinuous { get; } = false;

                public static bool IsD3endContinuous { get; } = false;
            }

            /// <summary>
            /// Fixed ARGB components written into each JetCam's ColorPosition element. The
            /// properties are static, so no instance is ever needed.
            /// </summary>
            private class ColorPosition
            {
                public ColorPosition() { }

                public static int Alpha { get; } = 255;

                public static int Red { get; } = 60;

                public static int Green { get; } = 179;

                public static int Blue { get; } = 113;
            }

            /// <summary>
            /// Same pattern as ColorPosition; supplies the ColorVelocity element.
            /// </summary>
            private class ColorVelocity
            {
                public ColorVelocity() { }

                public static int Alpha { get; } = 255;

                public static int Red { get; } = 65;

                public static int Green { get; } = 105;

                public static int Blue { get; } = 225;
            }

            /// <summary>
            /// Supplies the ColorAcceleration element.
            /// </summary>
            private class ColorAcceleration
            {
                public ColorAcceleration() { }

                public static int Alpha { get; } = 255;

                public static int Red { get; } = 255;

                public static int Green { get; } = 99;

                public static int Blue { get; } = 71;
            }

            /// <summary>
            /// Supplies the ColorJerk element.
            /// </summary>
            private class ColorJerk
            {
                public ColorJerk() { }

                public static int Alpha { get; } = 255;

                public static int Red { get; } = 255;

                public static int Green { get; } = 255;

                public static int Blue { get; } = 0;
            }

            /// <summary>
            /// Supplies the ColorPower element.
            /// </summary>
            private class ColorPower
            {
                public ColorPower() { }

                public static int Alpha { get; } = 255;

                public static int Red { get; } = 255;

                public static int Green { get; } = 20;

                public static int Blue { get; } = 147;
            }

            /// <summary>
            /// Carried on each segment through IMcxCamSegment; the conversion to JetSegment does
            /// not read it.
            /// </summary>
            public enum CamOption
            {
                NoOption,
                AutoAppend,
                UserDefinedMasterCamRange
            }

            /// <summary>
            /// Numbering starts at 1, so default(CamSegmentType), which is 0, is not a named member
            /// and falls into ToKindOfFunction's default branch.
            /// </summary>
            public enum CamSegmentType
            {
                StraightLine = 1,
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
            /// Abstraction over the cam source; McxAdapter is the implementation shown.
            /// </summary>
            public interface IMcxAdapter
            {
                IEnumerable<IMcxCam> ReadCamConfiguration();
            }

            /// <summary>
            /// Read-only view of a cam that McxDataToJetCam consumes: the ID becomes the cam name
            /// suffix, and the segments are read in order.
            /// </summary>
            public interface IMcxCam
            {
                int ID { get; }
                IEnumerable<IMcxCamSegment> Segments { get; }
            }

            /// <summary>
            /// Read-only view of a segment. SegmentStart, FollowerOffset, Coefficient and
            /// SegmentType feed the conversion.
            /// </summary>
            public interface IMcxCamSegment
            {
                CamSegmentType SegmentType { get; }
                double SegmentStart { get; }
                CamOption Option { get; }
                double MasterOffset { get; }
                double FollowerOffset { get; }
                double[] Coefficient { get; }
                double MasterCamRange { get; }
            }

            /// <summary>
            /// Undefined is 0. ToKindOfFunction produces only Undefined, Straight, Poly3, Poly5 and
            /// Poly7, which are written by name into the SegmentKind attribute.
            /// </summary>
            private enum KindOfFunction
            {
                Undefined,
                Straight,
                Poly3,
                Poly5,
                Poly7,
                ModiAccTrapezoid,
                ModiSine,
                SineStraightCombi,
                HarmoCombi
            }
        }

    }
}
