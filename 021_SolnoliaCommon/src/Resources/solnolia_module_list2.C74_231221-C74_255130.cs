namespace Solnolia.Common.Resources {
    using System;
    
    
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231221___SubGroup {
            get {
                return ResourceManager.GetString("C74___231221___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ6（ダイヤルなし） 的本地化字符串。
        /// </summary>
        internal static string C74___231222___MainGroup {
            get {
                return ResourceManager.GetString("C74___231222___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 231222 的本地化字符串。
        /// </summary>
        internal static string C74___231222___Name {
            get {
                return ResourceManager.GetString("C74___231222___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231222___SubGroup {
            get {
                return ResourceManager.GetString("C74___231222___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ6（ダイヤルなし） 的本地化字符串。
        /// </summary>
        internal static string C74___231223___MainGroup {
            get {
                return ResourceManager.GetString("C74___231223___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 231223 的本地化字符串。
        /// </summary>
        internal static string C74___231223___Name {
            get {
                return ResourceManager.GetString("C74___231223___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231223___SubGroup {
            get {
                return ResourceManager.GetString("C74___231223___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 エキスパンションドメタルミニ 的本地化字符串。
        /// </summary>
        internal static string C74___231224___MainGroup {
            get {
                return ResourceManager.GetString("C74___231224___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXP-mini 的本地化字符串。
        /// </summary>
        internal static string C74___231224___Name {
            get {
                return ResourceManager.GetString("C74___231224___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231224___SubGroup {
            get {
                return ResourceManager.GetString("C74___231224___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダミニスターター 的本地化字符串。
        /// </summary>
        internal static string C74___231225___MainGroup {
            get {
                return ResourceManager.GetString("C74___231225___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 LRmini-ST 的本地化字符串。
        /// </summary>
        internal static string C74___231225___Name {
            get {
                return ResourceManager.GetString("C74___231225___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231225___SubGroup {
            get {
                return ResourceManager.GetString("C74___231225___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ６ｎ 的本地化字符串。
        /// </summary>
        internal static string C74___231226___MainGroup {
            get {
                return ResourceManager.GetString("C74___231226___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader DM 的本地化字符串。
        /// </summary>
        internal static string C74___231226___Name {
            get {
                return ResourceManager.GetString("C74___231226___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231226___SubGroup {
            get {
                return ResourceManager.GetString("C74___231226___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ６ｎショートラインセット（標準ダイヤル） 的本地化字符串。
        /// </summary>
        internal static string C74___231227___MainGroup {
            get {
                return ResourceManager.GetString("C74___231227___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader DM Short Line（標準ダイヤル） 的本地化字符串。
        /// </summary>
        internal static string C74___231227___Name {
            get {
                return ResourceManager.GetString("C74___231227___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231227___SubGroup {
            get {
                return ResourceManager.GetString("C74___231227___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ６ｎショートラインセット（大ダイヤル） 的本地化字符串。
        /// </summary>
        internal static string C74___231228___MainGroup {
            get {
                return ResourceManager.GetString("C74___231228___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader DM Short Line（大ダイヤル） 的本地化字符串。
        /// </summary>
        internal static string C74___231228___Name {
            get {
                return ResourceManager.GetString("C74___231228___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231228___SubGroup {
            get {
                return ResourceManager.GetString("C74___231228___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダｎメモリパルAD 的本地化字符串。
        /// </summary>
        internal static string C74___231229___MainGroup {
            get {
                return ResourceManager.GetString("C74___231229___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader Mem AD 的本地化字符串。
        /// </summary>
        internal static string C74___231229___Name {
            get {
                return ResourceManager.GetString("C74___231229___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231229___SubGroup {
            get {
                return ResourceManager.GetString("C74___231229___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダｎメモリパルAD＊ 的本地化字符串。
        /// </summary>
        internal static string C74___231230___MainGroup {
            get {
                return ResourceManager.GetString("C74___231230___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader Memory AD＊ 的本地化字符串。
        /// </summary>
        internal static string C74___231230___Name {
            get {
                return ResourceManager.GetString("C74___231230___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231230___SubGroup {
            get {
                return ResourceManager.GetString("C74___231230___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダｎダイヤル付パルAD 的本地化字符串。
        /// </summary>
        internal static string C74___231231___MainGroup {
            get {
                return ResourceManager.GetString("C74___231231___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Line Leader with Dial AD 的本地化字符串。
        /// </summary>
        internal static string C74___231231___Name {
            get {
                return ResourceManager.GetString("C74___231231___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___231231___SubGroup {
            get {
                return ResourceManager.GetString("C74___231231___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232708___MainGroup {
            get {
                return ResourceManager.GetString("C74___232708___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 232708 的本地化字符串。
        /// </summary>
        internal static string C74___232708___Name {
            get {
                return ResourceManager.GetString("C74___232708___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232708___SubGroup {
            get {
                return ResourceManager.GetString("C74___232708___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232709___MainGroup {
            get {
                return ResourceManager.GetString("C74___232709___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 232709 的本地化字符串。
        /// </summary>
        internal static string C74___232709___Name {
            get {
                return ResourceManager.GetString("C74___232709___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232709___SubGroup {
            get {
                return ResourceManager.GetString("C74___232709___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232710___MainGroup {
            get {
                return ResourceManager.GetString("C74___232710___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 232710 的本地化字符串。
        /// </summary>
        internal static string C74___232710___Name {
            get {
                return ResourceManager.GetString("C74___232710___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232710___SubGroup {
            get {
                return ResourceManager.GetString("C74___232710___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____0___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 コイルスプリング（溶接） 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____0___Name {
            get {
                return ResourceManager.GetString("C74___232711_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____0___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____1___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 コイルスプリング（ビス） 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____1___Name {
            get {
                return ResourceManager.GetString("C74___232711_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____1___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____3___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 コイルスプリング（ねじ込みでColClip可） 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____3___Name {
            get {
                return ResourceManager.GetString("C74___232711_____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____3___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____5___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXP-miniスプリング（ディスク付、ねじ込みでColClip可） 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____5___Name {
            get {
                return ResourceManager.GetString("C74___232711_____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____5___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____6___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____6___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 コイルスプリング（ねじ穴の無い（m4、m5、m6）ラインリーダ用）溶接有 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____6___Name {
            get {
                return ResourceManager.GetString("C74___232711_____6___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____6___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____6___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____7___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711_____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 コイルスプリング（ねじ面（皿面）の（m4、m5、m6）ラインリーダ用）ビス止 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____7___Name {
            get {
                return ResourceManager.GetString("C74___232711_____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 そうこめ 的本地化字符串。
        /// </summary>
        internal static string C74___232711_____7___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711_____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711___MainGroup {
            get {
                return ResourceManager.GetString("C74___232711___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 232711 的本地化字符串。
        /// </summary>
        internal static string C74___232711___Name {
            get {
                return ResourceManager.GetString("C74___232711___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232711___SubGroup {
            get {
                return ResourceManager.GetString("C74___232711___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232717___MainGroup {
            get {
                return ResourceManager.GetString("C74___232717___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 232717 的本地化字符串。
        /// </summary>
        internal static string C74___232717___Name {
            get {
                return ResourceManager.GetString("C74___232717___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232717___SubGroup {
            get {
                return ResourceManager.GetString("C74___232717___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ６ｎショートラインセットミドルダイヤル用部品 的本地化字符串。
        /// </summary>
        internal static string C74___232718___MainGroup {
            get {
                return ResourceManager.GetString("C74___232718___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string C74___232718___Name {
            get {
                return ResourceManager.GetString("C74___232718___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___232718___SubGroup {
            get {
                return ResourceManager.GetString("C74___232718___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____0___MainGroup {
            get {
                return ResourceManager.GetString("C74___250000____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-V+SF用v2 的本地化字符串。
        /// </summary>
        internal static string C74___250000____0___Name {
            get {
                return ResourceManager.GetString("C74___250000____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____0___SubGroup {
            get {
                return ResourceManager.GetString("C74___250000____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____1___MainGroup {
            get {
                return ResourceManager.GetString("C74___250000____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 GRIDI-R-INV-V+SF(22.5mm)用v1 的本地化字符串。
        /// </summary>
        internal static string C74___250000____1___Name {
            get {
                return ResourceManager.GetString("C74___250000____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____1___SubGroup {
            get {
                return ResourceManager.GetString("C74___250000____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____7___MainGroup {
            get {
                return ResourceManager.GetString("C74___250000____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ穴なしラインセット用部品 的本地化字符串。
        /// </summary>
        internal static string C74___250000____7___Name {
            get {
                return ResourceManager.GetString("C74___250000____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000____7___SubGroup {
            get {
                return ResourceManager.GetString("C74___250000____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000___MainGroup {
            get {
                return ResourceManager.GetString("C74___250000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 250000 的本地化字符串。
        /// </summary>
        internal static string C74___250000___Name {
            get {
                return ResourceManager.GetString("C74___250000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250000___SubGroup {
            get {
                return ResourceManager.GetString("C74___250000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C74___250001_____102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-V用（＋プレートセット） v1 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____102___Name {
            get {
                return ResourceManager.GetString("C74___250001_____102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C74___250001_____102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C74___250001_____105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-V用（＋プレートセット） v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____105___Name {
            get {
                return ResourceManager.GetString("C74___250001_____105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C74___250001_____105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C74___250001_____110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-V用（＋プレートセット） v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____110___Name {
            get {
                return ResourceManager.GetString("C74___250001_____110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C74___250001_____110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001___MainGroup {
            get {
                return ResourceManager.GetString("C74___250001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-V用(LX-025-V+SF) v3 的本地化字符串。
        /// </summary>
        internal static string C74___250001___Name {
            get {
                return ResourceManager.GetString("C74___250001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250001___SubGroup {
            get {
                return ResourceManager.GetString("C74___250001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250002___MainGroup {
            get {
                return ResourceManager.GetString("C74___250002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 MR-BK-15-9+SF用 v1 的本地化字符串。
        /// </summary>
        internal static string C74___250002___Name {
            get {
                return ResourceManager.GetString("C74___250002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250002___SubGroup {
            get {
                return ResourceManager.GetString("C74___250002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250003___MainGroup {
            get {
                return ResourceManager.GetString("C74___250003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A-MR25-V用 v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___250003___Name {
            get {
                return ResourceManager.GetString("C74___250003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250003___SubGroup {
            get {
                return ResourceManager.GetString("C74___250003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250004___MainGroup {
            get {
                return ResourceManager.GetString("C74___250004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 素板用 的本地化字符串。
        /// </summary>
        internal static string C74___250004___Name {
            get {
                return ResourceManager.GetString("C74___250004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250004___SubGroup {
            get {
                return ResourceManager.GetString("C74___250004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250005___Description {
            get {
                return ResourceManager.GetString("C74___250005___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250005___MainGroup {
            get {
                return ResourceManager.GetString("C74___250005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXPLAT-3用電動ギヤードモータタイプ素板ジャンクション上下用 的本地化字符串。
        /// </summary>
        internal static string C74___250005___Name {
            get {
                return ResourceManager.GetString("C74___250005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250005___SubGroup {
            get {
                return ResourceManager.GetString("C74___250005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250110___Description {
            get {
                return ResourceManager.GetString("C74___250110___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250110___MainGroup {
            get {
                return ResourceManager.GetString("C74___250110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXPLAT-3用リミットスイッチタイプ素板ジャンクション上下用 的本地化字符串。
        /// </summary>
        internal static string C74___250110___Name {
            get {
                return ResourceManager.GetString("C74___250110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250110___SubGroup {
            get {
                return ResourceManager.GetString("C74___250110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250111___MainGroup {
            get {
                return ResourceManager.GetString("C74___250111___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXPLAT-3用リミットスイッチタイプ素板フェンス用 的本地化字符串。
        /// </summary>
        internal static string C74___250111___Name {
            get {
                return ResourceManager.GetString("C74___250111___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250111___SubGroup {
            get {
                return ResourceManager.GetString("C74___250111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120____0___MainGroup {
            get {
                return ResourceManager.GetString("C74___250120____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35BL用ギヤードモータタイプ素板（エンドプレート付） ｖ1 的本地化字符串。
        /// </summary>
        internal static string C74___250120____0___Name {
            get {
                return ResourceManager.GetString("C74___250120____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120____0___SubGroup {
            get {
                return ResourceManager.GetString("C74___250120____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120____1___MainGroup {
            get {
                return ResourceManager.GetString("C74___250120____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（搬入プレート付） ｖ1 的本地化字符串。
        /// </summary>
        internal static string C74___250120____1___Name {
            get {
                return ResourceManager.GetString("C74___250120____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120____1___SubGroup {
            get {
                return ResourceManager.GetString("C74___250120____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120___MainGroup {
            get {
                return ResourceManager.GetString("C74___250120___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（エンドプレート無シ） ｖ1 的本地化字符串。
        /// </summary>
        internal static string C74___250120___Name {
            get {
                return ResourceManager.GetString("C74___250120___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250120___SubGroup {
            get {
                return ResourceManager.GetString("C74___250120___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250122___MainGroup {
            get {
                return ResourceManager.GetString("C74___250122___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35BL用ギヤードモータタイプ素板（エンドプレート付） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250122___Name {
            get {
                return ResourceManager.GetString("C74___250122___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250122___SubGroup {
            get {
                return ResourceManager.GetString("C74___250122___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250124___MainGroup {
            get {
                return ResourceManager.GetString("C74___250124___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（搬入プレート付） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250124___Name {
            get {
                return ResourceManager.GetString("C74___250124___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250124___SubGroup {
            get {
                return ResourceManager.GetString("C74___250124___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250126___MainGroup {
            get {
                return ResourceManager.GetString("C74___250126___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（搬入プレートⅡ付） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250126___Name {
            get {
                return ResourceManager.GetString("C74___250126___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250126___SubGroup {
            get {
                return ResourceManager.GetString("C74___250126___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250127___MainGroup {
            get {
                return ResourceManager.GetString("C74___250127___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（パレットガイド片側付） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250127___Name {
            get {
                return ResourceManager.GetString("C74___250127___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250127___SubGroup {
            get {
                return ResourceManager.GetString("C74___250127___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250128___MainGroup {
            get {
                return ResourceManager.GetString("C74___250128___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（パレットガイド片側付、搬入ガイド101mm※ ） ｖ1 的本地化字符串。
        /// </summary>
        internal static string C74___250128___Name {
            get {
                return ResourceManager.GetString("C74___250128___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250128___SubGroup {
            get {
                return ResourceManager.GetString("C74___250128___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250129___MainGroup {
            get {
                return ResourceManager.GetString("C74___250129___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（パレットガイド片側付、搬入ガイド101mm※ ） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250129___Name {
            get {
                return ResourceManager.GetString("C74___250129___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250129___SubGroup {
            get {
                return ResourceManager.GetString("C74___250129___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250130___MainGroup {
            get {
                return ResourceManager.GetString("C74___250130___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-35-BL用ギヤードモータタイプ素板（パレットガイド有、搬入ガイド可動品） ｖ2 的本地化字符串。
        /// </summary>
        internal static string C74___250130___Name {
            get {
                return ResourceManager.GetString("C74___250130___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___250130___SubGroup {
            get {
                return ResourceManager.GetString("C74___250130___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254001______1___MainGroup {
            get {
                return ResourceManager.GetString("C74___254001______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水平搬送ｳｪｽﾄﾚｸﾞ 的本地化字符串。
        /// </summary>
        internal static string C74___254001______1___Name {
            get {
                return ResourceManager.GetString("C74___254001______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254001______1___SubGroup {
            get {
                return ResourceManager.GetString("C74___254001______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254001___MainGroup {
            get {
                return ResourceManager.GetString("C74___254001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水平搬送ｳｪｽﾄﾚｸﾞ用 的本地化字符串。
        /// </summary>
        internal static string C74___254001___Name {
            get {
                return ResourceManager.GetString("C74___254001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254001___SubGroup {
            get {
                return ResourceManager.GetString("C74___254001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254002______1___MainGroup {
            get {
                return ResourceManager.GetString("C74___254002______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 垂直搬送ｳｪｽﾄ折り曲げﾚｸﾞL用 的本地化字符串。
        /// </summary>
        internal static string C74___254002______1___Name {
            get {
                return ResourceManager.GetString("C74___254002______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254002______1___SubGroup {
            get {
                return ResourceManager.GetString("C74___254002______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254002___MainGroup {
            get {
                return ResourceManager.GetString("C74___254002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 垂直搬送ｳｪｽﾄ折曲げﾚｸﾞ 的本地化字符串。
        /// </summary>
        internal static string C74___254002___Name {
            get {
                return ResourceManager.GetString("C74___254002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254002___SubGroup {
            get {
                return ResourceManager.GetString("C74___254002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254003______1___MainGroup {
            get {
                return ResourceManager.GetString("C74___254003______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 垂直搬送ｳｪｽﾄ折り曲げﾚｸﾞR用 的本地化字符串。
        /// </summary>
        internal static string C74___254003______1___Name {
            get {
                return ResourceManager.GetString("C74___254003______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254003______1___SubGroup {
            get {
                return ResourceManager.GetString("C74___254003______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254003___MainGroup {
            get {
                return ResourceManager.GetString("C74___254003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 垂直搬送ｳｪｽﾄ折り曲げﾚｸﾞR 的本地化字符串。
        /// </summary>
        internal static string C74___254003___Name {
            get {
                return ResourceManager.GetString("C74___254003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___254003___SubGroup {
            get {
                return ResourceManager.GetString("C74___254003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____0___MainGroup {
            get {
                return ResourceManager.GetString("C74___255000____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXPLv2-250-V+SF用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____0___Name {
            get {
                return ResourceManager.GetString("C74___255000____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____0___SubGroup {
            get {
                return ResourceManager.GetString("C74___255000____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____1___MainGroup {
            get {
                return ResourceManager.GetString("C74___255000____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 GX-25-IS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____1___Name {
            get {
                return ResourceManager.GetString("C74___255000____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____1___SubGroup {
            get {
                return ResourceManager.GetString("C74___255000____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____7___MainGroup {
            get {
                return ResourceManager.GetString("C74___255000____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ラインリーダ穴なしラインセット用部品 的本地化字符串。
        /// </summary>
        internal static string C74___255000____7___Name {
            get {
                return ResourceManager.GetString("C74___255000____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000____7___SubGroup {
            get {
                return ResourceManager.GetString("C74___255000____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000___MainGroup {
            get {
                return ResourceManager.GetString("C74___255000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 255000 的本地化字符串。
        /// </summary>
        internal static string C74___255000___Name {
            get {
                return ResourceManager.GetString("C74___255000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255000___SubGroup {
            get {
                return ResourceManager.GetString("C74___255000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____102___MainGroup {
            get {
                return ResourceManager.GetString("C74___255001_____102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-II用ベース（＋プレートセット） v1 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____102___Name {
            get {
                return ResourceManager.GetString("C74___255001_____102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____102___SubGroup {
            get {
                return ResourceManager.GetString("C74___255001_____102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____105___MainGroup {
            get {
                return ResourceManager.GetString("C74___255001_____105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-II用ベース（＋プレートセット） v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____105___Name {
            get {
                return ResourceManager.GetString("C74___255001_____105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____105___SubGroup {
            get {
                return ResourceManager.GetString("C74___255001_____105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____110___MainGroup {
            get {
                return ResourceManager.GetString("C74___255001_____110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-II用ベース（＋プレートセット） v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____110___Name {
            get {
                return ResourceManager.GetString("C74___255001_____110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001_____110___SubGroup {
            get {
                return ResourceManager.GetString("C74___255001_____110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001___MainGroup {
            get {
                return ResourceManager.GetString("C74___255001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 X1-25-II用ベース（＋プレートセット） v3 的本地化字符串。
        /// </summary>
        internal static string C74___255001___Name {
            get {
                return ResourceManager.GetString("C74___255001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255001___SubGroup {
            get {
                return ResourceManager.GetString("C74___255001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255002___MainGroup {
            get {
                return ResourceManager.GetString("C74___255002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXP-LAT用素板15 的本地化字符串。
        /// </summary>
        internal static string C74___255002___Name {
            get {
                return ResourceManager.GetString("C74___255002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255002___SubGroup {
            get {
                return ResourceManager.GetString("C74___255002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255003___MainGroup {
            get {
                return ResourceManager.GetString("C74___255003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A-MXX用ベース v4不具合対策取替済 的本地化字符串。
        /// </summary>
        internal static string C74___255003___Name {
            get {
                return ResourceManager.GetString("C74___255003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255003___SubGroup {
            get {
                return ResourceManager.GetString("C74___255003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255004___MainGroup {
            get {
                return ResourceManager.GetString("C74___255004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 GX-IS用素板 的本地化字符串。
        /// </summary>
        internal static string C74___255004___Name {
            get {
                return ResourceManager.GetString("C74___255004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255004___SubGroup {
            get {
                return ResourceManager.GetString("C74___255004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255110___Description {
            get {
                return ResourceManager.GetString("C74___255110___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255110___MainGroup {
            get {
                return ResourceManager.GetString("C74___255110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXPLAT-3用素板ジャンクション上下 的本地化字符串。
        /// </summary>
        internal static string C74___255110___Name {
            get {
                return ResourceManager.GetString("C74___255110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255110___SubGroup {
            get {
                return ResourceManager.GetString("C74___255110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255111___MainGroup {
            get {
                return ResourceManager.GetString("C74___255111___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EXL-FENCE 的本地化字符串。
        /// </summary>
        internal static string C74___255111___Name {
            get {
                return ResourceManager.GetString("C74___255111___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255111___SubGroup {
            get {
                return ResourceManager.GetString("C74___255111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255122___MainGroup {
            get {
                return ResourceManager.GetString("C74___255122___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-62-BL用素板 的本地化字符串。
        /// </summary>
        internal static string C74___255122___Name {
            get {
                return ResourceManager.GetString("C74___255122___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255122___SubGroup {
            get {
                return ResourceManager.GetString("C74___255122___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255124___MainGroup {
            get {
                return ResourceManager.GetString("C74___255124___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-62-BL用補強素板補強素板 的本地化字符串。
        /// </summary>
        internal static string C74___255124___Name {
            get {
                return ResourceManager.GetString("C74___255124___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255124___SubGroup {
            get {
                return ResourceManager.GetString("C74___255124___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255126___MainGroup {
            get {
                return ResourceManager.GetString("C74___255126___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-55用素板補強素板 的本地化字符串。
        /// </summary>
        internal static string C74___255126___Name {
            get {
                return ResourceManager.GetString("C74___255126___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255126___SubGroup {
            get {
                return ResourceManager.GetString("C74___255126___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255127___MainGroup {
            get {
                return ResourceManager.GetString("C74___255127___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-62用素板 的本地化字符串。
        /// </summary>
        internal static string C74___255127___Name {
            get {
                return ResourceManager.GetString("C74___255127___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255127___SubGroup {
            get {
                return ResourceManager.GetString("C74___255127___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255128___MainGroup {
            get {
                return ResourceManager.GetString("C74___255128___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-62用補強素板 的本地化字符串。
        /// </summary>
        internal static string C74___255128___Name {
            get {
                return ResourceManager.GetString("C74___255128___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255128___SubGroup {
            get {
                return ResourceManager.GetString("C74___255128___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255130___MainGroup {
            get {
                return ResourceManager.GetString("C74___255130___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RZ-62-BL用補強素板補強素板 的本地化字符串。
        /// </summary>
        internal static string C74___255130___Name {
            get {
                return ResourceManager.GetString("C74___255130___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 JOSS用 的本地化字符串。
        /// </summary>
        internal static string C74___255130___SubGroup {
            get {
                return ResourceManager.GetString("C74___255130___SubGroup", resourceCulture);
            }
        }
    }
}
