namespace Solnolia.Common.Resources {
    using System;
    
    
    internal partial class solnolia_module_list2 {
        
        /// <summary>
        ///   Looks up a localized string similar to Tip.
        /// </summary>
        internal static string C74___262965___MainGroup {
            get {
                return ResourceManager.GetString("C74___262965___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip.
        /// </summary>
        internal static string C74___262965___Name {
            get {
                return ResourceManager.GetString("C74___262965___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip6.
        /// </summary>
        internal static string C74___262966___MainGroup {
            get {
                return ResourceManager.GetString("C74___262966___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip6.
        /// </summary>
        internal static string C74___262966___Name {
            get {
                return ResourceManager.GetString("C74___262966___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string C74___262967___MainGroup {
            get {
                return ResourceManager.GetString("C74___262967___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string C74___262967___Name {
            get {
                return ResourceManager.GetString("C74___262967___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goto.
        /// </summary>
        internal static string C74___272702___MainGroup {
            get {
                return ResourceManager.GetString("C74___272702___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goto.
        /// </summary>
        internal static string C74___272702___Name {
            get {
                return ResourceManager.GetString("C74___272702___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        internal static string C74___272704___MainGroup {
            get {
                return ResourceManager.GetString("C74___272704___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        internal static string C74___272704___Name {
            get {
                return ResourceManager.GetString("C74___272704___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup.
        /// </summary>
        internal static string C74___272705___MainGroup {
            get {
                return ResourceManager.GetString("C74___272705___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup.
        /// </summary>
        internal static string C74___272705___Name {
            get {
                return ResourceManager.GetString("C74___272705___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia.
        /// </summary>
        internal static string C74___312977___MainGroup {
            get {
                return ResourceManager.GetString("C74___312977___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia.
        /// </summary>
        internal static string C74___312977___Name {
            get {
                return ResourceManager.GetString("C74___312977___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string C74___312977___SubGroup {
            get {
                return ResourceManager.GetString("C74___312977___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia.
        /// </summary>
        internal static string C74___312978___MainGroup {
            get {
                return ResourceManager.GetString("C74___312978___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solnolia.
        /// </summary>
        internal static string C74___312978___Name {
            get {
                return ResourceManager.GetString("C74___312978___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___312978___SubGroup {
            get {
                return ResourceManager.GetString("C74___312978___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string C74___320000___MainGroup {
            get {
                return ResourceManager.GetString("C74___320000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string C74___320000___Name {
            get {
                return ResourceManager.GetString("C74___320000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control.
        /// </summary>
        internal static string C74___320000___SubGroup {
            get {
                return ResourceManager.GetString("C74___320000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string C74___320001___MainGroup {
            get {
                return ResourceManager.GetString("C74___320001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string C74___320001___Name {
            get {
                return ResourceManager.GetString("C74___320001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320001___SubGroup {
            get {
                return ResourceManager.GetString("C74___320001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative.
        /// </summary>
        internal static string C74___320002___MainGroup {
            get {
                return ResourceManager.GetString("C74___320002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative.
        /// </summary>
        internal static string C74___320002___Name {
            get {
                return ResourceManager.GetString("C74___320002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320002___SubGroup {
            get {
                return ResourceManager.GetString("C74___320002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track.
        /// </summary>
        internal static string C74___320003___MainGroup {
            get {
                return ResourceManager.GetString("C74___320003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track.
        /// </summary>
        internal static string C74___320003___Name {
            get {
                return ResourceManager.GetString("C74___320003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320003___SubGroup {
            get {
                return ResourceManager.GetString("C74___320003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative.
        /// </summary>
        internal static string C74___320004___MainGroup {
            get {
                return ResourceManager.GetString("C74___320004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative.
        /// </summary>
        internal static string C74___320004___Name {
            get {
                return ResourceManager.GetString("C74___320004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track.
        /// </summary>
        internal static string C74___320004___SubGroup {
            get {
                return ResourceManager.GetString("C74___320004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320005___MainGroup {
            get {
                return ResourceManager.GetString("C74___320005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320005___Name {
            get {
                return ResourceManager.GetString("C74___320005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320005___SubGroup {
            get {
                return ResourceManager.GetString("C74___320005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320006___MainGroup {
            get {
                return ResourceManager.GetString("C74___320006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320006___Name {
            get {
                return ResourceManager.GetString("C74___320006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320006___SubGroup {
            get {
                return ResourceManager.GetString("C74___320006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320007___MainGroup {
            get {
                return ResourceManager.GetString("C74___320007___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct.
        /// </summary>
        internal static string C74___320007___Name {
            get {
                return ResourceManager.GetString("C74___320007___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        internal static string C74___320007___SubGroup {
            get {
                return ResourceManager.GetString("C74___320007___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continual.
        /// </summary>
        internal static string C74___320008___MainGroup {
            get {
                return ResourceManager.GetString("C74___320008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continual.
        /// </summary>
        internal static string C74___320008___Name {
            get {
                return ResourceManager.GetString("C74___320008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        internal static string C74___320008___SubGroup {
            get {
                return ResourceManager.GetString("C74___320008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smooth.
        /// </summary>
        internal static string C74___320009___MainGroup {
            get {
                return ResourceManager.GetString("C74___320009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smooth.
        /// </summary>
        internal static string C74___320009___Name {
            get {
                return ResourceManager.GetString("C74___320009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        internal static string C74___320009___SubGroup {
            get {
                return ResourceManager.GetString("C74___320009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jog.
        /// </summary>
        internal static string C74___320100___MainGroup {
            get {
                return ResourceManager.GetString("C74___320100___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jog.
        /// </summary>
        internal static string C74___320100___Name {
            get {
                return ResourceManager.GetString("C74___320100___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320100___SubGroup {
            get {
                return ResourceManager.GetString("C74___320100___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to point.
        /// </summary>
        internal static string C74___320101___MainGroup {
            get {
                return ResourceManager.GetString("C74___320101___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to point.
        /// </summary>
        internal static string C74___320101___Name {
            get {
                return ResourceManager.GetString("C74___320101___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string C74___320101___SubGroup {
            get {
                return ResourceManager.GetString("C74___320101___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string C74___350000___Description {
            get {
                return ResourceManager.GetString("C74___350000___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string C74___350000___MainGroup {
            get {
                return ResourceManager.GetString("C74___350000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string C74___350000___Name {
            get {
                return ResourceManager.GetString("C74___350000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350000___SubGroup {
            get {
                return ResourceManager.GetString("C74___350000___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        internal static string C74___350001___MainGroup {
            get {
                return ResourceManager.GetString("C74___350001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        internal static string C74___350001___Name {
            get {
                return ResourceManager.GetString("C74___350001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350001___SubGroup {
            get {
                return ResourceManager.GetString("C74___350001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        internal static string C74___350002___MainGroup {
            get {
                return ResourceManager.GetString("C74___350002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        internal static string C74___350002___Name {
            get {
                return ResourceManager.GetString("C74___350002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350002___SubGroup {
            get {
                return ResourceManager.GetString("C74___350002___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional labeled jump.
        /// </summary>
        internal static string C74___350003___MainGroup {
            get {
                return ResourceManager.GetString("C74___350003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conditional labeled jump.
        /// </summary>
        internal static string C74___350003___Name {
            get {
                return ResourceManager.GetString("C74___350003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350003___SubGroup {
            get {
                return ResourceManager.GetString("C74___350003___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labeled jump.
        /// </summary>
        internal static string C74___350004___MainGroup {
            get {
                return ResourceManager.GetString("C74___350004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labeled jump.
        /// </summary>
        internal static string C74___350004___Name {
            get {
                return ResourceManager.GetString("C74___350004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350004___SubGroup {
            get {
                return ResourceManager.GetString("C74___350004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string C74___350005___MainGroup {
            get {
                return ResourceManager.GetString("C74___350005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string C74___350005___Name {
            get {
                return ResourceManager.GetString("C74___350005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350005___SubGroup {
            get {
                return ResourceManager.GetString("C74___350005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        internal static string C74___350006___MainGroup {
            get {
                return ResourceManager.GetString("C74___350006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        internal static string C74___350006___Name {
            get {
                return ResourceManager.GetString("C74___350006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350006___SubGroup {
            get {
                return ResourceManager.GetString("C74___350006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home V23.6.
        /// </summary>
        internal static string C74___350007___MainGroup {
            get {
                return ResourceManager.GetString("C74___350007___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home V23.6.
        /// </summary>
        internal static string C74___350007___Name {
            get {
                return ResourceManager.GetString("C74___350007___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350007___SubGroup {
            get {
                return ResourceManager.GetString("C74___350007___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        internal static string C74___350008___MainGroup {
            get {
                return ResourceManager.GetString("C74___350008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        internal static string C74___350008___Name {
            get {
                return ResourceManager.GetString("C74___350008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350008___SubGroup {
            get {
                return ResourceManager.GetString("C74___350008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find edge.
        /// </summary>
        internal static string C74___350009___MainGroup {
            get {
                return ResourceManager.GetString("C74___350009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find edge.
        /// </summary>
        internal static string C74___350009___Name {
            get {
                return ResourceManager.GetString("C74___350009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program.
        /// </summary>
        internal static string C74___350009___SubGroup {
            get {
                return ResourceManager.GetString("C74___350009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        internal static string C74___380001___Description {
            get {
                return ResourceManager.GetString("C74___380001___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        internal static string C74___380001___MainGroup {
            get {
                return ResourceManager.GetString("C74___380001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        internal static string C74___380001___Name {
            get {
                return ResourceManager.GetString("C74___380001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380001___SubGroup {
            get {
                return ResourceManager.GetString("C74___380001___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer.
        /// </summary>
        internal static string C74___380004___MainGroup {
            get {
                return ResourceManager.GetString("C74___380004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer.
        /// </summary>
        internal static string C74___380004___Name {
            get {
                return ResourceManager.GetString("C74___380004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380004___SubGroup {
            get {
                return ResourceManager.GetString("C74___380004___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double.
        /// </summary>
        internal static string C74___380005___MainGroup {
            get {
                return ResourceManager.GetString("C74___380005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double.
        /// </summary>
        internal static string C74___380005___Name {
            get {
                return ResourceManager.GetString("C74___380005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380005___SubGroup {
            get {
                return ResourceManager.GetString("C74___380005___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix.
        /// </summary>
        internal static string C74___380006___MainGroup {
            get {
                return ResourceManager.GetString("C74___380006___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix.
        /// </summary>
        internal static string C74___380006___Name {
            get {
                return ResourceManager.GetString("C74___380006___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380006___SubGroup {
            get {
                return ResourceManager.GetString("C74___380006___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set integer.
        /// </summary>
        internal static string C74___380029___MainGroup {
            get {
                return ResourceManager.GetString("C74___380029___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set integer.
        /// </summary>
        internal static string C74___380029___Name {
            get {
                return ResourceManager.GetString("C74___380029___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380029___SubGroup {
            get {
                return ResourceManager.GetString("C74___380029___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set double.
        /// </summary>
        internal static string C74___380030___MainGroup {
            get {
                return ResourceManager.GetString("C74___380030___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set double.
        /// </summary>
        internal static string C74___380030___Name {
            get {
                return ResourceManager.GetString("C74___380030___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380030___SubGroup {
            get {
                return ResourceManager.GetString("C74___380030___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set position.
        /// </summary>
        internal static string C74___380031___MainGroup {
            get {
                return ResourceManager.GetString("C74___380031___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set position.
        /// </summary>
        internal static string C74___380031___Name {
            get {
                return ResourceManager.GetString("C74___380031___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380031___SubGroup {
            get {
                return ResourceManager.GetString("C74___380031___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set position element.
        /// </summary>
        internal static string C74___380032___MainGroup {
            get {
                return ResourceManager.GetString("C74___380032___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set position element.
        /// </summary>
        internal static string C74___380032___Name {
            get {
                return ResourceManager.GetString("C74___380032___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380032___SubGroup {
            get {
                return ResourceManager.GetString("C74___380032___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set matrix.
        /// </summary>
        internal static string C74___380033___MainGroup {
            get {
                return ResourceManager.GetString("C74___380033___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set matrix.
        /// </summary>
        internal static string C74___380033___Name {
            get {
                return ResourceManager.GetString("C74___380033___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380033___SubGroup {
            get {
                return ResourceManager.GetString("C74___380033___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set matrix element.
        /// </summary>
        internal static string C74___380034___MainGroup {
            get {
                return ResourceManager.GetString("C74___380034___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set matrix element.
        /// </summary>
        internal static string C74___380034___Name {
            get {
                return ResourceManager.GetString("C74___380034___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380034___SubGroup {
            get {
                return ResourceManager.GetString("C74___380034___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase.
        /// </summary>
        internal static string C74___380035___MainGroup {
            get {
                return ResourceManager.GetString("C74___380035___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase.
        /// </summary>
        internal static string C74___380035___Name {
            get {
                return ResourceManager.GetString("C74___380035___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380035___SubGroup {
            get {
                return ResourceManager.GetString("C74___380035___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease.
        /// </summary>
        internal static string C74___380036___MainGroup {
            get {
                return ResourceManager.GetString("C74___380036___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease.
        /// </summary>
        internal static string C74___380036___Name {
            get {
                return ResourceManager.GetString("C74___380036___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        internal static string C74___380036___SubGroup {
            get {
                return ResourceManager.GetString("C74___380036___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer sum.
        /// </summary>
        internal static string C74___380037___MainGroup {
            get {
                return ResourceManager.GetString("C74___380037___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer sum.
        /// </summary>
        internal static string C74___380037___Name {
            get {
                return ResourceManager.GetString("C74___380037___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380037___SubGroup {
            get {
                return ResourceManager.GetString("C74___380037___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double sum.
        /// </summary>
        internal static string C74___380038___MainGroup {
            get {
                return ResourceManager.GetString("C74___380038___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double sum.
        /// </summary>
        internal static string C74___380038___Name {
            get {
                return ResourceManager.GetString("C74___380038___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380038___SubGroup {
            get {
                return ResourceManager.GetString("C74___380038___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer difference.
        /// </summary>
        internal static string C74___380039___MainGroup {
            get {
                return ResourceManager.GetString("C74___380039___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer difference.
        /// </summary>
        internal static string C74___380039___Name {
            get {
                return ResourceManager.GetString("C74___380039___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380039___SubGroup {
            get {
                return ResourceManager.GetString("C74___380039___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double difference.
        /// </summary>
        internal static string C74___380040___MainGroup {
            get {
                return ResourceManager.GetString("C74___380040___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double difference.
        /// </summary>
        internal static string C74___380040___Name {
            get {
                return ResourceManager.GetString("C74___380040___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380040___SubGroup {
            get {
                return ResourceManager.GetString("C74___380040___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer product.
        /// </summary>
        internal static string C74___380041___MainGroup {
            get {
                return ResourceManager.GetString("C74___380041___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer product.
        /// </summary>
        internal static string C74___380041___Name {
            get {
                return ResourceManager.GetString("C74___380041___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380041___SubGroup {
            get {
                return ResourceManager.GetString("C74___380041___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double product.
        /// </summary>
        internal static string C74___380042___MainGroup {
            get {
                return ResourceManager.GetString("C74___380042___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double product.
        /// </summary>
        internal static string C74___380042___Name {
            get {
                return ResourceManager.GetString("C74___380042___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380042___SubGroup {
            get {
                return ResourceManager.GetString("C74___380042___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer quotient.
        /// </summary>
        internal static string C74___380043___MainGroup {
            get {
                return ResourceManager.GetString("C74___380043___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer quotient.
        /// </summary>
        internal static string C74___380043___Name {
            get {
                return ResourceManager.GetString("C74___380043___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380043___SubGroup {
            get {
                return ResourceManager.GetString("C74___380043___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double quotient.
        /// </summary>
        internal static string C74___380044___MainGroup {
            get {
                return ResourceManager.GetString("C74___380044___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double quotient.
        /// </summary>
        internal static string C74___380044___Name {
            get {
                return ResourceManager.GetString("C74___380044___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380044___SubGroup {
            get {
                return ResourceManager.GetString("C74___380044___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer modulo.
        /// </summary>
        internal static string C74___380045___MainGroup {
            get {
                return ResourceManager.GetString("C74___380045___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer modulo.
        /// </summary>
        internal static string C74___380045___Name {
            get {
                return ResourceManager.GetString("C74___380045___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380045___SubGroup {
            get {
                return ResourceManager.GetString("C74___380045___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double modulo.
        /// </summary>
        internal static string C74___380046___MainGroup {
            get {
                return ResourceManager.GetString("C74___380046___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double modulo.
        /// </summary>
        internal static string C74___380046___Name {
            get {
                return ResourceManager.GetString("C74___380046___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380046___SubGroup {
            get {
                return ResourceManager.GetString("C74___380046___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer absolute.
        /// </summary>
        internal static string C74___380047___MainGroup {
            get {
                return ResourceManager.GetString("C74___380047___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer absolute.
        /// </summary>
        internal static string C74___380047___Name {
            get {
                return ResourceManager.GetString("C74___380047___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380047___SubGroup {
            get {
                return ResourceManager.GetString("C74___380047___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix complement.
        /// </summary>
        internal static string C74___380048___MainGroup {
            get {
                return ResourceManager.GetString("C74___380048___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix complement.
        /// </summary>
        internal static string C74___380048___Name {
            get {
                return ResourceManager.GetString("C74___380048___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380048___SubGroup {
            get {
                return ResourceManager.GetString("C74___380048___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer negated.
        /// </summary>
        internal static string C74___380049___MainGroup {
            get {
                return ResourceManager.GetString("C74___380049___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer negated.
        /// </summary>
        internal static string C74___380049___Name {
            get {
                return ResourceManager.GetString("C74___380049___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380049___SubGroup {
            get {
                return ResourceManager.GetString("C74___380049___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double negated.
        /// </summary>
        internal static string C74___380050___MainGroup {
            get {
                return ResourceManager.GetString("C74___380050___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double negated.
        /// </summary>
        internal static string C74___380050___Name {
            get {
                return ResourceManager.GetString("C74___380050___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380050___SubGroup {
            get {
                return ResourceManager.GetString("C74___380050___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position negated.
        /// </summary>
        internal static string C74___380051___MainGroup {
            get {
                return ResourceManager.GetString("C74___380051___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position negated.
        /// </summary>
        internal static string C74___380051___Name {
            get {
                return ResourceManager.GetString("C74___380051___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380051___SubGroup {
            get {
                return ResourceManager.GetString("C74___380051___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix negated.
        /// </summary>
        internal static string C74___380052___MainGroup {
            get {
                return ResourceManager.GetString("C74___380052___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix negated.
        /// </summary>
        internal static string C74___380052___Name {
            get {
                return ResourceManager.GetString("C74___380052___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380052___SubGroup {
            get {
                return ResourceManager.GetString("C74___380052___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer square root.
        /// </summary>
        internal static string C74___380053___MainGroup {
            get {
                return ResourceManager.GetString("C74___380053___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer square root.
        /// </summary>
        internal static string C74___380053___Name {
            get {
                return ResourceManager.GetString("C74___380053___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380053___SubGroup {
            get {
                return ResourceManager.GetString("C74___380053___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double square root.
        /// </summary>
        internal static string C74___380054___MainGroup {
            get {
                return ResourceManager.GetString("C74___380054___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double square root.
        /// </summary>
        internal static string C74___380054___Name {
            get {
                return ResourceManager.GetString("C74___380054___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380054___SubGroup {
            get {
                return ResourceManager.GetString("C74___380054___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer square.
        /// </summary>
        internal static string C74___380055___MainGroup {
            get {
                return ResourceManager.GetString("C74___380055___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer square.
        /// </summary>
        internal static string C74___380055___Name {
            get {
                return ResourceManager.GetString("C74___380055___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380055___SubGroup {
            get {
                return ResourceManager.GetString("C74___380055___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double square.
        /// </summary>
        internal static string C74___380056___MainGroup {
            get {
                return ResourceManager.GetString("C74___380056___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double square.
        /// </summary>
        internal static string C74___380056___Name {
            get {
                return ResourceManager.GetString("C74___380056___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380056___SubGroup {
            get {
                return ResourceManager.GetString("C74___380056___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer exponential.
        /// </summary>
        internal static string C74___380057___MainGroup {
            get {
                return ResourceManager.GetString("C74___380057___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer exponential.
        /// </summary>
        internal static string C74___380057___Name {
            get {
                return ResourceManager.GetString("C74___380057___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380057___SubGroup {
            get {
                return ResourceManager.GetString("C74___380057___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double exponential.
        /// </summary>
        internal static string C74___380058___MainGroup {
            get {
                return ResourceManager.GetString("C74___380058___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double exponential.
        /// </summary>
        internal static string C74___380058___Name {
            get {
                return ResourceManager.GetString("C74___380058___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380058___SubGroup {
            get {
                return ResourceManager.GetString("C74___380058___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer power.
        /// </summary>
        internal static string C74___380059___MainGroup {
            get {
                return ResourceManager.GetString("C74___380059___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer power.
        /// </summary>
        internal static string C74___380059___Name {
            get {
                return ResourceManager.GetString("C74___380059___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380059___SubGroup {
            get {
                return ResourceManager.GetString("C74___380059___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double power.
        /// </summary>
        internal static string C74___380060___MainGroup {
            get {
                return ResourceManager.GetString("C74___380060___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double power.
        /// </summary>
        internal static string C74___380060___Name {
            get {
                return ResourceManager.GetString("C74___380060___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380060___SubGroup {
            get {
                return ResourceManager.GetString("C74___380060___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm.
        /// </summary>
        internal static string C74___380061___MainGroup {
            get {
                return ResourceManager.GetString("C74___380061___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm.
        /// </summary>
        internal static string C74___380061___Name {
            get {
                return ResourceManager.GetString("C74___380061___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380061___SubGroup {
            get {
                return ResourceManager.GetString("C74___380061___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm base 2.
        /// </summary>
        internal static string C74___380062___MainGroup {
            get {
                return ResourceManager.GetString("C74___380062___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm base 2.
        /// </summary>
        internal static string C74___380062___Name {
            get {
                return ResourceManager.GetString("C74___380062___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380062___SubGroup {
            get {
                return ResourceManager.GetString("C74___380062___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm base 10.
        /// </summary>
        internal static string C74___380063___MainGroup {
            get {
                return ResourceManager.GetString("C74___380063___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double logarithm base 10.
        /// </summary>
        internal static string C74___380063___Name {
            get {
                return ResourceManager.GetString("C74___380063___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380063___SubGroup {
            get {
                return ResourceManager.GetString("C74___380063___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double sine.
        /// </summary>
        internal static string C74___380064___MainGroup {
            get {
                return ResourceManager.GetString("C74___380064___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double sine.
        /// </summary>
        internal static string C74___380064___Name {
            get {
                return ResourceManager.GetString("C74___380064___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380064___SubGroup {
            get {
                return ResourceManager.GetString("C74___380064___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double cosine.
        /// </summary>
        internal static string C74___380065___MainGroup {
            get {
                return ResourceManager.GetString("C74___380065___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double cosine.
        /// </summary>
        internal static string C74___380065___Name {
            get {
                return ResourceManager.GetString("C74___380065___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380065___SubGroup {
            get {
                return ResourceManager.GetString("C74___380065___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double tangent.
        /// </summary>
        internal static string C74___380066___MainGroup {
            get {
                return ResourceManager.GetString("C74___380066___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double tangent.
        /// </summary>
        internal static string C74___380066___Name {
            get {
                return ResourceManager.GetString("C74___380066___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380066___SubGroup {
            get {
                return ResourceManager.GetString("C74___380066___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arcsine.
        /// </summary>
        internal static string C74___380067___MainGroup {
            get {
                return ResourceManager.GetString("C74___380067___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arcsine.
        /// </summary>
        internal static string C74___380067___Name {
            get {
                return ResourceManager.GetString("C74___380067___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380067___SubGroup {
            get {
                return ResourceManager.GetString("C74___380067___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arccosine.
        /// </summary>
        internal static string C74___380068___MainGroup {
            get {
                return ResourceManager.GetString("C74___380068___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arccosine.
        /// </summary>
        internal static string C74___380068___Name {
            get {
                return ResourceManager.GetString("C74___380068___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380068___SubGroup {
            get {
                return ResourceManager.GetString("C74___380068___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arctangent.
        /// </summary>
        internal static string C74___380069___MainGroup {
            get {
                return ResourceManager.GetString("C74___380069___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arctangent.
        /// </summary>
        internal static string C74___380069___Name {
            get {
                return ResourceManager.GetString("C74___380069___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string C74___380069___SubGroup {
            get {
                return ResourceManager.GetString("C74___380069___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arctangent 2.
        /// </summary>
        internal static string C74___380070___MainGroup {
            get {
                return ResourceManager.GetString("C74___380070___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double arctangent 2.
        /// </summary>
        internal static string C74___380070___Name {
            get {
                return ResourceManager.GetString("C74___380070___Name", resourceCulture);
            }
        }
    }
}
