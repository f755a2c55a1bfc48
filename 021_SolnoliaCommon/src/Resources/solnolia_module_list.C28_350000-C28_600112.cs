namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C28___350000___SubGroup {
            get {
                return ResourceManager.GetString("C28___350000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350001___MainGroup {
            get {
                return ResourceManager.GetString("C28___350001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350001___Name {
            get {
                return ResourceManager.GetString("C28___350001___Name", resourceCulture);
            }
        }
        
        internal static string C28___350001___SubGroup {
            get {
                return ResourceManager.GetString("C28___350001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350002___MainGroup {
            get {
                return ResourceManager.GetString("C28___350002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350002___Name {
            get {
                return ResourceManager.GetString("C28___350002___Name", resourceCulture);
            }
        }
        
        internal static string C28___350002___SubGroup {
            get {
                return ResourceManager.GetString("C28___350002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350003___MainGroup {
            get {
                return ResourceManager.GetString("C28___350003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350003___Name {
            get {
                return ResourceManager.GetString("C28___350003___Name", resourceCulture);
            }
        }
        
        internal static string C28___350003___SubGroup {
            get {
                return ResourceManager.GetString("C28___350003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350004___MainGroup {
            get {
                return ResourceManager.GetString("C28___350004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350004___Name {
            get {
                return ResourceManager.GetString("C28___350004___Name", resourceCulture);
            }
        }
        
        internal static string C28___350004___SubGroup {
            get {
                return ResourceManager.GetString("C28___350004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350005___MainGroup {
            get {
                return ResourceManager.GetString("C28___350005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350005___Name {
            get {
                return ResourceManager.GetString("C28___350005___Name", resourceCulture);
            }
        }
        
        internal static string C28___350005___SubGroup {
            get {
                return ResourceManager.GetString("C28___350005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350006___MainGroup {
            get {
                return ResourceManager.GetString("C28___350006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350006___Name {
            get {
                return ResourceManager.GetString("C28___350006___Name", resourceCulture);
            }
        }
        
        internal static string C28___350006___SubGroup {
            get {
                return ResourceManager.GetString("C28___350006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350007___MainGroup {
            get {
                return ResourceManager.GetString("C28___350007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350007___Name {
            get {
                return ResourceManager.GetString("C28___350007___Name", resourceCulture);
            }
        }
        
        internal static string C28___350007___SubGroup {
            get {
                return ResourceManager.GetString("C28___350007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350008___MainGroup {
            get {
                return ResourceManager.GetString("C28___350008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350008___Name {
            get {
                return ResourceManager.GetString("C28___350008___Name", resourceCulture);
            }
        }
        
        internal static string C28___350008___SubGroup {
            get {
                return ResourceManager.GetString("C28___350008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___350009___MainGroup {
            get {
                return ResourceManager.GetString("C28___350009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___350009___Name {
            get {
                return ResourceManager.GetString("C28___350009___Name", resourceCulture);
            }
        }
        
        internal static string C28___350009___SubGroup {
            get {
                return ResourceManager.GetString("C28___350009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380001______1___Description {
            get {
                return ResourceManager.GetString("C28___380001______1___Description", resourceCulture);
            }
        }
        
        internal static string C28___380001______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___380001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380001______1___Name {
            get {
                return ResourceManager.GetString("C28___380001______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___380001______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___380001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380001___Description {
            get {
                return ResourceManager.GetString("C28___380001___Description", resourceCulture);
            }
        }
        
        internal static string C28___380001___MainGroup {
            get {
                return ResourceManager.GetString("C28___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380001___Name {
            get {
                return ResourceManager.GetString("C28___380001___Name", resourceCulture);
            }
        }
        
        internal static string C28___380001___SubGroup {
            get {
                return ResourceManager.GetString("C28___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380004______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___380004______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380004______1___Name {
            get {
                return ResourceManager.GetString("C28___380004______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___380004______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___380004______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380004___MainGroup {
            get {
                return ResourceManager.GetString("C28___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380004___Name {
            get {
                return ResourceManager.GetString("C28___380004___Name", resourceCulture);
            }
        }
        
        internal static string C28___380004___SubGroup {
            get {
                return ResourceManager.GetString("C28___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380005______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___380005______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380005______1___Name {
            get {
                return ResourceManager.GetString("C28___380005______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___380005______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___380005______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380005___MainGroup {
            get {
                return ResourceManager.GetString("C28___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380005___Name {
            get {
                return ResourceManager.GetString("C28___380005___Name", resourceCulture);
            }
        }
        
        internal static string C28___380005___SubGroup {
            get {
                return ResourceManager.GetString("C28___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380006______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___380006______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380006______1___Name {
            get {
                return ResourceManager.GetString("C28___380006______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___380006______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___380006______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___380006___MainGroup {
            get {
                return ResourceManager.GetString("C28___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___380006___Name {
            get {
                return ResourceManager.GetString("C28___380006___Name", resourceCulture);
            }
        }
        
        internal static string C28___380006___SubGroup {
            get {
                return ResourceManager.GetString("C28___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___394001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001______1___Name {
            get {
                return ResourceManager.GetString("C28___394001______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___394001______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___394001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001______2___MainGroup {
            get {
                return ResourceManager.GetString("C28___394001______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001______2___Name {
            get {
                return ResourceManager.GetString("C28___394001______2___Name", resourceCulture);
            }
        }
        
        internal static string C28___394001______2___SubGroup {
            get {
                return ResourceManager.GetString("C28___394001______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001___MainGroup {
            get {
                return ResourceManager.GetString("C28___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394001___Name {
            get {
                return ResourceManager.GetString("C28___394001___Name", resourceCulture);
            }
        }
        
        internal static string C28___394001___SubGroup {
            get {
                return ResourceManager.GetString("C28___394001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___394002______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002______1___Name {
            get {
                return ResourceManager.GetString("C28___394002______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___394002______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___394002______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002______2___MainGroup {
            get {
                return ResourceManager.GetString("C28___394002______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002______2___Name {
            get {
                return ResourceManager.GetString("C28___394002______2___Name", resourceCulture);
            }
        }
        
        internal static string C28___394002______2___SubGroup {
            get {
                return ResourceManager.GetString("C28___394002______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002___MainGroup {
            get {
                return ResourceManager.GetString("C28___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394002___Name {
            get {
                return ResourceManager.GetString("C28___394002___Name", resourceCulture);
            }
        }
        
        internal static string C28___394002___SubGroup {
            get {
                return ResourceManager.GetString("C28___394002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003______1___MainGroup {
            get {
                return ResourceManager.GetString("C28___394003______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003______1___Name {
            get {
                return ResourceManager.GetString("C28___394003______1___Name", resourceCulture);
            }
        }
        
        internal static string C28___394003______1___SubGroup {
            get {
                return ResourceManager.GetString("C28___394003______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003______2___MainGroup {
            get {
                return ResourceManager.GetString("C28___394003______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003______2___Name {
            get {
                return ResourceManager.GetString("C28___394003______2___Name", resourceCulture);
            }
        }
        
        internal static string C28___394003______2___SubGroup {
            get {
                return ResourceManager.GetString("C28___394003______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003___MainGroup {
            get {
                return ResourceManager.GetString("C28___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___394003___Name {
            get {
                return ResourceManager.GetString("C28___394003___Name", resourceCulture);
            }
        }
        
        internal static string C28___394003___SubGroup {
            get {
                return ResourceManager.GetString("C28___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600000___MainGroup {
            get {
                return ResourceManager.GetString("C28___600000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600000___Name {
            get {
                return ResourceManager.GetString("C28___600000___Name", resourceCulture);
            }
        }
        
        internal static string C28___600000___SubGroup {
            get {
                return ResourceManager.GetString("C28___600000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600001___MainGroup {
            get {
                return ResourceManager.GetString("C28___600001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600001___Name {
            get {
                return ResourceManager.GetString("C28___600001___Name", resourceCulture);
            }
        }
        
        internal static string C28___600001___SubGroup {
            get {
                return ResourceManager.GetString("C28___600001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600002___MainGroup {
            get {
                return ResourceManager.GetString("C28___600002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600002___Name {
            get {
                return ResourceManager.GetString("C28___600002___Name", resourceCulture);
            }
        }
        
        internal static string C28___600002___SubGroup {
            get {
                return ResourceManager.GetString("C28___600002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600003___MainGroup {
            get {
                return ResourceManager.GetString("C28___600003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600003___Name {
            get {
                return ResourceManager.GetString("C28___600003___Name", resourceCulture);
            }
        }
        
        internal static string C28___600003___SubGroup {
            get {
                return ResourceManager.GetString("C28___600003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600010___MainGroup {
            get {
                return ResourceManager.GetString("C28___600010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600010___Name {
            get {
                return ResourceManager.GetString("C28___600010___Name", resourceCulture);
            }
        }
        
        internal static string C28___600010___SubGroup {
            get {
                return ResourceManager.GetString("C28___600010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600011___MainGroup {
            get {
                return ResourceManager.GetString("C28___600011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600011___Name {
            get {
                return ResourceManager.GetString("C28___600011___Name", resourceCulture);
            }
        }
        
        internal static string C28___600011___SubGroup {
            get {
                return ResourceManager.GetString("C28___600011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600012___MainGroup {
            get {
                return ResourceManager.GetString("C28___600012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600012___Name {
            get {
                return ResourceManager.GetString("C28___600012___Name", resourceCulture);
            }
        }
        
        internal static string C28___600012___SubGroup {
            get {
                return ResourceManager.GetString("C28___600012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600013___MainGroup {
            get {
                return ResourceManager.GetString("C28___600013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600013___Name {
            get {
                return ResourceManager.GetString("C28___600013___Name", resourceCulture);
            }
        }
        
        internal static string C28___600013___SubGroup {
            get {
                return ResourceManager.GetString("C28___600013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600014___MainGroup {
            get {
                return ResourceManager.GetString("C28___600014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600014___Name {
            get {
                return ResourceManager.GetString("C28___600014___Name", resourceCulture);
            }
        }
        
        internal static string C28___600014___SubGroup {
            get {
                return ResourceManager.GetString("C28___600014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600015___MainGroup {
            get {
                return ResourceManager.GetString("C28___600015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600015___Name {
            get {
                return ResourceManager.GetString("C28___600015___Name", resourceCulture);
            }
        }
        
        internal static string C28___600015___SubGroup {
            get {
                return ResourceManager.GetString("C28___600015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600016___MainGroup {
            get {
                return ResourceManager.GetString("C28___600016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600016___Name {
            get {
                return ResourceManager.GetString("C28___600016___Name", resourceCulture);
            }
        }
        
        internal static string C28___600016___SubGroup {
            get {
                return ResourceManager.GetString("C28___600016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600017___MainGroup {
            get {
                return ResourceManager.GetString("C28___600017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600017___Name {
            get {
                return ResourceManager.GetString("C28___600017___Name", resourceCulture);
            }
        }
        
        internal static string C28___600017___SubGroup {
            get {
                return ResourceManager.GetString("C28___600017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600030___MainGroup {
            get {
                return ResourceManager.GetString("C28___600030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600030___Name {
            get {
                return ResourceManager.GetString("C28___600030___Name", resourceCulture);
            }
        }
        
        internal static string C28___600030___SubGroup {
            get {
                return ResourceManager.GetString("C28___600030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600031___MainGroup {
            get {
                return ResourceManager.GetString("C28___600031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600031___Name {
            get {
                return ResourceManager.GetString("C28___600031___Name", resourceCulture);
            }
        }
        
        internal static string C28___600031___SubGroup {
            get {
                return ResourceManager.GetString("C28___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600032___MainGroup {
            get {
                return ResourceManager.GetString("C28___600032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600032___Name {
            get {
                return ResourceManager.GetString("C28___600032___Name", resourceCulture);
            }
        }
        
        internal static string C28___600032___SubGroup {
            get {
                return ResourceManager.GetString("C28___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600033___MainGroup {
            get {
                return ResourceManager.GetString("C28___600033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600033___Name {
            get {
                return ResourceManager.GetString("C28___600033___Name", resourceCulture);
            }
        }
        
        internal static string C28___600033___SubGroup {
            get {
                return ResourceManager.GetString("C28___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600034___MainGroup {
            get {
                return ResourceManager.GetString("C28___600034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600034___Name {
            get {
                return ResourceManager.GetString("C28___600034___Name", resourceCulture);
            }
        }
        
        internal static string C28___600034___SubGroup {
            get {
                return ResourceManager.GetString("C28___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600035___MainGroup {
            get {
                return ResourceManager.GetString("C28___600035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600035___Name {
            get {
                return ResourceManager.GetString("C28___600035___Name", resourceCulture);
            }
        }
        
        internal static string C28___600035___SubGroup {
            get {
                return ResourceManager.GetString("C28___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600036___MainGroup {
            get {
                return ResourceManager.GetString("C28___600036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600036___Name {
            get {
                return ResourceManager.GetString("C28___600036___Name", resourceCulture);
            }
        }
        
        internal static string C28___600036___SubGroup {
            get {
                return ResourceManager.GetString("C28___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600037___MainGroup {
            get {
                return ResourceManager.GetString("C28___600037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600037___Name {
            get {
                return ResourceManager.GetString("C28___600037___Name", resourceCulture);
            }
        }
        
        internal static string C28___600037___SubGroup {
            get {
                return ResourceManager.GetString("C28___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600050___MainGroup {
            get {
                return ResourceManager.GetString("C28___600050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600050___Name {
            get {
                return ResourceManager.GetString("C28___600050___Name", resourceCulture);
            }
        }
        
        internal static string C28___600050___SubGroup {
            get {
                return ResourceManager.GetString("C28___600050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600051___MainGroup {
            get {
                return ResourceManager.GetString("C28___600051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600051___Name {
            get {
                return ResourceManager.GetString("C28___600051___Name", resourceCulture);
            }
        }
        
        internal static string C28___600051___SubGroup {
            get {
                return ResourceManager.GetString("C28___600051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600052___MainGroup {
            get {
                return ResourceManager.GetString("C28___600052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600052___Name {
            get {
                return ResourceManager.GetString("C28___600052___Name", resourceCulture);
            }
        }
        
        internal static string C28___600052___SubGroup {
            get {
                return ResourceManager.GetString("C28___600052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600053___MainGroup {
            get {
                return ResourceManager.GetString("C28___600053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600053___Name {
            get {
                return ResourceManager.GetString("C28___600053___Name", resourceCulture);
            }
        }
        
        internal static string C28___600053___SubGroup {
            get {
                return ResourceManager.GetString("C28___600053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600054___MainGroup {
            get {
                return ResourceManager.GetString("C28___600054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600054___Name {
            get {
                return ResourceManager.GetString("C28___600054___Name", resourceCulture);
            }
        }
        
        internal static string C28___600054___SubGroup {
            get {
                return ResourceManager.GetString("C28___600054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600055___MainGroup {
            get {
                return ResourceManager.GetString("C28___600055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600055___Name {
            get {
                return ResourceManager.GetString("C28___600055___Name", resourceCulture);
            }
        }
        
        internal static string C28___600055___SubGroup {
            get {
                return ResourceManager.GetString("C28___600055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600056___MainGroup {
            get {
                return ResourceManager.GetString("C28___600056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600056___Name {
            get {
                return ResourceManager.GetString("C28___600056___Name", resourceCulture);
            }
        }
        
        internal static string C28___600056___SubGroup {
            get {
                return ResourceManager.GetString("C28___600056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600057___MainGroup {
            get {
                return ResourceManager.GetString("C28___600057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600057___Name {
            get {
                return ResourceManager.GetString("C28___600057___Name", resourceCulture);
            }
        }
        
        internal static string C28___600057___SubGroup {
            get {
                return ResourceManager.GetString("C28___600057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600070___MainGroup {
            get {
                return ResourceManager.GetString("C28___600070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600070___Name {
            get {
                return ResourceManager.GetString("C28___600070___Name", resourceCulture);
            }
        }
        
        internal static string C28___600070___SubGroup {
            get {
                return ResourceManager.GetString("C28___600070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600071___MainGroup {
            get {
                return ResourceManager.GetString("C28___600071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600071___Name {
            get {
                return ResourceManager.GetString("C28___600071___Name", resourceCulture);
            }
        }
        
        internal static string C28___600071___SubGroup {
            get {
                return ResourceManager.GetString("C28___600071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600072___MainGroup {
            get {
                return ResourceManager.GetString("C28___600072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600072___Name {
            get {
                return ResourceManager.GetString("C28___600072___Name", resourceCulture);
            }
        }
        
        internal static string C28___600072___SubGroup {
            get {
                return ResourceManager.GetString("C28___600072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600073___MainGroup {
            get {
                return ResourceManager.GetString("C28___600073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600073___Name {
            get {
                return ResourceManager.GetString("C28___600073___Name", resourceCulture);
            }
        }
        
        internal static string C28___600073___SubGroup {
            get {
                return ResourceManager.GetString("C28___600073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600074___MainGroup {
            get {
                return ResourceManager.GetString("C28___600074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600074___Name {
            get {
                return ResourceManager.GetString("C28___600074___Name", resourceCulture);
            }
        }
        
        internal static string C28___600074___SubGroup {
            get {
                return ResourceManager.GetString("C28___600074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600075___MainGroup {
            get {
                return ResourceManager.GetString("C28___600075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600075___Name {
            get {
                return ResourceManager.GetString("C28___600075___Name", resourceCulture);
            }
        }
        
        internal static string C28___600075___SubGroup {
            get {
                return ResourceManager.GetString("C28___600075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600076___MainGroup {
            get {
                return ResourceManager.GetString("C28___600076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600076___Name {
            get {
                return ResourceManager.GetString("C28___600076___Name", resourceCulture);
            }
        }
        
        internal static string C28___600076___SubGroup {
            get {
                return ResourceManager.GetString("C28___600076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600077___MainGroup {
            get {
                return ResourceManager.GetString("C28___600077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600077___Name {
            get {
                return ResourceManager.GetString("C28___600077___Name", resourceCulture);
            }
        }
        
        internal static string C28___600077___SubGroup {
            get {
                return ResourceManager.GetString("C28___600077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600090___MainGroup {
            get {
                return ResourceManager.GetString("C28___600090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600090___Name {
            get {
                return ResourceManager.GetString("C28___600090___Name", resourceCulture);
            }
        }
        
        internal static string C28___600090___SubGroup {
            get {
                return ResourceManager.GetString("C28___600090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600091___MainGroup {
            get {
                return ResourceManager.GetString("C28___600091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600091___Name {
            get {
                return ResourceManager.GetString("C28___600091___Name", resourceCulture);
            }
        }
        
        internal static string C28___600091___SubGroup {
            get {
                return ResourceManager.GetString("C28___600091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600092___MainGroup {
            get {
                return ResourceManager.GetString("C28___600092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600092___Name {
            get {
                return ResourceManager.GetString("C28___600092___Name", resourceCulture);
            }
        }
        
        internal static string C28___600092___SubGroup {
            get {
                return ResourceManager.GetString("C28___600092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600093___MainGroup {
            get {
                return ResourceManager.GetString("C28___600093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600093___Name {
            get {
                return ResourceManager.GetString("C28___600093___Name", resourceCulture);
            }
        }
        
        internal static string C28___600093___SubGroup {
            get {
                return ResourceManager.GetString("C28___600093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600094___MainGroup {
            get {
                return ResourceManager.GetString("C28___600094___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600094___Name {
            get {
                return ResourceManager.GetString("C28___600094___Name", resourceCulture);
            }
        }
        
        internal static string C28___600094___SubGroup {
            get {
                return ResourceManager.GetString("C28___600094___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600095___MainGroup {
            get {
                return ResourceManager.GetString("C28___600095___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600095___Name {
            get {
                return ResourceManager.GetString("C28___600095___Name", resourceCulture);
            }
        }
        
        internal static string C28___600095___SubGroup {
            get {
                return ResourceManager.GetString("C28___600095___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600096___MainGroup {
            get {
                return ResourceManager.GetString("C28___600096___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600096___Name {
            get {
                return ResourceManager.GetString("C28___600096___Name", resourceCulture);
            }
        }
        
        internal static string C28___600096___SubGroup {
            get {
                return ResourceManager.GetString("C28___600096___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600097___MainGroup {
            get {
                return ResourceManager.GetString("C28___600097___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600097___Name {
            get {
                return ResourceManager.GetString("C28___600097___Name", resourceCulture);
            }
        }
        
        internal static string C28___600097___SubGroup {
            get {
                return ResourceManager.GetString("C28___600097___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600110___MainGroup {
            get {
                return ResourceManager.GetString("C28___600110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600110___Name {
            get {
                return ResourceManager.GetString("C28___600110___Name", resourceCulture);
            }
        }
        
        internal static string C28___600110___SubGroup {
            get {
                return ResourceManager.GetString("C28___600110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600111___MainGroup {
            get {
                return ResourceManager.GetString("C28___600111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600111___Name {
            get {
                return ResourceManager.GetString("C28___600111___Name", resourceCulture);
            }
        }
        
        internal static string C28___600111___SubGroup {
            get {
                return ResourceManager.GetString("C28___600111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600112___MainGroup {
            get {
                return ResourceManager.GetString("C28___600112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600112___Name {
            get {
                return ResourceManager.GetString("C28___600112___Name", resourceCulture);
            }
        }
    }
}
