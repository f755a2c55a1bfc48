namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C28___600294___SubGroup {
            get {
                return ResourceManager.GetString("C28___600294___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600295___MainGroup {
            get {
                return ResourceManager.GetString("C28___600295___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600295___Name {
            get {
                return ResourceManager.GetString("C28___600295___Name", resourceCulture);
            }
        }
        
        internal static string C28___600295___SubGroup {
            get {
                return ResourceManager.GetString("C28___600295___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600296___MainGroup {
            get {
                return ResourceManager.GetString("C28___600296___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600296___Name {
            get {
                return ResourceManager.GetString("C28___600296___Name", resourceCulture);
            }
        }
        
        internal static string C28___600296___SubGroup {
            get {
                return ResourceManager.GetString("C28___600296___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600297___MainGroup {
            get {
                return ResourceManager.GetString("C28___600297___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600297___Name {
            get {
                return ResourceManager.GetString("C28___600297___Name", resourceCulture);
            }
        }
        
        internal static string C28___600297___SubGroup {
            get {
                return ResourceManager.GetString("C28___600297___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600310___MainGroup {
            get {
                return ResourceManager.GetString("C28___600310___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600310___Name {
            get {
                return ResourceManager.GetString("C28___600310___Name", resourceCulture);
            }
        }
        
        internal static string C28___600310___SubGroup {
            get {
                return ResourceManager.GetString("C28___600310___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600311___MainGroup {
            get {
                return ResourceManager.GetString("C28___600311___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600311___Name {
            get {
                return ResourceManager.GetString("C28___600311___Name", resourceCulture);
            }
        }
        
        internal static string C28___600311___SubGroup {
            get {
                return ResourceManager.GetString("C28___600311___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600312___MainGroup {
            get {
                return ResourceManager.GetString("C28___600312___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600312___Name {
            get {
                return ResourceManager.GetString("C28___600312___Name", resourceCulture);
            }
        }
        
        internal static string C28___600312___SubGroup {
            get {
                return ResourceManager.GetString("C28___600312___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600313___MainGroup {
            get {
                return ResourceManager.GetString("C28___600313___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600313___Name {
            get {
                return ResourceManager.GetString("C28___600313___Name", resourceCulture);
            }
        }
        
        internal static string C28___600313___SubGroup {
            get {
                return ResourceManager.GetString("C28___600313___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600314___MainGroup {
            get {
                return ResourceManager.GetString("C28___600314___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600314___Name {
            get {
                return ResourceManager.GetString("C28___600314___Name", resourceCulture);
            }
        }
        
        internal static string C28___600314___SubGroup {
            get {
                return ResourceManager.GetString("C28___600314___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600315___MainGroup {
            get {
                return ResourceManager.GetString("C28___600315___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600315___Name {
            get {
                return ResourceManager.GetString("C28___600315___Name", resourceCulture);
            }
        }
        
        internal static string C28___600315___SubGroup {
            get {
                return ResourceManager.GetString("C28___600315___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600316___MainGroup {
            get {
                return ResourceManager.GetString("C28___600316___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600316___Name {
            get {
                return ResourceManager.GetString("C28___600316___Name", resourceCulture);
            }
        }
        
        internal static string C28___600316___SubGroup {
            get {
                return ResourceManager.GetString("C28___600316___SubGroup", resourceCulture);
            }
        }
        
        internal static string C28___600317___MainGroup {
            get {
                return ResourceManager.GetString("C28___600317___MainGroup", resourceCulture);
            }
        }
        
        internal static string C28___600317___Name {
            get {
                return ResourceManager.GetString("C28___600317___Name", resourceCulture);
            }
        }
        
        internal static string C28___600317___SubGroup {
            get {
                return ResourceManager.GetString("C28___600317___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100000000______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000______1___Name {
            get {
                return ResourceManager.GetString("C29___100000000______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100000000______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100000000______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100000000____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000____15______1___Name {
            get {
                return ResourceManager.GetString("C29___100000000____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100000000____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100000000____15______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C29___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000____15___Name {
            get {
                return ResourceManager.GetString("C29___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C29___100000000___MainGroup {
            get {
                return ResourceManager.GetString("C29___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100000000___Name {
            get {
                return ResourceManager.GetString("C29___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002000___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002000___Name {
            get {
                return ResourceManager.GetString("C29___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008______1___Name {
            get {
                return ResourceManager.GetString("C29___100002008______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100002008______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____16______1___Name {
            get {
                return ResourceManager.GetString("C29___100002008____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100002008____16______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____16___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____16___Name {
            get {
                return ResourceManager.GetString("C29___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____3______1___Name {
            get {
                return ResourceManager.GetString("C29___100002008____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100002008____3______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008____3___Name {
            get {
                return ResourceManager.GetString("C29___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002008___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002008___Name {
            get {
                return ResourceManager.GetString("C29___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002011______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002011______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002011______1___Name {
            get {
                return ResourceManager.GetString("C29___100002011______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002011______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100002011______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002011___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002011___Name {
            get {
                return ResourceManager.GetString("C29___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002013___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002013___Name {
            get {
                return ResourceManager.GetString("C29___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002015___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002015___Name {
            get {
                return ResourceManager.GetString("C29___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002016___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002016___Name {
            get {
                return ResourceManager.GetString("C29___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002023___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002023___Name {
            get {
                return ResourceManager.GetString("C29___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002034___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002034___Name {
            get {
                return ResourceManager.GetString("C29___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002072___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002072___Name {
            get {
                return ResourceManager.GetString("C29___100002072___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002111______1___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002111______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002111______1___Name {
            get {
                return ResourceManager.GetString("C29___100002111______1___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002111______1___SubGroup {
            get {
                return ResourceManager.GetString("C29___100002111______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002111___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002111___Name {
            get {
                return ResourceManager.GetString("C29___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C29___100002764___MainGroup {
            get {
                return ResourceManager.GetString("C29___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100002764___Name {
            get {
                return ResourceManager.GetString("C29___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C29___100500___Description {
            get {
                return ResourceManager.GetString("C29___100500___Description", resourceCulture);
            }
        }
        
        internal static string C29___100500___MainGroup {
            get {
                return ResourceManager.GetString("C29___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100500___Name {
            get {
                return ResourceManager.GetString("C29___100500___Name", resourceCulture);
            }
        }
        
        internal static string C29___100501___Description {
            get {
                return ResourceManager.GetString("C29___100501___Description", resourceCulture);
            }
        }
        
        internal static string C29___100501___MainGroup {
            get {
                return ResourceManager.GetString("C29___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100501___Name {
            get {
                return ResourceManager.GetString("C29___100501___Name", resourceCulture);
            }
        }
        
        internal static string C29___100600___MainGroup {
            get {
                return ResourceManager.GetString("C29___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100600___Name {
            get {
                return ResourceManager.GetString("C29___100600___Name", resourceCulture);
            }
        }
        
        internal static string C29___100600___SubGroup {
            get {
                return ResourceManager.GetString("C29___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100601___MainGroup {
            get {
                return ResourceManager.GetString("C29___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100601___Name {
            get {
                return ResourceManager.GetString("C29___100601___Name", resourceCulture);
            }
        }
        
        internal static string C29___100601___SubGroup {
            get {
                return ResourceManager.GetString("C29___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100602___MainGroup {
            get {
                return ResourceManager.GetString("C29___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100602___Name {
            get {
                return ResourceManager.GetString("C29___100602___Name", resourceCulture);
            }
        }
        
        internal static string C29___100602___SubGroup {
            get {
                return ResourceManager.GetString("C29___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100613___MainGroup {
            get {
                return ResourceManager.GetString("C29___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100613___Name {
            get {
                return ResourceManager.GetString("C29___100613___Name", resourceCulture);
            }
        }
        
        internal static string C29___100613___SubGroup {
            get {
                return ResourceManager.GetString("C29___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100614___MainGroup {
            get {
                return ResourceManager.GetString("C29___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100614___Name {
            get {
                return ResourceManager.GetString("C29___100614___Name", resourceCulture);
            }
        }
        
        internal static string C29___100614___SubGroup {
            get {
                return ResourceManager.GetString("C29___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100700___MainGroup {
            get {
                return ResourceManager.GetString("C29___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100700___Name {
            get {
                return ResourceManager.GetString("C29___100700___Name", resourceCulture);
            }
        }
        
        internal static string C29___100700___SubGroup {
            get {
                return ResourceManager.GetString("C29___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100701___MainGroup {
            get {
                return ResourceManager.GetString("C29___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100701___Name {
            get {
                return ResourceManager.GetString("C29___100701___Name", resourceCulture);
            }
        }
        
        internal static string C29___100701___SubGroup {
            get {
                return ResourceManager.GetString("C29___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100708___MainGroup {
            get {
                return ResourceManager.GetString("C29___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100708___Name {
            get {
                return ResourceManager.GetString("C29___100708___Name", resourceCulture);
            }
        }
        
        internal static string C29___100708___SubGroup {
            get {
                return ResourceManager.GetString("C29___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100709___MainGroup {
            get {
                return ResourceManager.GetString("C29___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100709___Name {
            get {
                return ResourceManager.GetString("C29___100709___Name", resourceCulture);
            }
        }
        
        internal static string C29___100709___SubGroup {
            get {
                return ResourceManager.GetString("C29___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100710___MainGroup {
            get {
                return ResourceManager.GetString("C29___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100710___Name {
            get {
                return ResourceManager.GetString("C29___100710___Name", resourceCulture);
            }
        }
        
        internal static string C29___100710___SubGroup {
            get {
                return ResourceManager.GetString("C29___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100711___MainGroup {
            get {
                return ResourceManager.GetString("C29___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100711___Name {
            get {
                return ResourceManager.GetString("C29___100711___Name", resourceCulture);
            }
        }
        
        internal static string C29___100711___SubGroup {
            get {
                return ResourceManager.GetString("C29___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100712___MainGroup {
            get {
                return ResourceManager.GetString("C29___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100712___Name {
            get {
                return ResourceManager.GetString("C29___100712___Name", resourceCulture);
            }
        }
        
        internal static string C29___100712___SubGroup {
            get {
                return ResourceManager.GetString("C29___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100800___MainGroup {
            get {
                return ResourceManager.GetString("C29___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100800___Name {
            get {
                return ResourceManager.GetString("C29___100800___Name", resourceCulture);
            }
        }
        
        internal static string C29___100800___SubGroup {
            get {
                return ResourceManager.GetString("C29___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100801___Description {
            get {
                return ResourceManager.GetString("C29___100801___Description", resourceCulture);
            }
        }
        
        internal static string C29___100801___MainGroup {
            get {
                return ResourceManager.GetString("C29___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100801___Name {
            get {
                return ResourceManager.GetString("C29___100801___Name", resourceCulture);
            }
        }
        
        internal static string C29___100801___SubGroup {
            get {
                return ResourceManager.GetString("C29___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100802___MainGroup {
            get {
                return ResourceManager.GetString("C29___100802___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100802___Name {
            get {
                return ResourceManager.GetString("C29___100802___Name", resourceCulture);
            }
        }
        
        internal static string C29___100802___SubGroup {
            get {
                return ResourceManager.GetString("C29___100802___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___100807___MainGroup {
            get {
                return ResourceManager.GetString("C29___100807___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___100807___Name {
            get {
                return ResourceManager.GetString("C29___100807___Name", resourceCulture);
            }
        }
        
        internal static string C29___100807___SubGroup {
            get {
                return ResourceManager.GetString("C29___100807___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101100___MainGroup {
            get {
                return ResourceManager.GetString("C29___101100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101100___Name {
            get {
                return ResourceManager.GetString("C29___101100___Name", resourceCulture);
            }
        }
        
        internal static string C29___101100___SubGroup {
            get {
                return ResourceManager.GetString("C29___101100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101101___MainGroup {
            get {
                return ResourceManager.GetString("C29___101101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101101___Name {
            get {
                return ResourceManager.GetString("C29___101101___Name", resourceCulture);
            }
        }
        
        internal static string C29___101101___SubGroup {
            get {
                return ResourceManager.GetString("C29___101101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101102___MainGroup {
            get {
                return ResourceManager.GetString("C29___101102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101102___Name {
            get {
                return ResourceManager.GetString("C29___101102___Name", resourceCulture);
            }
        }
        
        internal static string C29___101102___SubGroup {
            get {
                return ResourceManager.GetString("C29___101102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101103___MainGroup {
            get {
                return ResourceManager.GetString("C29___101103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101103___Name {
            get {
                return ResourceManager.GetString("C29___101103___Name", resourceCulture);
            }
        }
        
        internal static string C29___101103___SubGroup {
            get {
                return ResourceManager.GetString("C29___101103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101132___MainGroup {
            get {
                return ResourceManager.GetString("C29___101132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101132___Name {
            get {
                return ResourceManager.GetString("C29___101132___Name", resourceCulture);
            }
        }
        
        internal static string C29___101132___SubGroup {
            get {
                return ResourceManager.GetString("C29___101132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101133___MainGroup {
            get {
                return ResourceManager.GetString("C29___101133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101133___Name {
            get {
                return ResourceManager.GetString("C29___101133___Name", resourceCulture);
            }
        }
        
        internal static string C29___101133___SubGroup {
            get {
                return ResourceManager.GetString("C29___101133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101164___MainGroup {
            get {
                return ResourceManager.GetString("C29___101164___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101164___Name {
            get {
                return ResourceManager.GetString("C29___101164___Name", resourceCulture);
            }
        }
        
        internal static string C29___101164___SubGroup {
            get {
                return ResourceManager.GetString("C29___101164___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101165___MainGroup {
            get {
                return ResourceManager.GetString("C29___101165___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101165___Name {
            get {
                return ResourceManager.GetString("C29___101165___Name", resourceCulture);
            }
        }
        
        internal static string C29___101165___SubGroup {
            get {
                return ResourceManager.GetString("C29___101165___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101200___MainGroup {
            get {
                return ResourceManager.GetString("C29___101200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101200___Name {
            get {
                return ResourceManager.GetString("C29___101200___Name", resourceCulture);
            }
        }
        
        internal static string C29___101200___SubGroup {
            get {
                return ResourceManager.GetString("C29___101200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101201___MainGroup {
            get {
                return ResourceManager.GetString("C29___101201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101201___Name {
            get {
                return ResourceManager.GetString("C29___101201___Name", resourceCulture);
            }
        }
        
        internal static string C29___101201___SubGroup {
            get {
                return ResourceManager.GetString("C29___101201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101202___MainGroup {
            get {
                return ResourceManager.GetString("C29___101202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101202___Name {
            get {
                return ResourceManager.GetString("C29___101202___Name", resourceCulture);
            }
        }
        
        internal static string C29___101202___SubGroup {
            get {
                return ResourceManager.GetString("C29___101202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101203___MainGroup {
            get {
                return ResourceManager.GetString("C29___101203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101203___Name {
            get {
                return ResourceManager.GetString("C29___101203___Name", resourceCulture);
            }
        }
        
        internal static string C29___101203___SubGroup {
            get {
                return ResourceManager.GetString("C29___101203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101232___MainGroup {
            get {
                return ResourceManager.GetString("C29___101232___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101232___Name {
            get {
                return ResourceManager.GetString("C29___101232___Name", resourceCulture);
            }
        }
        
        internal static string C29___101232___SubGroup {
            get {
                return ResourceManager.GetString("C29___101232___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101233___MainGroup {
            get {
                return ResourceManager.GetString("C29___101233___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101233___Name {
            get {
                return ResourceManager.GetString("C29___101233___Name", resourceCulture);
            }
        }
        
        internal static string C29___101233___SubGroup {
            get {
                return ResourceManager.GetString("C29___101233___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101264___MainGroup {
            get {
                return ResourceManager.GetString("C29___101264___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101264___Name {
            get {
                return ResourceManager.GetString("C29___101264___Name", resourceCulture);
            }
        }
        
        internal static string C29___101264___SubGroup {
            get {
                return ResourceManager.GetString("C29___101264___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___101265___MainGroup {
            get {
                return ResourceManager.GetString("C29___101265___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___101265___Name {
            get {
                return ResourceManager.GetString("C29___101265___Name", resourceCulture);
            }
        }
        
        internal static string C29___101265___SubGroup {
            get {
                return ResourceManager.GetString("C29___101265___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200000___Description {
            get {
                return ResourceManager.GetString("C29___200000___Description", resourceCulture);
            }
        }
        
        internal static string C29___200000___MainGroup {
            get {
                return ResourceManager.GetString("C29___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200000___Name {
            get {
                return ResourceManager.GetString("C29___200000___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____0___Name {
            get {
                return ResourceManager.GetString("C29___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____1___Name {
            get {
                return ResourceManager.GetString("C29___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____10___Name {
            get {
                return ResourceManager.GetString("C29___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____11___Name {
            get {
                return ResourceManager.GetString("C29___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____12___Name {
            get {
                return ResourceManager.GetString("C29___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____13___Name {
            get {
                return ResourceManager.GetString("C29___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____14___Name {
            get {
                return ResourceManager.GetString("C29___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____15___Name {
            get {
                return ResourceManager.GetString("C29___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C29___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C29___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C29___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C29___200008____16___Name {
            get {
                return ResourceManager.GetString("C29___200008____16___Name", resourceCulture);
            }
        }
    }
}
