namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C75___700000000____24___Name {
            get {
                return ResourceManager.GetString("C75___700000000____24___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____24___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____25___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____25___Name {
            get {
                return ResourceManager.GetString("C75___700000000____25___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____25___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____26___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____26___Name {
            get {
                return ResourceManager.GetString("C75___700000000____26___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____26___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____26___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____27___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____27___Name {
            get {
                return ResourceManager.GetString("C75___700000000____27___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____27___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____27___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____28___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____28___Name {
            get {
                return ResourceManager.GetString("C75___700000000____28___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____28___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____28___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____29___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____29___Name {
            get {
                return ResourceManager.GetString("C75___700000000____29___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____29___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____3___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____3___Name {
            get {
                return ResourceManager.GetString("C75___700000000____3___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____3___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____30___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____30___Name {
            get {
                return ResourceManager.GetString("C75___700000000____30___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____30___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____4___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____4___Name {
            get {
                return ResourceManager.GetString("C75___700000000____4___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____4___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____5___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____5___Name {
            get {
                return ResourceManager.GetString("C75___700000000____5___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____5___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____6___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____6___Name {
            get {
                return ResourceManager.GetString("C75___700000000____6___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____6___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____7___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____7___Name {
            get {
                return ResourceManager.GetString("C75___700000000____7___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____7___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____8___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____8___Name {
            get {
                return ResourceManager.GetString("C75___700000000____8___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____8___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____9___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000____9___Name {
            get {
                return ResourceManager.GetString("C75___700000000____9___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000____9___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000000___Name {
            get {
                return ResourceManager.GetString("C75___700000000___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000000___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000001___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000001___Name {
            get {
                return ResourceManager.GetString("C75___700000001___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000001___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000002___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000002___Name {
            get {
                return ResourceManager.GetString("C75___700000002___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000002___SubGroup {
            get {
                return ResourceManager.GetString("C75___700000002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000003___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000003___Name {
            get {
                return ResourceManager.GetString("C75___700000003___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000004___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000004___Name {
            get {
                return ResourceManager.GetString("C75___700000004___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000005___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000005___Name {
            get {
                return ResourceManager.GetString("C75___700000005___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000006___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000006___Name {
            get {
                return ResourceManager.GetString("C75___700000006___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000007___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000007___Name {
            get {
                return ResourceManager.GetString("C75___700000007___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000008___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000008___Name {
            get {
                return ResourceManager.GetString("C75___700000008___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000009___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000009___Name {
            get {
                return ResourceManager.GetString("C75___700000009___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000010___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000010___Name {
            get {
                return ResourceManager.GetString("C75___700000010___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000011___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000011___Name {
            get {
                return ResourceManager.GetString("C75___700000011___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000012___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000012___Name {
            get {
                return ResourceManager.GetString("C75___700000012___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000013___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000013___Name {
            get {
                return ResourceManager.GetString("C75___700000013___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000014___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000014___Name {
            get {
                return ResourceManager.GetString("C75___700000014___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000015___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000015___Name {
            get {
                return ResourceManager.GetString("C75___700000015___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000016___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000016___Name {
            get {
                return ResourceManager.GetString("C75___700000016___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000017___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000017___Name {
            get {
                return ResourceManager.GetString("C75___700000017___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000018___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000018___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000018___Name {
            get {
                return ResourceManager.GetString("C75___700000018___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000019___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000019___Name {
            get {
                return ResourceManager.GetString("C75___700000019___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000020___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000020___Name {
            get {
                return ResourceManager.GetString("C75___700000020___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000021___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000021___Name {
            get {
                return ResourceManager.GetString("C75___700000021___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000022___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000022___Name {
            get {
                return ResourceManager.GetString("C75___700000022___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000023___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000023___Name {
            get {
                return ResourceManager.GetString("C75___700000023___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____0___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____0___Name {
            get {
                return ResourceManager.GetString("C75___700000040____0___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____1___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____1___Name {
            get {
                return ResourceManager.GetString("C75___700000040____1___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____2___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____2___Name {
            get {
                return ResourceManager.GetString("C75___700000040____2___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____3___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____3___Name {
            get {
                return ResourceManager.GetString("C75___700000040____3___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____4___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____4___Name {
            get {
                return ResourceManager.GetString("C75___700000040____4___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____5___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____5___Name {
            get {
                return ResourceManager.GetString("C75___700000040____5___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____6___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____6___Name {
            get {
                return ResourceManager.GetString("C75___700000040____6___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____7___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____7___Name {
            get {
                return ResourceManager.GetString("C75___700000040____7___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040____8___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040____8___Name {
            get {
                return ResourceManager.GetString("C75___700000040____8___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000040___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000040___Name {
            get {
                return ResourceManager.GetString("C75___700000040___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000041____0___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000041____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000041____0___Name {
            get {
                return ResourceManager.GetString("C75___700000041____0___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000041____1___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000041____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000041____1___Name {
            get {
                return ResourceManager.GetString("C75___700000041____1___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000041____2___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000041____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000041____2___Name {
            get {
                return ResourceManager.GetString("C75___700000041____2___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000041___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000041___Name {
            get {
                return ResourceManager.GetString("C75___700000041___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000042___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000042___Name {
            get {
                return ResourceManager.GetString("C75___700000042___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000043___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000043___Name {
            get {
                return ResourceManager.GetString("C75___700000043___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000044___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000044___Name {
            get {
                return ResourceManager.GetString("C75___700000044___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000045___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000045___Name {
            get {
                return ResourceManager.GetString("C75___700000045___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000046___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000046___Name {
            get {
                return ResourceManager.GetString("C75___700000046___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000047___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000047___Name {
            get {
                return ResourceManager.GetString("C75___700000047___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000048___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000048___Name {
            get {
                return ResourceManager.GetString("C75___700000048___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000049___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000049___Name {
            get {
                return ResourceManager.GetString("C75___700000049___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000050___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000050___Name {
            get {
                return ResourceManager.GetString("C75___700000050___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000051___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000051___Name {
            get {
                return ResourceManager.GetString("C75___700000051___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000052___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000052___Name {
            get {
                return ResourceManager.GetString("C75___700000052___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000053___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000053___Name {
            get {
                return ResourceManager.GetString("C75___700000053___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000054___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000054___Name {
            get {
                return ResourceManager.GetString("C75___700000054___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000055___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000055___Name {
            get {
                return ResourceManager.GetString("C75___700000055___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000056___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000056___Name {
            get {
                return ResourceManager.GetString("C75___700000056___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000057___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000057___Name {
            get {
                return ResourceManager.GetString("C75___700000057___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000058___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000058___Name {
            get {
                return ResourceManager.GetString("C75___700000058___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000059___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000059___Name {
            get {
                return ResourceManager.GetString("C75___700000059___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000060___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000060___Name {
            get {
                return ResourceManager.GetString("C75___700000060___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000061___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000061___Name {
            get {
                return ResourceManager.GetString("C75___700000061___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000062___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000062___Name {
            get {
                return ResourceManager.GetString("C75___700000062___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000063___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000063___Name {
            get {
                return ResourceManager.GetString("C75___700000063___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000064___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000064___Name {
            get {
                return ResourceManager.GetString("C75___700000064___Name", resourceCulture);
            }
        }
        
        internal static string C75___700000080___MainGroup {
            get {
                return ResourceManager.GetString("C75___700000080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C75___700000080___Name {
            get {
                return ResourceManager.GetString("C75___700000080___Name", resourceCulture);
            }
        }
        
        internal static string C76___100000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C76___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100000000____15___Name {
            get {
                return ResourceManager.GetString("C76___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C76___100000000___MainGroup {
            get {
                return ResourceManager.GetString("C76___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100000000___Name {
            get {
                return ResourceManager.GetString("C76___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002000___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002000___Name {
            get {
                return ResourceManager.GetString("C76___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002008____16___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002008____16___Name {
            get {
                return ResourceManager.GetString("C76___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002008____3___Name {
            get {
                return ResourceManager.GetString("C76___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002008___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002008___Name {
            get {
                return ResourceManager.GetString("C76___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002011___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002011___Name {
            get {
                return ResourceManager.GetString("C76___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002013___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002013___Name {
            get {
                return ResourceManager.GetString("C76___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002015___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002015___Name {
            get {
                return ResourceManager.GetString("C76___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002016___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002016___Name {
            get {
                return ResourceManager.GetString("C76___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002023______1___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002023______1___Name {
            get {
                return ResourceManager.GetString("C76___100002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002023___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002023___Name {
            get {
                return ResourceManager.GetString("C76___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002034___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002034___Name {
            get {
                return ResourceManager.GetString("C76___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002111___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002111___Name {
            get {
                return ResourceManager.GetString("C76___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C76___100002764___MainGroup {
            get {
                return ResourceManager.GetString("C76___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100002764___Name {
            get {
                return ResourceManager.GetString("C76___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C76___100500___Description {
            get {
                return ResourceManager.GetString("C76___100500___Description", resourceCulture);
            }
        }
        
        internal static string C76___100500___MainGroup {
            get {
                return ResourceManager.GetString("C76___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100500___Name {
            get {
                return ResourceManager.GetString("C76___100500___Name", resourceCulture);
            }
        }
        
        internal static string C76___100500___SubGroup {
            get {
                return ResourceManager.GetString("C76___100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___100501___Description {
            get {
                return ResourceManager.GetString("C76___100501___Description", resourceCulture);
            }
        }
        
        internal static string C76___100501___MainGroup {
            get {
                return ResourceManager.GetString("C76___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100501___Name {
            get {
                return ResourceManager.GetString("C76___100501___Name", resourceCulture);
            }
        }
        
        internal static string C76___100501___SubGroup {
            get {
                return ResourceManager.GetString("C76___100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___100600___MainGroup {
            get {
                return ResourceManager.GetString("C76___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100600___Name {
            get {
                return ResourceManager.GetString("C76___100600___Name", resourceCulture);
            }
        }
        
        internal static string C76___100600___SubGroup {
            get {
                return ResourceManager.GetString("C76___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___100601___MainGroup {
            get {
                return ResourceManager.GetString("C76___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___100601___Name {
            get {
                return ResourceManager.GetString("C76___100601___Name", resourceCulture);
            }
        }
        
        internal static string C76___100601___SubGroup {
            get {
                return ResourceManager.GetString("C76___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C76___100602___MainGroup {
            get {
                return ResourceManager.GetString("C76___100602___MainGroup", resourceCulture);
            }
        }
    }
}
