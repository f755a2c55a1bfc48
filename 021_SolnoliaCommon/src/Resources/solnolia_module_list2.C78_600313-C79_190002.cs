namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {

        internal static string C78___600313___SubGroup {
            get {
                return ResourceManager.GetString("C78___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___600314___MainGroup {
            get {
                return ResourceManager.GetString("C78___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___600314___Name {
            get {
                return ResourceManager.GetString("C78___600314___Name", resourceCulture);
            }
        }
        
        internal static string C78___600314___SubGroup {
            get {
                return ResourceManager.GetString("C78___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___600315___MainGroup {
            get {
                return ResourceManager.GetString("C78___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___600315___Name {
            get {
                return ResourceManager.GetString("C78___600315___Name", resourceCulture);
            }
        }
        
        internal static string C78___600315___SubGroup {
            get {
                return ResourceManager.GetString("C78___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___600316___MainGroup {
            get {
                return ResourceManager.GetString("C78___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___600316___Name {
            get {
                return ResourceManager.GetString("C78___600316___Name", resourceCulture);
            }
        }
        
        internal static string C78___600316___SubGroup {
            get {
                return ResourceManager.GetString("C78___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C78___600317___MainGroup {
            get {
                return ResourceManager.GetString("C78___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C78___600317___Name {
            get {
                return ResourceManager.GetString("C78___600317___Name", resourceCulture);
            }
        }
        
        internal static string C78___600317___SubGroup {
            get {
                return ResourceManager.GetString("C78___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___100801___Description {
            get {
                return ResourceManager.GetString("C79___100801___Description", resourceCulture);
            }
        }
        
        internal static string C79___100801___MainGroup {
            get {
                return ResourceManager.GetString("C79___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___100801___Name {
            get {
                return ResourceManager.GetString("C79___100801___Name", resourceCulture);
            }
        }
        
        internal static string C79___100801___SubGroup {
            get {
                return ResourceManager.GetString("C79___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___100802___MainGroup {
            get {
                return ResourceManager.GetString("C79___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___100802___Name {
            get {
                return ResourceManager.GetString("C79___100802___Name", resourceCulture);
            }
        }
        
        internal static string C79___100802___SubGroup {
            get {
                return ResourceManager.GetString("C79___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101100___MainGroup {
            get {
                return ResourceManager.GetString("C79___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101100___Name {
            get {
                return ResourceManager.GetString("C79___101100___Name", resourceCulture);
            }
        }
        
        internal static string C79___101100___SubGroup {
            get {
                return ResourceManager.GetString("C79___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101101___MainGroup {
            get {
                return ResourceManager.GetString("C79___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101101___Name {
            get {
                return ResourceManager.GetString("C79___101101___Name", resourceCulture);
            }
        }
        
        internal static string C79___101101___SubGroup {
            get {
                return ResourceManager.GetString("C79___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101102___MainGroup {
            get {
                return ResourceManager.GetString("C79___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101102___Name {
            get {
                return ResourceManager.GetString("C79___101102___Name", resourceCulture);
            }
        }
        
        internal static string C79___101102___SubGroup {
            get {
                return ResourceManager.GetString("C79___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101200___MainGroup {
            get {
                return ResourceManager.GetString("C79___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101200___Name {
            get {
                return ResourceManager.GetString("C79___101200___Name", resourceCulture);
            }
        }
        
        internal static string C79___101200___SubGroup {
            get {
                return ResourceManager.GetString("C79___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101201___MainGroup {
            get {
                return ResourceManager.GetString("C79___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101201___Name {
            get {
                return ResourceManager.GetString("C79___101201___Name", resourceCulture);
            }
        }
        
        internal static string C79___101201___SubGroup {
            get {
                return ResourceManager.GetString("C79___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___101202___MainGroup {
            get {
                return ResourceManager.GetString("C79___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___101202___Name {
            get {
                return ResourceManager.GetString("C79___101202___Name", resourceCulture);
            }
        }
        
        internal static string C79___101202___SubGroup {
            get {
                return ResourceManager.GetString("C79___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102811___MainGroup {
            get {
                return ResourceManager.GetString("C79___102811___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102811___Name {
            get {
                return ResourceManager.GetString("C79___102811___Name", resourceCulture);
            }
        }
        
        internal static string C79___102811___SubGroup {
            get {
                return ResourceManager.GetString("C79___102811___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102812___MainGroup {
            get {
                return ResourceManager.GetString("C79___102812___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102812___Name {
            get {
                return ResourceManager.GetString("C79___102812___Name", resourceCulture);
            }
        }
        
        internal static string C79___102812___SubGroup {
            get {
                return ResourceManager.GetString("C79___102812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102813___MainGroup {
            get {
                return ResourceManager.GetString("C79___102813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102813___Name {
            get {
                return ResourceManager.GetString("C79___102813___Name", resourceCulture);
            }
        }
        
        internal static string C79___102813___SubGroup {
            get {
                return ResourceManager.GetString("C79___102813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102814___MainGroup {
            get {
                return ResourceManager.GetString("C79___102814___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102814___Name {
            get {
                return ResourceManager.GetString("C79___102814___Name", resourceCulture);
            }
        }
        
        internal static string C79___102814___SubGroup {
            get {
                return ResourceManager.GetString("C79___102814___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102815___MainGroup {
            get {
                return ResourceManager.GetString("C79___102815___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102815___Name {
            get {
                return ResourceManager.GetString("C79___102815___Name", resourceCulture);
            }
        }
        
        internal static string C79___102815___SubGroup {
            get {
                return ResourceManager.GetString("C79___102815___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102816___MainGroup {
            get {
                return ResourceManager.GetString("C79___102816___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102816___Name {
            get {
                return ResourceManager.GetString("C79___102816___Name", resourceCulture);
            }
        }
        
        internal static string C79___102816___SubGroup {
            get {
                return ResourceManager.GetString("C79___102816___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102817___MainGroup {
            get {
                return ResourceManager.GetString("C79___102817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102817___Name {
            get {
                return ResourceManager.GetString("C79___102817___Name", resourceCulture);
            }
        }
        
        internal static string C79___102817___SubGroup {
            get {
                return ResourceManager.GetString("C79___102817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102818___MainGroup {
            get {
                return ResourceManager.GetString("C79___102818___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102818___Name {
            get {
                return ResourceManager.GetString("C79___102818___Name", resourceCulture);
            }
        }
        
        internal static string C79___102818___SubGroup {
            get {
                return ResourceManager.GetString("C79___102818___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102819___MainGroup {
            get {
                return ResourceManager.GetString("C79___102819___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102819___Name {
            get {
                return ResourceManager.GetString("C79___102819___Name", resourceCulture);
            }
        }
        
        internal static string C79___102819___SubGroup {
            get {
                return ResourceManager.GetString("C79___102819___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102820___MainGroup {
            get {
                return ResourceManager.GetString("C79___102820___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102820___Name {
            get {
                return ResourceManager.GetString("C79___102820___Name", resourceCulture);
            }
        }
        
        internal static string C79___102820___SubGroup {
            get {
                return ResourceManager.GetString("C79___102820___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102911___MainGroup {
            get {
                return ResourceManager.GetString("C79___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102911___Name {
            get {
                return ResourceManager.GetString("C79___102911___Name", resourceCulture);
            }
        }
        
        internal static string C79___102911___SubGroup {
            get {
                return ResourceManager.GetString("C79___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102912___MainGroup {
            get {
                return ResourceManager.GetString("C79___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102912___Name {
            get {
                return ResourceManager.GetString("C79___102912___Name", resourceCulture);
            }
        }
        
        internal static string C79___102912___SubGroup {
            get {
                return ResourceManager.GetString("C79___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102913___MainGroup {
            get {
                return ResourceManager.GetString("C79___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102913___Name {
            get {
                return ResourceManager.GetString("C79___102913___Name", resourceCulture);
            }
        }
        
        internal static string C79___102913___SubGroup {
            get {
                return ResourceManager.GetString("C79___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102914___MainGroup {
            get {
                return ResourceManager.GetString("C79___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102914___Name {
            get {
                return ResourceManager.GetString("C79___102914___Name", resourceCulture);
            }
        }
        
        internal static string C79___102914___SubGroup {
            get {
                return ResourceManager.GetString("C79___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102915___MainGroup {
            get {
                return ResourceManager.GetString("C79___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102915___Name {
            get {
                return ResourceManager.GetString("C79___102915___Name", resourceCulture);
            }
        }
        
        internal static string C79___102915___SubGroup {
            get {
                return ResourceManager.GetString("C79___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102916___MainGroup {
            get {
                return ResourceManager.GetString("C79___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102916___Name {
            get {
                return ResourceManager.GetString("C79___102916___Name", resourceCulture);
            }
        }
        
        internal static string C79___102916___SubGroup {
            get {
                return ResourceManager.GetString("C79___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102917___MainGroup {
            get {
                return ResourceManager.GetString("C79___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102917___Name {
            get {
                return ResourceManager.GetString("C79___102917___Name", resourceCulture);
            }
        }
        
        internal static string C79___102917___SubGroup {
            get {
                return ResourceManager.GetString("C79___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102921___MainGroup {
            get {
                return ResourceManager.GetString("C79___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102921___Name {
            get {
                return ResourceManager.GetString("C79___102921___Name", resourceCulture);
            }
        }
        
        internal static string C79___102921___SubGroup {
            get {
                return ResourceManager.GetString("C79___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102922___MainGroup {
            get {
                return ResourceManager.GetString("C79___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102922___Name {
            get {
                return ResourceManager.GetString("C79___102922___Name", resourceCulture);
            }
        }
        
        internal static string C79___102922___SubGroup {
            get {
                return ResourceManager.GetString("C79___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102923___MainGroup {
            get {
                return ResourceManager.GetString("C79___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102923___Name {
            get {
                return ResourceManager.GetString("C79___102923___Name", resourceCulture);
            }
        }
        
        internal static string C79___102923___SubGroup {
            get {
                return ResourceManager.GetString("C79___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102924___MainGroup {
            get {
                return ResourceManager.GetString("C79___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102924___Name {
            get {
                return ResourceManager.GetString("C79___102924___Name", resourceCulture);
            }
        }
        
        internal static string C79___102924___SubGroup {
            get {
                return ResourceManager.GetString("C79___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102925___MainGroup {
            get {
                return ResourceManager.GetString("C79___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102925___Name {
            get {
                return ResourceManager.GetString("C79___102925___Name", resourceCulture);
            }
        }
        
        internal static string C79___102925___SubGroup {
            get {
                return ResourceManager.GetString("C79___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102926___MainGroup {
            get {
                return ResourceManager.GetString("C79___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102926___Name {
            get {
                return ResourceManager.GetString("C79___102926___Name", resourceCulture);
            }
        }
        
        internal static string C79___102926___SubGroup {
            get {
                return ResourceManager.GetString("C79___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102927___MainGroup {
            get {
                return ResourceManager.GetString("C79___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102927___Name {
            get {
                return ResourceManager.GetString("C79___102927___Name", resourceCulture);
            }
        }
        
        internal static string C79___102927___SubGroup {
            get {
                return ResourceManager.GetString("C79___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___102928___MainGroup {
            get {
                return ResourceManager.GetString("C79___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___102928___Name {
            get {
                return ResourceManager.GetString("C79___102928___Name", resourceCulture);
            }
        }
        
        internal static string C79___102928___SubGroup {
            get {
                return ResourceManager.GetString("C79___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___104250___MainGroup {
            get {
                return ResourceManager.GetString("C79___104250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___104250___Name {
            get {
                return ResourceManager.GetString("C79___104250___Name", resourceCulture);
            }
        }
        
        internal static string C79___104250___SubGroup {
            get {
                return ResourceManager.GetString("C79___104250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___104531___MainGroup {
            get {
                return ResourceManager.GetString("C79___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___104531___Name {
            get {
                return ResourceManager.GetString("C79___104531___Name", resourceCulture);
            }
        }
        
        internal static string C79___104531___SubGroup {
            get {
                return ResourceManager.GetString("C79___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___104532___MainGroup {
            get {
                return ResourceManager.GetString("C79___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___104532___Name {
            get {
                return ResourceManager.GetString("C79___104532___Name", resourceCulture);
            }
        }
        
        internal static string C79___104532___SubGroup {
            get {
                return ResourceManager.GetString("C79___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___105533___MainGroup {
            get {
                return ResourceManager.GetString("C79___105533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___105533___Name {
            get {
                return ResourceManager.GetString("C79___105533___Name", resourceCulture);
            }
        }
        
        internal static string C79___105533___SubGroup {
            get {
                return ResourceManager.GetString("C79___105533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C79___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107501_____30___Name {
            get {
                return ResourceManager.GetString("C79___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C79___107501_____99___MainGroup {
            get {
                return ResourceManager.GetString("C79___107501_____99___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107501_____99___Name {
            get {
                return ResourceManager.GetString("C79___107501_____99___Name", resourceCulture);
            }
        }
        
        internal static string C79___107501___MainGroup {
            get {
                return ResourceManager.GetString("C79___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107501___Name {
            get {
                return ResourceManager.GetString("C79___107501___Name", resourceCulture);
            }
        }
        
        internal static string C79___107510___MainGroup {
            get {
                return ResourceManager.GetString("C79___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107510___Name {
            get {
                return ResourceManager.GetString("C79___107510___Name", resourceCulture);
            }
        }
        
        internal static string C79___107511___MainGroup {
            get {
                return ResourceManager.GetString("C79___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107511___Name {
            get {
                return ResourceManager.GetString("C79___107511___Name", resourceCulture);
            }
        }
        
        internal static string C79___107512___MainGroup {
            get {
                return ResourceManager.GetString("C79___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107512___Name {
            get {
                return ResourceManager.GetString("C79___107512___Name", resourceCulture);
            }
        }
        
        internal static string C79___107513___MainGroup {
            get {
                return ResourceManager.GetString("C79___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107513___Name {
            get {
                return ResourceManager.GetString("C79___107513___Name", resourceCulture);
            }
        }
        
        internal static string C79___107520___MainGroup {
            get {
                return ResourceManager.GetString("C79___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107520___Name {
            get {
                return ResourceManager.GetString("C79___107520___Name", resourceCulture);
            }
        }
        
        internal static string C79___107521___MainGroup {
            get {
                return ResourceManager.GetString("C79___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107521___Name {
            get {
                return ResourceManager.GetString("C79___107521___Name", resourceCulture);
            }
        }
        
        internal static string C79___107522___MainGroup {
            get {
                return ResourceManager.GetString("C79___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107522___Name {
            get {
                return ResourceManager.GetString("C79___107522___Name", resourceCulture);
            }
        }
        
        internal static string C79___107523___MainGroup {
            get {
                return ResourceManager.GetString("C79___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___107523___Name {
            get {
                return ResourceManager.GetString("C79___107523___Name", resourceCulture);
            }
        }
        
        internal static string C79___108500___MainGroup {
            get {
                return ResourceManager.GetString("C79___108500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108500___Name {
            get {
                return ResourceManager.GetString("C79___108500___Name", resourceCulture);
            }
        }
        
        internal static string C79___108500___SubGroup {
            get {
                return ResourceManager.GetString("C79___108500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108510___MainGroup {
            get {
                return ResourceManager.GetString("C79___108510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108510___Name {
            get {
                return ResourceManager.GetString("C79___108510___Name", resourceCulture);
            }
        }
        
        internal static string C79___108510___SubGroup {
            get {
                return ResourceManager.GetString("C79___108510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108520___MainGroup {
            get {
                return ResourceManager.GetString("C79___108520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108520___Name {
            get {
                return ResourceManager.GetString("C79___108520___Name", resourceCulture);
            }
        }
        
        internal static string C79___108520___SubGroup {
            get {
                return ResourceManager.GetString("C79___108520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108530___MainGroup {
            get {
                return ResourceManager.GetString("C79___108530___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108530___Name {
            get {
                return ResourceManager.GetString("C79___108530___Name", resourceCulture);
            }
        }
        
        internal static string C79___108530___SubGroup {
            get {
                return ResourceManager.GetString("C79___108530___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108570___MainGroup {
            get {
                return ResourceManager.GetString("C79___108570___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108570___Name {
            get {
                return ResourceManager.GetString("C79___108570___Name", resourceCulture);
            }
        }
        
        internal static string C79___108570___SubGroup {
            get {
                return ResourceManager.GetString("C79___108570___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108571___MainGroup {
            get {
                return ResourceManager.GetString("C79___108571___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108571___Name {
            get {
                return ResourceManager.GetString("C79___108571___Name", resourceCulture);
            }
        }
        
        internal static string C79___108571___SubGroup {
            get {
                return ResourceManager.GetString("C79___108571___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108573___MainGroup {
            get {
                return ResourceManager.GetString("C79___108573___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108573___Name {
            get {
                return ResourceManager.GetString("C79___108573___Name", resourceCulture);
            }
        }
        
        internal static string C79___108573___SubGroup {
            get {
                return ResourceManager.GetString("C79___108573___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108574___MainGroup {
            get {
                return ResourceManager.GetString("C79___108574___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108574___Name {
            get {
                return ResourceManager.GetString("C79___108574___Name", resourceCulture);
            }
        }
        
        internal static string C79___108574___SubGroup {
            get {
                return ResourceManager.GetString("C79___108574___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108575___MainGroup {
            get {
                return ResourceManager.GetString("C79___108575___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108575___Name {
            get {
                return ResourceManager.GetString("C79___108575___Name", resourceCulture);
            }
        }
        
        internal static string C79___108575___SubGroup {
            get {
                return ResourceManager.GetString("C79___108575___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108581___MainGroup {
            get {
                return ResourceManager.GetString("C79___108581___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108581___Name {
            get {
                return ResourceManager.GetString("C79___108581___Name", resourceCulture);
            }
        }
        
        internal static string C79___108581___SubGroup {
            get {
                return ResourceManager.GetString("C79___108581___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___108582___MainGroup {
            get {
                return ResourceManager.GetString("C79___108582___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___108582___Name {
            get {
                return ResourceManager.GetString("C79___108582___Name", resourceCulture);
            }
        }
        
        internal static string C79___108582___SubGroup {
            get {
                return ResourceManager.GetString("C79___108582___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C79___109000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000____0___Name {
            get {
                return ResourceManager.GetString("C79___109000____0___Name", resourceCulture);
            }
        }
        
        internal static string C79___109000____0___SubGroup {
            get {
                return ResourceManager.GetString("C79___109000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C79___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000____1___Name {
            get {
                return ResourceManager.GetString("C79___109000____1___Name", resourceCulture);
            }
        }
        
        internal static string C79___109000____1___SubGroup {
            get {
                return ResourceManager.GetString("C79___109000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000___Description {
            get {
                return ResourceManager.GetString("C79___109000___Description", resourceCulture);
            }
        }
        
        internal static string C79___109000___MainGroup {
            get {
                return ResourceManager.GetString("C79___109000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109000___Name {
            get {
                return ResourceManager.GetString("C79___109000___Name", resourceCulture);
            }
        }
        
        internal static string C79___109000___SubGroup {
            get {
                return ResourceManager.GetString("C79___109000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109001___Description {
            get {
                return ResourceManager.GetString("C79___109001___Description", resourceCulture);
            }
        }
        
        internal static string C79___109001___MainGroup {
            get {
                return ResourceManager.GetString("C79___109001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109001___Name {
            get {
                return ResourceManager.GetString("C79___109001___Name", resourceCulture);
            }
        }
        
        internal static string C79___109001___SubGroup {
            get {
                return ResourceManager.GetString("C79___109001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109002___Description {
            get {
                return ResourceManager.GetString("C79___109002___Description", resourceCulture);
            }
        }
        
        internal static string C79___109002___MainGroup {
            get {
                return ResourceManager.GetString("C79___109002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109002___Name {
            get {
                return ResourceManager.GetString("C79___109002___Name", resourceCulture);
            }
        }
        
        internal static string C79___109002___SubGroup {
            get {
                return ResourceManager.GetString("C79___109002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109003___MainGroup {
            get {
                return ResourceManager.GetString("C79___109003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109003___Name {
            get {
                return ResourceManager.GetString("C79___109003___Name", resourceCulture);
            }
        }
        
        internal static string C79___109003___SubGroup {
            get {
                return ResourceManager.GetString("C79___109003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109004___MainGroup {
            get {
                return ResourceManager.GetString("C79___109004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109004___Name {
            get {
                return ResourceManager.GetString("C79___109004___Name", resourceCulture);
            }
        }
        
        internal static string C79___109004___SubGroup {
            get {
                return ResourceManager.GetString("C79___109004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109005___MainGroup {
            get {
                return ResourceManager.GetString("C79___109005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109005___Name {
            get {
                return ResourceManager.GetString("C79___109005___Name", resourceCulture);
            }
        }
        
        internal static string C79___109005___SubGroup {
            get {
                return ResourceManager.GetString("C79___109005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109010_____1___MainGroup {
            get {
                return ResourceManager.GetString("C79___109010_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109010_____1___Name {
            get {
                return ResourceManager.GetString("C79___109010_____1___Name", resourceCulture);
            }
        }
        
        internal static string C79___109010_____1___SubGroup {
            get {
                return ResourceManager.GetString("C79___109010_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___109010___MainGroup {
            get {
                return ResourceManager.GetString("C79___109010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___109010___Name {
            get {
                return ResourceManager.GetString("C79___109010___Name", resourceCulture);
            }
        }
        
        internal static string C79___109010___SubGroup {
            get {
                return ResourceManager.GetString("C79___109010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___190000___MainGroup {
            get {
                return ResourceManager.GetString("C79___190000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___190000___Name {
            get {
                return ResourceManager.GetString("C79___190000___Name", resourceCulture);
            }
        }
        
        internal static string C79___190000___SubGroup {
            get {
                return ResourceManager.GetString("C79___190000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___190001___MainGroup {
            get {
                return ResourceManager.GetString("C79___190001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___190001___Name {
            get {
                return ResourceManager.GetString("C79___190001___Name", resourceCulture);
            }
        }
        
        internal static string C79___190001___SubGroup {
            get {
                return ResourceManager.GetString("C79___190001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C79___190002___MainGroup {
            get {
                return ResourceManager.GetString("C79___190002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C79___190002___Name {
            get {
                return ResourceManager.GetString("C79___190002___Name", resourceCulture);
            }
        }
        
        internal static string C79___190002___SubGroup {
            get {
                return ResourceManager.GetString("C79___190002___SubGroup", resourceCulture);
            }
        }
    }
}
