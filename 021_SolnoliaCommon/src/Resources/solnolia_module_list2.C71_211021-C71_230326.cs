namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to Inetctrl_MH.
        /// </summary>
        internal static string C71___211021___MainGroup {
            // Each read performs a new lookup and this property caches nothing, so a change of
            // culture takes effect on the next read. Callers that keep the returned string keep
            // the language that was current when they read it.
            get {
                // The literal must match the resource entry name exactly. ResourceManager compares
                // names case-sensitively unless IgnoreCase is set on it, and a name it cannot find
                // yields null rather than an exception. When resourceCulture is null, GetString
                // uses the thread's CurrentUICulture and falls back through parent cultures to the
                // neutral resources. If no resources can be found even for the neutral culture, it
                // throws MissingManifestResourceException instead.
                return ResourceManager.GetString("C71___211021___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link/Init (JST).
        /// </summary>
        internal static string C71___211021___Name {
            get {
                // The text in the summary is the neutral value, and a localized resource file may
                // return different text. This value therefore cannot identify a module across
                // cultures; only the key stays the same.
                return ResourceManager.GetString("C71___211021___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init.
        /// </summary>
        internal static string C71___211021___SubGroup {
            get {
                // All four entries from 211021 to 211024 share the SubGroup text Init, so grouping
                // by this text puts them together even where their main groups differ.
                return ResourceManager.GetString("C71___211021___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inetctrl_MH.
        /// </summary>
        internal static string C71___211022___MainGroup {
            get {
                // 211021 and 211022 share the neutral MainGroup text, but changing the translation
                // of one entry leaves the other as it was.
                return ResourceManager.GetString("C71___211022___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link/Init.
        /// </summary>
        internal static string C71___211022___Name {
            get {
                return ResourceManager.GetString("C71___211022___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init.
        /// </summary>
        internal static string C71___211022___SubGroup {
            get {
                return ResourceManager.GetString("C71___211022___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inetctrl.
        /// </summary>
        internal static string C71___211023___MainGroup {
            get {
                // The neutral MainGroup text for 211023 and 211024 differs from that of 211021 and
                // 211022. Anything that groups modules by this text puts them under a different
                // main group.
                return ResourceManager.GetString("C71___211023___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Link/Init.
        /// </summary>
        internal static string C71___211023___Name {
            get {
                return ResourceManager.GetString("C71___211023___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init.
        /// </summary>
        internal static string C71___211023___SubGroup {
            get {
                return ResourceManager.GetString("C71___211023___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inetctrl.
        /// </summary>
        internal static string C71___211024___MainGroup {
            get {
                return ResourceManager.GetString("C71___211024___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link/Init.
        /// </summary>
        internal static string C71___211024___Name {
            get {
                return ResourceManager.GetString("C71___211024___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init.
        /// </summary>
        internal static string C71___211024___SubGroup {
            get {
                return ResourceManager.GetString("C71___211024___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStInit.
        /// </summary>
        internal static string C71___212000___MainGroup {
            get {
                // For 212000 the MainGroup, Name and SubGroup entries carry the same neutral text
                // but remain three keys. A translation added to one of them does not fill the
                // others.
                return ResourceManager.GetString("C71___212000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStInit.
        /// </summary>
        internal static string C71___212000___Name {
            get {
                return ResourceManager.GetString("C71___212000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStInit.
        /// </summary>
        internal static string C71___212000___SubGroup {
            get {
                return ResourceManager.GetString("C71___212000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____0___MainGroup {
            get {
                // C71___212001_____0, _____1 and _____2 are looked up independently of
                // C71___212001. A culture that lacks a suffixed entry falls back to that same key
                // in the parent culture, never to the unsuffixed one.
                return ResourceManager.GetString("C71___212001_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____0___Name {
            get {
                return ResourceManager.GetString("C71___212001_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___212001_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___212001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____1___Name {
            get {
                return ResourceManager.GetString("C71___212001_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___212001_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___212001_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____2___Name {
            get {
                return ResourceManager.GetString("C71___212001_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___212001_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001___MainGroup {
            get {
                return ResourceManager.GetString("C71___212001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001___Name {
            get {
                return ResourceManager.GetString("C71___212001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LStCapReq.
        /// </summary>
        internal static string C71___212001___SubGroup {
            get {
                return ResourceManager.GetString("C71___212001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to lststage.
        /// </summary>
        internal static string C71___212002___MainGroup {
            get {
                // The MainGroup text for 212002 differs from its Name and SubGroup, unlike 212000
                // and 212001 where all three match. Each of the three is read on its own.
                return ResourceManager.GetString("C71___212002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LstStateReq.
        /// </summary>
        internal static string C71___212002___Name {
            get {
                return ResourceManager.GetString("C71___212002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LstStateReq.
        /// </summary>
        internal static string C71___212002___SubGroup {
            get {
                return ResourceManager.GetString("C71___212002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230000______1___MainGroup {
            get {
                // Entries with the ______1 suffix carry their own MainGroup and SubGroup, even
                // where the neutral text matches the unsuffixed entry, so all three must be
                // present for the variant.
                return ResourceManager.GetString("C71___230000______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarEnd_M.
        /// </summary>
        internal static string C71___230000______1___Name {
            get {
                // The ______1 variant's neutral Name differs from the unsuffixed 230000 entry only
                // by a trailing _M. The two are still separate entries and are translated
                // separately.
                return ResourceManager.GetString("C71___230000______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230000______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230000______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230000___MainGroup {
            get {
                return ResourceManager.GetString("C71___230000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarEnd.
        /// </summary>
        internal static string C71___230000___Name {
            get {
                return ResourceManager.GetString("C71___230000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230000___SubGroup {
            get {
                return ResourceManager.GetString("C71___230000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld_M.
        /// </summary>
        internal static string C71___230001______1___Name {
            get {
                return ResourceManager.GetString("C71___230001______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____0______1___MainGroup {
            get {
                // The key is written out in full, with five underscores before the 0 and six
                // before the 1. Nothing here builds it from parts, so each combination of suffixes
                // needs its own entry in every resource file, as C71___230001_____0______1 does
                // next to C71___230001_____0.
                return ResourceManager.GetString("C71___230001_____0______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld_M.
        /// </summary>
        internal static string C71___230001_____0______1___Name {
            get {
                return ResourceManager.GetString("C71___230001_____0______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____0______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld.
        /// </summary>
        internal static string C71___230001_____0___Name {
            get {
                return ResourceManager.GetString("C71___230001_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____1______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001_____1______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld_M.
        /// </summary>
        internal static string C71___230001_____1______1___Name {
            get {
                return ResourceManager.GetString("C71___230001_____1______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____1______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____1______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____1___MainGroup {
            get {
                // The key C71___230001_____1 has five underscores before the 1, while
                // C71___230001______1 has six. They are separate entries, so adding or dropping
                // one underscore silently reads the other entry, or returns null if no entry has
                // that name.
                return ResourceManager.GetString("C71___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld.
        /// </summary>
        internal static string C71___230001_____1___Name {
            get {
                return ResourceManager.GetString("C71___230001_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____2______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001_____2______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld_M.
        /// </summary>
        internal static string C71___230001_____2______1___Name {
            get {
                return ResourceManager.GetString("C71___230001_____2______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____2______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____2______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld.
        /// </summary>
        internal static string C71___230001_____2___Name {
            get {
                return ResourceManager.GetString("C71___230001_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230001___MainGroup {
            get {
                return ResourceManager.GetString("C71___230001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeld.
        /// </summary>
        internal static string C71___230001___Name {
            get {
                return ResourceManager.GetString("C71___230001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230001___SubGroup {
            get {
                return ResourceManager.GetString("C71___230001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230002______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230002______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeldCustom_M.
        /// </summary>
        internal static string C71___230002______1___Name {
            get {
                return ResourceManager.GetString("C71___230002______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230002______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230002______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230002___MainGroup {
            get {
                return ResourceManager.GetString("C71___230002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallFarHeldCustom.
        /// </summary>
        internal static string C71___230002___Name {
            get {
                return ResourceManager.GetString("C71___230002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230002___SubGroup {
            get {
                return ResourceManager.GetString("C71___230002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230100___MainGroup {
            get {
                return ResourceManager.GetString("C71___230100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallHoldRlsReq.
        /// </summary>
        internal static string C71___230100___Name {
            get {
                // For the call-control requests the Name and SubGroup texts differ, as
                // CallHoldRlsReq does from CallHold, so one cannot stand in for the other.
                return ResourceManager.GetString("C71___230100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallHold.
        /// </summary>
        internal static string C71___230100___SubGroup {
            get {
                return ResourceManager.GetString("C71___230100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230101___MainGroup {
            get {
                return ResourceManager.GetString("C71___230101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallUnhold.
        /// </summary>
        internal static string C71___230101___Name {
            get {
                return ResourceManager.GetString("C71___230101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallUnhold.
        /// </summary>
        internal static string C71___230101___SubGroup {
            get {
                // Here SubGroup and Name share the neutral text CallUnhold, yet they are still
                // read from different keys.
                return ResourceManager.GetString("C71___230101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230102___MainGroup {
            get {
                return ResourceManager.GetString("C71___230102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushReq.
        /// </summary>
        internal static string C71___230102___Name {
            get {
                return ResourceManager.GetString("C71___230102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPush.
        /// </summary>
        internal static string C71___230102___SubGroup {
            get {
                return ResourceManager.GetString("C71___230102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230103___MainGroup {
            get {
                return ResourceManager.GetString("C71___230103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullReq.
        /// </summary>
        internal static string C71___230103___Name {
            get {
                return ResourceManager.GetString("C71___230103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPull.
        /// </summary>
        internal static string C71___230103___SubGroup {
            get {
                return ResourceManager.GetString("C71___230103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230104___MainGroup {
            get {
                return ResourceManager.GetString("C71___230104___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushAnsReq.
        /// </summary>
        internal static string C71___230104___Name {
            get {
                return ResourceManager.GetString("C71___230104___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushAns.
        /// </summary>
        internal static string C71___230104___SubGroup {
            get {
                return ResourceManager.GetString("C71___230104___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230105___MainGroup {
            get {
                return ResourceManager.GetString("C71___230105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullAnsReq.
        /// </summary>
        internal static string C71___230105___Name {
            get {
                return ResourceManager.GetString("C71___230105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullAns.
        /// </summary>
        internal static string C71___230105___SubGroup {
            get {
                return ResourceManager.GetString("C71___230105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230106___MainGroup {
            get {
                return ResourceManager.GetString("C71___230106___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallLocalConfReq.
        /// </summary>
        internal static string C71___230106___Name {
            get {
                return ResourceManager.GetString("C71___230106___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallLocalConf.
        /// </summary>
        internal static string C71___230106___SubGroup {
            get {
                return ResourceManager.GetString("C71___230106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230107___MainGroup {
            get {
                return ResourceManager.GetString("C71___230107___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallNotifyReq.
        /// </summary>
        internal static string C71___230107___Name {
            get {
                return ResourceManager.GetString("C71___230107___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallNotify.
        /// </summary>
        internal static string C71___230107___SubGroup {
            get {
                return ResourceManager.GetString("C71___230107___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230200___MainGroup {
            get {
                return ResourceManager.GetString("C71___230200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType0Req.
        /// </summary>
        internal static string C71___230200___Name {
            // The digit in the text follows the last digit of the key, so 230200 reads
            // CallTransferPType0Req and 230203 reads CallTransferPType3Req. The lookup does not
            // compute this, so each type from 0 to 6 has its own three entries.
            get {
                return ResourceManager.GetString("C71___230200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType0.
        /// </summary>
        internal static string C71___230200___SubGroup {
            get {
                return ResourceManager.GetString("C71___230200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230201___MainGroup {
            get {
                return ResourceManager.GetString("C71___230201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType1Req.
        /// </summary>
        internal static string C71___230201___Name {
            get {
                return ResourceManager.GetString("C71___230201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType1.
        /// </summary>
        internal static string C71___230201___SubGroup {
            get {
                return ResourceManager.GetString("C71___230201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230202___MainGroup {
            get {
                return ResourceManager.GetString("C71___230202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType2Req.
        /// </summary>
        internal static string C71___230202___Name {
            get {
                return ResourceManager.GetString("C71___230202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType2.
        /// </summary>
        internal static string C71___230202___SubGroup {
            get {
                return ResourceManager.GetString("C71___230202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230203___MainGroup {
            get {
                return ResourceManager.GetString("C71___230203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType3Req.
        /// </summary>
        internal static string C71___230203___Name {
            get {
                return ResourceManager.GetString("C71___230203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType3.
        /// </summary>
        internal static string C71___230203___SubGroup {
            get {
                return ResourceManager.GetString("C71___230203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230204___MainGroup {
            get {
                return ResourceManager.GetString("C71___230204___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType4Req.
        /// </summary>
        internal static string C71___230204___Name {
            get {
                return ResourceManager.GetString("C71___230204___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType4.
        /// </summary>
        internal static string C71___230204___SubGroup {
            get {
                return ResourceManager.GetString("C71___230204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230205___MainGroup {
            get {
                return ResourceManager.GetString("C71___230205___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType5Req.
        /// </summary>
        internal static string C71___230205___Name {
            get {
                return ResourceManager.GetString("C71___230205___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType5.
        /// </summary>
        internal static string C71___230205___SubGroup {
            get {
                return ResourceManager.GetString("C71___230205___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230206___MainGroup {
            get {
                return ResourceManager.GetString("C71___230206___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType6Req.
        /// </summary>
        internal static string C71___230206___Name {
            get {
                return ResourceManager.GetString("C71___230206___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferPType6.
        /// </summary>
        internal static string C71___230206___SubGroup {
            get {
                return ResourceManager.GetString("C71___230206___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230207___MainGroup {
            get {
                return ResourceManager.GetString("C71___230207___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferWopHelpReq.
        /// </summary>
        internal static string C71___230207___Name {
            get {
                return ResourceManager.GetString("C71___230207___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferWopHelp.
        /// </summary>
        internal static string C71___230207___SubGroup {
            get {
                return ResourceManager.GetString("C71___230207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230300______1___MainGroup {
            get {
                // Like the other ______1 variants, 230300 keeps its own copy of the Call Control
                // and Mon texts. Editing the unsuffixed 230300 entries does not update these.
                return ResourceManager.GetString("C71___230300______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferedPType0_M.
        /// </summary>
        internal static string C71___230300______1___Name {
            get {
                return ResourceManager.GetString("C71___230300______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230300______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230300______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230300___MainGroup {
            get {
                return ResourceManager.GetString("C71___230300___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferedPType0.
        /// </summary>
        internal static string C71___230300___Name {
            get {
                return ResourceManager.GetString("C71___230300___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230300___SubGroup {
            get {
                return ResourceManager.GetString("C71___230300___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230301______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230301______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransfering_M.
        /// </summary>
        internal static string C71___230301______1___Name {
            get {
                return ResourceManager.GetString("C71___230301______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230301______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230301______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230301___MainGroup {
            get {
                return ResourceManager.GetString("C71___230301___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransfering.
        /// </summary>
        internal static string C71___230301___Name {
            get {
                return ResourceManager.GetString("C71___230301___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230301___SubGroup {
            get {
                return ResourceManager.GetString("C71___230301___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230302______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230302______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransfered_M.
        /// </summary>
        internal static string C71___230302______1___Name {
            get {
                return ResourceManager.GetString("C71___230302______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230302______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230302______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230302___MainGroup {
            get {
                return ResourceManager.GetString("C71___230302___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransfered.
        /// </summary>
        internal static string C71___230302___Name {
            get {
                return ResourceManager.GetString("C71___230302___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230302___SubGroup {
            get {
                return ResourceManager.GetString("C71___230302___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230303______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230303______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushed_M.
        /// </summary>
        internal static string C71___230303______1___Name {
            get {
                return ResourceManager.GetString("C71___230303______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230303______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230303______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230303___MainGroup {
            get {
                return ResourceManager.GetString("C71___230303___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushed.
        /// </summary>
        internal static string C71___230303___Name {
            get {
                return ResourceManager.GetString("C71___230303___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230303___SubGroup {
            get {
                return ResourceManager.GetString("C71___230303___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230304______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230304______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPulled_M.
        /// </summary>
        internal static string C71___230304______1___Name {
            get {
                return ResourceManager.GetString("C71___230304______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230304______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230304______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230304___MainGroup {
            get {
                return ResourceManager.GetString("C71___230304___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPulled.
        /// </summary>
        internal static string C71___230304___Name {
            get {
                return ResourceManager.GetString("C71___230304___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230304___SubGroup {
            get {
                return ResourceManager.GetString("C71___230304___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230305______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230305______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushingAbnormalEnd_M.
        /// </summary>
        internal static string C71___230305______1___Name {
            get {
                return ResourceManager.GetString("C71___230305______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230305______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230305______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230305___MainGroup {
            get {
                return ResourceManager.GetString("C71___230305___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushingAbnormalEnd.
        /// </summary>
        internal static string C71___230305___Name {
            get {
                return ResourceManager.GetString("C71___230305___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230305___SubGroup {
            get {
                return ResourceManager.GetString("C71___230305___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230306______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230306______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullingAbnormalEnd_M.
        /// </summary>
        internal static string C71___230306______1___Name {
            get {
                return ResourceManager.GetString("C71___230306______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230306______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230306______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230306___MainGroup {
            get {
                return ResourceManager.GetString("C71___230306___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullingAbnormalEnd.
        /// </summary>
        internal static string C71___230306___Name {
            get {
                return ResourceManager.GetString("C71___230306___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230306___SubGroup {
            get {
                return ResourceManager.GetString("C71___230306___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230307______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___230307______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferWopHelpAbnormalEnd_M.
        /// </summary>
        internal static string C71___230307______1___Name {
            get {
                return ResourceManager.GetString("C71___230307______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230307______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___230307______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230307___MainGroup {
            get {
                return ResourceManager.GetString("C71___230307___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTransferWopHelpAbnormalEnd.
        /// </summary>
        internal static string C71___230307___Name {
            get {
                return ResourceManager.GetString("C71___230307___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230307___SubGroup {
            get {
                return ResourceManager.GetString("C71___230307___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230308___MainGroup {
            get {
                return ResourceManager.GetString("C71___230308___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallCanceled_M.
        /// </summary>
        internal static string C71___230308___Name {
            get {
                // From 230308 on, the Name text ends in _M although the key carries no ______1
                // suffix. The _M in a text does not follow from the form of the key.
                return ResourceManager.GetString("C71___230308___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230308___SubGroup {
            get {
                return ResourceManager.GetString("C71___230308___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230309___MainGroup {
            get {
                return ResourceManager.GetString("C71___230309___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallLocalConfOwn_M.
        /// </summary>
        internal static string C71___230309___Name {
            get {
                return ResourceManager.GetString("C71___230309___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230309___SubGroup {
            get {
                return ResourceManager.GetString("C71___230309___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230310___MainGroup {
            get {
                return ResourceManager.GetString("C71___230310___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallLocalConfOwnAdd_M.
        /// </summary>
        internal static string C71___230310___Name {
            get {
                return ResourceManager.GetString("C71___230310___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230310___SubGroup {
            get {
                return ResourceManager.GetString("C71___230310___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230311___MainGroup {
            get {
                return ResourceManager.GetString("C71___230311___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallLocalConfOwnExit_M.
        /// </summary>
        internal static string C71___230311___Name {
            get {
                return ResourceManager.GetString("C71___230311___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230311___SubGroup {
            get {
                return ResourceManager.GetString("C71___230311___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230312___MainGroup {
            get {
                return ResourceManager.GetString("C71___230312___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C71_230312.
        /// </summary>
        internal static string C71___230312___Name {
            get {
                return ResourceManager.GetString("C71___230312___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230312___SubGroup {
            get {
                return ResourceManager.GetString("C71___230312___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230313___MainGroup {
            get {
                return ResourceManager.GetString("C71___230313___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallHold_M.
        /// </summary>
        internal static string C71___230313___Name {
            get {
                return ResourceManager.GetString("C71___230313___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230313___SubGroup {
            get {
                return ResourceManager.GetString("C71___230313___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230314___MainGroup {
            get {
                return ResourceManager.GetString("C71___230314___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallUnhold_M.
        /// </summary>
        internal static string C71___230314___Name {
            get {
                return ResourceManager.GetString("C71___230314___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230314___SubGroup {
            get {
                return ResourceManager.GetString("C71___230314___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230315___MainGroup {
            get {
                return ResourceManager.GetString("C71___230315___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallUnhold.
        /// </summary>
        internal static string C71___230315___Name {
            get {
                // C71___230315___Name and C71___230101___Name share the neutral text CallUnhold
                // but are distinct keys. A translation set for one does not reach the other, and
                // code matching on the text cannot tell them apart.
                return ResourceManager.GetString("C71___230315___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230315___SubGroup {
            get {
                return ResourceManager.GetString("C71___230315___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230316___MainGroup {
            get {
                return ResourceManager.GetString("C71___230316___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullingEnd_M.
        /// </summary>
        internal static string C71___230316___Name {
            get {
                return ResourceManager.GetString("C71___230316___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230316___SubGroup {
            get {
                return ResourceManager.GetString("C71___230316___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230317___MainGroup {
            get {
                return ResourceManager.GetString("C71___230317___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPulling_M.
        /// </summary>
        internal static string C71___230317___Name {
            get {
                return ResourceManager.GetString("C71___230317___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230317___SubGroup {
            get {
                return ResourceManager.GetString("C71___230317___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230318___MainGroup {
            get {
                return ResourceManager.GetString("C71___230318___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPullingEndAndOppCancel_M.
        /// </summary>
        internal static string C71___230318___Name {
            get {
                return ResourceManager.GetString("C71___230318___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230318___SubGroup {
            get {
                return ResourceManager.GetString("C71___230318___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230319___MainGroup {
            get {
                return ResourceManager.GetString("C71___230319___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTraHelpEnd_M.
        /// </summary>
        internal static string C71___230319___Name {
            get {
                return ResourceManager.GetString("C71___230319___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230319___SubGroup {
            get {
                return ResourceManager.GetString("C71___230319___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230320___MainGroup {
            get {
                return ResourceManager.GetString("C71___230320___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTraEndAndOppCancel_M.
        /// </summary>
        internal static string C71___230320___Name {
            get {
                return ResourceManager.GetString("C71___230320___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230320___SubGroup {
            get {
                return ResourceManager.GetString("C71___230320___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230321___MainGroup {
            get {
                return ResourceManager.GetString("C71___230321___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTraAboCom_M.
        /// </summary>
        internal static string C71___230321___Name {
            get {
                return ResourceManager.GetString("C71___230321___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230321___SubGroup {
            get {
                return ResourceManager.GetString("C71___230321___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230322___MainGroup {
            get {
                return ResourceManager.GetString("C71___230322___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallTraHelOppCom_M.
        /// </summary>
        internal static string C71___230322___Name {
            get {
                return ResourceManager.GetString("C71___230322___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230322___SubGroup {
            get {
                return ResourceManager.GetString("C71___230322___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230323___MainGroup {
            get {
                return ResourceManager.GetString("C71___230323___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushingEnd_M.
        /// </summary>
        internal static string C71___230323___Name {
            get {
                return ResourceManager.GetString("C71___230323___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230323___SubGroup {
            get {
                return ResourceManager.GetString("C71___230323___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230324___MainGroup {
            get {
                return ResourceManager.GetString("C71___230324___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushing_M.
        /// </summary>
        internal static string C71___230324___Name {
            get {
                return ResourceManager.GetString("C71___230324___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230324___SubGroup {
            get {
                return ResourceManager.GetString("C71___230324___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230325___MainGroup {
            get {
                return ResourceManager.GetString("C71___230325___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CallPushingEndAndOppCancel_M.
        /// </summary>
        internal static string C71___230325___Name {
            get {
                return ResourceManager.GetString("C71___230325___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mon.
        /// </summary>
        internal static string C71___230325___SubGroup {
            get {
                return ResourceManager.GetString("C71___230325___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Control.
        /// </summary>
        internal static string C71___230326___MainGroup {
            get {
                return ResourceManager.GetString("C71___230326___MainGroup", resourceCulture);
            }
        }
    }
}
