namespace Solnolia.Motion.Setup.View.Xpf.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MotionSetupXpfResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MotionSetupXpfResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solnolia.Motion.Setup.View.Xpf.Resources.MotionSetupXpfResources", typeof(MotionSetupXpfResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcensuchen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actual ähnelt.
        /// </summary>
        public static string LeadingType_Actual {
            get {
                return ResourceManager.GetString("LeadingType_Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target ähnelt.
        /// </summary>
        public static string LeadingType_Target {
            get {
                return ResourceManager.GetString("LeadingType_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartWristD ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartWristD {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartWristD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartWristE ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartWristE {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartWristE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartWristF ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartWristF {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartWristF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartX ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartX {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartY ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartY {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CartZ ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_CartZ {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_CartZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta2DArmLeft ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta2DArmLeft {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta2DArmLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta2DArmRight ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta2DArmRight {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta2DArmRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DArmA ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DArmA {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DArmA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DArmB ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DArmB {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DArmB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DArmC ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DArmC {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DArmC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DWristD ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DWristD {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DWristD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DWristE ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DWristE {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DWristE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delta3DWristF ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Delta3DWristF {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Delta3DWristF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScaraElbow ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_ScaraElbow {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_ScaraElbow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScaraShoulder ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_ScaraShoulder {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_ScaraShoulder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScaraVertical ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_ScaraVertical {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_ScaraVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScaraWristD ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_ScaraWristD {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_ScaraWristD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScaraWristE ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_ScaraWristE {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_ScaraWristE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serial6AxA ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Serial6AxA {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Serial6AxA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serial6AxB ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Serial6AxB {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Serial6AxB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serial6AxC ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Serial6AxC {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Serial6AxC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serial6AxD ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Serial6AxD {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Serial6AxD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serial6AxE ähnelt.
        /// </summary>
        public static string MotionSetup_GeoMemberRole_Serial6AxE {
            get {
                return ResourceManager.GetString("MotionSetup_GeoMemberRole_Serial6AxE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actual Point ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Kinematic_ActualPoint {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Kinematic_ActualPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distance ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Kinematic_Distance {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Kinematic_Distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linear ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Kinematic_Linear {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Kinematic_Linear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Point ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Kinematic_Point {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Kinematic_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Point to point ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Kinematic_Point_to_point {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Kinematic_Point_to_point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Follower ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Follower {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Follower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lead ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Lead {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Lead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Position {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position/Time Diagram ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Position_Time_Diagram {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Position_Time_Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speed ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Speed {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speed/Time Diagram ähnelt.
        /// </summary>
        public static string MotionSetup_ManualOperation_Techno_Speed_Time_Diagram {
            get {
                return ResourceManager.GetString("MotionSetup_ManualOperation_Techno_Speed_Time_Diagram", resourceCulture);
            }
        }
    }
}
