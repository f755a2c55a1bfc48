namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        internal static string C64___104253___Name  =>
			ResourceManager.GetString("C64___104253___Name", resourceCulture);
        internal static string C64___104253___SubGroup  =>
			ResourceManager.GetString("C64___104253___SubGroup", resourceCulture);
        internal static string C64___104254___MainGroup  =>
			ResourceManager.GetString("C64___104254___MainGroup", resourceCulture);
        internal static string C64___104254___Name  =>
			ResourceManager.GetString("C64___104254___Name", resourceCulture);
        internal static string C64___104254___SubGroup  =>
			ResourceManager.GetString("C64___104254___SubGroup", resourceCulture);
        internal static string C64___104255___MainGroup  =>
			ResourceManager.GetString("C64___104255___MainGroup", resourceCulture);
        internal static string C64___104255___Name  =>
			ResourceManager.GetString("C64___104255___Name", resourceCulture);
        internal static string C64___104255___SubGroup  =>
			ResourceManager.GetString("C64___104255___SubGroup", resourceCulture);
        internal static string C64___104256___MainGroup  =>
			ResourceManager.GetString("C64___104256___MainGroup", resourceCulture);
        internal static string C64___104256___Name  =>
			ResourceManager.GetString("C64___104256___Name", resourceCulture);
        internal static string C64___104256___SubGroup  =>
			ResourceManager.GetString("C64___104256___SubGroup", resourceCulture);
        internal static string C64___104500___MainGroup  =>
			ResourceManager.GetString("C64___104500___MainGroup", resourceCulture);
        internal static string C64___104500___Name  =>
			ResourceManager.GetString("C64___104500___Name", resourceCulture);
        internal static string C64___104500___SubGroup  =>
			ResourceManager.GetString("C64___104500___SubGroup", resourceCulture);
        internal static string C64___104501___MainGroup  =>
			ResourceManager.GetString("C64___104501___MainGroup", resourceCulture);
        internal static string C64___104501___Name  =>
			ResourceManager.GetString("C64___104501___Name", resourceCulture);
        internal static string C64___104501___SubGroup  =>
			ResourceManager.GetString("C64___104501___SubGroup", resourceCulture);
        internal static string C64___104502___MainGroup  =>
			ResourceManager.GetString("C64___104502___MainGroup", resourceCulture);
        internal static string C64___104502___Name  =>
			ResourceManager.GetString("C64___104502___Name", resourceCulture);
        internal static string C64___104502___SubGroup  =>
			ResourceManager.GetString("C64___104502___SubGroup", resourceCulture);
        internal static string C64___104503___MainGroup  =>
			ResourceManager.GetString("C64___104503___MainGroup", resourceCulture);
        internal static string C64___104503___Name  =>
			ResourceManager.GetString("C64___104503___Name", resourceCulture);
        internal static string C64___104503___SubGroup  =>
			ResourceManager.GetString("C64___104503___SubGroup", resourceCulture);
        internal static string C64___104504___MainGroup  =>
			ResourceManager.GetString("C64___104504___MainGroup", resourceCulture);
        internal static string C64___104504___Name  =>
			ResourceManager.GetString("C64___104504___Name", resourceCulture);
        internal static string C64___104504___SubGroup  =>
			ResourceManager.GetString("C64___104504___SubGroup", resourceCulture);
        internal static string C64___104505___MainGroup  =>
			ResourceManager.GetString("C64___104505___MainGroup", resourceCulture);
        internal static string C64___104505___Name  =>
			ResourceManager.GetString("C64___104505___Name", resourceCulture);
        internal static string C64___104505___SubGroup  =>
			ResourceManager.GetString("C64___104505___SubGroup", resourceCulture);
        internal static string C64___104506___MainGroup  =>
			ResourceManager.GetString("C64___104506___MainGroup", resourceCulture);
        internal static string C64___104506___Name  =>
			ResourceManager.GetString("C64___104506___Name", resourceCulture);
        internal static string C64___104506___SubGroup  =>
			ResourceManager.GetString("C64___104506___SubGroup", resourceCulture);
        internal static string C64___104507___MainGroup  =>
			ResourceManager.GetString("C64___104507___MainGroup", resourceCulture);
        internal static string C64___104507___Name  =>
			ResourceManager.GetString("C64___104507___Name", resourceCulture);
        internal static string C64___104507___SubGroup  =>
			ResourceManager.GetString("C64___104507___SubGroup", resourceCulture);
        internal static string C64___104508___MainGroup  =>
			ResourceManager.GetString("C64___104508___MainGroup", resourceCulture);
        internal static string C64___104508___Name  =>
			ResourceManager.GetString("C64___104508___Name", resourceCulture);
        internal static string C64___104508___SubGroup  =>
			ResourceManager.GetString("C64___104508___SubGroup", resourceCulture);
        internal static string C64___104509___MainGroup  =>
			ResourceManager.GetString("C64___104509___MainGroup", resourceCulture);
        internal static string C64___104509___Name  =>
			ResourceManager.GetString("C64___104509___Name", resourceCulture);
        internal static string C64___104509___SubGroup  =>
			ResourceManager.GetString("C64___104509___SubGroup", resourceCulture);
        internal static string C64___104531___MainGroup  =>
			ResourceManager.GetString("C64___104531___MainGroup", resourceCulture);
        internal static string C64___104531___Name  =>
			ResourceManager.GetString("C64___104531___Name", resourceCulture);
        internal static string C64___104531___SubGroup  =>
			ResourceManager.GetString("C64___104531___SubGroup", resourceCulture);
        internal static string C64___104532___MainGroup  =>
			ResourceManager.GetString("C64___104532___MainGroup", resourceCulture);
        internal static string C64___104532___Name  =>
			ResourceManager.GetString("C64___104532___Name", resourceCulture);
        internal static string C64___104532___SubGroup  =>
			ResourceManager.GetString("C64___104532___SubGroup", resourceCulture);
        internal static string C64___104533___MainGroup  =>
			ResourceManager.GetString("C64___104533___MainGroup", resourceCulture);
        internal static string C64___104533___Name  =>
			ResourceManager.GetString("C64___104533___Name", resourceCulture);
        internal static string C64___104533___SubGroup  =>
			ResourceManager.GetString("C64___104533___SubGroup", resourceCulture);
        internal static string C64___104534___MainGroup  =>
			ResourceManager.GetString("C64___104534___MainGroup", resourceCulture);
        internal static string C64___104534___Name  =>
			ResourceManager.GetString("C64___104534___Name", resourceCulture);
        internal static string C64___104534___SubGroup  =>
			ResourceManager.GetString("C64___104534___SubGroup", resourceCulture);
        internal static string C64___104800___MainGroup  =>
			ResourceManager.GetString("C64___104800___MainGroup", resourceCulture);
        internal static string C64___104800___Name  =>
			ResourceManager.GetString("C64___104800___Name", resourceCulture);
        internal static string C64___104800___SubGroup  =>
			ResourceManager.GetString("C64___104800___SubGroup", resourceCulture);
        internal static string C64___104801___MainGroup  =>
			ResourceManager.GetString("C64___104801___MainGroup", resourceCulture);
        internal static string C64___104801___Name  =>
			ResourceManager.GetString("C64___104801___Name", resourceCulture);
        internal static string C64___104801___SubGroup  =>
			ResourceManager.GetString("C64___104801___SubGroup", resourceCulture);
        internal static string C64___104802___MainGroup  =>
			ResourceManager.GetString("C64___104802___MainGroup", resourceCulture);
        internal static string C64___104802___Name  =>
			ResourceManager.GetString("C64___104802___Name", resourceCulture);
        internal static string C64___104802___SubGroup  =>
			ResourceManager.GetString("C64___104802___SubGroup", resourceCulture);
        internal static string C64___104803___MainGroup  =>
			ResourceManager.GetString("C64___104803___MainGroup", resourceCulture);
        internal static string C64___104803___Name  =>
			ResourceManager.GetString("C64___104803___Name", resourceCulture);
        internal static string C64___104803___SubGroup  =>
			ResourceManager.GetString("C64___104803___SubGroup", resourceCulture);
        internal static string C64___104804___MainGroup  =>
			ResourceManager.GetString("C64___104804___MainGroup", resourceCulture);
        internal static string C64___104804___Name  =>
			ResourceManager.GetString("C64___104804___Name", resourceCulture);
        internal static string C64___104804___SubGroup  =>
			ResourceManager.GetString("C64___104804___SubGroup", resourceCulture);
        internal static string C64___104805___MainGroup  =>
			ResourceManager.GetString("C64___104805___MainGroup", resourceCulture);
        internal static string C64___104805___Name  =>
			ResourceManager.GetString("C64___104805___Name", resourceCulture);
        internal static string C64___104805___SubGroup  =>
			ResourceManager.GetString("C64___104805___SubGroup", resourceCulture);
        internal static string C64___104806___MainGroup  =>
			ResourceManager.GetString("C64___104806___MainGroup", resourceCulture);
        internal static string C64___104806___Name  =>
			ResourceManager.GetString("C64___104806___Name", resourceCulture);
        internal static string C64___104806___SubGroup  =>
			ResourceManager.GetString("C64___104806___SubGroup", resourceCulture);
        internal static string C64___104807___MainGroup  =>
			ResourceManager.GetString("C64___104807___MainGroup", resourceCulture);
        internal static string C64___104807___Name  =>
			ResourceManager.GetString("C64___104807___Name", resourceCulture);
        internal static string C64___104807___SubGroup  =>
			ResourceManager.GetString("C64___104807___SubGroup", resourceCulture);
        internal static string C64___104808___MainGroup  =>
			ResourceManager.GetString("C64___104808___MainGroup", resourceCulture);
        internal static string C64___104808___Name  =>
			ResourceManager.GetString("C64___104808___Name", resourceCulture);
        internal static string C64___104808___SubGroup  =>
			ResourceManager.GetString("C64___104808___SubGroup", resourceCulture);
        internal static string C64___104809___MainGroup  =>
			ResourceManager.GetString("C64___104809___MainGroup", resourceCulture);
        internal static string C64___104809___Name  =>
			ResourceManager.GetString("C64___104809___Name", resourceCulture);
        internal static string C64___104809___SubGroup  =>
			ResourceManager.GetString("C64___104809___SubGroup", resourceCulture);
        internal static string C64___104810___MainGroup  =>
			ResourceManager.GetString("C64___104810___MainGroup", resourceCulture);
        internal static string C64___104810___Name  =>
			ResourceManager.GetString("C64___104810___Name", resourceCulture);
        internal static string C64___104810___SubGroup  =>
			ResourceManager.GetString("C64___104810___SubGroup", resourceCulture);
        internal static string C64___104900___MainGroup  =>
			ResourceManager.GetString("C64___104900___MainGroup", resourceCulture);
        internal static string C64___104900___Name  =>
			ResourceManager.GetString("C64___104900___Name", resourceCulture);
        internal static string C64___104900___SubGroup  =>
			ResourceManager.GetString("C64___104900___SubGroup", resourceCulture);
        internal static string C64___104901___MainGroup  =>
			ResourceManager.GetString("C64___104901___MainGroup", resourceCulture);
        internal static string C64___104901___Name  =>
			ResourceManager.GetString("C64___104901___Name", resourceCulture);
        internal static string C64___104901___SubGroup  =>
			ResourceManager.GetString("C64___104901___SubGroup", resourceCulture);
        internal static string C64___104902___MainGroup  =>
			ResourceManager.GetString("C64___104902___MainGroup", resourceCulture);
        internal static string C64___104902___Name  =>
			ResourceManager.GetString("C64___104902___Name", resourceCulture);
        internal static string C64___104902___SubGroup  =>
			ResourceManager.GetString("C64___104902___SubGroup", resourceCulture);
        internal static string C64___104903___MainGroup  =>
			ResourceManager.GetString("C64___104903___MainGroup", resourceCulture);
        internal static string C64___104903___Name  =>
			ResourceManager.GetString("C64___104903___Name", resourceCulture);
        internal static string C64___104903___SubGroup  =>
			ResourceManager.GetString("C64___104903___SubGroup", resourceCulture);
        internal static string C64___104904___MainGroup  =>
			ResourceManager.GetString("C64___104904___MainGroup", resourceCulture);
        internal static string C64___104904___Name  =>
			ResourceManager.GetString("C64___104904___Name", resourceCulture);
        internal static string C64___104904___SubGroup  =>
			ResourceManager.GetString("C64___104904___SubGroup", resourceCulture);
        internal static string C64___104905___MainGroup  =>
			ResourceManager.GetString("C64___104905___MainGroup", resourceCulture);
        internal static string C64___104905___Name  =>
			ResourceManager.GetString("C64___104905___Name", resourceCulture);
        internal static string C64___104905___SubGroup  =>
			ResourceManager.GetString("C64___104905___SubGroup", resourceCulture);
        internal static string C64___104906___MainGroup  =>
			ResourceManager.GetString("C64___104906___MainGroup", resourceCulture);
        internal static string C64___104906___Name  =>
			ResourceManager.GetString("C64___104906___Name", resourceCulture);
        internal static string C64___104906___SubGroup  =>
			ResourceManager.GetString("C64___104906___SubGroup", resourceCulture);
        internal static string C64___107000____0___MainGroup  =>
			ResourceManager.GetString("C64___107000____0___MainGroup", resourceCulture);
        internal static string C64___107000____0___Name  =>
			ResourceManager.GetString("C64___107000____0___Name", resourceCulture);
        internal static string C64___107000____1___MainGroup  =>
			ResourceManager.GetString("C64___107000____1___MainGroup", resourceCulture);
        internal static string C64___107000____1___Name  =>
			ResourceManager.GetString("C64___107000____1___Name", resourceCulture);
        internal static string C64___107000___Description  =>
			ResourceManager.GetString("C64___107000___Description", resourceCulture);
        internal static string C64___107000___MainGroup  =>
			ResourceManager.GetString("C64___107000___MainGroup", resourceCulture);
        internal static string C64___107000___Name  =>
			ResourceManager.GetString("C64___107000___Name", resourceCulture);
        internal static string C64___107001___Description  =>
			ResourceManager.GetString("C64___107001___Description", resourceCulture);
        internal static string C64___107001___MainGroup  =>
			ResourceManager.GetString("C64___107001___MainGroup", resourceCulture);
        internal static string C64___107001___Name  =>
			ResourceManager.GetString("C64___107001___Name", resourceCulture);
        internal static string C64___107002___Description  =>
			ResourceManager.GetString("C64___107002___Description", resourceCulture);
        internal static string C64___107002___MainGroup  =>
			ResourceManager.GetString("C64___107002___MainGroup", resourceCulture);
        internal static string C64___107002___Name  =>
			ResourceManager.GetString("C64___107002___Name", resourceCulture);
        internal static string C64___107500___MainGroup  =>
			ResourceManager.GetString("C64___107500___MainGroup", resourceCulture);
        internal static string C64___107500___Name  =>
			ResourceManager.GetString("C64___107500___Name", resourceCulture);
        internal static string C64___107500___SubGroup  =>
			ResourceManager.GetString("C64___107500___SubGroup", resourceCulture);
        internal static string C64___107501_____30___MainGroup  =>
			ResourceManager.GetString("C64___107501_____30___MainGroup", resourceCulture);
        internal static string C64___107501_____30___Name  =>
			ResourceManager.GetString("C64___107501_____30___Name", resourceCulture);
        internal static string C64___107501_____30___SubGroup  =>
			ResourceManager.GetString("C64___107501_____30___SubGroup", resourceCulture);
        internal static string C64___107501___MainGroup  =>
			ResourceManager.GetString("C64___107501___MainGroup", resourceCulture);
        internal static string C64___107501___Name  =>
			ResourceManager.GetString("C64___107501___Name", resourceCulture);
        internal static string C64___107501___SubGroup  =>
			ResourceManager.GetString("C64___107501___SubGroup", resourceCulture);
        internal static string C64___107510___MainGroup  =>
			ResourceManager.GetString("C64___107510___MainGroup", resourceCulture);
        internal static string C64___107510___Name  =>
			ResourceManager.GetString("C64___107510___Name", resourceCulture);
        internal static string C64___107510___SubGroup  =>
			ResourceManager.GetString("C64___107510___SubGroup", resourceCulture);
        internal static string C64___107511___MainGroup  =>
			ResourceManager.GetString("C64___107511___MainGroup", resourceCulture);
        internal static string C64___107511___Name  =>
			ResourceManager.GetString("C64___107511___Name", resourceCulture);
        internal static string C64___107511___SubGroup  =>
			ResourceManager.GetString("C64___107511___SubGroup", resourceCulture);
        internal static string C64___107512___MainGroup  =>
			ResourceManager.GetString("C64___107512___MainGroup", resourceCulture);
        internal static string C64___107512___Name  =>
			ResourceManager.GetString("C64___107512___Name", resourceCulture);
        internal static string C64___107512___SubGroup  =>
			ResourceManager.GetString("C64___107512___SubGroup", resourceCulture);
        internal static string C64___107513___MainGroup  =>
			ResourceManager.GetString("C64___107513___MainGroup", resourceCulture);
        internal static string C64___107513___Name  =>
			ResourceManager.GetString("C64___107513___Name", resourceCulture);
        internal static string C64___107513___SubGroup  =>
			ResourceManager.GetString("C64___107513___SubGroup", resourceCulture);
        internal static string C64___107520___MainGroup  =>
			ResourceManager.GetString("C64___107520___MainGroup", resourceCulture);
        internal static string C64___107520___Name  =>
			ResourceManager.GetString("C64___107520___Name", resourceCulture);
        internal static string C64___107520___SubGroup  =>
			ResourceManager.GetString("C64___107520___SubGroup", resourceCulture);
        internal static string C64___107521___MainGroup  =>
			ResourceManager.GetString("C64___107521___MainGroup", resourceCulture);
        internal static string C64___107521___Name  =>
			ResourceManager.GetString("C64___107521___Name", resourceCulture);
        internal static string C64___107521___SubGroup  =>
			ResourceManager.GetString("C64___107521___SubGroup", resourceCulture);
        internal static string C64___107522___MainGroup  =>
			ResourceManager.GetString("C64___107522___MainGroup", resourceCulture);
        internal static string C64___107522___Name  =>
			ResourceManager.GetString("C64___107522___Name", resourceCulture);
        internal static string C64___107522___SubGroup  =>
			ResourceManager.GetString("C64___107522___SubGroup", resourceCulture);
        internal static string C64___107523___MainGroup  =>
			ResourceManager.GetString("C64___107523___MainGroup", resourceCulture);
        internal static string C64___107523___Name  =>
			ResourceManager.GetString("C64___107523___Name", resourceCulture);
        internal static string C64___107523___SubGroup  =>
			ResourceManager.GetString("C64___107523___SubGroup", resourceCulture);
        internal static string C64___108002____0___MainGroup  =>
			ResourceManager.GetString("C64___108002____0___MainGroup", resourceCulture);
        internal static string C64___108002____0___Name  =>
			ResourceManager.GetString("C64___108002____0___Name", resourceCulture);
        internal static string C64___108002____1___MainGroup  =>
			ResourceManager.GetString("C64___108002____1___MainGroup", resourceCulture);
        internal static string C64___108002____1___Name  =>
			ResourceManager.GetString("C64___108002____1___Name", resourceCulture);
        internal static string C64___108002____2___MainGroup  =>
			ResourceManager.GetString("C64___108002____2___MainGroup", resourceCulture);
        internal static string C64___108002____2___Name  =>
			ResourceManager.GetString("C64___108002____2___Name", resourceCulture);
        internal static string C64___108002____3___MainGroup  =>
			ResourceManager.GetString("C64___108002____3___MainGroup", resourceCulture);
        internal static string C64___108002____3___Name  =>
			ResourceManager.GetString("C64___108002____3___Name", resourceCulture);
        internal static string C64___108002___MainGroup  =>
			ResourceManager.GetString("C64___108002___MainGroup", resourceCulture);
        internal static string C64___108002___Name  =>
			ResourceManager.GetString("C64___108002___Name", resourceCulture);
        internal static string C64___108003_____0___MainGroup  =>
			ResourceManager.GetString("C64___108003_____0___MainGroup", resourceCulture);
        internal static string C64___108003_____0___Name  =>
			ResourceManager.GetString("C64___108003_____0___Name", resourceCulture);
        internal static string C64___108003_____1___MainGroup  =>
			ResourceManager.GetString("C64___108003_____1___MainGroup", resourceCulture);
        internal static string C64___108003_____1___Name  =>
			ResourceManager.GetString("C64___108003_____1___Name", resourceCulture);
        internal static string C64___108003_____2___MainGroup  =>
			ResourceManager.GetString("C64___108003_____2___MainGroup", resourceCulture);
        internal static string C64___108003_____2___Name  =>
			ResourceManager.GetString("C64___108003_____2___Name", resourceCulture);
        internal static string C64___108003_____3___MainGroup  =>
			ResourceManager.GetString("C64___108003_____3___MainGroup", resourceCulture);
        internal static string C64___108003_____3___Name  =>
			ResourceManager.GetString("C64___108003_____3___Name", resourceCulture);
        internal static string C64___108003___MainGroup  =>
			ResourceManager.GetString("C64___108003___MainGroup", resourceCulture);
        internal static string C64___108003___Name  =>
			ResourceManager.GetString("C64___108003___Name", resourceCulture);
        internal static string C64___108004_____0___MainGroup  =>
			ResourceManager.GetString("C64___108004_____0___MainGroup", resourceCulture);
        internal static string C64___108004_____0___Name  =>
			ResourceManager.GetString("C64___108004_____0___Name", resourceCulture);
        internal static string C64___108004_____1___MainGroup  =>
			ResourceManager.GetString("C64___108004_____1___MainGroup", resourceCulture);
        internal static string C64___108004_____1___Name  =>
			ResourceManager.GetString("C64___108004_____1___Name", resourceCulture);
        internal static string C64___108004_____2___MainGroup  =>
			ResourceManager.GetString("C64___108004_____2___MainGroup", resourceCulture);
        internal static string C64___108004_____2___Name  =>
			ResourceManager.GetString("C64___108004_____2___Name", resourceCulture);
        internal static string C64___108004_____3___MainGroup  =>
			ResourceManager.GetString("C64___108004_____3___MainGroup", resourceCulture);
        internal static string C64___108004_____3___Name  =>
			ResourceManager.GetString("C64___108004_____3___Name", resourceCulture);
        internal static string C64___108004___MainGroup  =>
			ResourceManager.GetString("C64___108004___MainGroup", resourceCulture);
        internal static string C64___108004___Name  =>
			ResourceManager.GetString("C64___108004___Name", resourceCulture);
        internal static string C64___108005_____0___MainGroup  =>
			ResourceManager.GetString("C64___108005_____0___MainGroup", resourceCulture);
        internal static string C64___108005_____0___Name  =>
			ResourceManager.GetString("C64___108005_____0___Name", resourceCulture);
        internal static string C64___108005_____1___MainGroup  =>
			ResourceManager.GetString("C64___108005_____1___MainGroup", resourceCulture);
        internal static string C64___108005_____1___Name  =>
			ResourceManager.GetString("C64___108005_____1___Name", resourceCulture);
        internal static string C64___108005_____2___MainGroup  =>
			ResourceManager.GetString("C64___108005_____2___MainGroup", resourceCulture);
        internal static string C64___108005_____2___Name  =>
			ResourceManager.GetString("C64___108005_____2___Name", resourceCulture);
        internal static string C64___108005_____3___MainGroup  =>
			ResourceManager.GetString("C64___108005_____3___MainGroup", resourceCulture);
        internal static string C64___108005_____3___Name  =>
			ResourceManager.GetString("C64___108005_____3___Name", resourceCulture);
        internal static string C64___108005___MainGroup  =>
			ResourceManager.GetString("C64___108005___MainGroup", resourceCulture);
        internal static string C64___108005___Name  =>
			ResourceManager.GetString("C64___108005___Name", resourceCulture);
        internal static string C64___108006_____0___MainGroup  =>
			ResourceManager.GetString("C64___108006_____0___MainGroup", resourceCulture);
        internal static string C64___108006_____0___Name  =>
			ResourceManager.GetString("C64___108006_____0___Name", resourceCulture);
        internal static string C64___108006_____1___MainGroup  =>
			ResourceManager.GetString("C64___108006_____1___MainGroup", resourceCulture);
        internal static string C64___108006_____1___Name  =>
			ResourceManager.GetString("C64___108006_____1___Name", resourceCulture);
        internal static string C64___108006_____2___MainGroup  =>
			ResourceManager.GetString("C64___108006_____2___MainGroup", resourceCulture);
        internal static string C64___108006_____2___Name  =>
			ResourceManager.GetString("C64___108006_____2___Name", resourceCulture);
        internal static string C64___108006_____3___MainGroup  =>
			ResourceManager.GetString("C64___108006_____3___MainGroup", resourceCulture);
        internal static string C64___108006_____3___Name  =>
			ResourceManager.GetString("C64___108006_____3___Name", resourceCulture);
        internal static string C64___108006___MainGroup  =>
			ResourceManager.GetString("C64___108006___MainGroup", resourceCulture);
        internal static string C64___108006___Name  =>
			ResourceManager.GetString("C64___108006___Name", resourceCulture);
        internal static string C64___108007_____0___MainGroup  =>
			ResourceManager.GetString("C64___108007_____0___MainGroup", resourceCulture);
        internal static string C64___108007_____0___Name  =>
			ResourceManager.GetString("C64___108007_____0___Name", resourceCulture);
        internal static string C64___108007_____3___MainGroup  =>
			ResourceManager.GetString("C64___108007_____3___MainGroup", resourceCulture);
        internal static string C64___108007_____3___Name  =>
			ResourceManager.GetString("C64___108007_____3___Name", resourceCulture);
        internal static string C64___108007___MainGroup  =>
			ResourceManager.GetString("C64___108007___MainGroup", resourceCulture);
        internal static string C64___108007___Name  =>
			ResourceManager.GetString("C64___108007___Name", resourceCulture);
        internal static string C64___108008____0___MainGroup  =>
			ResourceManager.GetString("C64___108008____0___MainGroup", resourceCulture);
        internal static string C64___108008____0___Name  =>
			ResourceManager.GetString("C64___108008____0___Name", resourceCulture);
        internal static string C64___108008____1___MainGroup  =>
			ResourceManager.GetString("C64___108008____1___MainGroup", resourceCulture);
        internal static string C64___108008____1___Name  =>
			ResourceManager.GetString("C64___108008____1___Name", resourceCulture);
        internal static string C64___108008____2___MainGroup  =>
			ResourceManager.GetString("C64___108008____2___MainGroup", resourceCulture);
        internal static string C64___108008____2___Name  =>
			ResourceManager.GetString("C64___108008____2___Name", resourceCulture);
        internal static string C64___108008____3___MainGroup  =>
			ResourceManager.GetString("C64___108008____3___MainGroup", resourceCulture);
        internal static string C64___108008____3___Name  =>
			ResourceManager.GetString("C64___108008____3___Name", resourceCulture);
        internal static string C64___108008___MainGroup  =>
			ResourceManager.GetString("C64___108008___MainGroup", resourceCulture);
        internal static string C64___108008___Name  =>
			ResourceManager.GetString("C64___108008___Name", resourceCulture);
    }
}
