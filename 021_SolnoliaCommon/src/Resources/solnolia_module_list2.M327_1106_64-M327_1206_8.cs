namespace Solnolia.Common.Resources {
    using System;
    
    
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1106_____64___MainGroup {
            get {
                return ResourceManager.GetString("M327___1106_____64___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Start Position .
        /// </summary>
        internal static string M327___1106_____64___Name {
            get {
                return ResourceManager.GetString("M327___1106_____64___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1106_____64___SubGroup {
            get {
                return ResourceManager.GetString("M327___1106_____64___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bit0 = Encoder 0, Bit1 = Encoder 1, Bit2 = Encoder 2... .
        /// </summary>
        internal static string M327___1106_____8___Description {
            get {
                return ResourceManager.GetString("M327___1106_____8___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1106_____8___MainGroup {
            get {
                return ResourceManager.GetString("M327___1106_____8___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Sample Enable .
        /// </summary>
        internal static string M327___1106_____8___Name {
            get {
                return ResourceManager.GetString("M327___1106_____8___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1106_____8___SubGroup {
            get {
                return ResourceManager.GetString("M327___1106_____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Sample Interval .
        /// </summary>
        internal static string M327___1106___Description {
            get {
                return ResourceManager.GetString("M327___1106___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1106___MainGroup {
            get {
                return ResourceManager.GetString("M327___1106___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Sample Divide Factor .
        /// </summary>
        internal static string M327___1106___Name {
            get {
                return ResourceManager.GetString("M327___1106___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1106___SubGroup {
            get {
                return ResourceManager.GetString("M327___1106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum interval 65535.
        /// </summary>
        internal static string M327___1108___Description {
            get {
                return ResourceManager.GetString("M327___1108___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1108___MainGroup {
            get {
                return ResourceManager.GetString("M327___1108___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of sequential samples .
        /// </summary>
        internal static string M327___1108___Name {
            get {
                return ResourceManager.GetString("M327___1108___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1108___SubGroup {
            get {
                return ResourceManager.GetString("M327___1108___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum interval 65535. This causes every value to be captured and stored until max samples reached..
        /// </summary>
        internal static string M327___1109___Description {
            get {
                return ResourceManager.GetString("M327___1109___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1109___MainGroup {
            get {
                return ResourceManager.GetString("M327___1109___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of sequential samples that only capture every value, regardless of the divisor.
        /// </summary>
        internal static string M327___1109___Name {
            get {
                return ResourceManager.GetString("M327___1109___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1109___SubGroup {
            get {
                return ResourceManager.GetString("M327___1109___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog input 2048|4096 - same format as analog speed command.
        /// </summary>
        internal static string M327___1120___Description {
            get {
                return ResourceManager.GetString("M327___1120___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1120___MainGroup {
            get {
                return ResourceManager.GetString("M327___1120___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manually Specify Analog input value (4096/2048 max).
        /// </summary>
        internal static string M327___1120___Name {
            get {
                return ResourceManager.GetString("M327___1120___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1120___SubGroup {
            get {
                return ResourceManager.GetString("M327___1120___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Specify Bit0 = Encoder 0, Bit1 = Encoder 1, Bit2 = Encoder 2... .
        /// </summary>
        internal static string M327___1121___Description {
            get {
                return ResourceManager.GetString("M327___1121___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1121___MainGroup {
            get {
                return ResourceManager.GetString("M327___1121___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Specify BIOS Sample Enable (feature driven).
        /// </summary>
        internal static string M327___1121___Name {
            get {
                return ResourceManager.GetString("M327___1121___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1121___SubGroup {
            get {
                return ResourceManager.GetString("M327___1121___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____0___Description {
            get {
                return ResourceManager.GetString("M327___1200____0___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____0___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring motor shaft 32-bit scaled to 1:65,536.
        /// </summary>
        internal static string M327___1200____0___Name {
            get {
                return ResourceManager.GetString("M327___1200____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____0___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____1___Description {
            get {
                return ResourceManager.GetString("M327___1200____1___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____1___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring motor shaft 32-bit unscaled.
        /// </summary>
        internal static string M327___1200____1___Name {
            get {
                return ResourceManager.GetString("M327___1200____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____1___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____11___Description {
            get {
                return ResourceManager.GetString("M327___1200____11___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____11___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____11___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Even software only trace analog in (M423).
        /// </summary>
        internal static string M327___1200____11___Name {
            get {
                return ResourceManager.GetString("M327___1200____11___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____11___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____11___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____12___Description {
            get {
                return ResourceManager.GetString("M327___1200____12___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____12___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Odd software only trace analog in (M423).
        /// </summary>
        internal static string M327___1200____12___Name {
            get {
                return ResourceManager.GetString("M327___1200____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____12___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____13___Description {
            get {
                return ResourceManager.GetString("M327___1200____13___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____13___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Even software only trace slop plus (M324).
        /// </summary>
        internal static string M327___1200____13___Name {
            get {
                return ResourceManager.GetString("M327___1200____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____13___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____14___Description {
            get {
                return ResourceManager.GetString("M327___1200____14___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____14___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Odd software only trace slop plus (M324).
        /// </summary>
        internal static string M327___1200____14___Name {
            get {
                return ResourceManager.GetString("M327___1200____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____14___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____15___Description {
            get {
                return ResourceManager.GetString("M327___1200____15___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____15___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____15___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Even software only trace slop minus (M325).
        /// </summary>
        internal static string M327___1200____15___Name {
            get {
                return ResourceManager.GetString("M327___1200____15___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____15___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____16___Description {
            get {
                return ResourceManager.GetString("M327___1200____16___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation..
        /// </summary>
        internal static string M327___1200____16___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Odd software only trace slop minus (M325).
        /// </summary>
        internal static string M327___1200____16___Name {
            get {
                return ResourceManager.GetString("M327___1200____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____16___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____17___Description {
            get {
                return ResourceManager.GetString("M327___1200____17___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____17___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____17___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Drive Velocity (DS402).
        /// </summary>
        internal static string M327___1200____17___Name {
            get {
                return ResourceManager.GetString("M327___1200____17___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____17___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____18___Description {
            get {
                return ResourceManager.GetString("M327___1200____18___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____18___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____18___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Raw Input Analog 2048 or 4096.
        /// </summary>
        internal static string M327___1200____18___Name {
            get {
                return ResourceManager.GetString("M327___1200____18___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____18___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____18___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____19___Description {
            get {
                return ResourceManager.GetString("M327___1200____19___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____19___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____19___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Sine Starv.
        /// </summary>
        internal static string M327___1200____19___Name {
            get {
                return ResourceManager.GetString("M327___1200____19___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____19___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____19___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____2___Description {
            get {
                return ResourceManager.GetString("M327___1200____2___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____2___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Even software only trace counter.
        /// </summary>
        internal static string M327___1200____2___Name {
            get {
                return ResourceManager.GetString("M327___1200____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____2___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____3___Description {
            get {
                return ResourceManager.GetString("M327___1200____3___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____3___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Odd software only trace counter.
        /// </summary>
        internal static string M327___1200____3___Name {
            get {
                return ResourceManager.GetString("M327___1200____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____3___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____5___Description {
            get {
                return ResourceManager.GetString("M327___1200____5___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____5___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Even software only trace normal output.
        /// </summary>
        internal static string M327___1200____5___Name {
            get {
                return ResourceManager.GetString("M327___1200____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____5___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____6___Description {
            get {
                return ResourceManager.GetString("M327___1200____6___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____6___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____6___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo Odd software only trace normal output.
        /// </summary>
        internal static string M327___1200____6___Name {
            get {
                return ResourceManager.GetString("M327___1200____6___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____6___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____6___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____7___Description {
            get {
                return ResourceManager.GetString("M327___1200____7___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____7___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Res - Master drive position.
        /// </summary>
        internal static string M327___1200____7___Name {
            get {
                return ResourceManager.GetString("M327___1200____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____7___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____8___Description {
            get {
                return ResourceManager.GetString("M327___1200____8___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____8___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____8___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master drive velocity.
        /// </summary>
        internal static string M327___1200____8___Name {
            get {
                return ResourceManager.GetString("M327___1200____8___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____8___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____9___Description {
            get {
                return ResourceManager.GetString("M327___1200____9___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200____9___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200____9___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10 raw input analog (4095/2048).
        /// </summary>
        internal static string M327___1200____9___Name {
            get {
                return ResourceManager.GetString("M327___1200____9___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200____9___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200___Description {
            get {
                return ResourceManager.GetString("M327___1200___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1200___MainGroup {
            get {
                return ResourceManager.GetString("M327___1200___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Slop Selection ( + filtered in machine).
        /// </summary>
        internal static string M327___1200___Name {
            get {
                return ResourceManager.GetString("M327___1200___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1200___SubGroup {
            get {
                return ResourceManager.GetString("M327___1200___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____0___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Normal (Y Axis) Selection.
        /// </summary>
        internal static string M327___1201_____0___Name {
            get {
                return ResourceManager.GetString("M327___1201_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____0___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting one of the Trace Variables can cause this yview adjustment.
        /// </summary>
        internal static string M327___1201_____102___Description {
            get {
                return ResourceManager.GetString("M327___1201_____102___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____102___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____102___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust Plot V-Interval & Time Interval.
        /// </summary>
        internal static string M327___1201_____102___Name {
            get {
                return ResourceManager.GetString("M327___1201_____102___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____102___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____102___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raise the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____103___Description {
            get {
                return ResourceManager.GetString("M327___1201_____103___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____103___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____103___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raise Max Y above Y-value.
        /// </summary>
        internal static string M327___1201_____103___Name {
            get {
                return ResourceManager.GetString("M327___1201_____103___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____103___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____103___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raise the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____104___Description {
            get {
                return ResourceManager.GetString("M327___1201_____104___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____104___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____104___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Raise Min Y above Y-value.
        /// </summary>
        internal static string M327___1201_____104___Name {
            get {
                return ResourceManager.GetString("M327___1201_____104___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____104___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____104___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____105___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____105___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower Max Y below Y-value.
        /// </summary>
        internal static string M327___1201_____105___Name {
            get {
                return ResourceManager.GetString("M327___1201_____105___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____105___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____105___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____106___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____106___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower Min Y below Y-value.
        /// </summary>
        internal static string M327___1201_____106___Name {
            get {
                return ResourceManager.GetString("M327___1201_____106___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____106___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____106___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widen the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____107___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____107___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widen Max Y above Y-value.
        /// </summary>
        internal static string M327___1201_____107___Name {
            get {
                return ResourceManager.GetString("M327___1201_____107___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____107___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____107___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widen the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____108___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____108___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widen Min Y below Y-value.
        /// </summary>
        internal static string M327___1201_____108___Name {
            get {
                return ResourceManager.GetString("M327___1201_____108___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____108___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____108___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Narrow the Vertical Array and do not adjust time scale.
        /// </summary>
        internal static string M327___1201_____109___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____109___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Narrow Max Y below Y-value.
        /// </summary>
        internal static string M327___1201_____109___Name {
            get {
                return ResourceManager.GetString("M327___1201_____109___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____109___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____109___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Limit Plot to Indexed Positions.
        /// </summary>
        internal static string M327___1201_____110___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____110___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Narrow Min Y above Y-value.
        /// </summary>
        internal static string M327___1201_____110___Name {
            get {
                return ResourceManager.GetString("M327___1201_____110___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____110___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____110___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untick Y-lower .
        /// </summary>
        internal static string M327___1201_____111___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____111___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untick includes true fixed mode with setting when 0 use Forcebit.
        /// </summary>
        internal static string M327___1201_____111___Name {
            get {
                return ResourceManager.GetString("M327___1201_____111___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____111___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____111___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overrides centering View ( Smooth animation is default ).
        /// </summary>
        internal static string M327___1201_____112___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____112___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Centering Option.
        /// </summary>
        internal static string M327___1201_____112___Name {
            get {
                return ResourceManager.GetString("M327___1201_____112___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____112___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____112___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Always Resolve to include marker position + marker window .
        /// </summary>
        internal static string M327___1201_____113___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____113___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Marker Size.
        /// </summary>
        internal static string M327___1201_____113___Name {
            get {
                return ResourceManager.GetString("M327___1201_____113___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____113___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____113___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____150___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____150___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker 0 Position.
        /// </summary>
        internal static string M327___1201_____150___Name {
            get {
                return ResourceManager.GetString("M327___1201_____150___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____150___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____150___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____151___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____151___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker 1 Position.
        /// </summary>
        internal static string M327___1201_____151___Name {
            get {
                return ResourceManager.GetString("M327___1201_____151___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____151___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____151___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____160___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____160___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker 0 Window.
        /// </summary>
        internal static string M327___1201_____160___Name {
            get {
                return ResourceManager.GetString("M327___1201_____160___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____160___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____160___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____161___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____161___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker 1 Window.
        /// </summary>
        internal static string M327___1201_____161___Name {
            get {
                return ResourceManager.GetString("M327___1201_____161___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____161___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____161___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____170___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____170___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker Left Offset.
        /// </summary>
        internal static string M327___1201_____170___Name {
            get {
                return ResourceManager.GetString("M327___1201_____170___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____170___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____170___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____171___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____171___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marker Right Offset.
        /// </summary>
        internal static string M327___1201_____171___Name {
            get {
                return ResourceManager.GetString("M327___1201_____171___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____171___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____171___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____6___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____6___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Substitute Sig(0) = Default 0.
        /// </summary>
        internal static string M327___1201_____6___Name {
            get {
                return ResourceManager.GetString("M327___1201_____6___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servo Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____6___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____6___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the Max Y.
        /// </summary>
        internal static string M327___1201_____70___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____70___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Front rectangular plot Y quantization override if needed.
        /// </summary>
        internal static string M327___1201_____70___Name {
            get {
                return ResourceManager.GetString("M327___1201_____70___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____70___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____70___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is the Min Y.
        /// </summary>
        internal static string M327___1201_____71___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____71___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Front rectangular plot Y quantization override if needed.
        /// </summary>
        internal static string M327___1201_____71___Name {
            get {
                return ResourceManager.GetString("M327___1201_____71___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____71___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____71___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____72___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201_____72___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201_____72___Name {
            get {
                return ResourceManager.GetString("M327___1201_____72___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201_____72___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201_____72___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201___Description {
            get {
                return ResourceManager.GetString("M327___1201___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1201___MainGroup {
            get {
                return ResourceManager.GetString("M327___1201___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Normal (Y Axis) Selection .
        /// </summary>
        internal static string M327___1201___Name {
            get {
                return ResourceManager.GetString("M327___1201___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1201___SubGroup {
            get {
                return ResourceManager.GetString("M327___1201___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flush/CLear the capture buffer in preparation for the next capture cycle.
        /// </summary>
        internal static string M327___1204___Description {
            get {
                return ResourceManager.GetString("M327___1204___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1204___MainGroup {
            get {
                return ResourceManager.GetString("M327___1204___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Flush.
        /// </summary>
        internal static string M327___1204___Name {
            get {
                return ResourceManager.GetString("M327___1204___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1204___SubGroup {
            get {
                return ResourceManager.GetString("M327___1204___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Trace Capture ( will perpetually capture data in Default BIOS Buffer).
        /// </summary>
        internal static string M327___1206_____1___Description {
            get {
                return ResourceManager.GetString("M327___1206_____1___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____1___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Capture.
        /// </summary>
        internal static string M327___1206_____1___Name {
            get {
                return ResourceManager.GetString("M327___1206_____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____1___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears ALL Saved Queue markers data.
        /// </summary>
        internal static string M327___1206_____16___Description {
            get {
                return ResourceManager.GetString("M327___1206_____16___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____16___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset All Waypoints .
        /// </summary>
        internal static string M327___1206_____16___Name {
            get {
                return ResourceManager.GetString("M327___1206_____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____16___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extends all traces & markers to max sample range. Reflects Master clock & motor position per sample count..
        /// </summary>
        internal static string M327___1206_____2___Description {
            get {
                return ResourceManager.GetString("M327___1206_____2___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____2___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max capture time.
        /// </summary>
        internal static string M327___1206_____2___Name {
            get {
                return ResourceManager.GetString("M327___1206_____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____2___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Threaded Loop ( Must program Feature Pointer ) , this operation is default Buffers of 4096 sample size ( Up-To 64 Variables ).
        /// </summary>
        internal static string M327___1206_____32___Description {
            get {
                return ResourceManager.GetString("M327___1206_____32___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____32___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____32___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Feature Thread Loop.
        /// </summary>
        internal static string M327___1206_____32___Name {
            get {
                return ResourceManager.GetString("M327___1206_____32___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____32___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____32___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allow Free-Run (All speed testing) causes Blocked FP queue and connection time-out.
        /// </summary>
        internal static string M327___1206_____4___Description {
            get {
                return ResourceManager.GetString("M327___1206_____4___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____4___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracer Plot Free Run.
        /// </summary>
        internal static string M327___1206_____4___Name {
            get {
                return ResourceManager.GetString("M327___1206_____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____4___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____4___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the threaded error window overlay configuration per trace.
        /// </summary>
        internal static string M327___1206_____64___Description {
            get {
                return ResourceManager.GetString("M327___1206_____64___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____64___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____64___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threaded Drag & Zoom.
        /// </summary>
        internal static string M327___1206_____64___Name {
            get {
                return ResourceManager.GetString("M327___1206_____64___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime Tracer Rectangular .
        /// </summary>
        internal static string M327___1206_____64___SubGroup {
            get {
                return ResourceManager.GetString("M327___1206_____64___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop all the threaded background tasks ( Tie to Function Pointer & Restart ).
        /// </summary>
        internal static string M327___1206_____8___Description {
            get {
                return ResourceManager.GetString("M327___1206_____8___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring Servo 1220/1221 FLT Compensation.
        /// </summary>
        internal static string M327___1206_____8___MainGroup {
            get {
                return ResourceManager.GetString("M327___1206_____8___MainGroup", resourceCulture);
            }
        }
    }
}
