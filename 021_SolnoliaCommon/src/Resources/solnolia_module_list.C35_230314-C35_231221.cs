namespace Solnolia.Common.Resources {
    
    
    internal partial class solnolia_module_list {
        
        internal static string C35___230314___MainGroup {
            get {
                return ResourceManager.GetString("C35___230314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230314___Name {
            get {
                return ResourceManager.GetString("C35___230314___Name", resourceCulture);
            }
        }
        
        internal static string C35___230314___SubGroup {
            get {
                return ResourceManager.GetString("C35___230314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230315___MainGroup {
            get {
                return ResourceManager.GetString("C35___230315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230315___Name {
            get {
                return ResourceManager.GetString("C35___230315___Name", resourceCulture);
            }
        }
        
        internal static string C35___230315___SubGroup {
            get {
                return ResourceManager.GetString("C35___230315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230316___MainGroup {
            get {
                return ResourceManager.GetString("C35___230316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230316___Name {
            get {
                return ResourceManager.GetString("C35___230316___Name", resourceCulture);
            }
        }
        
        internal static string C35___230316___SubGroup {
            get {
                return ResourceManager.GetString("C35___230316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230317___MainGroup {
            get {
                return ResourceManager.GetString("C35___230317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230317___Name {
            get {
                return ResourceManager.GetString("C35___230317___Name", resourceCulture);
            }
        }
        
        internal static string C35___230317___SubGroup {
            get {
                return ResourceManager.GetString("C35___230317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230318___MainGroup {
            get {
                return ResourceManager.GetString("C35___230318___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230318___Name {
            get {
                return ResourceManager.GetString("C35___230318___Name", resourceCulture);
            }
        }
        
        internal static string C35___230318___SubGroup {
            get {
                return ResourceManager.GetString("C35___230318___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230319___MainGroup {
            get {
                return ResourceManager.GetString("C35___230319___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230319___Name {
            get {
                return ResourceManager.GetString("C35___230319___Name", resourceCulture);
            }
        }
        
        internal static string C35___230319___SubGroup {
            get {
                return ResourceManager.GetString("C35___230319___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230320___MainGroup {
            get {
                return ResourceManager.GetString("C35___230320___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230320___Name {
            get {
                return ResourceManager.GetString("C35___230320___Name", resourceCulture);
            }
        }
        
        internal static string C35___230320___SubGroup {
            get {
                return ResourceManager.GetString("C35___230320___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230321___MainGroup {
            get {
                return ResourceManager.GetString("C35___230321___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230321___Name {
            get {
                return ResourceManager.GetString("C35___230321___Name", resourceCulture);
            }
        }
        
        internal static string C35___230321___SubGroup {
            get {
                return ResourceManager.GetString("C35___230321___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230322___MainGroup {
            get {
                return ResourceManager.GetString("C35___230322___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230322___Name {
            get {
                return ResourceManager.GetString("C35___230322___Name", resourceCulture);
            }
        }
        
        internal static string C35___230322___SubGroup {
            get {
                return ResourceManager.GetString("C35___230322___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230323___MainGroup {
            get {
                return ResourceManager.GetString("C35___230323___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230323___Name {
            get {
                return ResourceManager.GetString("C35___230323___Name", resourceCulture);
            }
        }
        
        internal static string C35___230323___SubGroup {
            get {
                return ResourceManager.GetString("C35___230323___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230324___MainGroup {
            get {
                return ResourceManager.GetString("C35___230324___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230324___Name {
            get {
                return ResourceManager.GetString("C35___230324___Name", resourceCulture);
            }
        }
        
        internal static string C35___230324___SubGroup {
            get {
                return ResourceManager.GetString("C35___230324___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230325___MainGroup {
            get {
                return ResourceManager.GetString("C35___230325___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230325___Name {
            get {
                return ResourceManager.GetString("C35___230325___Name", resourceCulture);
            }
        }
        
        internal static string C35___230325___SubGroup {
            get {
                return ResourceManager.GetString("C35___230325___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230326___MainGroup {
            get {
                return ResourceManager.GetString("C35___230326___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230326___Name {
            get {
                return ResourceManager.GetString("C35___230326___Name", resourceCulture);
            }
        }
        
        internal static string C35___230326___SubGroup {
            get {
                return ResourceManager.GetString("C35___230326___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230327___MainGroup {
            get {
                return ResourceManager.GetString("C35___230327___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230327___Name {
            get {
                return ResourceManager.GetString("C35___230327___Name", resourceCulture);
            }
        }
        
        internal static string C35___230327___SubGroup {
            get {
                return ResourceManager.GetString("C35___230327___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230328___MainGroup {
            get {
                return ResourceManager.GetString("C35___230328___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230328___Name {
            get {
                return ResourceManager.GetString("C35___230328___Name", resourceCulture);
            }
        }
        
        internal static string C35___230328___SubGroup {
            get {
                return ResourceManager.GetString("C35___230328___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230329___MainGroup {
            get {
                return ResourceManager.GetString("C35___230329___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230329___Name {
            get {
                return ResourceManager.GetString("C35___230329___Name", resourceCulture);
            }
        }
        
        internal static string C35___230329___SubGroup {
            get {
                return ResourceManager.GetString("C35___230329___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230330___MainGroup {
            get {
                return ResourceManager.GetString("C35___230330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230330___Name {
            get {
                return ResourceManager.GetString("C35___230330___Name", resourceCulture);
            }
        }
        
        internal static string C35___230330___SubGroup {
            get {
                return ResourceManager.GetString("C35___230330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___230331___MainGroup {
            get {
                return ResourceManager.GetString("C35___230331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___230331___Name {
            get {
                return ResourceManager.GetString("C35___230331___Name", resourceCulture);
            }
        }
        
        internal static string C35___230331___SubGroup {
            get {
                return ResourceManager.GetString("C35___230331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231000___MainGroup {
            get {
                return ResourceManager.GetString("C35___231000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231000___Name {
            get {
                return ResourceManager.GetString("C35___231000___Name", resourceCulture);
            }
        }
        
        internal static string C35___231000___SubGroup {
            get {
                return ResourceManager.GetString("C35___231000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231002___MainGroup {
            get {
                return ResourceManager.GetString("C35___231002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231002___Name {
            get {
                return ResourceManager.GetString("C35___231002___Name", resourceCulture);
            }
        }
        
        internal static string C35___231002___SubGroup {
            get {
                return ResourceManager.GetString("C35___231002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231100___MainGroup {
            get {
                return ResourceManager.GetString("C35___231100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231100___Name {
            get {
                return ResourceManager.GetString("C35___231100___Name", resourceCulture);
            }
        }
        
        internal static string C35___231100___SubGroup {
            get {
                return ResourceManager.GetString("C35___231100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231101___MainGroup {
            get {
                return ResourceManager.GetString("C35___231101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231101___Name {
            get {
                return ResourceManager.GetString("C35___231101___Name", resourceCulture);
            }
        }
        
        internal static string C35___231101___SubGroup {
            get {
                return ResourceManager.GetString("C35___231101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231102___MainGroup {
            get {
                return ResourceManager.GetString("C35___231102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231102___Name {
            get {
                return ResourceManager.GetString("C35___231102___Name", resourceCulture);
            }
        }
        
        internal static string C35___231102___SubGroup {
            get {
                return ResourceManager.GetString("C35___231102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231103___MainGroup {
            get {
                return ResourceManager.GetString("C35___231103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231103___Name {
            get {
                return ResourceManager.GetString("C35___231103___Name", resourceCulture);
            }
        }
        
        internal static string C35___231103___SubGroup {
            get {
                return ResourceManager.GetString("C35___231103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231104___MainGroup {
            get {
                return ResourceManager.GetString("C35___231104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231104___Name {
            get {
                return ResourceManager.GetString("C35___231104___Name", resourceCulture);
            }
        }
        
        internal static string C35___231104___SubGroup {
            get {
                return ResourceManager.GetString("C35___231104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231105___MainGroup {
            get {
                return ResourceManager.GetString("C35___231105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231105___Name {
            get {
                return ResourceManager.GetString("C35___231105___Name", resourceCulture);
            }
        }
        
        internal static string C35___231105___SubGroup {
            get {
                return ResourceManager.GetString("C35___231105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231106___MainGroup {
            get {
                return ResourceManager.GetString("C35___231106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231106___Name {
            get {
                return ResourceManager.GetString("C35___231106___Name", resourceCulture);
            }
        }
        
        internal static string C35___231106___SubGroup {
            get {
                return ResourceManager.GetString("C35___231106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231107___MainGroup {
            get {
                return ResourceManager.GetString("C35___231107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231107___Name {
            get {
                return ResourceManager.GetString("C35___231107___Name", resourceCulture);
            }
        }
        
        internal static string C35___231107___SubGroup {
            get {
                return ResourceManager.GetString("C35___231107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231108___MainGroup {
            get {
                return ResourceManager.GetString("C35___231108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231108___Name {
            get {
                return ResourceManager.GetString("C35___231108___Name", resourceCulture);
            }
        }
        
        internal static string C35___231108___SubGroup {
            get {
                return ResourceManager.GetString("C35___231108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231109___MainGroup {
            get {
                return ResourceManager.GetString("C35___231109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231109___Name {
            get {
                return ResourceManager.GetString("C35___231109___Name", resourceCulture);
            }
        }
        
        internal static string C35___231109___SubGroup {
            get {
                return ResourceManager.GetString("C35___231109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231110___MainGroup {
            get {
                return ResourceManager.GetString("C35___231110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231110___Name {
            get {
                return ResourceManager.GetString("C35___231110___Name", resourceCulture);
            }
        }
        
        internal static string C35___231110___SubGroup {
            get {
                return ResourceManager.GetString("C35___231110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231111___MainGroup {
            get {
                return ResourceManager.GetString("C35___231111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231111___Name {
            get {
                return ResourceManager.GetString("C35___231111___Name", resourceCulture);
            }
        }
        
        internal static string C35___231111___SubGroup {
            get {
                return ResourceManager.GetString("C35___231111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231112___MainGroup {
            get {
                return ResourceManager.GetString("C35___231112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231112___Name {
            get {
                return ResourceManager.GetString("C35___231112___Name", resourceCulture);
            }
        }
        
        internal static string C35___231112___SubGroup {
            get {
                return ResourceManager.GetString("C35___231112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231113___MainGroup {
            get {
                return ResourceManager.GetString("C35___231113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231113___Name {
            get {
                return ResourceManager.GetString("C35___231113___Name", resourceCulture);
            }
        }
        
        internal static string C35___231113___SubGroup {
            get {
                return ResourceManager.GetString("C35___231113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231114___MainGroup {
            get {
                return ResourceManager.GetString("C35___231114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231114___Name {
            get {
                return ResourceManager.GetString("C35___231114___Name", resourceCulture);
            }
        }
        
        internal static string C35___231114___SubGroup {
            get {
                return ResourceManager.GetString("C35___231114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231115___MainGroup {
            get {
                return ResourceManager.GetString("C35___231115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231115___Name {
            get {
                return ResourceManager.GetString("C35___231115___Name", resourceCulture);
            }
        }
        
        internal static string C35___231115___SubGroup {
            get {
                return ResourceManager.GetString("C35___231115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231116___MainGroup {
            get {
                return ResourceManager.GetString("C35___231116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231116___Name {
            get {
                return ResourceManager.GetString("C35___231116___Name", resourceCulture);
            }
        }
        
        internal static string C35___231116___SubGroup {
            get {
                return ResourceManager.GetString("C35___231116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231117___MainGroup {
            get {
                return ResourceManager.GetString("C35___231117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231117___Name {
            get {
                return ResourceManager.GetString("C35___231117___Name", resourceCulture);
            }
        }
        
        internal static string C35___231117___SubGroup {
            get {
                return ResourceManager.GetString("C35___231117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231118___MainGroup {
            get {
                return ResourceManager.GetString("C35___231118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231118___Name {
            get {
                return ResourceManager.GetString("C35___231118___Name", resourceCulture);
            }
        }
        
        internal static string C35___231118___SubGroup {
            get {
                return ResourceManager.GetString("C35___231118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231119___MainGroup {
            get {
                return ResourceManager.GetString("C35___231119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231119___Name {
            get {
                return ResourceManager.GetString("C35___231119___Name", resourceCulture);
            }
        }
        
        internal static string C35___231119___SubGroup {
            get {
                return ResourceManager.GetString("C35___231119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231120___MainGroup {
            get {
                return ResourceManager.GetString("C35___231120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231120___Name {
            get {
                return ResourceManager.GetString("C35___231120___Name", resourceCulture);
            }
        }
        
        internal static string C35___231120___SubGroup {
            get {
                return ResourceManager.GetString("C35___231120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231121___MainGroup {
            get {
                return ResourceManager.GetString("C35___231121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231121___Name {
            get {
                return ResourceManager.GetString("C35___231121___Name", resourceCulture);
            }
        }
        
        internal static string C35___231121___SubGroup {
            get {
                return ResourceManager.GetString("C35___231121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231122___MainGroup {
            get {
                return ResourceManager.GetString("C35___231122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231122___Name {
            get {
                return ResourceManager.GetString("C35___231122___Name", resourceCulture);
            }
        }
        
        internal static string C35___231122___SubGroup {
            get {
                return ResourceManager.GetString("C35___231122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231123___MainGroup {
            get {
                return ResourceManager.GetString("C35___231123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231123___Name {
            get {
                return ResourceManager.GetString("C35___231123___Name", resourceCulture);
            }
        }
        
        internal static string C35___231123___SubGroup {
            get {
                return ResourceManager.GetString("C35___231123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231124___MainGroup {
            get {
                return ResourceManager.GetString("C35___231124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231124___Name {
            get {
                return ResourceManager.GetString("C35___231124___Name", resourceCulture);
            }
        }
        
        internal static string C35___231124___SubGroup {
            get {
                return ResourceManager.GetString("C35___231124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231125___MainGroup {
            get {
                return ResourceManager.GetString("C35___231125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231125___Name {
            get {
                return ResourceManager.GetString("C35___231125___Name", resourceCulture);
            }
        }
        
        internal static string C35___231125___SubGroup {
            get {
                return ResourceManager.GetString("C35___231125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231126___MainGroup {
            get {
                return ResourceManager.GetString("C35___231126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231126___Name {
            get {
                return ResourceManager.GetString("C35___231126___Name", resourceCulture);
            }
        }
        
        internal static string C35___231126___SubGroup {
            get {
                return ResourceManager.GetString("C35___231126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231127___MainGroup {
            get {
                return ResourceManager.GetString("C35___231127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231127___Name {
            get {
                return ResourceManager.GetString("C35___231127___Name", resourceCulture);
            }
        }
        
        internal static string C35___231127___SubGroup {
            get {
                return ResourceManager.GetString("C35___231127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231128___MainGroup {
            get {
                return ResourceManager.GetString("C35___231128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231128___Name {
            get {
                return ResourceManager.GetString("C35___231128___Name", resourceCulture);
            }
        }
        
        internal static string C35___231128___SubGroup {
            get {
                return ResourceManager.GetString("C35___231128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231129___MainGroup {
            get {
                return ResourceManager.GetString("C35___231129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231129___Name {
            get {
                return ResourceManager.GetString("C35___231129___Name", resourceCulture);
            }
        }
        
        internal static string C35___231129___SubGroup {
            get {
                return ResourceManager.GetString("C35___231129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231130___MainGroup {
            get {
                return ResourceManager.GetString("C35___231130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231130___Name {
            get {
                return ResourceManager.GetString("C35___231130___Name", resourceCulture);
            }
        }
        
        internal static string C35___231130___SubGroup {
            get {
                return ResourceManager.GetString("C35___231130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231131___MainGroup {
            get {
                return ResourceManager.GetString("C35___231131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231131___Name {
            get {
                return ResourceManager.GetString("C35___231131___Name", resourceCulture);
            }
        }
        
        internal static string C35___231131___SubGroup {
            get {
                return ResourceManager.GetString("C35___231131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231200___MainGroup {
            get {
                return ResourceManager.GetString("C35___231200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231200___Name {
            get {
                return ResourceManager.GetString("C35___231200___Name", resourceCulture);
            }
        }
        
        internal static string C35___231200___SubGroup {
            get {
                return ResourceManager.GetString("C35___231200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231201___MainGroup {
            get {
                return ResourceManager.GetString("C35___231201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231201___Name {
            get {
                return ResourceManager.GetString("C35___231201___Name", resourceCulture);
            }
        }
        
        internal static string C35___231201___SubGroup {
            get {
                return ResourceManager.GetString("C35___231201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231202___MainGroup {
            get {
                return ResourceManager.GetString("C35___231202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231202___Name {
            get {
                return ResourceManager.GetString("C35___231202___Name", resourceCulture);
            }
        }
        
        internal static string C35___231202___SubGroup {
            get {
                return ResourceManager.GetString("C35___231202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231203___MainGroup {
            get {
                return ResourceManager.GetString("C35___231203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231203___Name {
            get {
                return ResourceManager.GetString("C35___231203___Name", resourceCulture);
            }
        }
        
        internal static string C35___231203___SubGroup {
            get {
                return ResourceManager.GetString("C35___231203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231204___MainGroup {
            get {
                return ResourceManager.GetString("C35___231204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231204___Name {
            get {
                return ResourceManager.GetString("C35___231204___Name", resourceCulture);
            }
        }
        
        internal static string C35___231204___SubGroup {
            get {
                return ResourceManager.GetString("C35___231204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231205___MainGroup {
            get {
                return ResourceManager.GetString("C35___231205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231205___Name {
            get {
                return ResourceManager.GetString("C35___231205___Name", resourceCulture);
            }
        }
        
        internal static string C35___231205___SubGroup {
            get {
                return ResourceManager.GetString("C35___231205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231206___MainGroup {
            get {
                return ResourceManager.GetString("C35___231206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231206___Name {
            get {
                return ResourceManager.GetString("C35___231206___Name", resourceCulture);
            }
        }
        
        internal static string C35___231206___SubGroup {
            get {
                return ResourceManager.GetString("C35___231206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231207___MainGroup {
            get {
                return ResourceManager.GetString("C35___231207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231207___Name {
            get {
                return ResourceManager.GetString("C35___231207___Name", resourceCulture);
            }
        }
        
        internal static string C35___231207___SubGroup {
            get {
                return ResourceManager.GetString("C35___231207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231208___MainGroup {
            get {
                return ResourceManager.GetString("C35___231208___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231208___Name {
            get {
                return ResourceManager.GetString("C35___231208___Name", resourceCulture);
            }
        }
        
        internal static string C35___231208___SubGroup {
            get {
                return ResourceManager.GetString("C35___231208___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231209___MainGroup {
            get {
                return ResourceManager.GetString("C35___231209___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231209___Name {
            get {
                return ResourceManager.GetString("C35___231209___Name", resourceCulture);
            }
        }
        
        internal static string C35___231209___SubGroup {
            get {
                return ResourceManager.GetString("C35___231209___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231210___MainGroup {
            get {
                return ResourceManager.GetString("C35___231210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231210___Name {
            get {
                return ResourceManager.GetString("C35___231210___Name", resourceCulture);
            }
        }
        
        internal static string C35___231210___SubGroup {
            get {
                return ResourceManager.GetString("C35___231210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231211___MainGroup {
            get {
                return ResourceManager.GetString("C35___231211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231211___Name {
            get {
                return ResourceManager.GetString("C35___231211___Name", resourceCulture);
            }
        }
        
        internal static string C35___231211___SubGroup {
            get {
                return ResourceManager.GetString("C35___231211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231212___MainGroup {
            get {
                return ResourceManager.GetString("C35___231212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231212___Name {
            get {
                return ResourceManager.GetString("C35___231212___Name", resourceCulture);
            }
        }
        
        internal static string C35___231212___SubGroup {
            get {
                return ResourceManager.GetString("C35___231212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231213___MainGroup {
            get {
                return ResourceManager.GetString("C35___231213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231213___Name {
            get {
                return ResourceManager.GetString("C35___231213___Name", resourceCulture);
            }
        }
        
        internal static string C35___231213___SubGroup {
            get {
                return ResourceManager.GetString("C35___231213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231214___MainGroup {
            get {
                return ResourceManager.GetString("C35___231214___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231214___Name {
            get {
                return ResourceManager.GetString("C35___231214___Name", resourceCulture);
            }
        }
        
        internal static string C35___231214___SubGroup {
            get {
                return ResourceManager.GetString("C35___231214___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231215___MainGroup {
            get {
                return ResourceManager.GetString("C35___231215___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231215___Name {
            get {
                return ResourceManager.GetString("C35___231215___Name", resourceCulture);
            }
        }
        
        internal static string C35___231215___SubGroup {
            get {
                return ResourceManager.GetString("C35___231215___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231216___MainGroup {
            get {
                return ResourceManager.GetString("C35___231216___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231216___Name {
            get {
                return ResourceManager.GetString("C35___231216___Name", resourceCulture);
            }
        }
        
        internal static string C35___231216___SubGroup {
            get {
                return ResourceManager.GetString("C35___231216___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231217___MainGroup {
            get {
                return ResourceManager.GetString("C35___231217___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231217___Name {
            get {
                return ResourceManager.GetString("C35___231217___Name", resourceCulture);
            }
        }
        
        internal static string C35___231217___SubGroup {
            get {
                return ResourceManager.GetString("C35___231217___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231218___MainGroup {
            get {
                return ResourceManager.GetString("C35___231218___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231218___Name {
            get {
                return ResourceManager.GetString("C35___231218___Name", resourceCulture);
            }
        }
        
        internal static string C35___231218___SubGroup {
            get {
                return ResourceManager.GetString("C35___231218___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231219___MainGroup {
            get {
                return ResourceManager.GetString("C35___231219___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231219___Name {
            get {
                return ResourceManager.GetString("C35___231219___Name", resourceCulture);
            }
        }
        
        internal static string C35___231219___SubGroup {
            get {
                return ResourceManager.GetString("C35___231219___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231220___MainGroup {
            get {
                return ResourceManager.GetString("C35___231220___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231220___Name {
            get {
                return ResourceManager.GetString("C35___231220___Name", resourceCulture);
            }
        }
        
        internal static string C35___231220___SubGroup {
            get {
                return ResourceManager.GetString("C35___231220___SubGroup", resourceCulture);
            }
        }
        
        internal static string C35___231221___MainGroup {
            get {
                return ResourceManager.GetString("C35___231221___MainGroup", resourceCulture);
            }
        }
        
        internal static string C35___231221___Name {
            get {
                return ResourceManager.GetString("C35___231221___Name", resourceCulture);
            }
        }
        
        internal static string C35___231221___SubGroup {
            get {
                return ResourceManager.GetString("C35___231221___SubGroup", resourceCulture);
            }
        }
    }
}
