namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C79___231224___SubGroup {
            get {
                return ResourceManager.GetString("C79___231224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231225___MainGroup {
            get {
                return ResourceManager.GetString("C79___231225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231225___Name {
            get {
                return ResourceManager.GetString("C79___231225___Name", resourceCulture);
            }
        }
        
        internal static string C79___231225___SubGroup {
            get {
                return ResourceManager.GetString("C79___231225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231226___MainGroup {
            get {
                return ResourceManager.GetString("C79___231226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231226___Name {
            get {
                return ResourceManager.GetString("C79___231226___Name", resourceCulture);
            }
        }
        
        internal static string C79___231226___SubGroup {
            get {
                return ResourceManager.GetString("C79___231226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231227___MainGroup {
            get {
                return ResourceManager.GetString("C79___231227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231227___Name {
            get {
                return ResourceManager.GetString("C79___231227___Name", resourceCulture);
            }
        }
        
        internal static string C79___231227___SubGroup {
            get {
                return ResourceManager.GetString("C79___231227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231228___MainGroup {
            get {
                return ResourceManager.GetString("C79___231228___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231228___Name {
            get {
                return ResourceManager.GetString("C79___231228___Name", resourceCulture);
            }
        }
        
        internal static string C79___231228___SubGroup {
            get {
                return ResourceManager.GetString("C79___231228___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231229___MainGroup {
            get {
                return ResourceManager.GetString("C79___231229___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231229___Name {
            get {
                return ResourceManager.GetString("C79___231229___Name", resourceCulture);
            }
        }
        
        internal static string C79___231229___SubGroup {
            get {
                return ResourceManager.GetString("C79___231229___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231230___MainGroup {
            get {
                return ResourceManager.GetString("C79___231230___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231230___Name {
            get {
                return ResourceManager.GetString("C79___231230___Name", resourceCulture);
            }
        }
        
        internal static string C79___231230___SubGroup {
            get {
                return ResourceManager.GetString("C79___231230___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___231231___MainGroup {
            get {
                return ResourceManager.GetString("C79___231231___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___231231___Name {
            get {
                return ResourceManager.GetString("C79___231231___Name", resourceCulture);
            }
        }
        
        internal static string C79___231231___SubGroup {
            get {
                return ResourceManager.GetString("C79___231231___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380001___Description {
            get {
                return ResourceManager.GetString("C79___380001___Description", resourceCulture);
            }
        }
        
        internal static string C79___380001___MainGroup {
            get {
                return ResourceManager.GetString("C79___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380001___Name {
            get {
                return ResourceManager.GetString("C79___380001___Name", resourceCulture);
            }
        }
        
        internal static string C79___380001___SubGroup {
            get {
                return ResourceManager.GetString("C79___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380004___MainGroup {
            get {
                return ResourceManager.GetString("C79___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380004___Name {
            get {
                return ResourceManager.GetString("C79___380004___Name", resourceCulture);
            }
        }
        
        internal static string C79___380004___SubGroup {
            get {
                return ResourceManager.GetString("C79___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380005___MainGroup {
            get {
                return ResourceManager.GetString("C79___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380005___Name {
            get {
                return ResourceManager.GetString("C79___380005___Name", resourceCulture);
            }
        }
        
        internal static string C79___380005___SubGroup {
            get {
                return ResourceManager.GetString("C79___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380006___MainGroup {
            get {
                return ResourceManager.GetString("C79___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380006___Name {
            get {
                return ResourceManager.GetString("C79___380006___Name", resourceCulture);
            }
        }
        
        internal static string C79___380006___SubGroup {
            get {
                return ResourceManager.GetString("C79___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380029___MainGroup {
            get {
                return ResourceManager.GetString("C79___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380029___Name {
            get {
                return ResourceManager.GetString("C79___380029___Name", resourceCulture);
            }
        }
        
        internal static string C79___380029___SubGroup {
            get {
                return ResourceManager.GetString("C79___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380030___MainGroup {
            get {
                return ResourceManager.GetString("C79___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380030___Name {
            get {
                return ResourceManager.GetString("C79___380030___Name", resourceCulture);
            }
        }
        
        internal static string C79___380030___SubGroup {
            get {
                return ResourceManager.GetString("C79___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380031___MainGroup {
            get {
                return ResourceManager.GetString("C79___380031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380031___Name {
            get {
                return ResourceManager.GetString("C79___380031___Name", resourceCulture);
            }
        }
        
        internal static string C79___380031___SubGroup {
            get {
                return ResourceManager.GetString("C79___380031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380032___MainGroup {
            get {
                return ResourceManager.GetString("C79___380032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380032___Name {
            get {
                return ResourceManager.GetString("C79___380032___Name", resourceCulture);
            }
        }
        
        internal static string C79___380032___SubGroup {
            get {
                return ResourceManager.GetString("C79___380032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380033___MainGroup {
            get {
                return ResourceManager.GetString("C79___380033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380033___Name {
            get {
                return ResourceManager.GetString("C79___380033___Name", resourceCulture);
            }
        }
        
        internal static string C79___380033___SubGroup {
            get {
                return ResourceManager.GetString("C79___380033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380034___MainGroup {
            get {
                return ResourceManager.GetString("C79___380034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380034___Name {
            get {
                return ResourceManager.GetString("C79___380034___Name", resourceCulture);
            }
        }
        
        internal static string C79___380034___SubGroup {
            get {
                return ResourceManager.GetString("C79___380034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380035___MainGroup {
            get {
                return ResourceManager.GetString("C79___380035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380035___Name {
            get {
                return ResourceManager.GetString("C79___380035___Name", resourceCulture);
            }
        }
        
        internal static string C79___380035___SubGroup {
            get {
                return ResourceManager.GetString("C79___380035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380036___MainGroup {
            get {
                return ResourceManager.GetString("C79___380036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380036___Name {
            get {
                return ResourceManager.GetString("C79___380036___Name", resourceCulture);
            }
        }
        
        internal static string C79___380036___SubGroup {
            get {
                return ResourceManager.GetString("C79___380036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380037___MainGroup {
            get {
                return ResourceManager.GetString("C79___380037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380037___Name {
            get {
                return ResourceManager.GetString("C79___380037___Name", resourceCulture);
            }
        }
        
        internal static string C79___380037___SubGroup {
            get {
                return ResourceManager.GetString("C79___380037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380038___MainGroup {
            get {
                return ResourceManager.GetString("C79___380038___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380038___Name {
            get {
                return ResourceManager.GetString("C79___380038___Name", resourceCulture);
            }
        }
        
        internal static string C79___380038___SubGroup {
            get {
                return ResourceManager.GetString("C79___380038___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380039___MainGroup {
            get {
                return ResourceManager.GetString("C79___380039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380039___Name {
            get {
                return ResourceManager.GetString("C79___380039___Name", resourceCulture);
            }
        }
        
        internal static string C79___380039___SubGroup {
            get {
                return ResourceManager.GetString("C79___380039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380040___MainGroup {
            get {
                return ResourceManager.GetString("C79___380040___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380040___Name {
            get {
                return ResourceManager.GetString("C79___380040___Name", resourceCulture);
            }
        }
        
        internal static string C79___380040___SubGroup {
            get {
                return ResourceManager.GetString("C79___380040___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380041___MainGroup {
            get {
                return ResourceManager.GetString("C79___380041___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380041___Name {
            get {
                return ResourceManager.GetString("C79___380041___Name", resourceCulture);
            }
        }
        
        internal static string C79___380041___SubGroup {
            get {
                return ResourceManager.GetString("C79___380041___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380042___MainGroup {
            get {
                return ResourceManager.GetString("C79___380042___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380042___Name {
            get {
                return ResourceManager.GetString("C79___380042___Name", resourceCulture);
            }
        }
        
        internal static string C79___380042___SubGroup {
            get {
                return ResourceManager.GetString("C79___380042___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380043___MainGroup {
            get {
                return ResourceManager.GetString("C79___380043___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380043___Name {
            get {
                return ResourceManager.GetString("C79___380043___Name", resourceCulture);
            }
        }
        
        internal static string C79___380043___SubGroup {
            get {
                return ResourceManager.GetString("C79___380043___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380044___MainGroup {
            get {
                return ResourceManager.GetString("C79___380044___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380044___Name {
            get {
                return ResourceManager.GetString("C79___380044___Name", resourceCulture);
            }
        }
        
        internal static string C79___380044___SubGroup {
            get {
                return ResourceManager.GetString("C79___380044___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380045___MainGroup {
            get {
                return ResourceManager.GetString("C79___380045___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380045___Name {
            get {
                return ResourceManager.GetString("C79___380045___Name", resourceCulture);
            }
        }
        
        internal static string C79___380045___SubGroup {
            get {
                return ResourceManager.GetString("C79___380045___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380046___MainGroup {
            get {
                return ResourceManager.GetString("C79___380046___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380046___Name {
            get {
                return ResourceManager.GetString("C79___380046___Name", resourceCulture);
            }
        }
        
        internal static string C79___380046___SubGroup {
            get {
                return ResourceManager.GetString("C79___380046___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380047___MainGroup {
            get {
                return ResourceManager.GetString("C79___380047___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380047___Name {
            get {
                return ResourceManager.GetString("C79___380047___Name", resourceCulture);
            }
        }
        
        internal static string C79___380047___SubGroup {
            get {
                return ResourceManager.GetString("C79___380047___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380048___MainGroup {
            get {
                return ResourceManager.GetString("C79___380048___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380048___Name {
            get {
                return ResourceManager.GetString("C79___380048___Name", resourceCulture);
            }
        }
        
        internal static string C79___380048___SubGroup {
            get {
                return ResourceManager.GetString("C79___380048___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380049___MainGroup {
            get {
                return ResourceManager.GetString("C79___380049___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380049___Name {
            get {
                return ResourceManager.GetString("C79___380049___Name", resourceCulture);
            }
        }
        
        internal static string C79___380049___SubGroup {
            get {
                return ResourceManager.GetString("C79___380049___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380050___MainGroup {
            get {
                return ResourceManager.GetString("C79___380050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380050___Name {
            get {
                return ResourceManager.GetString("C79___380050___Name", resourceCulture);
            }
        }
        
        internal static string C79___380050___SubGroup {
            get {
                return ResourceManager.GetString("C79___380050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380051___MainGroup {
            get {
                return ResourceManager.GetString("C79___380051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380051___Name {
            get {
                return ResourceManager.GetString("C79___380051___Name", resourceCulture);
            }
        }
        
        internal static string C79___380051___SubGroup {
            get {
                return ResourceManager.GetString("C79___380051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380052___MainGroup {
            get {
                return ResourceManager.GetString("C79___380052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380052___Name {
            get {
                return ResourceManager.GetString("C79___380052___Name", resourceCulture);
            }
        }
        
        internal static string C79___380052___SubGroup {
            get {
                return ResourceManager.GetString("C79___380052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380053___MainGroup {
            get {
                return ResourceManager.GetString("C79___380053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380053___Name {
            get {
                return ResourceManager.GetString("C79___380053___Name", resourceCulture);
            }
        }
        
        internal static string C79___380053___SubGroup {
            get {
                return ResourceManager.GetString("C79___380053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380054___MainGroup {
            get {
                return ResourceManager.GetString("C79___380054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380054___Name {
            get {
                return ResourceManager.GetString("C79___380054___Name", resourceCulture);
            }
        }
        
        internal static string C79___380054___SubGroup {
            get {
                return ResourceManager.GetString("C79___380054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380055___MainGroup {
            get {
                return ResourceManager.GetString("C79___380055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380055___Name {
            get {
                return ResourceManager.GetString("C79___380055___Name", resourceCulture);
            }
        }
        
        internal static string C79___380055___SubGroup {
            get {
                return ResourceManager.GetString("C79___380055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380056___MainGroup {
            get {
                return ResourceManager.GetString("C79___380056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380056___Name {
            get {
                return ResourceManager.GetString("C79___380056___Name", resourceCulture);
            }
        }
        
        internal static string C79___380056___SubGroup {
            get {
                return ResourceManager.GetString("C79___380056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380057___MainGroup {
            get {
                return ResourceManager.GetString("C79___380057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380057___Name {
            get {
                return ResourceManager.GetString("C79___380057___Name", resourceCulture);
            }
        }
        
        internal static string C79___380057___SubGroup {
            get {
                return ResourceManager.GetString("C79___380057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380058___MainGroup {
            get {
                return ResourceManager.GetString("C79___380058___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380058___Name {
            get {
                return ResourceManager.GetString("C79___380058___Name", resourceCulture);
            }
        }
        
        internal static string C79___380058___SubGroup {
            get {
                return ResourceManager.GetString("C79___380058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380059___MainGroup {
            get {
                return ResourceManager.GetString("C79___380059___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380059___Name {
            get {
                return ResourceManager.GetString("C79___380059___Name", resourceCulture);
            }
        }
        
        internal static string C79___380059___SubGroup {
            get {
                return ResourceManager.GetString("C79___380059___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380060___MainGroup {
            get {
                return ResourceManager.GetString("C79___380060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380060___Name {
            get {
                return ResourceManager.GetString("C79___380060___Name", resourceCulture);
            }
        }
        
        internal static string C79___380060___SubGroup {
            get {
                return ResourceManager.GetString("C79___380060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380061___MainGroup {
            get {
                return ResourceManager.GetString("C79___380061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380061___Name {
            get {
                return ResourceManager.GetString("C79___380061___Name", resourceCulture);
            }
        }
        
        internal static string C79___380061___SubGroup {
            get {
                return ResourceManager.GetString("C79___380061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380062___MainGroup {
            get {
                return ResourceManager.GetString("C79___380062___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380062___Name {
            get {
                return ResourceManager.GetString("C79___380062___Name", resourceCulture);
            }
        }
        
        internal static string C79___380062___SubGroup {
            get {
                return ResourceManager.GetString("C79___380062___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380063___MainGroup {
            get {
                return ResourceManager.GetString("C79___380063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380063___Name {
            get {
                return ResourceManager.GetString("C79___380063___Name", resourceCulture);
            }
        }
        
        internal static string C79___380063___SubGroup {
            get {
                return ResourceManager.GetString("C79___380063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380064___MainGroup {
            get {
                return ResourceManager.GetString("C79___380064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380064___Name {
            get {
                return ResourceManager.GetString("C79___380064___Name", resourceCulture);
            }
        }
        
        internal static string C79___380064___SubGroup {
            get {
                return ResourceManager.GetString("C79___380064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380065___MainGroup {
            get {
                return ResourceManager.GetString("C79___380065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380065___Name {
            get {
                return ResourceManager.GetString("C79___380065___Name", resourceCulture);
            }
        }
        
        internal static string C79___380065___SubGroup {
            get {
                return ResourceManager.GetString("C79___380065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380066___MainGroup {
            get {
                return ResourceManager.GetString("C79___380066___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380066___Name {
            get {
                return ResourceManager.GetString("C79___380066___Name", resourceCulture);
            }
        }
        
        internal static string C79___380066___SubGroup {
            get {
                return ResourceManager.GetString("C79___380066___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380067___MainGroup {
            get {
                return ResourceManager.GetString("C79___380067___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380067___Name {
            get {
                return ResourceManager.GetString("C79___380067___Name", resourceCulture);
            }
        }
        
        internal static string C79___380067___SubGroup {
            get {
                return ResourceManager.GetString("C79___380067___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380068___MainGroup {
            get {
                return ResourceManager.GetString("C79___380068___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380068___Name {
            get {
                return ResourceManager.GetString("C79___380068___Name", resourceCulture);
            }
        }
        
        internal static string C79___380068___SubGroup {
            get {
                return ResourceManager.GetString("C79___380068___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380069___MainGroup {
            get {
                return ResourceManager.GetString("C79___380069___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380069___Name {
            get {
                return ResourceManager.GetString("C79___380069___Name", resourceCulture);
            }
        }
        
        internal static string C79___380069___SubGroup {
            get {
                return ResourceManager.GetString("C79___380069___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380070___MainGroup {
            get {
                return ResourceManager.GetString("C79___380070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380070___Name {
            get {
                return ResourceManager.GetString("C79___380070___Name", resourceCulture);
            }
        }
        
        internal static string C79___380070___SubGroup {
            get {
                return ResourceManager.GetString("C79___380070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380071___MainGroup {
            get {
                return ResourceManager.GetString("C79___380071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380071___Name {
            get {
                return ResourceManager.GetString("C79___380071___Name", resourceCulture);
            }
        }
        
        internal static string C79___380071___SubGroup {
            get {
                return ResourceManager.GetString("C79___380071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380072___MainGroup {
            get {
                return ResourceManager.GetString("C79___380072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380072___Name {
            get {
                return ResourceManager.GetString("C79___380072___Name", resourceCulture);
            }
        }
        
        internal static string C79___380072___SubGroup {
            get {
                return ResourceManager.GetString("C79___380072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380073___MainGroup {
            get {
                return ResourceManager.GetString("C79___380073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380073___Name {
            get {
                return ResourceManager.GetString("C79___380073___Name", resourceCulture);
            }
        }
        
        internal static string C79___380073___SubGroup {
            get {
                return ResourceManager.GetString("C79___380073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380074___MainGroup {
            get {
                return ResourceManager.GetString("C79___380074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380074___Name {
            get {
                return ResourceManager.GetString("C79___380074___Name", resourceCulture);
            }
        }
        
        internal static string C79___380074___SubGroup {
            get {
                return ResourceManager.GetString("C79___380074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380075___MainGroup {
            get {
                return ResourceManager.GetString("C79___380075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380075___Name {
            get {
                return ResourceManager.GetString("C79___380075___Name", resourceCulture);
            }
        }
        
        internal static string C79___380075___SubGroup {
            get {
                return ResourceManager.GetString("C79___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380076___MainGroup {
            get {
                return ResourceManager.GetString("C79___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380076___Name {
            get {
                return ResourceManager.GetString("C79___380076___Name", resourceCulture);
            }
        }
        
        internal static string C79___380076___SubGroup {
            get {
                return ResourceManager.GetString("C79___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380077___MainGroup {
            get {
                return ResourceManager.GetString("C79___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380077___Name {
            get {
                return ResourceManager.GetString("C79___380077___Name", resourceCulture);
            }
        }
        
        internal static string C79___380077___SubGroup {
            get {
                return ResourceManager.GetString("C79___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380078___MainGroup {
            get {
                return ResourceManager.GetString("C79___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380078___Name {
            get {
                return ResourceManager.GetString("C79___380078___Name", resourceCulture);
            }
        }
        
        internal static string C79___380078___SubGroup {
            get {
                return ResourceManager.GetString("C79___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380079___MainGroup {
            get {
                return ResourceManager.GetString("C79___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380079___Name {
            get {
                return ResourceManager.GetString("C79___380079___Name", resourceCulture);
            }
        }
        
        internal static string C79___380079___SubGroup {
            get {
                return ResourceManager.GetString("C79___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380080___MainGroup {
            get {
                return ResourceManager.GetString("C79___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380080___Name {
            get {
                return ResourceManager.GetString("C79___380080___Name", resourceCulture);
            }
        }
        
        internal static string C79___380080___SubGroup {
            get {
                return ResourceManager.GetString("C79___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380081___MainGroup {
            get {
                return ResourceManager.GetString("C79___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380081___Name {
            get {
                return ResourceManager.GetString("C79___380081___Name", resourceCulture);
            }
        }
        
        internal static string C79___380081___SubGroup {
            get {
                return ResourceManager.GetString("C79___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380082___MainGroup {
            get {
                return ResourceManager.GetString("C79___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380082___Name {
            get {
                return ResourceManager.GetString("C79___380082___Name", resourceCulture);
            }
        }
        
        internal static string C79___380082___SubGroup {
            get {
                return ResourceManager.GetString("C79___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380083___MainGroup {
            get {
                return ResourceManager.GetString("C79___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380083___Name {
            get {
                return ResourceManager.GetString("C79___380083___Name", resourceCulture);
            }
        }
        
        internal static string C79___380083___SubGroup {
            get {
                return ResourceManager.GetString("C79___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C79___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380084______1___Name {
            get {
                return ResourceManager.GetString("C79___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C79___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C79___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380084___MainGroup {
            get {
                return ResourceManager.GetString("C79___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380084___Name {
            get {
                return ResourceManager.GetString("C79___380084___Name", resourceCulture);
            }
        }
        
        internal static string C79___380084___SubGroup {
            get {
                return ResourceManager.GetString("C79___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C79___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380085______1___Name {
            get {
                return ResourceManager.GetString("C79___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C79___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C79___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380085___MainGroup {
            get {
                return ResourceManager.GetString("C79___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380085___Name {
            get {
                return ResourceManager.GetString("C79___380085___Name", resourceCulture);
            }
        }
        
        internal static string C79___380085___SubGroup {
            get {
                return ResourceManager.GetString("C79___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C79___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380086______1___Name {
            get {
                return ResourceManager.GetString("C79___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C79___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C79___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380086___MainGroup {
            get {
                return ResourceManager.GetString("C79___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380086___Name {
            get {
                return ResourceManager.GetString("C79___380086___Name", resourceCulture);
            }
        }
        
        internal static string C79___380086___SubGroup {
            get {
                return ResourceManager.GetString("C79___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C79___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___380087______1___Name {
            get {
                return ResourceManager.GetString("C79___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C79___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C79___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___380087___MainGroup {
            get {
                return ResourceManager.GetString("C79___380087___MainGroup", resourceCulture);
            }
        }
    }
}
