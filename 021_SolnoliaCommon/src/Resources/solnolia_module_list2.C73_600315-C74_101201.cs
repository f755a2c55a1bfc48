namespace Solnolia.Common.Resources
{
    internal partial class solnolia_module_list2
    {
        internal static string C73___600315___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C73___600315___SubGroup", resourceCulture);
            }
        }

        internal static string C73___600316___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C73___600316___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600316___Name
        {
            get
            {
                return ResourceManager.GetString("C73___600316___Name", resourceCulture);
            }
        }

        internal static string C73___600316___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C73___600316___SubGroup", resourceCulture);
            }
        }

        internal static string C73___600317___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C73___600317___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600317___Name
        {
            get
            {
                return ResourceManager.GetString("C73___600317___Name", resourceCulture);
            }
        }

        internal static string C73___600317___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C73___600317___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100000000______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100000000______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100000000______1___Name", resourceCulture);
            }
        }

        internal static string C74___100000000____15______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000____15______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100000000____15______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100000000____15______1___Name", resourceCulture);
            }
        }

        internal static string C74___100000000____15___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000____15___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100000000____15___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100000000____15___Name", resourceCulture);
            }
        }

        internal static string C74___100000000____15___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000____15___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100000000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100000000___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100000000___Name", resourceCulture);
            }
        }

        internal static string C74___100000000___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100000000___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002000___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002000___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002000___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002000___Name", resourceCulture);
            }
        }

        internal static string C74___100002008______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008______1___Name", resourceCulture);
            }
        }

        internal static string C74___100002008____16______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____16______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008____16______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____16______1___Name", resourceCulture);
            }
        }

        internal static string C74___100002008____16___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____16___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008____16___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____16___Name", resourceCulture);
            }
        }

        internal static string C74___100002008____16___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____16___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002008____3______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____3______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008____3______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____3______1___Name", resourceCulture);
            }
        }

        internal static string C74___100002008____3___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____3___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008____3___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____3___Name", resourceCulture);
            }
        }

        internal static string C74___100002008____3___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008____3___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002008___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002008___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002008___Name", resourceCulture);
            }
        }

        internal static string C74___100002008___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002008___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002011______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002011______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002011______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002011______1___Name", resourceCulture);
            }
        }

        internal static string C74___100002011___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002011___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002011___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002011___Name", resourceCulture);
            }
        }

        internal static string C74___100002011___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002011___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002013___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002013___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002013___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002013___Name", resourceCulture);
            }
        }

        internal static string C74___100002015___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002015___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002015___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002015___Name", resourceCulture);
            }
        }

        internal static string C74___100002016___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002016___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002016___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002016___Name", resourceCulture);
            }
        }

        internal static string C74___100002023______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002023_____-1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002023______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002023_____-1___Name", resourceCulture);
            }
        }

        internal static string C74___100002023___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002023___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002023___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002023___Name", resourceCulture);
            }
        }

        internal static string C74___100002034___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002034___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002034___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002034___Name", resourceCulture);
            }
        }

        internal static string C74___100002072___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002072___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002072___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002072___Name", resourceCulture);
            }
        }

        internal static string C74___100002111______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002111______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002111______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002111______1___Name", resourceCulture);
            }
        }

        internal static string C74___100002111___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002111___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002111___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002111___Name", resourceCulture);
            }
        }

        internal static string C74___100002111___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002111___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100002764___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100002764___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100002764___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100002764___Name", resourceCulture);
            }
        }

        internal static string C74___100500___Description
        {
            get
            {
                return ResourceManager.GetString("C74___100500___Description", resourceCulture);
            }
        }

        internal static string C74___100500___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100500___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100500___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100500___Name", resourceCulture);
            }
        }

        internal static string C74___100500___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100500___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100501___Description
        {
            get
            {
                return ResourceManager.GetString("C74___100501___Description", resourceCulture);
            }
        }

        internal static string C74___100501___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100501___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100501___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100501___Name", resourceCulture);
            }
        }

        internal static string C74___100501___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100501___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100600___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100600___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100600___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100600___Name", resourceCulture);
            }
        }

        internal static string C74___100600___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100600___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100601___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100601___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100601___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100601___Name", resourceCulture);
            }
        }

        internal static string C74___100601___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100601___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100602___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100602___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100602___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100602___Name", resourceCulture);
            }
        }

        internal static string C74___100602___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100602___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100613___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100613___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100613___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100613___Name", resourceCulture);
            }
        }

        internal static string C74___100613___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100613___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100614___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100614___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100614___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100614___Name", resourceCulture);
            }
        }

        internal static string C74___100614___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100614___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100700___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100700___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100700___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100700___Name", resourceCulture);
            }
        }

        internal static string C74___100700___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100700___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100701___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100701___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100701___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100701___Name", resourceCulture);
            }
        }

        internal static string C74___100701___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100701___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100708___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100708___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100708___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100708___Name", resourceCulture);
            }
        }

        internal static string C74___100708___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100708___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100709___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100709___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100709___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100709___Name", resourceCulture);
            }
        }

        internal static string C74___100709___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100709___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100710___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100710___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100710___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100710___Name", resourceCulture);
            }
        }

        internal static string C74___100710___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100710___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100711___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100711___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100711___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100711___Name", resourceCulture);
            }
        }

        internal static string C74___100711___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100711___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100712___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100712___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100712___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100712___Name", resourceCulture);
            }
        }

        internal static string C74___100712___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100712___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100800___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100800___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100800___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100800___Name", resourceCulture);
            }
        }

        internal static string C74___100800___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100800___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100801______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100801______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100801______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100801______1___Name", resourceCulture);
            }
        }

        internal static string C74___100801______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100801______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100801___Description
        {
            get
            {
                return ResourceManager.GetString("C74___100801___Description", resourceCulture);
            }
        }

        internal static string C74___100801___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100801___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100801___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100801___Name", resourceCulture);
            }
        }

        internal static string C74___100801___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100801___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100802______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100802______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100802______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100802______1___Name", resourceCulture);
            }
        }

        internal static string C74___100802______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100802______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100802___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100802___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100802___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100802___Name", resourceCulture);
            }
        }

        internal static string C74___100802___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100802___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100803______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100803______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100803______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100803______1___Name", resourceCulture);
            }
        }

        internal static string C74___100803______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100803______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100803___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100803___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100803___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100803___Name", resourceCulture);
            }
        }

        internal static string C74___100803___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100803___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100804______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100804______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100804______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100804______1___Name", resourceCulture);
            }
        }

        internal static string C74___100804______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100804______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100804___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100804___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100804___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100804___Name", resourceCulture);
            }
        }

        internal static string C74___100804___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100804___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100805______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100805______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100805______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100805______1___Name", resourceCulture);
            }
        }

        internal static string C74___100805______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100805______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100805___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100805___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100805___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100805___Name", resourceCulture);
            }
        }

        internal static string C74___100805___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100805___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100806______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100806______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100806______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100806______1___Name", resourceCulture);
            }
        }

        internal static string C74___100806______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100806______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100806___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100806___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100806___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100806___Name", resourceCulture);
            }
        }

        internal static string C74___100806___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100806___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100807______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100807______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100807______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100807______1___Name", resourceCulture);
            }
        }

        internal static string C74___100807______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100807______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100807___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100807___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100807___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100807___Name", resourceCulture);
            }
        }

        internal static string C74___100807___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100807___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100808______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100808______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100808______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100808______1___Name", resourceCulture);
            }
        }

        internal static string C74___100808______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100808______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100808___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100808___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100808___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100808___Name", resourceCulture);
            }
        }

        internal static string C74___100808___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100808___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100809______1___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100809______1___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100809______1___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100809______1___Name", resourceCulture);
            }
        }

        internal static string C74___100809______1___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100809______1___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100809___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100809___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100809___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100809___Name", resourceCulture);
            }
        }

        internal static string C74___100809___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100809___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100810___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100810___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100810___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100810___Name", resourceCulture);
            }
        }

        internal static string C74___100810___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100810___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100811___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100811___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100811___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100811___Name", resourceCulture);
            }
        }

        internal static string C74___100811___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100811___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100812___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100812___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100812___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100812___Name", resourceCulture);
            }
        }

        internal static string C74___100812___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100812___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100813___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100813___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100813___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100813___Name", resourceCulture);
            }
        }

        internal static string C74___100813___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100813___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100815___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100815___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100815___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100815___Name", resourceCulture);
            }
        }

        internal static string C74___100815___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100815___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100816___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100816___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100816___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100816___Name", resourceCulture);
            }
        }

        internal static string C74___100816___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100816___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100817___Description
        {
            get
            {
                return ResourceManager.GetString("C74___100817___Description", resourceCulture);
            }
        }

        internal static string C74___100817___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100817___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100817___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100817___Name", resourceCulture);
            }
        }

        internal static string C74___100817___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100817___SubGroup", resourceCulture);
            }
        }

        internal static string C74___100829___Description
        {
            get
            {
                return ResourceManager.GetString("C74___100829___Description", resourceCulture);
            }
        }

        internal static string C74___100829___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100829___MainGroup", resourceCulture);
            }
        }

        internal static string C74___100829___Name
        {
            get
            {
                return ResourceManager.GetString("C74___100829___Name", resourceCulture);
            }
        }

        internal static string C74___100829___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___100829___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101100___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101100___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101100___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101100___Name", resourceCulture);
            }
        }

        internal static string C74___101100___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101100___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101101___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101101___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101101___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101101___Name", resourceCulture);
            }
        }

        internal static string C74___101101___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101101___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101102___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101102___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101102___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101102___Name", resourceCulture);
            }
        }

        internal static string C74___101102___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101102___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101103___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101103___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101103___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101103___Name", resourceCulture);
            }
        }

        internal static string C74___101103___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101103___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101132___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101132___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101132___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101132___Name", resourceCulture);
            }
        }

        internal static string C74___101132___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101132___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101133___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101133___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101133___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101133___Name", resourceCulture);
            }
        }

        internal static string C74___101133___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101133___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101164___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101164___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101164___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101164___Name", resourceCulture);
            }
        }

        internal static string C74___101164___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101164___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101165___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101165___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101165___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101165___Name", resourceCulture);
            }
        }

        internal static string C74___101165___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101165___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101200___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101200___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101200___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101200___Name", resourceCulture);
            }
        }

        internal static string C74___101200___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101200___SubGroup", resourceCulture);
            }
        }

        internal static string C74___101201___MainGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101201___MainGroup", resourceCulture);
            }
        }

        internal static string C74___101201___Name
        {
            get
            {
                return ResourceManager.GetString("C74___101201___Name", resourceCulture);
            }
        }

        internal static string C74___101201___SubGroup
        {
            get
            {
                return ResourceManager.GetString("C74___101201___SubGroup", resourceCulture);
            }
        }
    }
}
