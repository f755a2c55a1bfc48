namespace Solnolia.Common.Resources
{
    internal partial class solnolia_module_list2
    {
        internal static string C66___201003___Name => ResourceManager.GetString("C66___201003___Name", resourceCulture);
        internal static string C66___201003___SubGroup => ResourceManager.GetString("C66___201003___SubGroup", resourceCulture);

        internal static string C66___201004___MainGroup => ResourceManager.GetString("C66___201004___MainGroup", resourceCulture);
        internal static string C66___201004___Name => ResourceManager.GetString("C66___201004___Name", resourceCulture);
        internal static string C66___201004___SubGroup => ResourceManager.GetString("C66___201004___SubGroup", resourceCulture);

        internal static string C66___201005___MainGroup => ResourceManager.GetString("C66___201005___MainGroup", resourceCulture);
        internal static string C66___201005___Name => ResourceManager.GetString("C66___201005___Name", resourceCulture);
        internal static string C66___201005___SubGroup => ResourceManager.GetString("C66___201005___SubGroup", resourceCulture);

        internal static string C66___202930____0___MainGroup => ResourceManager.GetString("C66___202930____0___MainGroup", resourceCulture);
        internal static string C66___202930____0___Name => ResourceManager.GetString("C66___202930____0___Name", resourceCulture);
        internal static string C66___202930____0___SubGroup => ResourceManager.GetString("C66___202930____0___SubGroup", resourceCulture);

        internal static string C66___202930____1___MainGroup => ResourceManager.GetString("C66___202930____1___MainGroup", resourceCulture);
        internal static string C66___202930____1___Name => ResourceManager.GetString("C66___202930____1___Name", resourceCulture);
        internal static string C66___202930____1___SubGroup => ResourceManager.GetString("C66___202930____1___SubGroup", resourceCulture);

        internal static string C66___202930____2___MainGroup => ResourceManager.GetString("C66___202930____2___MainGroup", resourceCulture);
        internal static string C66___202930____2___Name => ResourceManager.GetString("C66___202930____2___Name", resourceCulture);
        internal static string C66___202930____2___SubGroup => ResourceManager.GetString("C66___202930____2___SubGroup", resourceCulture);

        internal static string C66___202930____3___MainGroup => ResourceManager.GetString("C66___202930____3___MainGroup", resourceCulture);
        internal static string C66___202930____3___Name => ResourceManager.GetString("C66___202930____3___Name", resourceCulture);
        internal static string C66___202930____3___SubGroup => ResourceManager.GetString("C66___202930____3___SubGroup", resourceCulture);

        internal static string C66___202930____4___MainGroup => ResourceManager.GetString("C66___202930____4___MainGroup", resourceCulture);
        internal static string C66___202930____4___Name => ResourceManager.GetString("C66___202930____4___Name", resourceCulture);
        internal static string C66___202930____4___SubGroup => ResourceManager.GetString("C66___202930____4___SubGroup", resourceCulture);

        internal static string C66___202930____5___MainGroup => ResourceManager.GetString("C66___202930____5___MainGroup", resourceCulture);
        internal static string C66___202930____5___Name => ResourceManager.GetString("C66___202930____5___Name", resourceCulture);
        internal static string C66___202930____5___SubGroup => ResourceManager.GetString("C66___202930____5___SubGroup", resourceCulture);

        internal static string C66___202930____7___MainGroup => ResourceManager.GetString("C66___202930____7___MainGroup", resourceCulture);
        internal static string C66___202930____7___Name => ResourceManager.GetString("C66___202930____7___Name", resourceCulture);
        internal static string C66___202930____7___SubGroup => ResourceManager.GetString("C66___202930____7___SubGroup", resourceCulture);

        internal static string C66___202930___MainGroup => ResourceManager.GetString("C66___202930___MainGroup", resourceCulture);
        internal static string C66___202930___Name => ResourceManager.GetString("C66___202930___Name", resourceCulture);
        internal static string C66___202930___SubGroup => ResourceManager.GetString("C66___202930___SubGroup", resourceCulture);

        internal static string C66___202936______748362163___Description => ResourceManager.GetString("C66___202936_____-748362163___Description", resourceCulture);
        internal static string C66___202936______748362163___MainGroup => ResourceManager.GetString("C66___202936_____-748362163___MainGroup", resourceCulture);
        internal static string C66___202936______748362163___Name => ResourceManager.GetString("C66___202936_____-748362163___Name", resourceCulture);
        internal static string C66___202936______748362163___SubGroup => ResourceManager.GetString("C66___202936_____-748362163___SubGroup", resourceCulture);

        internal static string C66___202936______999720373___Description => ResourceManager.GetString("C66___202936_____-999720373___Description", resourceCulture);
        internal static string C66___202936______999720373___MainGroup => ResourceManager.GetString("C66___202936_____-999720373___MainGroup", resourceCulture);
        internal static string C66___202936______999720373___Name => ResourceManager.GetString("C66___202936_____-999720373___Name", resourceCulture);
        internal static string C66___202936______999720373___SubGroup => ResourceManager.GetString("C66___202936_____-999720373___SubGroup", resourceCulture);

        internal static string C66___202936_____748371092___Description => ResourceManager.GetString("C66___202936_____748371092___Description", resourceCulture);
        internal static string C66___202936_____748371092___MainGroup => ResourceManager.GetString("C66___202936_____748371092___MainGroup", resourceCulture);
        internal static string C66___202936_____748371092___Name => ResourceManager.GetString("C66___202936_____748371092___Name", resourceCulture);
        internal static string C66___202936_____748371092___SubGroup => ResourceManager.GetString("C66___202936_____748371092___SubGroup", resourceCulture);

        internal static string C66___202936___Description => ResourceManager.GetString("C66___202936___Description", resourceCulture);
        internal static string C66___202936___MainGroup => ResourceManager.GetString("C66___202936___MainGroup", resourceCulture);
        internal static string C66___202936___Name => ResourceManager.GetString("C66___202936___Name", resourceCulture);
        internal static string C66___202936___SubGroup => ResourceManager.GetString("C66___202936___SubGroup", resourceCulture);

        internal static string C66___202960_____0___MainGroup => ResourceManager.GetString("C66___202960_____0___MainGroup", resourceCulture);
        internal static string C66___202960_____0___Name => ResourceManager.GetString("C66___202960_____0___Name", resourceCulture);
        internal static string C66___202960_____0___SubGroup => ResourceManager.GetString("C66___202960_____0___SubGroup", resourceCulture);

        internal static string C66___202960_____1112502132___Description => ResourceManager.GetString("C66___202960_____1112502132___Description", resourceCulture);
        internal static string C66___202960_____1112502132___MainGroup => ResourceManager.GetString("C66___202960_____1112502132___MainGroup", resourceCulture);
        internal static string C66___202960_____1112502132___Name => ResourceManager.GetString("C66___202960_____1112502132___Name", resourceCulture);
        internal static string C66___202960_____1112502132___SubGroup => ResourceManager.GetString("C66___202960_____1112502132___SubGroup", resourceCulture);

        internal static string C66___202960___MainGroup => ResourceManager.GetString("C66___202960___MainGroup", resourceCulture);
        internal static string C66___202960___Name => ResourceManager.GetString("C66___202960___Name", resourceCulture);
        internal static string C66___202960___SubGroup => ResourceManager.GetString("C66___202960___SubGroup", resourceCulture);

        internal static string C66___202961_____102___MainGroup => ResourceManager.GetString("C66___202961_____102___MainGroup", resourceCulture);
        internal static string C66___202961_____102___Name => ResourceManager.GetString("C66___202961_____102___Name", resourceCulture);
        internal static string C66___202961_____102___SubGroup => ResourceManager.GetString("C66___202961_____102___SubGroup", resourceCulture);

        internal static string C66___202961_____104___Description => ResourceManager.GetString("C66___202961_____104___Description", resourceCulture);
        internal static string C66___202961_____104___MainGroup => ResourceManager.GetString("C66___202961_____104___MainGroup", resourceCulture);
        internal static string C66___202961_____104___Name => ResourceManager.GetString("C66___202961_____104___Name", resourceCulture);
        internal static string C66___202961_____104___SubGroup => ResourceManager.GetString("C66___202961_____104___SubGroup", resourceCulture);

        internal static string C66___202961_____122___MainGroup => ResourceManager.GetString("C66___202961_____122___MainGroup", resourceCulture);
        internal static string C66___202961_____122___Name => ResourceManager.GetString("C66___202961_____122___Name", resourceCulture);
        internal static string C66___202961_____122___SubGroup => ResourceManager.GetString("C66___202961_____122___SubGroup", resourceCulture);

        internal static string C66___202961_____123___MainGroup => ResourceManager.GetString("C66___202961_____123___MainGroup", resourceCulture);
        internal static string C66___202961_____123___Name => ResourceManager.GetString("C66___202961_____123___Name", resourceCulture);
        internal static string C66___202961_____123___SubGroup => ResourceManager.GetString("C66___202961_____123___SubGroup", resourceCulture);

        internal static string C66___202961_____160___MainGroup => ResourceManager.GetString("C66___202961_____160___MainGroup", resourceCulture);
        internal static string C66___202961_____160___Name => ResourceManager.GetString("C66___202961_____160___Name", resourceCulture);
        internal static string C66___202961_____160___SubGroup => ResourceManager.GetString("C66___202961_____160___SubGroup", resourceCulture);

        internal static string C66___202961_____161___MainGroup => ResourceManager.GetString("C66___202961_____161___MainGroup", resourceCulture);
        internal static string C66___202961_____161___Name => ResourceManager.GetString("C66___202961_____161___Name", resourceCulture);
        internal static string C66___202961_____161___SubGroup => ResourceManager.GetString("C66___202961_____161___SubGroup", resourceCulture);

        internal static string C66___202961_____170___MainGroup => ResourceManager.GetString("C66___202961_____170___MainGroup", resourceCulture);
        internal static string C66___202961_____170___Name => ResourceManager.GetString("C66___202961_____170___Name", resourceCulture);
        internal static string C66___202961_____170___SubGroup => ResourceManager.GetString("C66___202961_____170___SubGroup", resourceCulture);

        internal static string C66___202961_____171___MainGroup => ResourceManager.GetString("C66___202961_____171___MainGroup", resourceCulture);
        internal static string C66___202961_____171___Name => ResourceManager.GetString("C66___202961_____171___Name", resourceCulture);
        internal static string C66___202961_____171___SubGroup => ResourceManager.GetString("C66___202961_____171___SubGroup", resourceCulture);

        internal static string C66___202961_____310___MainGroup => ResourceManager.GetString("C66___202961_____310___MainGroup", resourceCulture);
        internal static string C66___202961_____310___Name => ResourceManager.GetString("C66___202961_____310___Name", resourceCulture);
        internal static string C66___202961_____310___SubGroup => ResourceManager.GetString("C66___202961_____310___SubGroup", resourceCulture);

        internal static string C66___202961_____311___MainGroup => ResourceManager.GetString("C66___202961_____311___MainGroup", resourceCulture);
        internal static string C66___202961_____311___Name => ResourceManager.GetString("C66___202961_____311___Name", resourceCulture);
        internal static string C66___202961_____311___SubGroup => ResourceManager.GetString("C66___202961_____311___SubGroup", resourceCulture);

        internal static string C66___202961_____312___MainGroup => ResourceManager.GetString("C66___202961_____312___MainGroup", resourceCulture);
        internal static string C66___202961_____312___Name => ResourceManager.GetString("C66___202961_____312___Name", resourceCulture);
        internal static string C66___202961_____312___SubGroup => ResourceManager.GetString("C66___202961_____312___SubGroup", resourceCulture);

        internal static string C66___202961_____313___MainGroup => ResourceManager.GetString("C66___202961_____313___MainGroup", resourceCulture);
        internal static string C66___202961_____313___Name => ResourceManager.GetString("C66___202961_____313___Name", resourceCulture);
        internal static string C66___202961_____313___SubGroup => ResourceManager.GetString("C66___202961_____313___SubGroup", resourceCulture);

        internal static string C66___202961_____330___MainGroup => ResourceManager.GetString("C66___202961_____330___MainGroup", resourceCulture);
        internal static string C66___202961_____330___Name => ResourceManager.GetString("C66___202961_____330___Name", resourceCulture);
        internal static string C66___202961_____330___SubGroup => ResourceManager.GetString("C66___202961_____330___SubGroup", resourceCulture);

        internal static string C66___202961_____331___MainGroup => ResourceManager.GetString("C66___202961_____331___MainGroup", resourceCulture);
        internal static string C66___202961_____331___Name => ResourceManager.GetString("C66___202961_____331___Name", resourceCulture);
        internal static string C66___202961_____331___SubGroup => ResourceManager.GetString("C66___202961_____331___SubGroup", resourceCulture);

        internal static string C66___202961_____410___MainGroup => ResourceManager.GetString("C66___202961_____410___MainGroup", resourceCulture);
        internal static string C66___202961_____410___Name => ResourceManager.GetString("C66___202961_____410___Name", resourceCulture);
        internal static string C66___202961_____410___SubGroup => ResourceManager.GetString("C66___202961_____410___SubGroup", resourceCulture);

        internal static string C66___202961_____411___MainGroup => ResourceManager.GetString("C66___202961_____411___MainGroup", resourceCulture);
        internal static string C66___202961_____411___Name => ResourceManager.GetString("C66___202961_____411___Name", resourceCulture);
        internal static string C66___202961_____411___SubGroup => ResourceManager.GetString("C66___202961_____411___SubGroup", resourceCulture);

        internal static string C66___202961_____412___MainGroup => ResourceManager.GetString("C66___202961_____412___MainGroup", resourceCulture);
        internal static string C66___202961_____412___Name => ResourceManager.GetString("C66___202961_____412___Name", resourceCulture);
        internal static string C66___202961_____412___SubGroup => ResourceManager.GetString("C66___202961_____412___SubGroup", resourceCulture);

        internal static string C66___202961___MainGroup => ResourceManager.GetString("C66___202961___MainGroup", resourceCulture);
        internal static string C66___202961___Name => ResourceManager.GetString("C66___202961___Name", resourceCulture);
        internal static string C66___202961___SubGroup => ResourceManager.GetString("C66___202961___SubGroup", resourceCulture);

        internal static string C66___202962____0___MainGroup => ResourceManager.GetString("C66___202962____0___MainGroup", resourceCulture);
        internal static string C66___202962____0___Name => ResourceManager.GetString("C66___202962____0___Name", resourceCulture);
        internal static string C66___202962____0___SubGroup => ResourceManager.GetString("C66___202962____0___SubGroup", resourceCulture);

        internal static string C66___202962____1___MainGroup => ResourceManager.GetString("C66___202962____1___MainGroup", resourceCulture);
        internal static string C66___202962____1___Name => ResourceManager.GetString("C66___202962____1___Name", resourceCulture);
        internal static string C66___202962____1___SubGroup => ResourceManager.GetString("C66___202962____1___SubGroup", resourceCulture);

        internal static string C66___202962____2___MainGroup => ResourceManager.GetString("C66___202962____2___MainGroup", resourceCulture);
        internal static string C66___202962____2___Name => ResourceManager.GetString("C66___202962____2___Name", resourceCulture);
        internal static string C66___202962____2___SubGroup => ResourceManager.GetString("C66___202962____2___SubGroup", resourceCulture);

        internal static string C66___202962____3___MainGroup => ResourceManager.GetString("C66___202962____3___MainGroup", resourceCulture);
        internal static string C66___202962____3___Name => ResourceManager.GetString("C66___202962____3___Name", resourceCulture);
        internal static string C66___202962____3___SubGroup => ResourceManager.GetString("C66___202962____3___SubGroup", resourceCulture);

        internal static string C66___202962____8___MainGroup => ResourceManager.GetString("C66___202962____8___MainGroup", resourceCulture);
        internal static string C66___202962____8___Name => ResourceManager.GetString("C66___202962____8___Name", resourceCulture);
        internal static string C66___202962____8___SubGroup => ResourceManager.GetString("C66___202962____8___SubGroup", resourceCulture);

        internal static string C66___202962___MainGroup => ResourceManager.GetString("C66___202962___MainGroup", resourceCulture);
        internal static string C66___202962___Name => ResourceManager.GetString("C66___202962___Name", resourceCulture);
        internal static string C66___202962___SubGroup => ResourceManager.GetString("C66___202962___SubGroup", resourceCulture);

        internal static string C66___202970_____1112502132___Description => ResourceManager.GetString("C66___202970_____1112502132___Description", resourceCulture);
        internal static string C66___202970_____1112502132___MainGroup => ResourceManager.GetString("C66___202970_____1112502132___MainGroup", resourceCulture);
        internal static string C66___202970_____1112502132___Name => ResourceManager.GetString("C66___202970_____1112502132___Name", resourceCulture);
        internal static string C66___202970_____1112502132___SubGroup => ResourceManager.GetString("C66___202970_____1112502132___SubGroup", resourceCulture);

        internal static string C66___202970___MainGroup => ResourceManager.GetString("C66___202970___MainGroup", resourceCulture);
        internal static string C66___202970___Name => ResourceManager.GetString("C66___202970___Name", resourceCulture);
        internal static string C66___202970___SubGroup => ResourceManager.GetString("C66___202970___SubGroup", resourceCulture);

        internal static string C66___202971___MainGroup => ResourceManager.GetString("C66___202971___MainGroup", resourceCulture);
        internal static string C66___202971___Name => ResourceManager.GetString("C66___202971___Name", resourceCulture);
        internal static string C66___202971___SubGroup => ResourceManager.GetString("C66___202971___SubGroup", resourceCulture);

        internal static string C66___209700_____0___MainGroup => ResourceManager.GetString("C66___209700_____0___MainGroup", resourceCulture);
        internal static string C66___209700_____0___Name => ResourceManager.GetString("C66___209700_____0___Name", resourceCulture);

        internal static string C66___209700_____123___MainGroup => ResourceManager.GetString("C66___209700_____123___MainGroup", resourceCulture);
        internal static string C66___209700_____123___Name => ResourceManager.GetString("C66___209700_____123___Name", resourceCulture);

        internal static string C66___209700_____213___MainGroup => ResourceManager.GetString("C66___209700_____213___MainGroup", resourceCulture);
        internal static string C66___209700_____213___Name => ResourceManager.GetString("C66___209700_____213___Name", resourceCulture);

        internal static string C66___209700___MainGroup => ResourceManager.GetString("C66___209700___MainGroup", resourceCulture);
        internal static string C66___209700___Name => ResourceManager.GetString("C66___209700___Name", resourceCulture);

        internal static string C66___209701___MainGroup => ResourceManager.GetString("C66___209701___MainGroup", resourceCulture);
        internal static string C66___209701___Name => ResourceManager.GetString("C66___209701___Name", resourceCulture);

        internal static string C66___209702___MainGroup => ResourceManager.GetString("C66___209702___MainGroup", resourceCulture);
        internal static string C66___209702___Name => ResourceManager.GetString("C66___209702___Name", resourceCulture);

        internal static string C66___209703___MainGroup => ResourceManager.GetString("C66___209703___MainGroup", resourceCulture);
        internal static string C66___209703___Name => ResourceManager.GetString("C66___209703___Name", resourceCulture);

        internal static string C66___209704___MainGroup => ResourceManager.GetString("C66___209704___MainGroup", resourceCulture);
        internal static string C66___209704___Name => ResourceManager.GetString("C66___209704___Name", resourceCulture);

        internal static string C66___209705___MainGroup => ResourceManager.GetString("C66___209705___MainGroup", resourceCulture);
        internal static string C66___209705___Name => ResourceManager.GetString("C66___209705___Name", resourceCulture);

        internal static string C66___209706___MainGroup => ResourceManager.GetString("C66___209706___MainGroup", resourceCulture);
        internal static string C66___209706___Name => ResourceManager.GetString("C66___209706___Name", resourceCulture);

        internal static string C66___209707___MainGroup => ResourceManager.GetString("C66___209707___MainGroup", resourceCulture);
        internal static string C66___209707___Name => ResourceManager.GetString("C66___209707___Name", resourceCulture);

        internal static string C66___209708___MainGroup => ResourceManager.GetString("C66___209708___MainGroup", resourceCulture);
        internal static string C66___209708___Name => ResourceManager.GetString("C66___209708___Name", resourceCulture);

        internal static string C66___209709___MainGroup => ResourceManager.GetString("C66___209709___MainGroup", resourceCulture);
        internal static string C66___209709___Name => ResourceManager.GetString("C66___209709___Name", resourceCulture);

        internal static string C66___209710___MainGroup => ResourceManager.GetString("C66___209710___MainGroup", resourceCulture);
        internal static string C66___209710___Name => ResourceManager.GetString("C66___209710___Name", resourceCulture);

        internal static string C66___209711___MainGroup => ResourceManager.GetString("C66___209711___MainGroup", resourceCulture);
        internal static string C66___209711___Name => ResourceManager.GetString("C66___209711___Name", resourceCulture);

        internal static string C66___209712___MainGroup => ResourceManager.GetString("C66___209712___MainGroup", resourceCulture);
        internal static string C66___209712___Name => ResourceManager.GetString("C66___209712___Name", resourceCulture);

        internal static string C66___209713___MainGroup => ResourceManager.GetString("C66___209713___MainGroup", resourceCulture);
        internal static string C66___209713___Name => ResourceManager.GetString("C66___209713___Name", resourceCulture);

        internal static string C66___209714___MainGroup => ResourceManager.GetString("C66___209714___MainGroup", resourceCulture);
        internal static string C66___209714___Name => ResourceManager.GetString("C66___209714___Name", resourceCulture);

        internal static string C66___209715___MainGroup => ResourceManager.GetString("C66___209715___MainGroup", resourceCulture);
        internal static string C66___209715___Name => ResourceManager.GetString("C66___209715___Name", resourceCulture);

        internal static string C66___209716___MainGroup => ResourceManager.GetString("C66___209716___MainGroup", resourceCulture);
        internal static string C66___209716___Name => ResourceManager.GetString("C66___209716___Name", resourceCulture);

        internal static string C66___209717___MainGroup => ResourceManager.GetString("C66___209717___MainGroup", resourceCulture);
        internal static string C66___209717___Name => ResourceManager.GetString("C66___209717___Name", resourceCulture);

        internal static string C66___209718___MainGroup => ResourceManager.GetString("C66___209718___MainGroup", resourceCulture);
        internal static string C66___209718___Name => ResourceManager.GetString("C66___209718___Name", resourceCulture);

        internal static string C66___209719___MainGroup => ResourceManager.GetString("C66___209719___MainGroup", resourceCulture);
        internal static string C66___209719___Name => ResourceManager.GetString("C66___209719___Name", resourceCulture);

        internal static string C66___209720___MainGroup => ResourceManager.GetString("C66___209720___MainGroup", resourceCulture);
        internal static string C66___209720___Name => ResourceManager.GetString("C66___209720___Name", resourceCulture);

        internal static string C66___209721___MainGroup => ResourceManager.GetString("C66___209721___MainGroup", resourceCulture);
        internal static string C66___209721___Name => ResourceManager.GetString("C66___209721___Name", resourceCulture);

        internal static string C66___209722___MainGroup => ResourceManager.GetString("C66___209722___MainGroup", resourceCulture);
        internal static string C66___209722___Name => ResourceManager.GetString("C66___209722___Name", resourceCulture);

        internal static string C66___209723___MainGroup => ResourceManager.GetString("C66___209723___MainGroup", resourceCulture);
        internal static string C66___209723___Name => ResourceManager.GetString("C66___209723___Name", resourceCulture);

        internal static string C66___209724___MainGroup => ResourceManager.GetString("C66___209724___MainGroup", resourceCulture);
        internal static string C66___209724___Name => ResourceManager.GetString("C66___209724___Name", resourceCulture);

        internal static string C66___209725___MainGroup => ResourceManager.GetString("C66___209725___MainGroup", resourceCulture);
        internal static string C66___209725___Name => ResourceManager.GetString("C66___209725___Name", resourceCulture);

        internal static string C66___209726___MainGroup => ResourceManager.GetString("C66___209726___MainGroup", resourceCulture);
        internal static string C66___209726___Name => ResourceManager.GetString("C66___209726___Name", resourceCulture);

        internal static string C66___209727___MainGroup => ResourceManager.GetString("C66___209727___MainGroup", resourceCulture);
        internal static string C66___209727___Name => ResourceManager.GetString("C66___209727___Name", resourceCulture);

        internal static string C66___209728___MainGroup => ResourceManager.GetString("C66___209728___MainGroup", resourceCulture);
        internal static string C66___209728___Name => ResourceManager.GetString("C66___209728___Name", resourceCulture);

        internal static string C66___209729___MainGroup => ResourceManager.GetString("C66___209729___MainGroup", resourceCulture);
        internal static string C66___209729___Name => ResourceManager.GetString("C66___209729___Name", resourceCulture);

        internal static string C66___209730___MainGroup => ResourceManager.GetString("C66___209730___MainGroup", resourceCulture);
        internal static string C66___209730___Name => ResourceManager.GetString("C66___209730___Name", resourceCulture);

        internal static string C66___209731___MainGroup => ResourceManager.GetString("C66___209731___MainGroup", resourceCulture);
        internal static string C66___209731___Name => ResourceManager.GetString("C66___209731___Name", resourceCulture);

        internal static string C66___209732___MainGroup => ResourceManager.GetString("C66___209732___MainGroup", resourceCulture);
    }
}
