namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to ##3001-引导区错误・{0}
        ///此条目无法处理，可在后续填写详细代码.
        ///############################################
        ///##3001-BOOTAREA-ERROR-{0}
        ///The error has not been handled.Detail can fill in here.
        ///############################################.
        /// </summary>
        internal static string C72___212116___SubGroup {
            get {
                // The key string must match the resource name exactly, character for character,
                // including the triple underscores. ResourceManager.GetString returns null rather
                // than throwing when no resource has that name, so a mismatch only shows up later
                // as a null message. resourceCulture picks the language; when it is null, the
                // current UI culture is used, and lookups fall back to the neutral resources if a
                // localized entry is absent.
                return ResourceManager.GetString("C72___212116___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01303100)初始化引导区错误!.
        /// </summary>
        internal static string C72___212117___MainGroup {
            get {
                // MainGroup, Name and SubGroup share one numeric key, so the three properties for
                // a code must be renamed together. Otherwise a report can pair the group of one
                // code with the hint of another.
                return ResourceManager.GetString("C72___212117___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bootarea Error:Init_Bootarea fail!.
        /// </summary>
        internal static string C72___212117___Name {
            get {
                // For this code, Name holds the English short text while MainGroup holds the
                // Chinese one. Callers cannot assume which member carries which language.
                return ResourceManager.GetString("C72___212117___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3006-驱动版本不正确,驱动安装失败.
        ///############################################
        ///##3006-INCORRECT DRIVER VERSION,DRIVER INSTALLATION FAILED.
        ///###########################################.
        /// </summary>
        internal static string C72___212117___SubGroup {
            get {
                // This SubGroup text has no format placeholder. Passing it to String.Format with
                // arguments is harmless, because extra arguments are ignored.
                return ResourceManager.GetString("C72___212117___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01303102)Controller采集错误!.
        /// </summary>
        internal static string C72___212118___MainGroup {
            get {
                return ResourceManager.GetString("C72___212118___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bootarea Error:Controller get data error!.
        /// </summary>
        internal static string C72___212118___Name {
            get {
                return ResourceManager.GetString("C72___212118___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3002-读取Controller出错,{0}.
        ///############################################
        ///##3002-READ-CONTROLLER-ERROR,{0}.
        ///###########################################.
        /// </summary>
        internal static string C72___212118___SubGroup {
            get {
                // The text carries a {0} placeholder. The caller must supply at least one argument
                // when formatting, or String.Format throws FormatException.
                return ResourceManager.GetString("C72___212118___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01303103)无有效的LCD或Mirror.
        /// </summary>
        internal static string C72___212119___MainGroup {
            get {
                return ResourceManager.GetString("C72___212119___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bootarea Error:No LCD or Mirror.
        /// </summary>
        internal static string C72___212119___Name {
            get {
                return ResourceManager.GetString("C72___212119___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3003-未知LCD.
        ///############################################
        ///##3003-UNKNOW-LCD.
        ///###########################################.
        /// </summary>
        internal static string C72___212119___SubGroup {
            get {
                return ResourceManager.GetString("C72___212119___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VersionErr.
        /// </summary>
        internal static string C72___212200___MainGroup {
            get {
                // From this code on, MainGroup holds a short tag rather than the hex-prefixed
                // message, and the hex-prefixed text moves to Name.
                return ResourceManager.GetString("C72___212200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304200)FW版本小于要求的版本{0}.
        /// </summary>
        internal static string C72___212200___Name {
            get {
                // The {0} placeholder here needs one format argument. Returning the raw string
                // without formatting leaves the literal "{0}" in the report.
                return ResourceManager.GetString("C72___212200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-FW版本小于要求的版本.
        ///############################################
        ///##3102-FW VERSION LOWER THAN REQURIED VERSION.
        ///############################################.
        /// </summary>
        internal static string C72___212200___SubGroup {
            get {
                return ResourceManager.GetString("C72___212200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FSTN_HR_Err.
        /// </summary>
        internal static string C72___212201___MainGroup {
            get {
                return ResourceManager.GetString("C72___212201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304201){0}存在缺陷,请不要用于正式生产，可用于设计验证和其他研究目的.
        /// </summary>
        internal static string C72___212201___Name {
            get {
                // The {0} placeholder needs one argument. The matching SubGroup text has none, so
                // the two are formatted independently.
                return ResourceManager.GetString("C72___212201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-FSTN_HR存在缺陷,请不要用于正式生产，可用于设计验证和其他研究目的.
        ///############################################
        ///##3102-FSTN_HR存在缺陷,请不要用于正式生产，可用于设计验证和其他研究目的.
        ///############################################.
        /// </summary>
        internal static string C72___212201___SubGroup {
            get {
                return ResourceManager.GetString("C72___212201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dither_Err.
        /// </summary>
        internal static string C72___212202___MainGroup {
            get {
                return ResourceManager.GetString("C72___212202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304202)存在抖动图像异常.
        /// </summary>
        internal static string C72___212202___Name {
            get {
                return ResourceManager.GetString("C72___212202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-存在抖动图像异常.
        ///############################################
        ///##3102-EXISTING DITHER IMAGE EXCEPTION.
        ///############################################.
        /// </summary>
        internal static string C72___212202___SubGroup {
            get {
                return ResourceManager.GetString("C72___212202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INV_lv.
        /// </summary>
        internal static string C72___212203___MainGroup {
            get {
                return ResourceManager.GetString("C72___212203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304203)所设INV与最大亮度等级不匹配.
        /// </summary>
        internal static string C72___212203___Name {
            get {
                return ResourceManager.GetString("C72___212203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设INV与最大亮度等级不匹配.
        ///############################################
        ///##3102-SETTING INV AND MAX LEVEL NOT MATCH.
        ///############################################.
        /// </summary>
        internal static string C72___212203___SubGroup {
            get {
                return ResourceManager.GetString("C72___212203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequancy_Limit.
        /// </summary>
        internal static string C72___212204___MainGroup {
            get {
                return ResourceManager.GetString("C72___212204___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304204)所设FW频率小于建议值.
        /// </summary>
        internal static string C72___212204___Name {
            get {
                return ResourceManager.GetString("C72___212204___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设FW频率小于建议值.
        ///############################################
        ///##3102-SETTING FW LOWER THAN THE RECOMMENDED VALUE.
        ///############################################.
        /// </summary>
        internal static string C72___212204___SubGroup {
            get {
                return ResourceManager.GetString("C72___212204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VST.
        /// </summary>
        internal static string C72___212205___MainGroup {
            get {
                return ResourceManager.GetString("C72___212205___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304205)所设VST不足建议值.
        /// </summary>
        internal static string C72___212205___Name {
            get {
                return ResourceManager.GetString("C72___212205___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设VST不足建议值.
        ///############################################
        ///##3102-SETTING VST IS LESS THAN THE RECOMMENDED VALUE.
        ///############################################.
        /// </summary>
        internal static string C72___212205___SubGroup {
            get {
                return ResourceManager.GetString("C72___212205___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INV_lv_DownTime.
        /// </summary>
        internal static string C72___212206___MainGroup {
            get {
                // This entry repeats the texts of 212203 under a different key and hex code. Edits
                // to one are not mirrored to the other.
                return ResourceManager.GetString("C72___212206___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304206)所设INV与最大亮度等级不匹配.
        /// </summary>
        internal static string C72___212206___Name {
            get {
                return ResourceManager.GetString("C72___212206___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设INV与最大亮度等级不匹配.
        ///############################################
        ///##3102-SETTING INV AND MAX LEVEL NOT MATCH.
        ///############################################.
        /// </summary>
        internal static string C72___212206___SubGroup {
            get {
                return ResourceManager.GetString("C72___212206___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequancy_Limit_DownTime.
        /// </summary>
        internal static string C72___212207___MainGroup {
            get {
                // This entry repeats the texts of 212204. The two codes must be kept in step by
                // hand if the wording changes.
                return ResourceManager.GetString("C72___212207___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304207)所设FW频率小于建议值.
        /// </summary>
        internal static string C72___212207___Name {
            get {
                return ResourceManager.GetString("C72___212207___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设FW频率小于建议值.
        ///############################################
        ///##3102-SETTING FW LOWER THAN THE RECOMMENDED VALUE.
        ///############################################.
        /// </summary>
        internal static string C72___212207___SubGroup {
            get {
                return ResourceManager.GetString("C72___212207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VST_DownTime.
        /// </summary>
        internal static string C72___212208___MainGroup {
            get {
                // This entry repeats the texts of 212205 under its own code.
                return ResourceManager.GetString("C72___212208___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304208)所设VST不足建议值.
        /// </summary>
        internal static string C72___212208___Name {
            get {
                return ResourceManager.GetString("C72___212208___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-所设VST不足建议值.
        ///############################################
        ///##3102-SETTING VST IS LESS THAN THE RECOMMENDED VALUE.
        ///############################################.
        /// </summary>
        internal static string C72___212208___SubGroup {
            get {
                return ResourceManager.GetString("C72___212208___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PanelColorTemp.
        /// </summary>
        internal static string C72___212209___MainGroup {
            get {
                return ResourceManager.GetString("C72___212209___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304209)Panel色温不在定制色温范围内.
        /// </summary>
        internal static string C72___212209___Name {
            get {
                return ResourceManager.GetString("C72___212209___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-Panel色温不在定制色温范围内.
        ///############################################
        ///##3102-PANEL COLORTEMP NOT IN SETTING RANGE.
        ///############################################.
        /// </summary>
        internal static string C72___212209___SubGroup {
            get {
                return ResourceManager.GetString("C72___212209___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPU_Err.
        /// </summary>
        internal static string C72___212210___MainGroup {
            get {
                return ResourceManager.GetString("C72___212210___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304210)该GPU异常,需要更换.
        /// </summary>
        internal static string C72___212210___Name {
            get {
                return ResourceManager.GetString("C72___212210___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-GPU不稳定.
        ///############################################
        ///##3102-GPU ERROR.
        ///############################################.
        /// </summary>
        internal static string C72___212210___SubGroup {
            get {
                return ResourceManager.GetString("C72___212210___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart_ON_Err.
        /// </summary>
        internal static string C72___212211___MainGroup {
            get {
                return ResourceManager.GetString("C72___212211___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304211)smart模式打开异常.
        /// </summary>
        internal static string C72___212211___Name {
            get {
                return ResourceManager.GetString("C72___212211___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-smart模式打开异常.
        ///############################################
        ///##3102-SMART MODE ON IS ERROR.
        ///############################################.
        /// </summary>
        internal static string C72___212211___SubGroup {
            get {
                return ResourceManager.GetString("C72___212211___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PWM状态异常.
        /// </summary>
        internal static string C72___212212___MainGroup {
            get {
                return ResourceManager.GetString("C72___212212___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304212)PWM状态异常.
        /// </summary>
        internal static string C72___212212___Name {
            get {
                return ResourceManager.GetString("C72___212212___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-PWM状态异常.
        ///############################################
        ///##3102-PWM状态异常.
        ///###########################################.
        /// </summary>
        internal static string C72___212212___SubGroup {
            get {
                return ResourceManager.GetString("C72___212212___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DPanel_Err.
        /// </summary>
        internal static string C72___212213___MainGroup {
            get {
                return ResourceManager.GetString("C72___212213___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304213)图像数据未正常传输.
        /// </summary>
        internal static string C72___212213___Name {
            get {
                return ResourceManager.GetString("C72___212213___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-{0}没有正常图像数据传送.
        ///############################################
        ///##3102-{0} TRANSFER MISTAKE.
        ///############################################.
        /// </summary>
        internal static string C72___212213___SubGroup {
            get {
                // SubGroup uses {0} in both language halves. A single argument fills both, because
                // a placeholder index can appear more than once in a format string.
                return ResourceManager.GetString("C72___212213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current.
        /// </summary>
        internal static string C72___212214___MainGroup {
            get {
                return ResourceManager.GetString("C72___212214___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304214)背光电流异常.
        /// </summary>
        internal static string C72___212214___Name {
            get {
                return ResourceManager.GetString("C72___212214___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-背光电流异常.
        ///############################################
        ///##3102-CUTTENT.
        ///###########################################.
        /// </summary>
        internal static string C72___212214___SubGroup {
            get {
                return ResourceManager.GetString("C72___212214___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downtime.
        /// </summary>
        internal static string C72___212215___MainGroup {
            get {
                return ResourceManager.GetString("C72___212215___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304215)关机后状态异常.
        /// </summary>
        internal static string C72___212215___Name {
            get {
                return ResourceManager.GetString("C72___212215___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-关机后状态异常.
        ///############################################
        ///##3102-DOWNTIME.
        ///############################################.
        /// </summary>
        internal static string C72___212215___SubGroup {
            get {
                return ResourceManager.GetString("C72___212215___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CheckPin_Err.
        /// </summary>
        internal static string C72___212216___MainGroup {
            get {
                return ResourceManager.GetString("C72___212216___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304216){0}为短路(Short)或者开路(Open).
        /// </summary>
        internal static string C72___212216___Name {
            get {
                // Name uses only {0}, but the SubGroup below also references {1}. Formatting that
                // SubGroup with a single argument throws FormatException.
                return ResourceManager.GetString("C72___212216___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-{0}为短路(Short)或者开路(Open).
        ///############################################
        ///##3102-{0} SHORT OR OPEN {1}.
        ///############################################.
        /// </summary>
        internal static string C72___212216___SubGroup {
            get {
                // This text needs at least two format arguments, because the English half
                // references {1}.
                return ResourceManager.GetString("C72___212216___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CheckPin_ErrS.
        /// </summary>
        internal static string C72___212217___MainGroup {
            get {
                return ResourceManager.GetString("C72___212217___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304217){0}用点亮Mask Lot方式检测不到相应的信号管脚,需要更换检测方式.
        /// </summary>
        internal static string C72___212217___Name {
            get {
                return ResourceManager.GetString("C72___212217___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-{0}用Mask Lot方式检测不到相应的信号管脚,需要更换检测方式.
        ///############################################
        ///##3102-{0} CAN’T DETECT CORRESPONDING SIGNAL PIN BY MASK LOT. NEED TO CHANGE METHOD{1}.
        ///############################################.
        /// </summary>
        internal static string C72___212217___SubGroup {
            get {
                // This text needs at least two format arguments. {1} appears only in the English
                // half.
                return ResourceManager.GetString("C72___212217___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CheckPin_ErrC.
        /// </summary>
        internal static string C72___212218___MainGroup {
            get {
                return ResourceManager.GetString("C72___212218___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304218){0}电压显示异常,{1}不在门限值范围内,可能是芯片短路或脚位不对.
        /// </summary>
        internal static string C72___212218___Name {
            get {
                // Both halves reference {0} and {1}, so the caller must pass two arguments.
                return ResourceManager.GetString("C72___212218___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-{0}电压显示异常,{1}不在门限值范围内,可能是芯片短路或脚位不对.
        ///############################################
        ///##3102-{0} VOLTAGE IS ABNORMAL,{1} OUT OF RANGE.
        ///############################################.
        /// </summary>
        internal static string C72___212218___SubGroup {
            get {
                return ResourceManager.GetString("C72___212218___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CheckPin_ErrDOWN.
        /// </summary>
        internal static string C72___212219___MainGroup {
            get {
                return ResourceManager.GetString("C72___212219___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304219)关机检查{0}信号超{1}V.
        /// </summary>
        internal static string C72___212219___Name {
            get {
                // This text takes two arguments: {0} is inserted before the signal wording and {1}
                // before the "V" suffix.
                return ResourceManager.GetString("C72___212219___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3102-关机检查{0}信号不正确，需要确认是否真的关机.
        ///############################################
        ///##3102-IN DOWNTIME, {0} SHOULD BE {1}.CHECK IF IS REALLY DOWN.
        ///############################################.
        /// </summary>
        internal static string C72___212219___SubGroup {
            get {
                // This text needs two arguments. The Chinese half uses only {0}, while the English
                // half uses both.
                return ResourceManager.GetString("C72___212219___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FixOption.
        /// </summary>
        internal static string C72___212300___MainGroup {
            get {
                return ResourceManager.GetString("C72___212300___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304300)Panel不能开机,FixBootAreaAP检查不通过.
        /// </summary>
        internal static string C72___212300___Name {
            get {
                return ResourceManager.GetString("C72___212300___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-Panel不能开机,需要检查客户系统或者固件.
        ///############################################
        ///##3103-PANEL CANT POWER ON,NEED TO CHECK CUSTOMER SYSTEM OR FIRMWARE.
        ///############################################.
        /// </summary>
        internal static string C72___212300___SubGroup {
            get {
                return ResourceManager.GetString("C72___212300___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FreqMismatch.
        /// </summary>
        internal static string C72___212301___MainGroup {
            get {
                return ResourceManager.GetString("C72___212301___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304301)所设FW频率与变频频率不匹配,可能会造成卡死等问题.
        /// </summary>
        internal static string C72___212301___Name {
            get {
                return ResourceManager.GetString("C72___212301___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-所设FW频率与变频频率不匹配,可能会造成卡死等问题.
        ///############################################
        ///##3103-SETTING FW FREQUENCY NOT MATCH WITH VARIABLE FREQUENCY.
        ///############################################.
        /// </summary>
        internal static string C72___212301___SubGroup {
            get {
                return ResourceManager.GetString("C72___212301___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIMidel_CE.
        /// </summary>
        internal static string C72___212302___MainGroup {
            get {
                return ResourceManager.GetString("C72___212302___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304302)DE类型屏用了CE-Mode,正常情况下不能点亮.
        /// </summary>
        internal static string C72___212302___Name {
            get {
                return ResourceManager.GetString("C72___212302___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-DE类型屏用了CE-Mode,正常情况下不能点亮.
        ///############################################
        ///##3103-DE PANEL USE CE-MODE,IT CANT POWER IN NORMAL CIRCUMSTANCE.
        ///############################################.
        /// </summary>
        internal static string C72___212302___SubGroup {
            get {
                return ResourceManager.GetString("C72___212302___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIMidel_DE.
        /// </summary>
        internal static string C72___212303___MainGroup {
            get {
                return ResourceManager.GetString("C72___212303___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304303)CE类型屏用了DE-Mode,正常情况下可以点亮,有可能是跳线问题导致.
        /// </summary>
        internal static string C72___212303___Name {
            get {
                return ResourceManager.GetString("C72___212303___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-CE类型屏用了DE-Mode,正常情况下可以点亮,有可能是跳线问题导致.
        ///############################################
        ///##3103-CE PANEL USE DE-MODE,IT SHOULD POWER IN NORMAL CIRCUMSTANCE,MAY BE SOME JUMPER PROBLEM.
        ///############################################.
        /// </summary>
        internal static string C72___212303___SubGroup {
            get {
                return ResourceManager.GetString("C72___212303___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HDMI_HSIZE_ERROR.
        /// </summary>
        internal static string C72___212304___MainGroup {
            get {
                return ResourceManager.GetString("C72___212304___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304304)HDMI_HSIZE or VSIZE error <100,检查变频波形,需要客户进一步分析处理.
        /// </summary>
        internal static string C72___212304___Name {
            get {
                // The "<100" is literal text, not a placeholder. The string contains no braces, so
                // it passes through String.Format unchanged.
                return ResourceManager.GetString("C72___212304___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-HDMI_HSIZE or VSIZE error <100,检查变频波形,需要客户进一步分析处理.
        ///############################################
        ///##3103-HDMI_HSIZE_ERROR<100,CHECK VARIABLE FREQUENCY WAVEFORM,NEED CUSTOMER TO FURTHER ANALYSIS.
        ///############################################.
        /// </summary>
        internal static string C72___212304___SubGroup {
            get {
                return ResourceManager.GetString("C72___212304___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DOWN_sys_err.
        /// </summary>
        internal static string C72___212305___MainGroup {
            get {
                return ResourceManager.GetString("C72___212305___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304305)LCD掉电保护未启动,会导致异常,相关问题请修改.
        /// </summary>
        internal static string C72___212305___Name {
            get {
                return ResourceManager.GetString("C72___212305___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-LCD掉电保护未启动,会导致异常,相关问题请修改.
        ///############################################
        ///##3103-IN DOWNTIME POWER-CUT PROTCTION DIDNT START.
        ///############################################.
        /// </summary>
        internal static string C72___212305___SubGroup {
            get {
                return ResourceManager.GetString("C72___212305___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary text, so the value it returns is not described here. It
        /// follows the same lookup rules as the other entries.
        /// </summary>
        internal static string C72___212306___MainGroup {
            get {
                return ResourceManager.GetString("C72___212306___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304306)插拔FPC测试报错.
        /// </summary>
        internal static string C72___212306___Name {
            get {
                return ResourceManager.GetString("C72___212306___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-Panel Reply FAIL.
        ///############################################
        ///##3103-Panel Reply FAIL.
        ///############################################.
        /// </summary>
        internal static string C72___212306___SubGroup {
            get {
                return ResourceManager.GetString("C72___212306___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary text. Its Name and SubGroup are described below.
        /// </summary>
        internal static string C72___212307___MainGroup {
            get {
                return ResourceManager.GetString("C72___212307___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304307)帧同步电路异常.
        /// </summary>
        internal static string C72___212307___Name {
            get {
                return ResourceManager.GetString("C72___212307___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-VSWU_R0.
        ///############################################
        ///##3103-VECTOR_TEST_ERR.
        ///############################################.
        /// </summary>
        internal static string C72___212307___SubGroup {
            get {
                return ResourceManager.GetString("C72___212307___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SpecCheck_Vsync.
        /// </summary>
        internal static string C72___212308___MainGroup {
            get {
                return ResourceManager.GetString("C72___212308___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304308)Panel不能开机,需要检查VSync相关电路或者客户系统.
        /// </summary>
        internal static string C72___212308___Name {
            get {
                return ResourceManager.GetString("C72___212308___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-Panel不能开机,需要检查VSync相关电路或者客户系统.
        ///############################################
        ///##3103-vsync_level_o not match.
        ///############################################.
        /// </summary>
        internal static string C72___212308___SubGroup {
            get {
                return ResourceManager.GetString("C72___212308___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BGPLL_MisMatch.
        /// </summary>
        internal static string C72___212309___MainGroup {
            get {
                return ResourceManager.GetString("C72___212309___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304309)背光频率与FW频率方差大于10Hz.
        /// </summary>
        internal static string C72___212309___Name {
            get {
                return ResourceManager.GetString("C72___212309___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-BL_width_0.
        ///############################################
        ///##3103-BL_width_0.
        ///############################################.
        /// </summary>
        internal static string C72___212309___SubGroup {
            get {
                return ResourceManager.GetString("C72___212309___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary text. The lookup behaves like every other entry.
        /// </summary>
        internal static string C72___212310___MainGroup {
            get {
                return ResourceManager.GetString("C72___212310___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304310)背光亮度偏差,请校准.
        /// </summary>
        internal static string C72___212310___Name {
            get {
                return ResourceManager.GetString("C72___212310___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-BL_Level_S3_Err.
        ///############################################
        ///##3103-BL_Level_S3_Err.
        ///############################################.
        /// </summary>
        internal static string C72___212310___SubGroup {
            get {
                return ResourceManager.GetString("C72___212310___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary text. The lookup behaves like every other entry.
        /// </summary>
        internal static string C72___212311___MainGroup {
            get {
                return ResourceManager.GetString("C72___212311___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304311)背光电感啸叫,存在隐患.
        /// </summary>
        internal static string C72___212311___Name {
            get {
                return ResourceManager.GetString("C72___212311___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-BL_en_Err.
        ///############################################
        ///##3103-BL_en_Err.
        ///############################################.
        /// </summary>
        internal static string C72___212311___SubGroup {
            get {
                return ResourceManager.GetString("C72___212311___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD1.
        /// </summary>
        internal static string C72___212312___MainGroup {
            get {
                return ResourceManager.GetString("C72___212312___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304312)有UPIN_R1需要接地.
        /// </summary>
        internal static string C72___212312___Name {
            get {
                // Name has no placeholder, while the matching SubGroup text below contains brace
                // characters.
                return ResourceManager.GetString("C72___212312___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0 uPin_1.
        ///############################################
        ///##3103-{0 uPin_1.
        ///############################################.
        /// </summary>
        internal static string C72___212312___SubGroup {
            get {
                return ResourceManager.GetString("C72___212312___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD2.
        /// </summary>
        internal static string C72___212313___MainGroup {
            get {
                return ResourceManager.GetString("C72___212313___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304313){0}R2设置异常,需要确认是否接地.
        /// </summary>
        internal static string C72___212313___Name {
            get {
                // The {0} placeholder in Name needs one argument.
                return ResourceManager.GetString("C72___212313___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_2.
        ///############################################
        ///##3103-{0} uPin_2.
        ///############################################.
        /// </summary>
        internal static string C72___212313___SubGroup {
            get {
                // This text uses {0}, so one argument is needed when formatting.
                return ResourceManager.GetString("C72___212313___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD3.
        /// </summary>
        internal static string C72___212314___MainGroup {
            get {
                return ResourceManager.GetString("C72___212314___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304314)有UPIN_R3需要接地.
        /// </summary>
        internal static string C72___212314___Name {
            get {
                return ResourceManager.GetString("C72___212314___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_3.
        ///############################################
        ///##3103-{0} uPin_3.
        ///############################################.
        /// </summary>
        internal static string C72___212314___SubGroup {
            get {
                return ResourceManager.GetString("C72___212314___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD4.
        /// </summary>
        internal static string C72___212315___MainGroup {
            get {
                return ResourceManager.GetString("C72___212315___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304315)有UPIN_R4需要接地.
        /// </summary>
        internal static string C72___212315___Name {
            get {
                return ResourceManager.GetString("C72___212315___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_4.
        ///############################################
        ///##3103-{0} uPin_4.
        ///############################################.
        /// </summary>
        internal static string C72___212315___SubGroup {
            get {
                return ResourceManager.GetString("C72___212315___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD5.
        /// </summary>
        internal static string C72___212316___MainGroup {
            get {
                return ResourceManager.GetString("C72___212316___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304316)有UPIN_R5需要接地.
        /// </summary>
        internal static string C72___212316___Name {
            get {
                return ResourceManager.GetString("C72___212316___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_5.
        ///############################################
        ///##3103-{0} uPin_5.
        ///############################################.
        /// </summary>
        internal static string C72___212316___SubGroup {
            get {
                return ResourceManager.GetString("C72___212316___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD6.
        /// </summary>
        internal static string C72___212317___MainGroup {
            get {
                return ResourceManager.GetString("C72___212317___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304317)有UPIN_R6需要接地.
        /// </summary>
        internal static string C72___212317___Name {
            get {
                return ResourceManager.GetString("C72___212317___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_6.
        ///############################################
        ///##3103-{0} uPin_6.
        ///############################################.
        /// </summary>
        internal static string C72___212317___SubGroup {
            get {
                return ResourceManager.GetString("C72___212317___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD7.
        /// </summary>
        internal static string C72___212318___MainGroup {
            get {
                return ResourceManager.GetString("C72___212318___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304318){0}R7 LEVEL为LOW状态,需要确认是否接地.
        /// </summary>
        internal static string C72___212318___Name {
            get {
                // The {0} placeholder in Name needs one argument.
                return ResourceManager.GetString("C72___212318___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_7.
        ///############################################
        ///##3103-{0} uPin_7.
        ///############################################.
        /// </summary>
        internal static string C72___212318___SubGroup {
            get {
                return ResourceManager.GetString("C72___212318___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPIN_ErrD8.
        /// </summary>
        internal static string C72___212319___MainGroup {
            get {
                return ResourceManager.GetString("C72___212319___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01304319){0}R8设置异常,需要确认是否接地.
        /// </summary>
        internal static string C72___212319___Name {
            get {
                return ResourceManager.GetString("C72___212319___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ##3103-{0} uPin_8.
        ///############################################
        ///##3103-{0} uPin_8.
        ///############################################.
        /// </summary>
        internal static string C72___212319___SubGroup {
            get {
                return ResourceManager.GetString("C72___212319___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compatible.
        /// </summary>
        internal static string C72___230000___MainGroup {
            get {
                // From 230000 on, SubGroup may carry a plain check hint instead of the
                // banner-framed block. Callers should not parse the "##" framing.
                return ResourceManager.GetString("C72___230000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305000)该PG或PIN更改后,提请更新项目BOM表.
        /// </summary>
        internal static string C72___230000___Name {
            get {
                return ResourceManager.GetString("C72___230000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compatible.
        /// </summary>
        internal static string C72___230000___SubGroup {
            get {
                return ResourceManager.GetString("C72___230000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)客户反馈关机D1/D2/D3/D4/D5/D6/D7/D8R1/VEL/VDD_En异常关机 …….
        /// </summary>
        internal static string C72___230001_____0___MainGroup {
            get {
                // Suffixed keys such as _____0, _____1 and _____2 give several variants of code
                // 230001. Each variant carries its own checking hint, and the unsuffixed key below
                // is a separate entry.
                return ResourceManager.GetString("C72___230001_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)客户反馈关机D1/D2/D3/D4/D5/D6/D7/D8R1/VEL/VDD_En异常关机.
        /// </summary>
        internal static string C72___230001_____0___Name {
            get {
                return ResourceManager.GetString("C72___230001_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 借助测试脚本批量解析log确认关机信号状态，确认是否与客户反馈一致.
        /// </summary>
        internal static string C72___230001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___230001_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)关机信号状态异常 “D1/D2/D3/D4/D5/D6/D7/D8R1/VEL/VDD_En......”.
        /// </summary>
        internal static string C72___230001_____1___MainGroup {
            get {
                // This is variant 1 of 230001. Its hint differs from variant 0 by asking how the
                // log was opened.
                return ResourceManager.GetString("C72___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)关机信号状态异常.
        /// </summary>
        internal static string C72___230001_____1___Name {
            get {
                return ResourceManager.GetString("C72___230001_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 借助测试脚本批量解析log确认关机信号状态，咨询测试人员当次打开Log的方式是否在测试完后没有保证正常关机。重新进行正常关机方式测试交验.
        /// </summary>
        internal static string C72___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)关机信号状态异常.
        /// </summary>
        internal static string C72___230001_____2___MainGroup {
            get {
                // This is variant 2 of 230001. Its MainGroup and Name texts are identical; only
                // the hint differs.
                return ResourceManager.GetString("C72___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305001)关机信号状态异常.
        /// </summary>
        internal static string C72___230001_____2___Name {
            get {
                return ResourceManager.GetString("C72___230001_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 借助测试脚本批量解析log确认关机信号状态，咨询客户系统关机时具体如何操作。重造关机方式进行验证.
        /// </summary>
        internal static string C72___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C72___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (5)Panel不能正常关机D3/D4/D5拉低不及时.
        /// </summary>
        internal static string C72___230001___MainGroup {
            get {
                // The unsuffixed 230001 entry uses a different prefix in MainGroup from the hex
                // code the variants use.
                return ResourceManager.GetString("C72___230001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel不能正常关机D3/D4/D5拉低不及时.
        /// </summary>
        internal static string C72___230001___Name {
            get {
                return ResourceManager.GetString("C72___230001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 需要提请客户系统验证关机时D3/D4/D5有无下降到0，固件验证正确关机D3/D4/D5拉低时间.
        /// </summary>
        internal static string C72___230001___SubGroup {
            get {
                return ResourceManager.GetString("C72___230001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305002)Panel不能正常关机VEL拉低不及时(手拿智屏测试OK).
        /// </summary>
        internal static string C72___230002___MainGroup {
            get {
                return ResourceManager.GetString("C72___230002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel不能正常关机VEL拉低不及时(手拿智屏测试OK).
        /// </summary>
        internal static string C72___230002___Name {
            get {
                return ResourceManager.GetString("C72___230002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 需要提请客户系统验证关机时VEL有无下降到0，固件验证正确关机VEL拉低时间.
        /// </summary>
        internal static string C72___230002___SubGroup {
            get {
                return ResourceManager.GetString("C72___230002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R8.
        /// </summary>
        internal static string C72___230100___MainGroup {
            get {
                // Several entries share the MainGroup tag "R8" (and later "GMA" and "OE"). A
                // lookup by MainGroup text alone cannot identify a single code.
                return ResourceManager.GetString("C72___230100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305100)R8信号测试出错.
        /// </summary>
        internal static string C72___230100___Name {
            get {
                return ResourceManager.GetString("C72___230100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R8信号测试出错.
        /// </summary>
        internal static string C72___230100___SubGroup {
            get {
                return ResourceManager.GetString("C72___230100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R8.
        /// </summary>
        internal static string C72___230101___MainGroup {
            get {
                return ResourceManager.GetString("C72___230101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305101)R8信号接地.
        /// </summary>
        internal static string C72___230101___Name {
            get {
                return ResourceManager.GetString("C72___230101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R8信号接地.
        /// </summary>
        internal static string C72___230101___SubGroup {
            get {
                return ResourceManager.GetString("C72___230101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to R8.
        /// </summary>
        internal static string C72___230102___MainGroup {
            get {
                return ResourceManager.GetString("C72___230102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305102)GMMA未设置在伯芯片强制Enhance mode.
        /// </summary>
        internal static string C72___230102___Name {
            get {
                return ResourceManager.GetString("C72___230102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GMMA未设置在伯芯片强制Enhance mode.
        /// </summary>
        internal static string C72___230102___SubGroup {
            get {
                return ResourceManager.GetString("C72___230102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GMA.
        /// </summary>
        internal static string C72___230103___MainGroup {
            get {
                return ResourceManager.GetString("C72___230103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305103)该GMA未按照参考设计将控制脚接地.
        /// </summary>
        internal static string C72___230103___Name {
            get {
                return ResourceManager.GetString("C72___230103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 该GMA未按照参考设计将控制脚接地.
        /// </summary>
        internal static string C72___230103___SubGroup {
            get {
                return ResourceManager.GetString("C72___230103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GMA.
        /// </summary>
        internal static string C72___230104___MainGroup {
            get {
                return ResourceManager.GetString("C72___230104___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305104)客户用户功能关闭.
        /// </summary>
        internal static string C72___230104___Name {
            get {
                return ResourceManager.GetString("C72___230104___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 客户系统原因GMA关闭.
        /// </summary>
        internal static string C72___230104___SubGroup {
            get {
                return ResourceManager.GetString("C72___230104___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON High Gap.
        /// </summary>
        internal static string C72___230105___MainGroup {
            get {
                return ResourceManager.GetString("C72___230105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305105)TCON HIGH GAP.
        /// </summary>
        internal static string C72___230105___Name {
            get {
                return ResourceManager.GetString("C72___230105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON High Gap.
        /// </summary>
        internal static string C72___230105___SubGroup {
            get {
                return ResourceManager.GetString("C72___230105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON High Gap, active GOA_GOA_STV_DUMPING.
        /// </summary>
        internal static string C72___230106___MainGroup {
            get {
                return ResourceManager.GetString("C72___230106___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305106)TCON HIGH GAP, ACTIVE GOA_GOA_STV_DUMPING.
        /// </summary>
        internal static string C72___230106___Name {
            get {
                return ResourceManager.GetString("C72___230106___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON High Gap, active GOA_GOA_STV_DUMPING.
        /// </summary>
        internal static string C72___230106___SubGroup {
            get {
                return ResourceManager.GetString("C72___230106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON Low Gap.
        /// </summary>
        internal static string C72___230107___MainGroup {
            get {
                return ResourceManager.GetString("C72___230107___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305107)TCON LOW GAP,ACTIVE GOA_GOA_STV_DUMPING.
        /// </summary>
        internal static string C72___230107___Name {
            get {
                return ResourceManager.GetString("C72___230107___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCON Low Gap.
        /// </summary>
        internal static string C72___230107___SubGroup {
            get {
                return ResourceManager.GetString("C72___230107___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230200___MainGroup {
            get {
                return ResourceManager.GetString("C72___230200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305200)同一机种有不同的OE设置.
        /// </summary>
        internal static string C72___230200___Name {
            get {
                return ResourceManager.GetString("C72___230200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 同一机种有不同的OE设置.
        /// </summary>
        internal static string C72___230200___SubGroup {
            get {
                return ResourceManager.GetString("C72___230200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230201___MainGroup {
            get {
                return ResourceManager.GetString("C72___230201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305201)OE_SET+TCON_OE_UPDN异常.
        /// </summary>
        internal static string C72___230201___Name {
            get {
                return ResourceManager.GetString("C72___230201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE_SET+TCON_OE_UPDN异常.
        /// </summary>
        internal static string C72___230201___SubGroup {
            get {
                return ResourceManager.GetString("C72___230201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230202___MainGroup {
            get {
                return ResourceManager.GetString("C72___230202___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305202)高温反OE_SET状态无变化,无法上拉.
        /// </summary>
        internal static string C72___230202___Name {
            get {
                return ResourceManager.GetString("C72___230202___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高温反OE_SET状态无变化,无法上拉.
        /// </summary>
        internal static string C72___230202___SubGroup {
            get {
                return ResourceManager.GetString("C72___230202___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230203___MainGroup {
            get {
                return ResourceManager.GetString("C72___230203___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305203)Level判断OFF.
        /// </summary>
        internal static string C72___230203___Name {
            get {
                return ResourceManager.GetString("C72___230203___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level判断OFF.
        /// </summary>
        internal static string C72___230203___SubGroup {
            get {
                return ResourceManager.GetString("C72___230203___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230204___MainGroup {
            get {
                return ResourceManager.GetString("C72___230204___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305204)OE is INPUT GROUNDING.
        /// </summary>
        internal static string C72___230204___Name {
            get {
                return ResourceManager.GetString("C72___230204___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE is INPUT GROUNDING.
        /// </summary>
        internal static string C72___230204___SubGroup {
            get {
                return ResourceManager.GetString("C72___230204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230205___MainGroup {
            get {
                return ResourceManager.GetString("C72___230205___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305205).
        /// </summary>
        internal static string C72___230205___Name {
            get {
                // The Name text here holds only the hex prefix, with no message, so a report shows
                // the code without a description.
                return ResourceManager.GetString("C72___230205___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 检查OE管脚是否接地.
        /// </summary>
        internal static string C72___230205___SubGroup {
            get {
                return ResourceManager.GetString("C72___230205___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230206___MainGroup {
            get {
                return ResourceManager.GetString("C72___230206___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OEP.
        /// </summary>
        internal static string C72___230206___Name {
            get {
                // The Name text here is a bare tag with no hex prefix, unlike its neighbours.
                return ResourceManager.GetString("C72___230206___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 检查OE管脚和OEP管脚是否接地.
        /// </summary>
        internal static string C72___230206___SubGroup {
            get {
                return ResourceManager.GetString("C72___230206___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OE.
        /// </summary>
        internal static string C72___230207___MainGroup {
            get {
                return ResourceManager.GetString("C72___230207___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305207)OEP is INPUT GROUNDING.
        /// </summary>
        internal static string C72___230207___Name {
            get {
                return ResourceManager.GetString("C72___230207___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OEP is INPUT GROUNDING.
        /// </summary>
        internal static string C72___230207___SubGroup {
            get {
                return ResourceManager.GetString("C72___230207___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FW UP Fail during two loop test.
        /// </summary>
        internal static string C72___230300______1___MainGroup {
            get {
                // The ______1 suffix marks a second variant of 230300 alongside the unsuffixed
                // entry. Both must be kept if either is renamed.
                return ResourceManager.GetString("C72___230300______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305300)两次循环测试FW UP失败,无法执行Sub-Pixel测试.
        /// </summary>
        internal static string C72___230300______1___Name {
            get {
                return ResourceManager.GetString("C72___230300______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FW UP Fail during two loop test.
        /// </summary>
        internal static string C72___230300______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230300______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305300)两次循环测试FW UP失败,无法执行Sub-Pixel测试.
        /// </summary>
        internal static string C72___230300___MainGroup {
            get {
                return ResourceManager.GetString("C72___230300___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 两次循环测试FW UP失败,无法执行Sub-Pixel测试.
        /// </summary>
        internal static string C72___230300___Name {
            get {
                return ResourceManager.GetString("C72___230300___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取出Fail的Panel，检查是否有失败原因!.
        /// </summary>
        internal static string C72___230300___SubGroup {
            get {
                return ResourceManager.GetString("C72___230300___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --FW UP &カ&锤?&Sub-Pixel&?/?.
        /// </summary>
        internal static string C72___230301______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230301______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305301)FW UP 失败.
        /// </summary>
        internal static string C72___230301______1___Name {
            get {
                return ResourceManager.GetString("C72___230301______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FW UP 失败.
        /// </summary>
        internal static string C72___230301______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230301______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305301)FW UP失败.
        /// </summary>
        internal static string C72___230301___MainGroup {
            get {
                return ResourceManager.GetString("C72___230301___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FW UP失败.
        /// </summary>
        internal static string C72___230301___Name {
            get {
                return ResourceManager.GetString("C72___230301___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取出Fail的Panel，检查是否有失败原因!.
        /// </summary>
        internal static string C72___230301___SubGroup {
            get {
                return ResourceManager.GetString("C72___230301___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --Sub-Pixel&カ&补?/?.
        /// </summary>
        internal static string C72___230302______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230302______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305302)传Sub-Pixel数据失败.
        /// </summary>
        internal static string C72___230302______1___Name {
            get {
                return ResourceManager.GetString("C72___230302______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 传Sub-Pixel数据失败.
        /// </summary>
        internal static string C72___230302______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230302______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305302)传Sub-Pixel补偿失败.
        /// </summary>
        internal static string C72___230302___MainGroup {
            get {
                return ResourceManager.GetString("C72___230302___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 传Sub-Pixel数据失败.
        /// </summary>
        internal static string C72___230302___Name {
            get {
                return ResourceManager.GetString("C72___230302___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取出Fail的Panel，检查是否有失败原因!.
        /// </summary>
        internal static string C72___230302___SubGroup {
            get {
                return ResourceManager.GetString("C72___230302___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --VCP&カ&彝?&Sub-Pixel&?/?&ForceTemp&?/?.
        /// </summary>
        internal static string C72___230303______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___230303______1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305303)传变温补偿数据失败.
        /// </summary>
        internal static string C72___230303______1___Name {
            get {
                return ResourceManager.GetString("C72___230303______1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 传变温补偿数据失败.
        /// </summary>
        internal static string C72___230303______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___230303______1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305303)传变温补偿数据失败.
        /// </summary>
        internal static string C72___230303___MainGroup {
            get {
                return ResourceManager.GetString("C72___230303___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 传变温补偿数据失败.
        /// </summary>
        internal static string C72___230303___Name {
            get {
                return ResourceManager.GetString("C72___230303___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取出Fail的Panel，检查是否有失败原因!.
        /// </summary>
        internal static string C72___230303___SubGroup {
            get {
                return ResourceManager.GetString("C72___230303___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0x01305303)Panel信息值确认异常.
        /// </summary>
        internal static string C72___230304______1___MainGroup {
            get {
                // This variant of 230304 is the only member of its code shown. The code's hex
                // prefix in the text repeats that of 230303.
                return ResourceManager.GetString("C72___230304______1___MainGroup", resourceCulture);
            }
        }
    }
}
