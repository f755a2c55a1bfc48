namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C27___102935___MainGroup {
            get {
                return ResourceManager.GetString("C27___102935___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102935___Name {
            get {
                return ResourceManager.GetString("C27___102935___Name", resourceCulture);
            }
        }
        
        internal static string C27___102935___SubGroup {
            get {
                return ResourceManager.GetString("C27___102935___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102936___MainGroup {
            get {
                return ResourceManager.GetString("C27___102936___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102936___Name {
            get {
                return ResourceManager.GetString("C27___102936___Name", resourceCulture);
            }
        }
        
        internal static string C27___102936___SubGroup {
            get {
                return ResourceManager.GetString("C27___102936___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102937___MainGroup {
            get {
                return ResourceManager.GetString("C27___102937___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102937___Name {
            get {
                return ResourceManager.GetString("C27___102937___Name", resourceCulture);
            }
        }
        
        internal static string C27___102937___SubGroup {
            get {
                return ResourceManager.GetString("C27___102937___SubGroup", resourceCulture);
            }
        }

        internal static string C27___102940_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___102940_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940_____1___Name {
            get {
                return ResourceManager.GetString("C27___102940_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___102940_____1___SubGroup {
            get {
                return ResourceManager.GetString("C27___102940_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___102940_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940_____2___Name {
            get {
                return ResourceManager.GetString("C27___102940_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___102940_____2___SubGroup {
            get {
                return ResourceManager.GetString("C27___102940_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___102940_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940_____3___Name {
            get {
                return ResourceManager.GetString("C27___102940_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___102940_____3___SubGroup {
            get {
                return ResourceManager.GetString("C27___102940_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940___MainGroup {
            get {
                return ResourceManager.GetString("C27___102940___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102940___Name {
            get {
                return ResourceManager.GetString("C27___102940___Name", resourceCulture);
            }
        }
        
        internal static string C27___102940___SubGroup {
            get {
                return ResourceManager.GetString("C27___102940___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102942___MainGroup {
            get {
                return ResourceManager.GetString("C27___102942___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102942___Name {
            get {
                return ResourceManager.GetString("C27___102942___Name", resourceCulture);
            }
        }
        
        internal static string C27___102942___SubGroup {
            get {
                return ResourceManager.GetString("C27___102942___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102943___MainGroup {
            get {
                return ResourceManager.GetString("C27___102943___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102943___Name {
            get {
                return ResourceManager.GetString("C27___102943___Name", resourceCulture);
            }
        }
        
        internal static string C27___102943___SubGroup {
            get {
                return ResourceManager.GetString("C27___102943___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102944___MainGroup {
            get {
                return ResourceManager.GetString("C27___102944___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102944___Name {
            get {
                return ResourceManager.GetString("C27___102944___Name", resourceCulture);
            }
        }
        
        internal static string C27___102944___SubGroup {
            get {
                return ResourceManager.GetString("C27___102944___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102945___MainGroup {
            get {
                return ResourceManager.GetString("C27___102945___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102945___Name {
            get {
                return ResourceManager.GetString("C27___102945___Name", resourceCulture);
            }
        }
        
        internal static string C27___102945___SubGroup {
            get {
                return ResourceManager.GetString("C27___102945___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102946___Description {
            get {
                return ResourceManager.GetString("C27___102946___Description", resourceCulture);
            }
        }
        
        internal static string C27___102946___MainGroup {
            get {
                return ResourceManager.GetString("C27___102946___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102946___Name {
            get {
                return ResourceManager.GetString("C27___102946___Name", resourceCulture);
            }
        }
        
        internal static string C27___102946___SubGroup {
            get {
                return ResourceManager.GetString("C27___102946___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102947___Description {
            get {
                return ResourceManager.GetString("C27___102947___Description", resourceCulture);
            }
        }
        
        internal static string C27___102947___MainGroup {
            get {
                return ResourceManager.GetString("C27___102947___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102947___Name {
            get {
                return ResourceManager.GetString("C27___102947___Name", resourceCulture);
            }
        }
        
        internal static string C27___102947___SubGroup {
            get {
                return ResourceManager.GetString("C27___102947___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___102948___Description {
            get {
                return ResourceManager.GetString("C27___102948___Description", resourceCulture);
            }
        }
        
        internal static string C27___102948___MainGroup {
            get {
                return ResourceManager.GetString("C27___102948___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___102948___Name {
            get {
                return ResourceManager.GetString("C27___102948___Name", resourceCulture);
            }
        }
        
        internal static string C27___102948___SubGroup {
            get {
                return ResourceManager.GetString("C27___102948___SubGroup", resourceCulture);
            }
        }

        internal static string C27___103000____10___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000____10___Name {
            get {
                return ResourceManager.GetString("C27___103000____10___Name", resourceCulture);
            }
        }
        
        internal static string C27___103000____11___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000____11___Name {
            get {
                return ResourceManager.GetString("C27___103000____11___Name", resourceCulture);
            }
        }
        
        internal static string C27___103000____12___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000____12___Name {
            get {
                return ResourceManager.GetString("C27___103000____12___Name", resourceCulture);
            }
        }
        
        internal static string C27___103000____13___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000____13___Name {
            get {
                return ResourceManager.GetString("C27___103000____13___Name", resourceCulture);
            }
        }
        
        internal static string C27___103000____14___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000____14___Name {
            get {
                return ResourceManager.GetString("C27___103000____14___Name", resourceCulture);
            }
        }
        
        internal static string C27___103000___MainGroup {
            get {
                return ResourceManager.GetString("C27___103000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103000___Name {
            get {
                return ResourceManager.GetString("C27___103000___Name", resourceCulture);
            }
        }

        internal static string C27___103001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___103001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103001_____1___Name {
            get {
                return ResourceManager.GetString("C27___103001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___103001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___103001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103001_____2___Name {
            get {
                return ResourceManager.GetString("C27___103001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___103001_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___103001_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103001_____3___Name {
            get {
                return ResourceManager.GetString("C27___103001_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___103001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C27___103001_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103001_____4___Name {
            get {
                return ResourceManager.GetString("C27___103001_____4___Name", resourceCulture);
            }
        }
        
        internal static string C27___103001___MainGroup {
            get {
                return ResourceManager.GetString("C27___103001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103001___Name {
            get {
                return ResourceManager.GetString("C27___103001___Name", resourceCulture);
            }
        }
        
        internal static string C27___103002___Description {
            get {
                return ResourceManager.GetString("C27___103002___Description", resourceCulture);
            }
        }
        
        internal static string C27___103002___MainGroup {
            get {
                return ResourceManager.GetString("C27___103002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103002___Name {
            get {
                return ResourceManager.GetString("C27___103002___Name", resourceCulture);
            }
        }
        
        internal static string C27___103003___Description {
            get {
                return ResourceManager.GetString("C27___103003___Description", resourceCulture);
            }
        }
        
        internal static string C27___103003___MainGroup {
            get {
                return ResourceManager.GetString("C27___103003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103003___Name {
            get {
                return ResourceManager.GetString("C27___103003___Name", resourceCulture);
            }
        }
        
        internal static string C27___103004___Description {
            get {
                return ResourceManager.GetString("C27___103004___Description", resourceCulture);
            }
        }
        
        internal static string C27___103004___MainGroup {
            get {
                return ResourceManager.GetString("C27___103004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103004___Name {
            get {
                return ResourceManager.GetString("C27___103004___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____0___Name {
            get {
                return ResourceManager.GetString("C27___103005_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____1___Name {
            get {
                return ResourceManager.GetString("C27___103005_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____2___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____2___Name {
            get {
                return ResourceManager.GetString("C27___103005_____2___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____3___Name {
            get {
                return ResourceManager.GetString("C27___103005_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____4___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____4___Name {
            get {
                return ResourceManager.GetString("C27___103005_____4___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005_____5___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005_____5___Name {
            get {
                return ResourceManager.GetString("C27___103005_____5___Name", resourceCulture);
            }
        }
        
        internal static string C27___103005___MainGroup {
            get {
                return ResourceManager.GetString("C27___103005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103005___Name {
            get {
                return ResourceManager.GetString("C27___103005___Name", resourceCulture);
            }
        }
        
        internal static string C27___103006_____0___MainGroup {
            get {
                return ResourceManager.GetString("C27___103006_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103006_____0___Name {
            get {
                return ResourceManager.GetString("C27___103006_____0___Name", resourceCulture);
            }
        }
        
        internal static string C27___103006_____1___MainGroup {
            get {
                return ResourceManager.GetString("C27___103006_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103006_____1___Name {
            get {
                return ResourceManager.GetString("C27___103006_____1___Name", resourceCulture);
            }
        }
        
        internal static string C27___103006_____3___MainGroup {
            get {
                return ResourceManager.GetString("C27___103006_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103006_____3___Name {
            get {
                return ResourceManager.GetString("C27___103006_____3___Name", resourceCulture);
            }
        }
        
        internal static string C27___103006___MainGroup {
            get {
                return ResourceManager.GetString("C27___103006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103006___Name {
            get {
                return ResourceManager.GetString("C27___103006___Name", resourceCulture);
            }
        }
        
        internal static string C27___103010___MainGroup {
            get {
                return ResourceManager.GetString("C27___103010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103010___Name {
            get {
                return ResourceManager.GetString("C27___103010___Name", resourceCulture);
            }
        }
        
        internal static string C27___103011___MainGroup {
            get {
                return ResourceManager.GetString("C27___103011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103011___Name {
            get {
                return ResourceManager.GetString("C27___103011___Name", resourceCulture);
            }
        }
        
        internal static string C27___103012___MainGroup {
            get {
                return ResourceManager.GetString("C27___103012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103012___Name {
            get {
                return ResourceManager.GetString("C27___103012___Name", resourceCulture);
            }
        }
        
        internal static string C27___103014___MainGroup {
            get {
                return ResourceManager.GetString("C27___103014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103014___Name {
            get {
                return ResourceManager.GetString("C27___103014___Name", resourceCulture);
            }
        }
        
        internal static string C27___103019___MainGroup {
            get {
                return ResourceManager.GetString("C27___103019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103019___Name {
            get {
                return ResourceManager.GetString("C27___103019___Name", resourceCulture);
            }
        }
        
        internal static string C27___103050___MainGroup {
            get {
                return ResourceManager.GetString("C27___103050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103050___Name {
            get {
                return ResourceManager.GetString("C27___103050___Name", resourceCulture);
            }
        }
        
        internal static string C27___103051___Description {
            get {
                return ResourceManager.GetString("C27___103051___Description", resourceCulture);
            }
        }
        
        internal static string C27___103051___MainGroup {
            get {
                return ResourceManager.GetString("C27___103051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___103051___Name {
            get {
                return ResourceManager.GetString("C27___103051___Name", resourceCulture);
            }
        }
        
        internal static string C27___104100___MainGroup {
            get {
                return ResourceManager.GetString("C27___104100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104100___Name {
            get {
                return ResourceManager.GetString("C27___104100___Name", resourceCulture);
            }
        }
        
        internal static string C27___104100___SubGroup {
            get {
                return ResourceManager.GetString("C27___104100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104101___MainGroup {
            get {
                return ResourceManager.GetString("C27___104101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104101___Name {
            get {
                return ResourceManager.GetString("C27___104101___Name", resourceCulture);
            }
        }
        
        internal static string C27___104101___SubGroup {
            get {
                return ResourceManager.GetString("C27___104101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104102___MainGroup {
            get {
                return ResourceManager.GetString("C27___104102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104102___Name {
            get {
                return ResourceManager.GetString("C27___104102___Name", resourceCulture);
            }
        }
        
        internal static string C27___104102___SubGroup {
            get {
                return ResourceManager.GetString("C27___104102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104103___MainGroup {
            get {
                return ResourceManager.GetString("C27___104103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104103___Name {
            get {
                return ResourceManager.GetString("C27___104103___Name", resourceCulture);
            }
        }
        
        internal static string C27___104103___SubGroup {
            get {
                return ResourceManager.GetString("C27___104103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104104___MainGroup {
            get {
                return ResourceManager.GetString("C27___104104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104104___Name {
            get {
                return ResourceManager.GetString("C27___104104___Name", resourceCulture);
            }
        }
        
        internal static string C27___104104___SubGroup {
            get {
                return ResourceManager.GetString("C27___104104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104105___MainGroup {
            get {
                return ResourceManager.GetString("C27___104105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104105___Name {
            get {
                return ResourceManager.GetString("C27___104105___Name", resourceCulture);
            }
        }
        
        internal static string C27___104105___SubGroup {
            get {
                return ResourceManager.GetString("C27___104105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104106___MainGroup {
            get {
                return ResourceManager.GetString("C27___104106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104106___Name {
            get {
                return ResourceManager.GetString("C27___104106___Name", resourceCulture);
            }
        }
        
        internal static string C27___104106___SubGroup {
            get {
                return ResourceManager.GetString("C27___104106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104107___MainGroup {
            get {
                return ResourceManager.GetString("C27___104107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104107___Name {
            get {
                return ResourceManager.GetString("C27___104107___Name", resourceCulture);
            }
        }
        
        internal static string C27___104107___SubGroup {
            get {
                return ResourceManager.GetString("C27___104107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104108___MainGroup {
            get {
                return ResourceManager.GetString("C27___104108___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104108___Name {
            get {
                return ResourceManager.GetString("C27___104108___Name", resourceCulture);
            }
        }
        
        internal static string C27___104108___SubGroup {
            get {
                return ResourceManager.GetString("C27___104108___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104109___MainGroup {
            get {
                return ResourceManager.GetString("C27___104109___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104109___Name {
            get {
                return ResourceManager.GetString("C27___104109___Name", resourceCulture);
            }
        }
        
        internal static string C27___104109___SubGroup {
            get {
                return ResourceManager.GetString("C27___104109___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104110___MainGroup {
            get {
                return ResourceManager.GetString("C27___104110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104110___Name {
            get {
                return ResourceManager.GetString("C27___104110___Name", resourceCulture);
            }
        }
        
        internal static string C27___104110___SubGroup {
            get {
                return ResourceManager.GetString("C27___104110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104111___MainGroup {
            get {
                return ResourceManager.GetString("C27___104111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104111___Name {
            get {
                return ResourceManager.GetString("C27___104111___Name", resourceCulture);
            }
        }
        
        internal static string C27___104111___SubGroup {
            get {
                return ResourceManager.GetString("C27___104111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104112___MainGroup {
            get {
                return ResourceManager.GetString("C27___104112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104112___Name {
            get {
                return ResourceManager.GetString("C27___104112___Name", resourceCulture);
            }
        }
        
        internal static string C27___104112___SubGroup {
            get {
                return ResourceManager.GetString("C27___104112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104113___MainGroup {
            get {
                return ResourceManager.GetString("C27___104113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104113___Name {
            get {
                return ResourceManager.GetString("C27___104113___Name", resourceCulture);
            }
        }
        
        internal static string C27___104113___SubGroup {
            get {
                return ResourceManager.GetString("C27___104113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104114___MainGroup {
            get {
                return ResourceManager.GetString("C27___104114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104114___Name {
            get {
                return ResourceManager.GetString("C27___104114___Name", resourceCulture);
            }
        }
        
        internal static string C27___104114___SubGroup {
            get {
                return ResourceManager.GetString("C27___104114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104115___MainGroup {
            get {
                return ResourceManager.GetString("C27___104115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104115___Name {
            get {
                return ResourceManager.GetString("C27___104115___Name", resourceCulture);
            }
        }
        
        internal static string C27___104115___SubGroup {
            get {
                return ResourceManager.GetString("C27___104115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104116___MainGroup {
            get {
                return ResourceManager.GetString("C27___104116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104116___Name {
            get {
                return ResourceManager.GetString("C27___104116___Name", resourceCulture);
            }
        }
        
        internal static string C27___104116___SubGroup {
            get {
                return ResourceManager.GetString("C27___104116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104117___MainGroup {
            get {
                return ResourceManager.GetString("C27___104117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104117___Name {
            get {
                return ResourceManager.GetString("C27___104117___Name", resourceCulture);
            }
        }
        
        internal static string C27___104117___SubGroup {
            get {
                return ResourceManager.GetString("C27___104117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104118___MainGroup {
            get {
                return ResourceManager.GetString("C27___104118___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104118___Name {
            get {
                return ResourceManager.GetString("C27___104118___Name", resourceCulture);
            }
        }
        
        internal static string C27___104118___SubGroup {
            get {
                return ResourceManager.GetString("C27___104118___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104119___MainGroup {
            get {
                return ResourceManager.GetString("C27___104119___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104119___Name {
            get {
                return ResourceManager.GetString("C27___104119___Name", resourceCulture);
            }
        }
        
        internal static string C27___104119___SubGroup {
            get {
                return ResourceManager.GetString("C27___104119___SubGroup", resourceCulture);
            }
        }

        internal static string C27___104120___MainGroup {
            get {
                return ResourceManager.GetString("C27___104120___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104120___Name {
            get {
                return ResourceManager.GetString("C27___104120___Name", resourceCulture);
            }
        }
        
        internal static string C27___104120___SubGroup {
            get {
                return ResourceManager.GetString("C27___104120___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104121___MainGroup {
            get {
                return ResourceManager.GetString("C27___104121___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104121___Name {
            get {
                return ResourceManager.GetString("C27___104121___Name", resourceCulture);
            }
        }
        
        internal static string C27___104121___SubGroup {
            get {
                return ResourceManager.GetString("C27___104121___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104122___MainGroup {
            get {
                return ResourceManager.GetString("C27___104122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104122___Name {
            get {
                return ResourceManager.GetString("C27___104122___Name", resourceCulture);
            }
        }
        
        internal static string C27___104122___SubGroup {
            get {
                return ResourceManager.GetString("C27___104122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104123___MainGroup {
            get {
                return ResourceManager.GetString("C27___104123___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104123___Name {
            get {
                return ResourceManager.GetString("C27___104123___Name", resourceCulture);
            }
        }
        
        internal static string C27___104123___SubGroup {
            get {
                return ResourceManager.GetString("C27___104123___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104124___MainGroup {
            get {
                return ResourceManager.GetString("C27___104124___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104124___Name {
            get {
                return ResourceManager.GetString("C27___104124___Name", resourceCulture);
            }
        }
        
        internal static string C27___104124___SubGroup {
            get {
                return ResourceManager.GetString("C27___104124___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104125___MainGroup {
            get {
                return ResourceManager.GetString("C27___104125___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104125___Name {
            get {
                return ResourceManager.GetString("C27___104125___Name", resourceCulture);
            }
        }
        
        internal static string C27___104125___SubGroup {
            get {
                return ResourceManager.GetString("C27___104125___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104126___MainGroup {
            get {
                return ResourceManager.GetString("C27___104126___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104126___Name {
            get {
                return ResourceManager.GetString("C27___104126___Name", resourceCulture);
            }
        }
        
        internal static string C27___104126___SubGroup {
            get {
                return ResourceManager.GetString("C27___104126___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104127___MainGroup {
            get {
                return ResourceManager.GetString("C27___104127___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104127___Name {
            get {
                return ResourceManager.GetString("C27___104127___Name", resourceCulture);
            }
        }
        
        internal static string C27___104127___SubGroup {
            get {
                return ResourceManager.GetString("C27___104127___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104128___MainGroup {
            get {
                return ResourceManager.GetString("C27___104128___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104128___Name {
            get {
                return ResourceManager.GetString("C27___104128___Name", resourceCulture);
            }
        }
        
        internal static string C27___104128___SubGroup {
            get {
                return ResourceManager.GetString("C27___104128___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104129___MainGroup {
            get {
                return ResourceManager.GetString("C27___104129___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104129___Name {
            get {
                return ResourceManager.GetString("C27___104129___Name", resourceCulture);
            }
        }
        
        internal static string C27___104129___SubGroup {
            get {
                return ResourceManager.GetString("C27___104129___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104130___MainGroup {
            get {
                return ResourceManager.GetString("C27___104130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104130___Name {
            get {
                return ResourceManager.GetString("C27___104130___Name", resourceCulture);
            }
        }
        
        internal static string C27___104130___SubGroup {
            get {
                return ResourceManager.GetString("C27___104130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104131___MainGroup {
            get {
                return ResourceManager.GetString("C27___104131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104131___Name {
            get {
                return ResourceManager.GetString("C27___104131___Name", resourceCulture);
            }
        }
        
        internal static string C27___104131___SubGroup {
            get {
                return ResourceManager.GetString("C27___104131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104132___MainGroup {
            get {
                return ResourceManager.GetString("C27___104132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104132___Name {
            get {
                return ResourceManager.GetString("C27___104132___Name", resourceCulture);
            }
        }
        
        internal static string C27___104132___SubGroup {
            get {
                return ResourceManager.GetString("C27___104132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104133___MainGroup {
            get {
                return ResourceManager.GetString("C27___104133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104133___Name {
            get {
                return ResourceManager.GetString("C27___104133___Name", resourceCulture);
            }
        }
        
        internal static string C27___104133___SubGroup {
            get {
                return ResourceManager.GetString("C27___104133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104134___MainGroup {
            get {
                return ResourceManager.GetString("C27___104134___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104134___Name {
            get {
                return ResourceManager.GetString("C27___104134___Name", resourceCulture);
            }
        }
        
        internal static string C27___104134___SubGroup {
            get {
                return ResourceManager.GetString("C27___104134___SubGroup", resourceCulture);
            }
        }
        
        internal static string C27___104135___MainGroup {
            get {
                return ResourceManager.GetString("C27___104135___MainGroup", resourceCulture);
            }
        }
        
        internal static string C27___104135___Name {
            get {
                return ResourceManager.GetString("C27___104135___Name", resourceCulture);
            }
        }
    }
}
