namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        internal static string C72___700000023___Name {
            get {
                return ResourceManager.GetString("C72___700000023___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____0___Name {
            get {
                return ResourceManager.GetString("C72___700000040____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____1___Name {
            get {
                return ResourceManager.GetString("C72___700000040____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____2___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____2___Name {
            get {
                return ResourceManager.GetString("C72___700000040____2___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____3___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____3___Name {
            get {
                return ResourceManager.GetString("C72___700000040____3___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____4___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____4___Name {
            get {
                return ResourceManager.GetString("C72___700000040____4___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____5___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____5___Name {
            get {
                return ResourceManager.GetString("C72___700000040____5___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____6___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____6___Name {
            get {
                return ResourceManager.GetString("C72___700000040____6___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____7___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____7___Name {
            get {
                return ResourceManager.GetString("C72___700000040____7___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040____8___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040____8___Name {
            get {
                return ResourceManager.GetString("C72___700000040____8___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000040___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000040___Name {
            get {
                return ResourceManager.GetString("C72___700000040___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000041____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000041____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000041____0___Name {
            get {
                return ResourceManager.GetString("C72___700000041____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000041____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000041____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000041____1___Name {
            get {
                return ResourceManager.GetString("C72___700000041____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000041____2___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000041____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000041____2___Name {
            get {
                return ResourceManager.GetString("C72___700000041____2___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000041___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000041___Name {
            get {
                return ResourceManager.GetString("C72___700000041___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000042___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000042___Name {
            get {
                return ResourceManager.GetString("C72___700000042___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000043___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000043___Name {
            get {
                return ResourceManager.GetString("C72___700000043___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000044___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000044___Name {
            get {
                return ResourceManager.GetString("C72___700000044___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000045___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000045___Name {
            get {
                return ResourceManager.GetString("C72___700000045___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000046___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000046___Name {
            get {
                return ResourceManager.GetString("C72___700000046___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000047___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000047___Name {
            get {
                return ResourceManager.GetString("C72___700000047___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000048___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000048___Name {
            get {
                return ResourceManager.GetString("C72___700000048___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000049___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000049___Name {
            get {
                return ResourceManager.GetString("C72___700000049___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000050___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000050___Name {
            get {
                return ResourceManager.GetString("C72___700000050___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000051___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000051___Name {
            get {
                return ResourceManager.GetString("C72___700000051___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000052___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000052___Name {
            get {
                return ResourceManager.GetString("C72___700000052___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000053___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000053___Name {
            get {
                return ResourceManager.GetString("C72___700000053___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000054___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000054___Name {
            get {
                return ResourceManager.GetString("C72___700000054___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000055___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000055___Name {
            get {
                return ResourceManager.GetString("C72___700000055___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000056___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000056___Name {
            get {
                return ResourceManager.GetString("C72___700000056___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000057___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000057___Name {
            get {
                return ResourceManager.GetString("C72___700000057___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000058___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000058___Name {
            get {
                return ResourceManager.GetString("C72___700000058___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000059___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000059___Name {
            get {
                return ResourceManager.GetString("C72___700000059___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000060___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000060___Name {
            get {
                return ResourceManager.GetString("C72___700000060___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000061___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000061___Name {
            get {
                return ResourceManager.GetString("C72___700000061___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000062___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000062___Name {
            get {
                return ResourceManager.GetString("C72___700000062___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000063___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000063___Name {
            get {
                return ResourceManager.GetString("C72___700000063___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000064___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000064___Name {
            get {
                return ResourceManager.GetString("C72___700000064___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000080___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000080___Name {
            get {
                return ResourceManager.GetString("C72___700000080___Name", resourceCulture);
            }
        }
        
        internal static string C73___100000000______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100000000______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100000000______1___Name {
            get {
                return ResourceManager.GetString("C73___100000000______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100000000____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100000000____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100000000____15______1___Name {
            get {
                return ResourceManager.GetString("C73___100000000____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C73___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100000000____15___Name {
            get {
                return ResourceManager.GetString("C73___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C73___100000000____15___SubGroup {
            get {
                return ResourceManager.GetString("C73___100000000____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100000000___MainGroup {
            get {
                return ResourceManager.GetString("C73___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100000000___Name {
            get {
                return ResourceManager.GetString("C73___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C73___100000000___SubGroup {
            get {
                return ResourceManager.GetString("C73___100000000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002000___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002000___Name {
            get {
                return ResourceManager.GetString("C73___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008______1___Name {
            get {
                return ResourceManager.GetString("C73___100002008______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008____16______1___Name {
            get {
                return ResourceManager.GetString("C73___100002008____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008____16___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008____16___Name {
            get {
                return ResourceManager.GetString("C73___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008____16___SubGroup {
            get {
                return ResourceManager.GetString("C73___100002008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008____3______1___Name {
            get {
                return ResourceManager.GetString("C73___100002008____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008____3___Name {
            get {
                return ResourceManager.GetString("C73___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008____3___SubGroup {
            get {
                return ResourceManager.GetString("C73___100002008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002008___Name {
            get {
                return ResourceManager.GetString("C73___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002008___SubGroup {
            get {
                return ResourceManager.GetString("C73___100002008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002011______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002011______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002011______1___Name {
            get {
                return ResourceManager.GetString("C73___100002011______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002011___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002011___Name {
            get {
                return ResourceManager.GetString("C73___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002011___SubGroup {
            get {
                return ResourceManager.GetString("C73___100002011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002013___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002013___Name {
            get {
                return ResourceManager.GetString("C73___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002015___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002015___Name {
            get {
                return ResourceManager.GetString("C73___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002016___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002016___Name {
            get {
                return ResourceManager.GetString("C73___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002023______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002023______1___Name {
            get {
                return ResourceManager.GetString("C73___100002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002023___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002023___Name {
            get {
                return ResourceManager.GetString("C73___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002034___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002034___Name {
            get {
                return ResourceManager.GetString("C73___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002072___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002072___Name {
            get {
                return ResourceManager.GetString("C73___100002072___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002111______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002111______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002111______1___Name {
            get {
                return ResourceManager.GetString("C73___100002111______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002111___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002111___Name {
            get {
                return ResourceManager.GetString("C73___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C73___100002111___SubGroup {
            get {
                return ResourceManager.GetString("C73___100002111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002764___MainGroup {
            get {
                return ResourceManager.GetString("C73___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100002764___Name {
            get {
                return ResourceManager.GetString("C73___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C73___100500___Description {
            get {
                return ResourceManager.GetString("C73___100500___Description", resourceCulture);
            }
        }
        
        internal static string C73___100500___MainGroup {
            get {
                return ResourceManager.GetString("C73___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100500___Name {
            get {
                return ResourceManager.GetString("C73___100500___Name", resourceCulture);
            }
        }
        
        internal static string C73___100500___SubGroup {
            get {
                return ResourceManager.GetString("C73___100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100501___Description {
            get {
                return ResourceManager.GetString("C73___100501___Description", resourceCulture);
            }
        }
        
        internal static string C73___100501___MainGroup {
            get {
                return ResourceManager.GetString("C73___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100501___Name {
            get {
                return ResourceManager.GetString("C73___100501___Name", resourceCulture);
            }
        }
        
        internal static string C73___100501___SubGroup {
            get {
                return ResourceManager.GetString("C73___100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100600___MainGroup {
            get {
                return ResourceManager.GetString("C73___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100600___Name {
            get {
                return ResourceManager.GetString("C73___100600___Name", resourceCulture);
            }
        }
        
        internal static string C73___100600___SubGroup {
            get {
                return ResourceManager.GetString("C73___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100601___MainGroup {
            get {
                return ResourceManager.GetString("C73___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100601___Name {
            get {
                return ResourceManager.GetString("C73___100601___Name", resourceCulture);
            }
        }
        
        internal static string C73___100601___SubGroup {
            get {
                return ResourceManager.GetString("C73___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100602___MainGroup {
            get {
                return ResourceManager.GetString("C73___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100602___Name {
            get {
                return ResourceManager.GetString("C73___100602___Name", resourceCulture);
            }
        }
        
        internal static string C73___100602___SubGroup {
            get {
                return ResourceManager.GetString("C73___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100613___MainGroup {
            get {
                return ResourceManager.GetString("C73___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100613___Name {
            get {
                return ResourceManager.GetString("C73___100613___Name", resourceCulture);
            }
        }
        
        internal static string C73___100613___SubGroup {
            get {
                return ResourceManager.GetString("C73___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100614___MainGroup {
            get {
                return ResourceManager.GetString("C73___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100614___Name {
            get {
                return ResourceManager.GetString("C73___100614___Name", resourceCulture);
            }
        }
        
        internal static string C73___100614___SubGroup {
            get {
                return ResourceManager.GetString("C73___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100700___MainGroup {
            get {
                return ResourceManager.GetString("C73___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100700___Name {
            get {
                return ResourceManager.GetString("C73___100700___Name", resourceCulture);
            }
        }
        
        internal static string C73___100700___SubGroup {
            get {
                return ResourceManager.GetString("C73___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100701___MainGroup {
            get {
                return ResourceManager.GetString("C73___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100701___Name {
            get {
                return ResourceManager.GetString("C73___100701___Name", resourceCulture);
            }
        }
        
        internal static string C73___100701___SubGroup {
            get {
                return ResourceManager.GetString("C73___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100708___MainGroup {
            get {
                return ResourceManager.GetString("C73___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100708___Name {
            get {
                return ResourceManager.GetString("C73___100708___Name", resourceCulture);
            }
        }
        
        internal static string C73___100708___SubGroup {
            get {
                return ResourceManager.GetString("C73___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100709___MainGroup {
            get {
                return ResourceManager.GetString("C73___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100709___Name {
            get {
                return ResourceManager.GetString("C73___100709___Name", resourceCulture);
            }
        }
        
        internal static string C73___100709___SubGroup {
            get {
                return ResourceManager.GetString("C73___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100710___MainGroup {
            get {
                return ResourceManager.GetString("C73___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100710___Name {
            get {
                return ResourceManager.GetString("C73___100710___Name", resourceCulture);
            }
        }
        
        internal static string C73___100710___SubGroup {
            get {
                return ResourceManager.GetString("C73___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100711___MainGroup {
            get {
                return ResourceManager.GetString("C73___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100711___Name {
            get {
                return ResourceManager.GetString("C73___100711___Name", resourceCulture);
            }
        }
        
        internal static string C73___100711___SubGroup {
            get {
                return ResourceManager.GetString("C73___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100712___MainGroup {
            get {
                return ResourceManager.GetString("C73___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100712___Name {
            get {
                return ResourceManager.GetString("C73___100712___Name", resourceCulture);
            }
        }
        
        internal static string C73___100712___SubGroup {
            get {
                return ResourceManager.GetString("C73___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100800___MainGroup {
            get {
                return ResourceManager.GetString("C73___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100800___Name {
            get {
                return ResourceManager.GetString("C73___100800___Name", resourceCulture);
            }
        }
        
        internal static string C73___100800___SubGroup {
            get {
                return ResourceManager.GetString("C73___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100801______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100801______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100801______1___Name {
            get {
                return ResourceManager.GetString("C73___100801______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100801______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100801______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100801___Description {
            get {
                return ResourceManager.GetString("C73___100801___Description", resourceCulture);
            }
        }
        
        internal static string C73___100801___MainGroup {
            get {
                return ResourceManager.GetString("C73___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100801___Name {
            get {
                return ResourceManager.GetString("C73___100801___Name", resourceCulture);
            }
        }
        
        internal static string C73___100801___SubGroup {
            get {
                return ResourceManager.GetString("C73___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100802______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100802______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100802______1___Name {
            get {
                return ResourceManager.GetString("C73___100802______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100802______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100802______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100802___MainGroup {
            get {
                return ResourceManager.GetString("C73___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100802___Name {
            get {
                return ResourceManager.GetString("C73___100802___Name", resourceCulture);
            }
        }
        
        internal static string C73___100802___SubGroup {
            get {
                return ResourceManager.GetString("C73___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100803______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100803______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100803______1___Name {
            get {
                return ResourceManager.GetString("C73___100803______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100803______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100803______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100803___MainGroup {
            get {
                return ResourceManager.GetString("C73___100803___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100803___Name {
            get {
                return ResourceManager.GetString("C73___100803___Name", resourceCulture);
            }
        }
        
        internal static string C73___100803___SubGroup {
            get {
                return ResourceManager.GetString("C73___100803___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100804______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100804______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100804______1___Name {
            get {
                return ResourceManager.GetString("C73___100804______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100804______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100804______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100804___MainGroup {
            get {
                return ResourceManager.GetString("C73___100804___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100804___Name {
            get {
                return ResourceManager.GetString("C73___100804___Name", resourceCulture);
            }
        }
        
        internal static string C73___100804___SubGroup {
            get {
                return ResourceManager.GetString("C73___100804___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100805______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100805______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100805______1___Name {
            get {
                return ResourceManager.GetString("C73___100805______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100805______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100805______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100805___MainGroup {
            get {
                return ResourceManager.GetString("C73___100805___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100805___Name {
            get {
                return ResourceManager.GetString("C73___100805___Name", resourceCulture);
            }
        }
        
        internal static string C73___100805___SubGroup {
            get {
                return ResourceManager.GetString("C73___100805___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100806______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100806______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100806______1___Name {
            get {
                return ResourceManager.GetString("C73___100806______1___Name", resourceCulture);
            }
        }
        
        internal static string C73___100806______1___SubGroup {
            get {
                return ResourceManager.GetString("C73___100806______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100806___MainGroup {
            get {
                return ResourceManager.GetString("C73___100806___MainGroup", resourceCulture);
            }
        }
        
        internal static string C73___100806___Name {
            get {
                return ResourceManager.GetString("C73___100806___Name", resourceCulture);
            }
        }
        
        internal static string C73___100806___SubGroup {
            get {
                return ResourceManager.GetString("C73___100806___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___100807______1___MainGroup {
            get {
                return ResourceManager.GetString("C73___100807______1___MainGroup", resourceCulture);
            }
        }
    }
}
