namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C72___230304______1___Name {
            get {
                return ResourceManager.GetString("C72___230304______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___230304______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230304______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230304___MainGroup {
            get {
                return ResourceManager.GetString("C72___230304___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230304___Name {
            get {
                return ResourceManager.GetString("C72___230304___Name", resourceCulture);
            }
        }
        
        internal static string C72___230304___SubGroup {
            get {
                return ResourceManager.GetString("C72___230304___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230305______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230305______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230305______1___Name {
            get {
                return ResourceManager.GetString("C72___230305______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___230305______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230305______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230305___MainGroup {
            get {
                return ResourceManager.GetString("C72___230305___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230305___Name {
            get {
                return ResourceManager.GetString("C72___230305___Name", resourceCulture);
            }
        }
        
        internal static string C72___230305___SubGroup {
            get {
                return ResourceManager.GetString("C72___230305___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230306______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230306______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230306______1___Name {
            get {
                return ResourceManager.GetString("C72___230306______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___230306______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230306______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230306___MainGroup {
            get {
                return ResourceManager.GetString("C72___230306___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230306___Name {
            get {
                return ResourceManager.GetString("C72___230306___Name", resourceCulture);
            }
        }
        
        internal static string C72___230306___SubGroup {
            get {
                return ResourceManager.GetString("C72___230306___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230307______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230307______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230307______1___Name {
            get {
                return ResourceManager.GetString("C72___230307______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___230307______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230307______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230307___MainGroup {
            get {
                return ResourceManager.GetString("C72___230307___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230307___Name {
            get {
                return ResourceManager.GetString("C72___230307___Name", resourceCulture);
            }
        }
        
        internal static string C72___230307___SubGroup {
            get {
                return ResourceManager.GetString("C72___230307___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230308___MainGroup {
            get {
                return ResourceManager.GetString("C72___230308___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230308___Name {
            get {
                return ResourceManager.GetString("C72___230308___Name", resourceCulture);
            }
        }
        
        internal static string C72___230308___SubGroup {
            get {
                return ResourceManager.GetString("C72___230308___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230309___MainGroup {
            get {
                return ResourceManager.GetString("C72___230309___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230309___Name {
            get {
                return ResourceManager.GetString("C72___230309___Name", resourceCulture);
            }
        }
        
        internal static string C72___230309___SubGroup {
            get {
                return ResourceManager.GetString("C72___230309___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230310___MainGroup {
            get {
                return ResourceManager.GetString("C72___230310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230310___Name {
            get {
                return ResourceManager.GetString("C72___230310___Name", resourceCulture);
            }
        }
        
        internal static string C72___230310___SubGroup {
            get {
                return ResourceManager.GetString("C72___230310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230311___MainGroup {
            get {
                return ResourceManager.GetString("C72___230311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230311___Name {
            get {
                return ResourceManager.GetString("C72___230311___Name", resourceCulture);
            }
        }
        
        internal static string C72___230311___SubGroup {
            get {
                return ResourceManager.GetString("C72___230311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230312___MainGroup {
            get {
                return ResourceManager.GetString("C72___230312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230312___Name {
            get {
                return ResourceManager.GetString("C72___230312___Name", resourceCulture);
            }
        }
        
        internal static string C72___230312___SubGroup {
            get {
                return ResourceManager.GetString("C72___230312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230313___MainGroup {
            get {
                return ResourceManager.GetString("C72___230313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230313___Name {
            get {
                return ResourceManager.GetString("C72___230313___Name", resourceCulture);
            }
        }
        
        internal static string C72___230313___SubGroup {
            get {
                return ResourceManager.GetString("C72___230313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230314___MainGroup {
            get {
                return ResourceManager.GetString("C72___230314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230314___Name {
            get {
                return ResourceManager.GetString("C72___230314___Name", resourceCulture);
            }
        }
        
        internal static string C72___230314___SubGroup {
            get {
                return ResourceManager.GetString("C72___230314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230315___MainGroup {
            get {
                return ResourceManager.GetString("C72___230315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230315___Name {
            get {
                return ResourceManager.GetString("C72___230315___Name", resourceCulture);
            }
        }
        
        internal static string C72___230315___SubGroup {
            get {
                return ResourceManager.GetString("C72___230315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230316___MainGroup {
            get {
                return ResourceManager.GetString("C72___230316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230316___Name {
            get {
                return ResourceManager.GetString("C72___230316___Name", resourceCulture);
            }
        }
        
        internal static string C72___230316___SubGroup {
            get {
                return ResourceManager.GetString("C72___230316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230317___MainGroup {
            get {
                return ResourceManager.GetString("C72___230317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230317___Name {
            get {
                return ResourceManager.GetString("C72___230317___Name", resourceCulture);
            }
        }
        
        internal static string C72___230317___SubGroup {
            get {
                return ResourceManager.GetString("C72___230317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230318___MainGroup {
            get {
                return ResourceManager.GetString("C72___230318___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230318___Name {
            get {
                return ResourceManager.GetString("C72___230318___Name", resourceCulture);
            }
        }
        
        internal static string C72___230318___SubGroup {
            get {
                return ResourceManager.GetString("C72___230318___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230319___MainGroup {
            get {
                return ResourceManager.GetString("C72___230319___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230319___Name {
            get {
                return ResourceManager.GetString("C72___230319___Name", resourceCulture);
            }
        }
        
        internal static string C72___230319___SubGroup {
            get {
                return ResourceManager.GetString("C72___230319___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230320___MainGroup {
            get {
                return ResourceManager.GetString("C72___230320___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230320___Name {
            get {
                return ResourceManager.GetString("C72___230320___Name", resourceCulture);
            }
        }
        
        internal static string C72___230320___SubGroup {
            get {
                return ResourceManager.GetString("C72___230320___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230321___MainGroup {
            get {
                return ResourceManager.GetString("C72___230321___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230321___Name {
            get {
                return ResourceManager.GetString("C72___230321___Name", resourceCulture);
            }
        }
        
        internal static string C72___230321___SubGroup {
            get {
                return ResourceManager.GetString("C72___230321___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230322___MainGroup {
            get {
                return ResourceManager.GetString("C72___230322___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230322___Name {
            get {
                return ResourceManager.GetString("C72___230322___Name", resourceCulture);
            }
        }
        
        internal static string C72___230322___SubGroup {
            get {
                return ResourceManager.GetString("C72___230322___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230323___MainGroup {
            get {
                return ResourceManager.GetString("C72___230323___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230323___Name {
            get {
                return ResourceManager.GetString("C72___230323___Name", resourceCulture);
            }
        }
        
        internal static string C72___230323___SubGroup {
            get {
                return ResourceManager.GetString("C72___230323___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230324___MainGroup {
            get {
                return ResourceManager.GetString("C72___230324___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230324___Name {
            get {
                return ResourceManager.GetString("C72___230324___Name", resourceCulture);
            }
        }
        
        internal static string C72___230324___SubGroup {
            get {
                return ResourceManager.GetString("C72___230324___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230325___MainGroup {
            get {
                return ResourceManager.GetString("C72___230325___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230325___Name {
            get {
                return ResourceManager.GetString("C72___230325___Name", resourceCulture);
            }
        }
        
        internal static string C72___230325___SubGroup {
            get {
                return ResourceManager.GetString("C72___230325___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230326___MainGroup {
            get {
                return ResourceManager.GetString("C72___230326___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230326___Name {
            get {
                return ResourceManager.GetString("C72___230326___Name", resourceCulture);
            }
        }
        
        internal static string C72___230326___SubGroup {
            get {
                return ResourceManager.GetString("C72___230326___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230327___MainGroup {
            get {
                return ResourceManager.GetString("C72___230327___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230327___Name {
            get {
                return ResourceManager.GetString("C72___230327___Name", resourceCulture);
            }
        }
        
        internal static string C72___230327___SubGroup {
            get {
                return ResourceManager.GetString("C72___230327___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230328___MainGroup {
            get {
                return ResourceManager.GetString("C72___230328___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230328___Name {
            get {
                return ResourceManager.GetString("C72___230328___Name", resourceCulture);
            }
        }
        
        internal static string C72___230328___SubGroup {
            get {
                return ResourceManager.GetString("C72___230328___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230329___MainGroup {
            get {
                return ResourceManager.GetString("C72___230329___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230329___Name {
            get {
                return ResourceManager.GetString("C72___230329___Name", resourceCulture);
            }
        }
        
        internal static string C72___230329___SubGroup {
            get {
                return ResourceManager.GetString("C72___230329___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230330___MainGroup {
            get {
                return ResourceManager.GetString("C72___230330___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230330___Name {
            get {
                return ResourceManager.GetString("C72___230330___Name", resourceCulture);
            }
        }
        
        internal static string C72___230330___SubGroup {
            get {
                return ResourceManager.GetString("C72___230330___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___230331___MainGroup {
            get {
                return ResourceManager.GetString("C72___230331___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___230331___Name {
            get {
                return ResourceManager.GetString("C72___230331___Name", resourceCulture);
            }
        }
        
        internal static string C72___230331___SubGroup {
            get {
                return ResourceManager.GetString("C72___230331___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231000___MainGroup {
            get {
                return ResourceManager.GetString("C72___231000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231000___Name {
            get {
                return ResourceManager.GetString("C72___231000___Name", resourceCulture);
            }
        }
        
        internal static string C72___231000___SubGroup {
            get {
                return ResourceManager.GetString("C72___231000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231002___MainGroup {
            get {
                return ResourceManager.GetString("C72___231002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231002___Name {
            get {
                return ResourceManager.GetString("C72___231002___Name", resourceCulture);
            }
        }
        
        internal static string C72___231002___SubGroup {
            get {
                return ResourceManager.GetString("C72___231002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231100___MainGroup {
            get {
                return ResourceManager.GetString("C72___231100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231100___Name {
            get {
                return ResourceManager.GetString("C72___231100___Name", resourceCulture);
            }
        }
        
        internal static string C72___231100___SubGroup {
            get {
                return ResourceManager.GetString("C72___231100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231101___MainGroup {
            get {
                return ResourceManager.GetString("C72___231101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231101___Name {
            get {
                return ResourceManager.GetString("C72___231101___Name", resourceCulture);
            }
        }
        
        internal static string C72___231101___SubGroup {
            get {
                return ResourceManager.GetString("C72___231101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231102___MainGroup {
            get {
                return ResourceManager.GetString("C72___231102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231102___Name {
            get {
                return ResourceManager.GetString("C72___231102___Name", resourceCulture);
            }
        }
        
        internal static string C72___231102___SubGroup {
            get {
                return ResourceManager.GetString("C72___231102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231103___MainGroup {
            get {
                return ResourceManager.GetString("C72___231103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231103___Name {
            get {
                return ResourceManager.GetString("C72___231103___Name", resourceCulture);
            }
        }
        
        internal static string C72___231103___SubGroup {
            get {
                return ResourceManager.GetString("C72___231103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231104___MainGroup {
            get {
                return ResourceManager.GetString("C72___231104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231104___Name {
            get {
                return ResourceManager.GetString("C72___231104___Name", resourceCulture);
            }
        }
        
        internal static string C72___231104___SubGroup {
            get {
                return ResourceManager.GetString("C72___231104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231105___MainGroup {
            get {
                return ResourceManager.GetString("C72___231105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231105___Name {
            get {
                return ResourceManager.GetString("C72___231105___Name", resourceCulture);
            }
        }
        
        internal static string C72___231105___SubGroup {
            get {
                return ResourceManager.GetString("C72___231105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231106___MainGroup {
            get {
                return ResourceManager.GetString("C72___231106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231106___Name {
            get {
                return ResourceManager.GetString("C72___231106___Name", resourceCulture);
            }
        }
        
        internal static string C72___231106___SubGroup {
            get {
                return ResourceManager.GetString("C72___231106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231107___MainGroup {
            get {
                return ResourceManager.GetString("C72___231107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231107___Name {
            get {
                return ResourceManager.GetString("C72___231107___Name", resourceCulture);
            }
        }
        
        internal static string C72___231107___SubGroup {
            get {
                return ResourceManager.GetString("C72___231107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231108___MainGroup {
            get {
                return ResourceManager.GetString("C72___231108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231108___Name {
            get {
                return ResourceManager.GetString("C72___231108___Name", resourceCulture);
            }
        }
        
        internal static string C72___231108___SubGroup {
            get {
                return ResourceManager.GetString("C72___231108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231109___MainGroup {
            get {
                return ResourceManager.GetString("C72___231109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231109___Name {
            get {
                return ResourceManager.GetString("C72___231109___Name", resourceCulture);
            }
        }
        
        internal static string C72___231109___SubGroup {
            get {
                return ResourceManager.GetString("C72___231109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231110___MainGroup {
            get {
                return ResourceManager.GetString("C72___231110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231110___Name {
            get {
                return ResourceManager.GetString("C72___231110___Name", resourceCulture);
            }
        }
        
        internal static string C72___231110___SubGroup {
            get {
                return ResourceManager.GetString("C72___231110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231111___MainGroup {
            get {
                return ResourceManager.GetString("C72___231111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231111___Name {
            get {
                return ResourceManager.GetString("C72___231111___Name", resourceCulture);
            }
        }
        
        internal static string C72___231111___SubGroup {
            get {
                return ResourceManager.GetString("C72___231111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231112___MainGroup {
            get {
                return ResourceManager.GetString("C72___231112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231112___Name {
            get {
                return ResourceManager.GetString("C72___231112___Name", resourceCulture);
            }
        }
        
        internal static string C72___231112___SubGroup {
            get {
                return ResourceManager.GetString("C72___231112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231113___MainGroup {
            get {
                return ResourceManager.GetString("C72___231113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231113___Name {
            get {
                return ResourceManager.GetString("C72___231113___Name", resourceCulture);
            }
        }
        
        internal static string C72___231113___SubGroup {
            get {
                return ResourceManager.GetString("C72___231113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231114___MainGroup {
            get {
                return ResourceManager.GetString("C72___231114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231114___Name {
            get {
                return ResourceManager.GetString("C72___231114___Name", resourceCulture);
            }
        }
        
        internal static string C72___231114___SubGroup {
            get {
                return ResourceManager.GetString("C72___231114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231115___MainGroup {
            get {
                return ResourceManager.GetString("C72___231115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231115___Name {
            get {
                return ResourceManager.GetString("C72___231115___Name", resourceCulture);
            }
        }
        
        internal static string C72___231115___SubGroup {
            get {
                return ResourceManager.GetString("C72___231115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231116___MainGroup {
            get {
                return ResourceManager.GetString("C72___231116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231116___Name {
            get {
                return ResourceManager.GetString("C72___231116___Name", resourceCulture);
            }
        }
        
        internal static string C72___231116___SubGroup {
            get {
                return ResourceManager.GetString("C72___231116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231117___MainGroup {
            get {
                return ResourceManager.GetString("C72___231117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231117___Name {
            get {
                return ResourceManager.GetString("C72___231117___Name", resourceCulture);
            }
        }
        
        internal static string C72___231117___SubGroup {
            get {
                return ResourceManager.GetString("C72___231117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231118___MainGroup {
            get {
                return ResourceManager.GetString("C72___231118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231118___Name {
            get {
                return ResourceManager.GetString("C72___231118___Name", resourceCulture);
            }
        }
        
        internal static string C72___231118___SubGroup {
            get {
                return ResourceManager.GetString("C72___231118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231119___MainGroup {
            get {
                return ResourceManager.GetString("C72___231119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231119___Name {
            get {
                return ResourceManager.GetString("C72___231119___Name", resourceCulture);
            }
        }
        
        internal static string C72___231119___SubGroup {
            get {
                return ResourceManager.GetString("C72___231119___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231120___MainGroup {
            get {
                return ResourceManager.GetString("C72___231120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231120___Name {
            get {
                return ResourceManager.GetString("C72___231120___Name", resourceCulture);
            }
        }
        
        internal static string C72___231120___SubGroup {
            get {
                return ResourceManager.GetString("C72___231120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231121___MainGroup {
            get {
                return ResourceManager.GetString("C72___231121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231121___Name {
            get {
                return ResourceManager.GetString("C72___231121___Name", resourceCulture);
            }
        }
        
        internal static string C72___231121___SubGroup {
            get {
                return ResourceManager.GetString("C72___231121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231122___MainGroup {
            get {
                return ResourceManager.GetString("C72___231122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231122___Name {
            get {
                return ResourceManager.GetString("C72___231122___Name", resourceCulture);
            }
        }
        
        internal static string C72___231122___SubGroup {
            get {
                return ResourceManager.GetString("C72___231122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231123___MainGroup {
            get {
                return ResourceManager.GetString("C72___231123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231123___Name {
            get {
                return ResourceManager.GetString("C72___231123___Name", resourceCulture);
            }
        }
        
        internal static string C72___231123___SubGroup {
            get {
                return ResourceManager.GetString("C72___231123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231124___MainGroup {
            get {
                return ResourceManager.GetString("C72___231124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231124___Name {
            get {
                return ResourceManager.GetString("C72___231124___Name", resourceCulture);
            }
        }
        
        internal static string C72___231124___SubGroup {
            get {
                return ResourceManager.GetString("C72___231124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231125___MainGroup {
            get {
                return ResourceManager.GetString("C72___231125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231125___Name {
            get {
                return ResourceManager.GetString("C72___231125___Name", resourceCulture);
            }
        }
        
        internal static string C72___231125___SubGroup {
            get {
                return ResourceManager.GetString("C72___231125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231126___MainGroup {
            get {
                return ResourceManager.GetString("C72___231126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231126___Name {
            get {
                return ResourceManager.GetString("C72___231126___Name", resourceCulture);
            }
        }
        
        internal static string C72___231126___SubGroup {
            get {
                return ResourceManager.GetString("C72___231126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231127___MainGroup {
            get {
                return ResourceManager.GetString("C72___231127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231127___Name {
            get {
                return ResourceManager.GetString("C72___231127___Name", resourceCulture);
            }
        }
        
        internal static string C72___231127___SubGroup {
            get {
                return ResourceManager.GetString("C72___231127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231128___MainGroup {
            get {
                return ResourceManager.GetString("C72___231128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231128___Name {
            get {
                return ResourceManager.GetString("C72___231128___Name", resourceCulture);
            }
        }
        
        internal static string C72___231128___SubGroup {
            get {
                return ResourceManager.GetString("C72___231128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231129___MainGroup {
            get {
                return ResourceManager.GetString("C72___231129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231129___Name {
            get {
                return ResourceManager.GetString("C72___231129___Name", resourceCulture);
            }
        }
        
        internal static string C72___231129___SubGroup {
            get {
                return ResourceManager.GetString("C72___231129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231130___MainGroup {
            get {
                return ResourceManager.GetString("C72___231130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231130___Name {
            get {
                return ResourceManager.GetString("C72___231130___Name", resourceCulture);
            }
        }
        
        internal static string C72___231130___SubGroup {
            get {
                return ResourceManager.GetString("C72___231130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231131___MainGroup {
            get {
                return ResourceManager.GetString("C72___231131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231131___Name {
            get {
                return ResourceManager.GetString("C72___231131___Name", resourceCulture);
            }
        }
        
        internal static string C72___231131___SubGroup {
            get {
                return ResourceManager.GetString("C72___231131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231200___MainGroup {
            get {
                return ResourceManager.GetString("C72___231200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231200___Name {
            get {
                return ResourceManager.GetString("C72___231200___Name", resourceCulture);
            }
        }
        
        internal static string C72___231200___SubGroup {
            get {
                return ResourceManager.GetString("C72___231200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231201___MainGroup {
            get {
                return ResourceManager.GetString("C72___231201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231201___Name {
            get {
                return ResourceManager.GetString("C72___231201___Name", resourceCulture);
            }
        }
        
        internal static string C72___231201___SubGroup {
            get {
                return ResourceManager.GetString("C72___231201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231202___MainGroup {
            get {
                return ResourceManager.GetString("C72___231202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231202___Name {
            get {
                return ResourceManager.GetString("C72___231202___Name", resourceCulture);
            }
        }
        
        internal static string C72___231202___SubGroup {
            get {
                return ResourceManager.GetString("C72___231202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231203___MainGroup {
            get {
                return ResourceManager.GetString("C72___231203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231203___Name {
            get {
                return ResourceManager.GetString("C72___231203___Name", resourceCulture);
            }
        }
        
        internal static string C72___231203___SubGroup {
            get {
                return ResourceManager.GetString("C72___231203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231204___MainGroup {
            get {
                return ResourceManager.GetString("C72___231204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231204___Name {
            get {
                return ResourceManager.GetString("C72___231204___Name", resourceCulture);
            }
        }
        
        internal static string C72___231204___SubGroup {
            get {
                return ResourceManager.GetString("C72___231204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231205___MainGroup {
            get {
                return ResourceManager.GetString("C72___231205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231205___Name {
            get {
                return ResourceManager.GetString("C72___231205___Name", resourceCulture);
            }
        }
        
        internal static string C72___231205___SubGroup {
            get {
                return ResourceManager.GetString("C72___231205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231206___MainGroup {
            get {
                return ResourceManager.GetString("C72___231206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231206___Name {
            get {
                return ResourceManager.GetString("C72___231206___Name", resourceCulture);
            }
        }
        
        internal static string C72___231206___SubGroup {
            get {
                return ResourceManager.GetString("C72___231206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231207___MainGroup {
            get {
                return ResourceManager.GetString("C72___231207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___231207___Name {
            get {
                return ResourceManager.GetString("C72___231207___Name", resourceCulture);
            }
        }
        
        internal static string C72___231207___SubGroup {
            get {
                return ResourceManager.GetString("C72___231207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___231208___MainGroup {
            get {
                return ResourceManager.GetString("C72___231208___MainGroup", resourceCulture);
            }
        }
    }
}
