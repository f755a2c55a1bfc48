namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C71___320003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320004___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320004___Name", resourceCulture);
            }
        }
        
        internal static string C71___320004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320005___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320005___Name", resourceCulture);
            }
        }
        
        internal static string C71___320005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320006___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320006___Name", resourceCulture);
            }
        }
        
        internal static string C71___320006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320007___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320007___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320007___Name", resourceCulture);
            }
        }
        
        internal static string C71___320007___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320008___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320008___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320008___Name", resourceCulture);
            }
        }
        
        internal static string C71___320008___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320009___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320009___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320009___Name", resourceCulture);
            }
        }
        
        internal static string C71___320009___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320100___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320100___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320100___Name", resourceCulture);
            }
        }
        
        internal static string C71___320100___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___320101___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___320101___Name
        {
            get
            {
                return ResourceManager.GetString("C71___320101___Name", resourceCulture);
            }
        }
        
        internal static string C71___320101___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___320101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350000___Description
        {
            get
            {
                return ResourceManager.GetString("C71___350000___Description", resourceCulture);
            }
        }
        
        internal static string C71___350000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350000___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350000___Name", resourceCulture);
            }
        }
        
        internal static string C71___350000___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350001___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350001___Name", resourceCulture);
            }
        }
        
        internal static string C71___350001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350002___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350002___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350002___Name", resourceCulture);
            }
        }
        
        internal static string C71___350002___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350003___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350003___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350003___Name", resourceCulture);
            }
        }
        
        internal static string C71___350003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350004___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350004___Name", resourceCulture);
            }
        }
        
        internal static string C71___350004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350005___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350005___Name", resourceCulture);
            }
        }
        
        internal static string C71___350005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350006___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350006___Name", resourceCulture);
            }
        }
        
        internal static string C71___350006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350007___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350007___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350007___Name", resourceCulture);
            }
        }
        
        internal static string C71___350007___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350008___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350008___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350008___Name", resourceCulture);
            }
        }
        
        internal static string C71___350008___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___350009___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___350009___Name
        {
            get
            {
                return ResourceManager.GetString("C71___350009___Name", resourceCulture);
            }
        }
        
        internal static string C71___350009___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___350009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380001______1___Description
        {
            get
            {
                return ResourceManager.GetString("C71___380001______1___Description", resourceCulture);
            }
        }
        
        internal static string C71___380001______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380001______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380001______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___380001______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380001___Description
        {
            get
            {
                return ResourceManager.GetString("C71___380001___Description", resourceCulture);
            }
        }
        
        internal static string C71___380001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380001___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380001___Name", resourceCulture);
            }
        }
        
        internal static string C71___380001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380004______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380004______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380004______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380004______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___380004______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380004______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380004___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380004___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380004___Name", resourceCulture);
            }
        }
        
        internal static string C71___380004___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380005______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380005______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380005______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380005______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___380005______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380005______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380005___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380005___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380005___Name", resourceCulture);
            }
        }
        
        internal static string C71___380005___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380006______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380006______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380006______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380006______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___380006______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380006______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___380006___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___380006___Name
        {
            get
            {
                return ResourceManager.GetString("C71___380006___Name", resourceCulture);
            }
        }
        
        internal static string C71___380006___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394001______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___394001______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001______2___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001______2___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394001______2___Name", resourceCulture);
            }
        }
        
        internal static string C71___394001______2___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394001___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394001___Name", resourceCulture);
            }
        }
        
        internal static string C71___394001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394002______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___394002______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002______2___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002______2___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394002______2___Name", resourceCulture);
            }
        }
        
        internal static string C71___394002______2___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394002___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394002___Name", resourceCulture);
            }
        }
        
        internal static string C71___394002___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003______1___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394003______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___394003______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003______2___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003______2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003______2___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394003______2___Name", resourceCulture);
            }
        }
        
        internal static string C71___394003______2___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003______2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___394003___Name
        {
            get
            {
                return ResourceManager.GetString("C71___394003___Name", resourceCulture);
            }
        }
        
        internal static string C71___394003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___394003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600000___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600000___Name", resourceCulture);
            }
        }
        
        internal static string C71___600000___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600001___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600001___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600001___Name", resourceCulture);
            }
        }
        
        internal static string C71___600001___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600002___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600002___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600002___Name", resourceCulture);
            }
        }
        
        internal static string C71___600002___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600003___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600003___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600003___Name", resourceCulture);
            }
        }
        
        internal static string C71___600003___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600010___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600010___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600010___Name", resourceCulture);
            }
        }
        
        internal static string C71___600010___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600011___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600011___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600011___Name", resourceCulture);
            }
        }
        
        internal static string C71___600011___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600012___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600012___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600012___Name", resourceCulture);
            }
        }
        
        internal static string C71___600012___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600013___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600013___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600013___Name", resourceCulture);
            }
        }
        
        internal static string C71___600013___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600014___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600014___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600014___Name", resourceCulture);
            }
        }
        
        internal static string C71___600014___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600015___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600015___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600015___Name", resourceCulture);
            }
        }
        
        internal static string C71___600015___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600016___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600016___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600016___Name", resourceCulture);
            }
        }
        
        internal static string C71___600016___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600017___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600017___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600017___Name", resourceCulture);
            }
        }
        
        internal static string C71___600017___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600030___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600030___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600030___Name", resourceCulture);
            }
        }
        
        internal static string C71___600030___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600031___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600031___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600031___Name", resourceCulture);
            }
        }
        
        internal static string C71___600031___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600032___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600032___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600032___Name", resourceCulture);
            }
        }
        
        internal static string C71___600032___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600033___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600033___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600033___Name", resourceCulture);
            }
        }
        
        internal static string C71___600033___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600034___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600034___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600034___Name", resourceCulture);
            }
        }
        
        internal static string C71___600034___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600035___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600035___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600035___Name", resourceCulture);
            }
        }
        
        internal static string C71___600035___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600036___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600036___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600036___Name", resourceCulture);
            }
        }
        
        internal static string C71___600036___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600037___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600037___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600037___Name", resourceCulture);
            }
        }
        
        internal static string C71___600037___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600050___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600050___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600050___Name", resourceCulture);
            }
        }
        
        internal static string C71___600050___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600051___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600051___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600051___Name", resourceCulture);
            }
        }
        
        internal static string C71___600051___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600052___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600052___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600052___Name", resourceCulture);
            }
        }
        
        internal static string C71___600052___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600053___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600053___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600053___Name", resourceCulture);
            }
        }
        
        internal static string C71___600053___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600054___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600054___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600054___Name", resourceCulture);
            }
        }
        
        internal static string C71___600054___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600055___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600055___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600055___Name", resourceCulture);
            }
        }
        
        internal static string C71___600055___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600056___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600056___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600056___Name", resourceCulture);
            }
        }
        
        internal static string C71___600056___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600057___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600057___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600057___Name", resourceCulture);
            }
        }
        
        internal static string C71___600057___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600070___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600070___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600070___Name", resourceCulture);
            }
        }
        
        internal static string C71___600070___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600071___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600071___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600071___Name", resourceCulture);
            }
        }
        
        internal static string C71___600071___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600072___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600072___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600072___Name", resourceCulture);
            }
        }
        
        internal static string C71___600072___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600073___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600073___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600073___Name", resourceCulture);
            }
        }
        
        internal static string C71___600073___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600074___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600074___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600074___Name", resourceCulture);
            }
        }
        
        internal static string C71___600074___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600075___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600075___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600075___Name", resourceCulture);
            }
        }
        
        internal static string C71___600075___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600076___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600076___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600076___Name", resourceCulture);
            }
        }
        
        internal static string C71___600076___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600077___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600077___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600077___Name", resourceCulture);
            }
        }
        
        internal static string C71___600077___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600090___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___600090___Name
        {
            get
            {
                return ResourceManager.GetString("C71___600090___Name", resourceCulture);
            }
        }
        
        internal static string C71___600090___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___600091___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C71___600091___MainGroup", resourceCulture);
            }
        }
    }
}
