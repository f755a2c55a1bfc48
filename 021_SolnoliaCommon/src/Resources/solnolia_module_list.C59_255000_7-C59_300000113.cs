namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C59___255000____7___Name {
            get {
                return ResourceManager.GetString("C59___255000____7___Name", resourceCulture);
            }
        }
        
        internal static string C59___255000___Description {
            get {
                return ResourceManager.GetString("C59___255000___Description", resourceCulture);
            }
        }
        
        internal static string C59___255000___MainGroup {
            get {
                return ResourceManager.GetString("C59___255000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255000___Name {
            get {
                return ResourceManager.GetString("C59___255000___Name", resourceCulture);
            }
        }
        
        internal static string C59___255001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C59___255001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255001_____0___Name {
            get {
                return ResourceManager.GetString("C59___255001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C59___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C59___255001_____102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255001_____102___Name {
            get {
                return ResourceManager.GetString("C59___255001_____102___Name", resourceCulture);
            }
        }
        
        internal static string C59___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C59___255001_____105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255001_____105___Name {
            get {
                return ResourceManager.GetString("C59___255001_____105___Name", resourceCulture);
            }
        }
        
        internal static string C59___255001___MainGroup {
            get {
                return ResourceManager.GetString("C59___255001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255001___Name {
            get {
                return ResourceManager.GetString("C59___255001___Name", resourceCulture);
            }
        }
        
        internal static string C59___255002___MainGroup {
            get {
                return ResourceManager.GetString("C59___255002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255002___Name {
            get {
                return ResourceManager.GetString("C59___255002___Name", resourceCulture);
            }
        }
        
        internal static string C59___255003___MainGroup {
            get {
                return ResourceManager.GetString("C59___255003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255003___Name {
            get {
                return ResourceManager.GetString("C59___255003___Name", resourceCulture);
            }
        }
        
        internal static string C59___255004___MainGroup {
            get {
                return ResourceManager.GetString("C59___255004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255004___Name {
            get {
                return ResourceManager.GetString("C59___255004___Name", resourceCulture);
            }
        }
        
        internal static string C59___255110___Description {
            get {
                return ResourceManager.GetString("C59___255110___Description", resourceCulture);
            }
        }
        
        internal static string C59___255110___MainGroup {
            get {
                return ResourceManager.GetString("C59___255110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255110___Name {
            get {
                return ResourceManager.GetString("C59___255110___Name", resourceCulture);
            }
        }
        
        internal static string C59___255111___MainGroup {
            get {
                return ResourceManager.GetString("C59___255111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255111___Name {
            get {
                return ResourceManager.GetString("C59___255111___Name", resourceCulture);
            }
        }
        
        internal static string C59___255122___MainGroup {
            get {
                return ResourceManager.GetString("C59___255122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255122___Name {
            get {
                return ResourceManager.GetString("C59___255122___Name", resourceCulture);
            }
        }
        
        internal static string C59___255124___MainGroup {
            get {
                return ResourceManager.GetString("C59___255124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255124___Name {
            get {
                return ResourceManager.GetString("C59___255124___Name", resourceCulture);
            }
        }
        
        internal static string C59___255126___MainGroup {
            get {
                return ResourceManager.GetString("C59___255126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255126___Name {
            get {
                return ResourceManager.GetString("C59___255126___Name", resourceCulture);
            }
        }
        
        internal static string C59___255127___MainGroup {
            get {
                return ResourceManager.GetString("C59___255127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255127___Name {
            get {
                return ResourceManager.GetString("C59___255127___Name", resourceCulture);
            }
        }
        
        internal static string C59___255128___MainGroup {
            get {
                return ResourceManager.GetString("C59___255128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255128___Name {
            get {
                return ResourceManager.GetString("C59___255128___Name", resourceCulture);
            }
        }
        
        internal static string C59___255129___MainGroup {
            get {
                return ResourceManager.GetString("C59___255129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255129___Name {
            get {
                return ResourceManager.GetString("C59___255129___Name", resourceCulture);
            }
        }
        
        internal static string C59___255130___MainGroup {
            get {
                return ResourceManager.GetString("C59___255130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___255130___Name {
            get {
                return ResourceManager.GetString("C59___255130___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000000___Description {
            get {
                return ResourceManager.GetString("C59___300000000___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000000___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000000___Name {
            get {
                return ResourceManager.GetString("C59___300000000___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000000___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000009___Description {
            get {
                return ResourceManager.GetString("C59___300000009___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000009___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000009___Name {
            get {
                return ResourceManager.GetString("C59___300000009___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000009___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000010______1___Description {
            get {
                return ResourceManager.GetString("C59___300000010______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000010______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000010______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000010______1___Name {
            get {
                return ResourceManager.GetString("C59___300000010______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000010______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000010______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000010___Description {
            get {
                return ResourceManager.GetString("C59___300000010___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000010___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000010___Name {
            get {
                return ResourceManager.GetString("C59___300000010___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000010___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000011___Description {
            get {
                return ResourceManager.GetString("C59___300000011___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000011___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000011___Name {
            get {
                return ResourceManager.GetString("C59___300000011___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000011___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000020___Description {
            get {
                return ResourceManager.GetString("C59___300000020___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000020___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000020___Name {
            get {
                return ResourceManager.GetString("C59___300000020___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000020___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000021___Description {
            get {
                return ResourceManager.GetString("C59___300000021___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000021___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000021___Name {
            get {
                return ResourceManager.GetString("C59___300000021___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000021___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000021___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000030___Description {
            get {
                return ResourceManager.GetString("C59___300000030___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000030___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000030___Name {
            get {
                return ResourceManager.GetString("C59___300000030___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000030___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000031___Description {
            get {
                return ResourceManager.GetString("C59___300000031___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000031___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000031___Name {
            get {
                return ResourceManager.GetString("C59___300000031___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000031___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000032___Description {
            get {
                return ResourceManager.GetString("C59___300000032___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000032___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000032___Name {
            get {
                return ResourceManager.GetString("C59___300000032___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000032___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000033___Description {
            get {
                return ResourceManager.GetString("C59___300000033___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000033___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000033___Name {
            get {
                return ResourceManager.GetString("C59___300000033___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000033___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000034___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000034___Name {
            get {
                return ResourceManager.GetString("C59___300000034___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000034___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000035___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000035___Name {
            get {
                return ResourceManager.GetString("C59___300000035___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000035___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000040______1___Description {
            get {
                return ResourceManager.GetString("C59___300000040______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000040______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000040______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000040______1___Name {
            get {
                return ResourceManager.GetString("C59___300000040______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000040______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000040______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000040___Description {
            get {
                return ResourceManager.GetString("C59___300000040___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000040___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000040___Name {
            get {
                return ResourceManager.GetString("C59___300000040___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000040___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000041______1___Description {
            get {
                return ResourceManager.GetString("C59___300000041______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000041______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000041______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000041______1___Name {
            get {
                return ResourceManager.GetString("C59___300000041______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000041______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000041______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000041___Description {
            get {
                return ResourceManager.GetString("C59___300000041___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000041___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000041___Name {
            get {
                return ResourceManager.GetString("C59___300000041___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000041___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000042______1___Description {
            get {
                return ResourceManager.GetString("C59___300000042______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000042______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000042______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000042______1___Name {
            get {
                return ResourceManager.GetString("C59___300000042______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000042______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000042______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000042___Description {
            get {
                return ResourceManager.GetString("C59___300000042___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000042___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000042___Name {
            get {
                return ResourceManager.GetString("C59___300000042___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000042___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000043______1___Description {
            get {
                return ResourceManager.GetString("C59___300000043______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000043______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000043______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000043______1___Name {
            get {
                return ResourceManager.GetString("C59___300000043______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000043______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000043______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000043___Description {
            get {
                return ResourceManager.GetString("C59___300000043___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000043___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000043___Name {
            get {
                return ResourceManager.GetString("C59___300000043___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000043___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000044______1___Description {
            get {
                return ResourceManager.GetString("C59___300000044______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000044______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000044______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000044______1___Name {
            get {
                return ResourceManager.GetString("C59___300000044______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000044______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000044______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000044___Description {
            get {
                return ResourceManager.GetString("C59___300000044___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000044___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000044___Name {
            get {
                return ResourceManager.GetString("C59___300000044___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000044___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000045______1___Description {
            get {
                return ResourceManager.GetString("C59___300000045______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000045______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000045______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000045______1___Name {
            get {
                return ResourceManager.GetString("C59___300000045______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000045______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000045______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000045___Description {
            get {
                return ResourceManager.GetString("C59___300000045___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000045___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000045___Name {
            get {
                return ResourceManager.GetString("C59___300000045___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000045___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000046______1___Description {
            get {
                return ResourceManager.GetString("C59___300000046______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000046______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000046______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000046______1___Name {
            get {
                return ResourceManager.GetString("C59___300000046______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000046______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000046______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000046___Description {
            get {
                return ResourceManager.GetString("C59___300000046___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000046___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000046___Name {
            get {
                return ResourceManager.GetString("C59___300000046___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000046___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000047______1___Description {
            get {
                return ResourceManager.GetString("C59___300000047______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000047______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000047______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000047______1___Name {
            get {
                return ResourceManager.GetString("C59___300000047______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000047______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000047______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000047___Description {
            get {
                return ResourceManager.GetString("C59___300000047___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000047___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000047___Name {
            get {
                return ResourceManager.GetString("C59___300000047___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000047___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000048______1___Description {
            get {
                return ResourceManager.GetString("C59___300000048______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000048______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000048______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000048______1___Name {
            get {
                return ResourceManager.GetString("C59___300000048______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000048______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000048______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000048___Description {
            get {
                return ResourceManager.GetString("C59___300000048___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000048___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000048___Name {
            get {
                return ResourceManager.GetString("C59___300000048___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000048___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000048___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000049______1___Description {
            get {
                return ResourceManager.GetString("C59___300000049______1___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000049______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000049______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000049______1___Name {
            get {
                return ResourceManager.GetString("C59___300000049______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000049______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000049______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000049___Description {
            get {
                return ResourceManager.GetString("C59___300000049___Description", resourceCulture);
            }
        }
        
        internal static string C59___300000049___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000049___Name {
            get {
                return ResourceManager.GetString("C59___300000049___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000049___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000049___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000050______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000050______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000050______1___Name {
            get {
                return ResourceManager.GetString("C59___300000050______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000050______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000050______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000050___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000050___Name {
            get {
                return ResourceManager.GetString("C59___300000050___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000050___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000059______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000059______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000059______1___Name {
            get {
                return ResourceManager.GetString("C59___300000059______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000059______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000059______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000059___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000059___Name {
            get {
                return ResourceManager.GetString("C59___300000059___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000059___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000059___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000068______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000068______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000068______1___Name {
            get {
                return ResourceManager.GetString("C59___300000068______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000068______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000068______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000068___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000068___Name {
            get {
                return ResourceManager.GetString("C59___300000068___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000068___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000077______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000077______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000077______1___Name {
            get {
                return ResourceManager.GetString("C59___300000077______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000077______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000077______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000077___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000077___Name {
            get {
                return ResourceManager.GetString("C59___300000077___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000077___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000086______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000086______1___Name {
            get {
                return ResourceManager.GetString("C59___300000086______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000086______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000086___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000086___Name {
            get {
                return ResourceManager.GetString("C59___300000086___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000086___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000095______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000095______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000095______1___Name {
            get {
                return ResourceManager.GetString("C59___300000095______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000095______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000095______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000095___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000095___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000095___Name {
            get {
                return ResourceManager.GetString("C59___300000095___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000095___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000095___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000104______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000104______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000104______1___Name {
            get {
                return ResourceManager.GetString("C59___300000104______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000104______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000104______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000104___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000104___Name {
            get {
                return ResourceManager.GetString("C59___300000104___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000104___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000113______1___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000113______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000113______1___Name {
            get {
                return ResourceManager.GetString("C59___300000113______1___Name", resourceCulture);
            }
        }
        
        internal static string C59___300000113______1___SubGroup {
            get {
                return ResourceManager.GetString("C59___300000113______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000113___MainGroup {
            get {
                return ResourceManager.GetString("C59___300000113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C59___300000113___Name {
            get {
                return ResourceManager.GetString("C59___300000113___Name", resourceCulture);
            }
        }
    }
}
