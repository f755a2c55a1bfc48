namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C56___102812___Name {
            get {
                return ResourceManager.GetString("C56___102812___Name", resourceCulture);
            }
        }
        
        internal static string C56___102812___SubGroup {
            get {
                return ResourceManager.GetString("C56___102812___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102813___MainGroup {
            get {
                return ResourceManager.GetString("C56___102813___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102813___Name {
            get {
                return ResourceManager.GetString("C56___102813___Name", resourceCulture);
            }
        }
        
        internal static string C56___102813___SubGroup {
            get {
                return ResourceManager.GetString("C56___102813___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102814___MainGroup {
            get {
                return ResourceManager.GetString("C56___102814___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102814___Name {
            get {
                return ResourceManager.GetString("C56___102814___Name", resourceCulture);
            }
        }
        
        internal static string C56___102814___SubGroup {
            get {
                return ResourceManager.GetString("C56___102814___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102815___MainGroup {
            get {
                return ResourceManager.GetString("C56___102815___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102815___Name {
            get {
                return ResourceManager.GetString("C56___102815___Name", resourceCulture);
            }
        }
        
        internal static string C56___102815___SubGroup {
            get {
                return ResourceManager.GetString("C56___102815___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102816___MainGroup {
            get {
                return ResourceManager.GetString("C56___102816___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102816___Name {
            get {
                return ResourceManager.GetString("C56___102816___Name", resourceCulture);
            }
        }
        
        internal static string C56___102816___SubGroup {
            get {
                return ResourceManager.GetString("C56___102816___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102817___MainGroup {
            get {
                return ResourceManager.GetString("C56___102817___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102817___Name {
            get {
                return ResourceManager.GetString("C56___102817___Name", resourceCulture);
            }
        }
        
        internal static string C56___102817___SubGroup {
            get {
                return ResourceManager.GetString("C56___102817___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102818___MainGroup {
            get {
                return ResourceManager.GetString("C56___102818___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102818___Name {
            get {
                return ResourceManager.GetString("C56___102818___Name", resourceCulture);
            }
        }
        
        internal static string C56___102818___SubGroup {
            get {
                return ResourceManager.GetString("C56___102818___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102819___MainGroup {
            get {
                return ResourceManager.GetString("C56___102819___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102819___Name {
            get {
                return ResourceManager.GetString("C56___102819___Name", resourceCulture);
            }
        }
        
        internal static string C56___102819___SubGroup {
            get {
                return ResourceManager.GetString("C56___102819___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102820___MainGroup {
            get {
                return ResourceManager.GetString("C56___102820___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102820___Name {
            get {
                return ResourceManager.GetString("C56___102820___Name", resourceCulture);
            }
        }
        
        internal static string C56___102820___SubGroup {
            get {
                return ResourceManager.GetString("C56___102820___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102911___MainGroup {
            get {
                return ResourceManager.GetString("C56___102911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102911___Name {
            get {
                return ResourceManager.GetString("C56___102911___Name", resourceCulture);
            }
        }
        
        internal static string C56___102911___SubGroup {
            get {
                return ResourceManager.GetString("C56___102911___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102912___MainGroup {
            get {
                return ResourceManager.GetString("C56___102912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102912___Name {
            get {
                return ResourceManager.GetString("C56___102912___Name", resourceCulture);
            }
        }
        
        internal static string C56___102912___SubGroup {
            get {
                return ResourceManager.GetString("C56___102912___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102913___MainGroup {
            get {
                return ResourceManager.GetString("C56___102913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102913___Name {
            get {
                return ResourceManager.GetString("C56___102913___Name", resourceCulture);
            }
        }
        
        internal static string C56___102913___SubGroup {
            get {
                return ResourceManager.GetString("C56___102913___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102914___MainGroup {
            get {
                return ResourceManager.GetString("C56___102914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102914___Name {
            get {
                return ResourceManager.GetString("C56___102914___Name", resourceCulture);
            }
        }
        
        internal static string C56___102914___SubGroup {
            get {
                return ResourceManager.GetString("C56___102914___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102915___MainGroup {
            get {
                return ResourceManager.GetString("C56___102915___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102915___Name {
            get {
                return ResourceManager.GetString("C56___102915___Name", resourceCulture);
            }
        }
        
        internal static string C56___102915___SubGroup {
            get {
                return ResourceManager.GetString("C56___102915___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102916___MainGroup {
            get {
                return ResourceManager.GetString("C56___102916___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102916___Name {
            get {
                return ResourceManager.GetString("C56___102916___Name", resourceCulture);
            }
        }
        
        internal static string C56___102916___SubGroup {
            get {
                return ResourceManager.GetString("C56___102916___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102917___MainGroup {
            get {
                return ResourceManager.GetString("C56___102917___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102917___Name {
            get {
                return ResourceManager.GetString("C56___102917___Name", resourceCulture);
            }
        }
        
        internal static string C56___102917___SubGroup {
            get {
                return ResourceManager.GetString("C56___102917___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102921___MainGroup {
            get {
                return ResourceManager.GetString("C56___102921___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102921___Name {
            get {
                return ResourceManager.GetString("C56___102921___Name", resourceCulture);
            }
        }
        
        internal static string C56___102921___SubGroup {
            get {
                return ResourceManager.GetString("C56___102921___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102922___MainGroup {
            get {
                return ResourceManager.GetString("C56___102922___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102922___Name {
            get {
                return ResourceManager.GetString("C56___102922___Name", resourceCulture);
            }
        }
        
        internal static string C56___102922___SubGroup {
            get {
                return ResourceManager.GetString("C56___102922___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102923___MainGroup {
            get {
                return ResourceManager.GetString("C56___102923___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102923___Name {
            get {
                return ResourceManager.GetString("C56___102923___Name", resourceCulture);
            }
        }
        
        internal static string C56___102923___SubGroup {
            get {
                return ResourceManager.GetString("C56___102923___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102924___MainGroup {
            get {
                return ResourceManager.GetString("C56___102924___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102924___Name {
            get {
                return ResourceManager.GetString("C56___102924___Name", resourceCulture);
            }
        }
        
        internal static string C56___102924___SubGroup {
            get {
                return ResourceManager.GetString("C56___102924___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102925___MainGroup {
            get {
                return ResourceManager.GetString("C56___102925___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102925___Name {
            get {
                return ResourceManager.GetString("C56___102925___Name", resourceCulture);
            }
        }
        
        internal static string C56___102925___SubGroup {
            get {
                return ResourceManager.GetString("C56___102925___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102926___MainGroup {
            get {
                return ResourceManager.GetString("C56___102926___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102926___Name {
            get {
                return ResourceManager.GetString("C56___102926___Name", resourceCulture);
            }
        }
        
        internal static string C56___102926___SubGroup {
            get {
                return ResourceManager.GetString("C56___102926___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102927___MainGroup {
            get {
                return ResourceManager.GetString("C56___102927___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102927___Name {
            get {
                return ResourceManager.GetString("C56___102927___Name", resourceCulture);
            }
        }
        
        internal static string C56___102927___SubGroup {
            get {
                return ResourceManager.GetString("C56___102927___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___102928___MainGroup {
            get {
                return ResourceManager.GetString("C56___102928___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___102928___Name {
            get {
                return ResourceManager.GetString("C56___102928___Name", resourceCulture);
            }
        }
        
        internal static string C56___102928___SubGroup {
            get {
                return ResourceManager.GetString("C56___102928___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___104250___MainGroup {
            get {
                return ResourceManager.GetString("C56___104250___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___104250___Name {
            get {
                return ResourceManager.GetString("C56___104250___Name", resourceCulture);
            }
        }
        
        internal static string C56___104250___SubGroup {
            get {
                return ResourceManager.GetString("C56___104250___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___104531___MainGroup {
            get {
                return ResourceManager.GetString("C56___104531___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___104531___Name {
            get {
                return ResourceManager.GetString("C56___104531___Name", resourceCulture);
            }
        }
        
        internal static string C56___104531___SubGroup {
            get {
                return ResourceManager.GetString("C56___104531___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___104532___MainGroup {
            get {
                return ResourceManager.GetString("C56___104532___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___104532___Name {
            get {
                return ResourceManager.GetString("C56___104532___Name", resourceCulture);
            }
        }
        
        internal static string C56___104532___SubGroup {
            get {
                return ResourceManager.GetString("C56___104532___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___105533___MainGroup {
            get {
                return ResourceManager.GetString("C56___105533___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___105533___Name {
            get {
                return ResourceManager.GetString("C56___105533___Name", resourceCulture);
            }
        }
        
        internal static string C56___105533___SubGroup {
            get {
                return ResourceManager.GetString("C56___105533___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000____0___MainGroup {
            get {
                return ResourceManager.GetString("C56___107000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000____0___Name {
            get {
                return ResourceManager.GetString("C56___107000____0___Name", resourceCulture);
            }
        }
        
        internal static string C56___107000____0___SubGroup {
            get {
                return ResourceManager.GetString("C56___107000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___107000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000____1___Name {
            get {
                return ResourceManager.GetString("C56___107000____1___Name", resourceCulture);
            }
        }
        
        internal static string C56___107000____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___107000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000___Description {
            get {
                return ResourceManager.GetString("C56___107000___Description", resourceCulture);
            }
        }
        
        internal static string C56___107000___MainGroup {
            get {
                return ResourceManager.GetString("C56___107000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107000___Name {
            get {
                return ResourceManager.GetString("C56___107000___Name", resourceCulture);
            }
        }
        
        internal static string C56___107000___SubGroup {
            get {
                return ResourceManager.GetString("C56___107000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107001___Description {
            get {
                return ResourceManager.GetString("C56___107001___Description", resourceCulture);
            }
        }
        
        internal static string C56___107001___MainGroup {
            get {
                return ResourceManager.GetString("C56___107001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107001___Name {
            get {
                return ResourceManager.GetString("C56___107001___Name", resourceCulture);
            }
        }
        
        internal static string C56___107001___SubGroup {
            get {
                return ResourceManager.GetString("C56___107001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107002___Description {
            get {
                return ResourceManager.GetString("C56___107002___Description", resourceCulture);
            }
        }
        
        internal static string C56___107002___MainGroup {
            get {
                return ResourceManager.GetString("C56___107002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107002___Name {
            get {
                return ResourceManager.GetString("C56___107002___Name", resourceCulture);
            }
        }
        
        internal static string C56___107002___SubGroup {
            get {
                return ResourceManager.GetString("C56___107002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107003___MainGroup {
            get {
                return ResourceManager.GetString("C56___107003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107003___Name {
            get {
                return ResourceManager.GetString("C56___107003___Name", resourceCulture);
            }
        }
        
        internal static string C56___107003___SubGroup {
            get {
                return ResourceManager.GetString("C56___107003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107004___MainGroup {
            get {
                return ResourceManager.GetString("C56___107004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107004___Name {
            get {
                return ResourceManager.GetString("C56___107004___Name", resourceCulture);
            }
        }
        
        internal static string C56___107004___SubGroup {
            get {
                return ResourceManager.GetString("C56___107004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107005___MainGroup {
            get {
                return ResourceManager.GetString("C56___107005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107005___Name {
            get {
                return ResourceManager.GetString("C56___107005___Name", resourceCulture);
            }
        }
        
        internal static string C56___107005___SubGroup {
            get {
                return ResourceManager.GetString("C56___107005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___107501_____30___MainGroup {
            get {
                return ResourceManager.GetString("C56___107501_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107501_____30___Name {
            get {
                return ResourceManager.GetString("C56___107501_____30___Name", resourceCulture);
            }
        }
        
        internal static string C56___107501_____99___MainGroup {
            get {
                return ResourceManager.GetString("C56___107501_____99___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107501_____99___Name {
            get {
                return ResourceManager.GetString("C56___107501_____99___Name", resourceCulture);
            }
        }
        
        internal static string C56___107501___MainGroup {
            get {
                return ResourceManager.GetString("C56___107501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107501___Name {
            get {
                return ResourceManager.GetString("C56___107501___Name", resourceCulture);
            }
        }
        
        internal static string C56___107510___MainGroup {
            get {
                return ResourceManager.GetString("C56___107510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107510___Name {
            get {
                return ResourceManager.GetString("C56___107510___Name", resourceCulture);
            }
        }
        
        internal static string C56___107511___MainGroup {
            get {
                return ResourceManager.GetString("C56___107511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107511___Name {
            get {
                return ResourceManager.GetString("C56___107511___Name", resourceCulture);
            }
        }
        
        internal static string C56___107512___MainGroup {
            get {
                return ResourceManager.GetString("C56___107512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107512___Name {
            get {
                return ResourceManager.GetString("C56___107512___Name", resourceCulture);
            }
        }
        
        internal static string C56___107513___MainGroup {
            get {
                return ResourceManager.GetString("C56___107513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107513___Name {
            get {
                return ResourceManager.GetString("C56___107513___Name", resourceCulture);
            }
        }
        
        internal static string C56___107520___MainGroup {
            get {
                return ResourceManager.GetString("C56___107520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107520___Name {
            get {
                return ResourceManager.GetString("C56___107520___Name", resourceCulture);
            }
        }
        
        internal static string C56___107521___MainGroup {
            get {
                return ResourceManager.GetString("C56___107521___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107521___Name {
            get {
                return ResourceManager.GetString("C56___107521___Name", resourceCulture);
            }
        }
        
        internal static string C56___107522___MainGroup {
            get {
                return ResourceManager.GetString("C56___107522___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107522___Name {
            get {
                return ResourceManager.GetString("C56___107522___Name", resourceCulture);
            }
        }
        
        internal static string C56___107523___MainGroup {
            get {
                return ResourceManager.GetString("C56___107523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___107523___Name {
            get {
                return ResourceManager.GetString("C56___107523___Name", resourceCulture);
            }
        }
        
        internal static string C56___108500___MainGroup {
            get {
                return ResourceManager.GetString("C56___108500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108500___Name {
            get {
                return ResourceManager.GetString("C56___108500___Name", resourceCulture);
            }
        }
        
        internal static string C56___108500___SubGroup {
            get {
                return ResourceManager.GetString("C56___108500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108510___MainGroup {
            get {
                return ResourceManager.GetString("C56___108510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108510___Name {
            get {
                return ResourceManager.GetString("C56___108510___Name", resourceCulture);
            }
        }
        
        internal static string C56___108510___SubGroup {
            get {
                return ResourceManager.GetString("C56___108510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108520___MainGroup {
            get {
                return ResourceManager.GetString("C56___108520___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108520___Name {
            get {
                return ResourceManager.GetString("C56___108520___Name", resourceCulture);
            }
        }
        
        internal static string C56___108520___SubGroup {
            get {
                return ResourceManager.GetString("C56___108520___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108530___MainGroup {
            get {
                return ResourceManager.GetString("C56___108530___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108530___Name {
            get {
                return ResourceManager.GetString("C56___108530___Name", resourceCulture);
            }
        }
        
        internal static string C56___108530___SubGroup {
            get {
                return ResourceManager.GetString("C56___108530___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108570___MainGroup {
            get {
                return ResourceManager.GetString("C56___108570___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108570___Name {
            get {
                return ResourceManager.GetString("C56___108570___Name", resourceCulture);
            }
        }
        
        internal static string C56___108570___SubGroup {
            get {
                return ResourceManager.GetString("C56___108570___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108571___MainGroup {
            get {
                return ResourceManager.GetString("C56___108571___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108571___Name {
            get {
                return ResourceManager.GetString("C56___108571___Name", resourceCulture);
            }
        }
        
        internal static string C56___108571___SubGroup {
            get {
                return ResourceManager.GetString("C56___108571___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108573___MainGroup {
            get {
                return ResourceManager.GetString("C56___108573___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108573___Name {
            get {
                return ResourceManager.GetString("C56___108573___Name", resourceCulture);
            }
        }
        
        internal static string C56___108573___SubGroup {
            get {
                return ResourceManager.GetString("C56___108573___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108574___MainGroup {
            get {
                return ResourceManager.GetString("C56___108574___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108574___Name {
            get {
                return ResourceManager.GetString("C56___108574___Name", resourceCulture);
            }
        }
        
        internal static string C56___108574___SubGroup {
            get {
                return ResourceManager.GetString("C56___108574___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108575___MainGroup {
            get {
                return ResourceManager.GetString("C56___108575___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108575___Name {
            get {
                return ResourceManager.GetString("C56___108575___Name", resourceCulture);
            }
        }
        
        internal static string C56___108575___SubGroup {
            get {
                return ResourceManager.GetString("C56___108575___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108581___MainGroup {
            get {
                return ResourceManager.GetString("C56___108581___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108581___Name {
            get {
                return ResourceManager.GetString("C56___108581___Name", resourceCulture);
            }
        }
        
        internal static string C56___108581___SubGroup {
            get {
                return ResourceManager.GetString("C56___108581___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___108582___MainGroup {
            get {
                return ResourceManager.GetString("C56___108582___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___108582___Name {
            get {
                return ResourceManager.GetString("C56___108582___Name", resourceCulture);
            }
        }
        
        internal static string C56___108582___SubGroup {
            get {
                return ResourceManager.GetString("C56___108582___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C56___109000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000____0___Name {
            get {
                return ResourceManager.GetString("C56___109000____0___Name", resourceCulture);
            }
        }
        
        internal static string C56___109000____0___SubGroup {
            get {
                return ResourceManager.GetString("C56___109000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000____1___Name {
            get {
                return ResourceManager.GetString("C56___109000____1___Name", resourceCulture);
            }
        }
        
        internal static string C56___109000____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___109000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000___Description {
            get {
                return ResourceManager.GetString("C56___109000___Description", resourceCulture);
            }
        }
        
        internal static string C56___109000___MainGroup {
            get {
                return ResourceManager.GetString("C56___109000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109000___Name {
            get {
                return ResourceManager.GetString("C56___109000___Name", resourceCulture);
            }
        }
        
        internal static string C56___109000___SubGroup {
            get {
                return ResourceManager.GetString("C56___109000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109001___Description {
            get {
                return ResourceManager.GetString("C56___109001___Description", resourceCulture);
            }
        }
        
        internal static string C56___109001___MainGroup {
            get {
                return ResourceManager.GetString("C56___109001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109001___Name {
            get {
                return ResourceManager.GetString("C56___109001___Name", resourceCulture);
            }
        }
        
        internal static string C56___109001___SubGroup {
            get {
                return ResourceManager.GetString("C56___109001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109002___Description {
            get {
                return ResourceManager.GetString("C56___109002___Description", resourceCulture);
            }
        }
        
        internal static string C56___109002___MainGroup {
            get {
                return ResourceManager.GetString("C56___109002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109002___Name {
            get {
                return ResourceManager.GetString("C56___109002___Name", resourceCulture);
            }
        }
        
        internal static string C56___109002___SubGroup {
            get {
                return ResourceManager.GetString("C56___109002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109003___MainGroup {
            get {
                return ResourceManager.GetString("C56___109003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109003___Name {
            get {
                return ResourceManager.GetString("C56___109003___Name", resourceCulture);
            }
        }
        
        internal static string C56___109003___SubGroup {
            get {
                return ResourceManager.GetString("C56___109003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109004___MainGroup {
            get {
                return ResourceManager.GetString("C56___109004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109004___Name {
            get {
                return ResourceManager.GetString("C56___109004___Name", resourceCulture);
            }
        }
        
        internal static string C56___109004___SubGroup {
            get {
                return ResourceManager.GetString("C56___109004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109005___MainGroup {
            get {
                return ResourceManager.GetString("C56___109005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109005___Name {
            get {
                return ResourceManager.GetString("C56___109005___Name", resourceCulture);
            }
        }
        
        internal static string C56___109005___SubGroup {
            get {
                return ResourceManager.GetString("C56___109005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109010_____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___109010_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109010_____1___Name {
            get {
                return ResourceManager.GetString("C56___109010_____1___Name", resourceCulture);
            }
        }
        
        internal static string C56___109010_____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___109010_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___109010___MainGroup {
            get {
                return ResourceManager.GetString("C56___109010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___109010___Name {
            get {
                return ResourceManager.GetString("C56___109010___Name", resourceCulture);
            }
        }
        
        internal static string C56___109010___SubGroup {
            get {
                return ResourceManager.GetString("C56___109010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111000___MainGroup {
            get {
                return ResourceManager.GetString("C56___111000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111000___Name {
            get {
                return ResourceManager.GetString("C56___111000___Name", resourceCulture);
            }
        }
        
        internal static string C56___111000___SubGroup {
            get {
                return ResourceManager.GetString("C56___111000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111006___MainGroup {
            get {
                return ResourceManager.GetString("C56___111006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111006___Name {
            get {
                return ResourceManager.GetString("C56___111006___Name", resourceCulture);
            }
        }
        
        internal static string C56___111006___SubGroup {
            get {
                return ResourceManager.GetString("C56___111006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111007___MainGroup {
            get {
                return ResourceManager.GetString("C56___111007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111007___Name {
            get {
                return ResourceManager.GetString("C56___111007___Name", resourceCulture);
            }
        }
        
        internal static string C56___111007___SubGroup {
            get {
                return ResourceManager.GetString("C56___111007___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111008___MainGroup {
            get {
                return ResourceManager.GetString("C56___111008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111008___Name {
            get {
                return ResourceManager.GetString("C56___111008___Name", resourceCulture);
            }
        }
        
        internal static string C56___111008___SubGroup {
            get {
                return ResourceManager.GetString("C56___111008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111009___MainGroup {
            get {
                return ResourceManager.GetString("C56___111009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111009___Name {
            get {
                return ResourceManager.GetString("C56___111009___Name", resourceCulture);
            }
        }
        
        internal static string C56___111009___SubGroup {
            get {
                return ResourceManager.GetString("C56___111009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___111010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010____1___Name {
            get {
                return ResourceManager.GetString("C56___111010____1___Name", resourceCulture);
            }
        }
        
        internal static string C56___111010____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___111010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___111010____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010____6___Name {
            get {
                return ResourceManager.GetString("C56___111010____6___Name", resourceCulture);
            }
        }
        
        internal static string C56___111010____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___111010____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010___MainGroup {
            get {
                return ResourceManager.GetString("C56___111010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C56___111010___Name {
            get {
                return ResourceManager.GetString("C56___111010___Name", resourceCulture);
            }
        }
    }
}
