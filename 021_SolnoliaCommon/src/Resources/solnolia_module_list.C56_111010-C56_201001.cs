namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C56___111010___SubGroup {
            get {
                return ResourceManager.GetString("C56___111010___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111050___MainGroup {
            get {
                return ResourceManager.GetString("C56___111050___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111050___Name {
            get {
                return ResourceManager.GetString("C56___111050___Name", resourceCulture);
            }
        }

        internal static string C56___111050___SubGroup {
            get {
                return ResourceManager.GetString("C56___111050___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111056___MainGroup {
            get {
                return ResourceManager.GetString("C56___111056___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111056___Name {
            get {
                return ResourceManager.GetString("C56___111056___Name", resourceCulture);
            }
        }

        internal static string C56___111056___SubGroup {
            get {
                return ResourceManager.GetString("C56___111056___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111057___MainGroup {
            get {
                return ResourceManager.GetString("C56___111057___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111057___Name {
            get {
                return ResourceManager.GetString("C56___111057___Name", resourceCulture);
            }
        }

        internal static string C56___111057___SubGroup {
            get {
                return ResourceManager.GetString("C56___111057___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111058___MainGroup {
            get {
                return ResourceManager.GetString("C56___111058___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111058___Name {
            get {
                return ResourceManager.GetString("C56___111058___Name", resourceCulture);
            }
        }

        internal static string C56___111058___SubGroup {
            get {
                return ResourceManager.GetString("C56___111058___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111059___MainGroup {
            get {
                return ResourceManager.GetString("C56___111059___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111059___Name {
            get {
                return ResourceManager.GetString("C56___111059___Name", resourceCulture);
            }
        }

        internal static string C56___111059___SubGroup {
            get {
                return ResourceManager.GetString("C56___111059___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111060____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___111060____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111060____1___Name {
            get {
                return ResourceManager.GetString("C56___111060____1___Name", resourceCulture);
            }
        }

        internal static string C56___111060____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___111060____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111060____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___111060____6___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111060____6___Name {
            get {
                return ResourceManager.GetString("C56___111060____6___Name", resourceCulture);
            }
        }

        internal static string C56___111060____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___111060____6___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111060___MainGroup {
            get {
                return ResourceManager.GetString("C56___111060___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111060___Name {
            get {
                return ResourceManager.GetString("C56___111060___Name", resourceCulture);
            }
        }

        internal static string C56___111060___SubGroup {
            get {
                return ResourceManager.GetString("C56___111060___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111100___MainGroup {
            get {
                return ResourceManager.GetString("C56___111100___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111100___Name {
            get {
                return ResourceManager.GetString("C56___111100___Name", resourceCulture);
            }
        }

        internal static string C56___111100___SubGroup {
            get {
                return ResourceManager.GetString("C56___111100___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111106___MainGroup {
            get {
                return ResourceManager.GetString("C56___111106___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111106___Name {
            get {
                return ResourceManager.GetString("C56___111106___Name", resourceCulture);
            }
        }

        internal static string C56___111106___SubGroup {
            get {
                return ResourceManager.GetString("C56___111106___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111107___MainGroup {
            get {
                return ResourceManager.GetString("C56___111107___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111107___Name {
            get {
                return ResourceManager.GetString("C56___111107___Name", resourceCulture);
            }
        }

        internal static string C56___111107___SubGroup {
            get {
                return ResourceManager.GetString("C56___111107___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111108___MainGroup {
            get {
                return ResourceManager.GetString("C56___111108___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111108___Name {
            get {
                return ResourceManager.GetString("C56___111108___Name", resourceCulture);
            }
        }

        internal static string C56___111108___SubGroup {
            get {
                return ResourceManager.GetString("C56___111108___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111109___MainGroup {
            get {
                return ResourceManager.GetString("C56___111109___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111109___Name {
            get {
                return ResourceManager.GetString("C56___111109___Name", resourceCulture);
            }
        }

        internal static string C56___111109___SubGroup {
            get {
                return ResourceManager.GetString("C56___111109___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111110____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___111110____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111110____1___Name {
            get {
                return ResourceManager.GetString("C56___111110____1___Name", resourceCulture);
            }
        }

        internal static string C56___111110____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___111110____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111110____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___111110____6___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111110____6___Name {
            get {
                return ResourceManager.GetString("C56___111110____6___Name", resourceCulture);
            }
        }

        internal static string C56___111110____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___111110____6___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111110___MainGroup {
            get {
                return ResourceManager.GetString("C56___111110___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111110___Name {
            get {
                return ResourceManager.GetString("C56___111110___Name", resourceCulture);
            }
        }

        internal static string C56___111110___SubGroup {
            get {
                return ResourceManager.GetString("C56___111110___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111150___MainGroup {
            get {
                return ResourceManager.GetString("C56___111150___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111150___Name {
            get {
                return ResourceManager.GetString("C56___111150___Name", resourceCulture);
            }
        }

        internal static string C56___111150___SubGroup {
            get {
                return ResourceManager.GetString("C56___111150___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111156___MainGroup {
            get {
                return ResourceManager.GetString("C56___111156___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111156___Name {
            get {
                return ResourceManager.GetString("C56___111156___Name", resourceCulture);
            }
        }

        internal static string C56___111156___SubGroup {
            get {
                return ResourceManager.GetString("C56___111156___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111157___MainGroup {
            get {
                return ResourceManager.GetString("C56___111157___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111157___Name {
            get {
                return ResourceManager.GetString("C56___111157___Name", resourceCulture);
            }
        }

        internal static string C56___111157___SubGroup {
            get {
                return ResourceManager.GetString("C56___111157___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111158___MainGroup {
            get {
                return ResourceManager.GetString("C56___111158___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111158___Name {
            get {
                return ResourceManager.GetString("C56___111158___Name", resourceCulture);
            }
        }

        internal static string C56___111158___SubGroup {
            get {
                return ResourceManager.GetString("C56___111158___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111159___MainGroup {
            get {
                return ResourceManager.GetString("C56___111159___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111159___Name {
            get {
                return ResourceManager.GetString("C56___111159___Name", resourceCulture);
            }
        }

        internal static string C56___111159___SubGroup {
            get {
                return ResourceManager.GetString("C56___111159___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111160____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___111160____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111160____1___Name {
            get {
                return ResourceManager.GetString("C56___111160____1___Name", resourceCulture);
            }
        }

        internal static string C56___111160____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___111160____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111160____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___111160____6___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111160____6___Name {
            get {
                return ResourceManager.GetString("C56___111160____6___Name", resourceCulture);
            }
        }

        internal static string C56___111160____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___111160____6___SubGroup", resourceCulture);
            }
        }

        internal static string C56___111160___MainGroup {
            get {
                return ResourceManager.GetString("C56___111160___MainGroup", resourceCulture);
            }
        }

        internal static string C56___111160___Name {
            get {
                return ResourceManager.GetString("C56___111160___Name", resourceCulture);
            }
        }

        internal static string C56___111160___SubGroup {
            get {
                return ResourceManager.GetString("C56___111160___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135100___MainGroup {
            get {
                return ResourceManager.GetString("C56___135100___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135100___Name {
            get {
                return ResourceManager.GetString("C56___135100___Name", resourceCulture);
            }
        }

        internal static string C56___135100___SubGroup {
            get {
                return ResourceManager.GetString("C56___135100___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____11___MainGroup {
            get {
                return ResourceManager.GetString("C56___135101_____11___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____11___Name {
            get {
                return ResourceManager.GetString("C56___135101_____11___Name", resourceCulture);
            }
        }

        internal static string C56___135101_____11___SubGroup {
            get {
                return ResourceManager.GetString("C56___135101_____11___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____15___MainGroup {
            get {
                return ResourceManager.GetString("C56___135101_____15___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____15___Name {
            get {
                return ResourceManager.GetString("C56___135101_____15___Name", resourceCulture);
            }
        }

        internal static string C56___135101_____15___SubGroup {
            get {
                return ResourceManager.GetString("C56___135101_____15___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____16___MainGroup {
            get {
                return ResourceManager.GetString("C56___135101_____16___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135101_____16___Name {
            get {
                return ResourceManager.GetString("C56___135101_____16___Name", resourceCulture);
            }
        }

        internal static string C56___135101_____16___SubGroup {
            get {
                return ResourceManager.GetString("C56___135101_____16___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135101___MainGroup {
            get {
                return ResourceManager.GetString("C56___135101___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135101___Name {
            get {
                return ResourceManager.GetString("C56___135101___Name", resourceCulture);
            }
        }

        internal static string C56___135101___SubGroup {
            get {
                return ResourceManager.GetString("C56___135101___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135107___MainGroup {
            get {
                return ResourceManager.GetString("C56___135107___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135107___Name {
            get {
                return ResourceManager.GetString("C56___135107___Name", resourceCulture);
            }
        }

        internal static string C56___135107___SubGroup {
            get {
                return ResourceManager.GetString("C56___135107___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135118___MainGroup {
            get {
                return ResourceManager.GetString("C56___135118___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135118___Name {
            get {
                return ResourceManager.GetString("C56___135118___Name", resourceCulture);
            }
        }

        internal static string C56___135118___SubGroup {
            get {
                return ResourceManager.GetString("C56___135118___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____0___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____0___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____0___Name {
            get {
                return ResourceManager.GetString("C56___135132_____0___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____0___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____0___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____1___Name {
            get {
                return ResourceManager.GetString("C56___135132_____1___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____2___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____2___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____2___Name {
            get {
                return ResourceManager.GetString("C56___135132_____2___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____2___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____2___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____3___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____3___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____3___Name {
            get {
                return ResourceManager.GetString("C56___135132_____3___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____3___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____3___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____4___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____4___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____4___Name {
            get {
                return ResourceManager.GetString("C56___135132_____4___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____4___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____4___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____5___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____5___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____5___Name {
            get {
                return ResourceManager.GetString("C56___135132_____5___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____5___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____5___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132_____6___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132_____6___Name {
            get {
                return ResourceManager.GetString("C56___135132_____6___Name", resourceCulture);
            }
        }

        internal static string C56___135132_____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132_____6___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135132___MainGroup {
            get {
                return ResourceManager.GetString("C56___135132___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135132___Name {
            get {
                return ResourceManager.GetString("C56___135132___Name", resourceCulture);
            }
        }

        internal static string C56___135132___SubGroup {
            get {
                return ResourceManager.GetString("C56___135132___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135133___MainGroup {
            get {
                return ResourceManager.GetString("C56___135133___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135133___Name {
            get {
                return ResourceManager.GetString("C56___135133___Name", resourceCulture);
            }
        }

        internal static string C56___135133___SubGroup {
            get {
                return ResourceManager.GetString("C56___135133___SubGroup", resourceCulture);
            }
        }

        internal static string C56___135135___MainGroup {
            get {
                return ResourceManager.GetString("C56___135135___MainGroup", resourceCulture);
            }
        }

        internal static string C56___135135___Name {
            get {
                return ResourceManager.GetString("C56___135135___Name", resourceCulture);
            }
        }

        internal static string C56___135135___SubGroup {
            get {
                return ResourceManager.GetString("C56___135135___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200000___Description {
            get {
                return ResourceManager.GetString("C56___200000___Description", resourceCulture);
            }
        }

        internal static string C56___200000___MainGroup {
            get {
                return ResourceManager.GetString("C56___200000___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200000___Name {
            get {
                return ResourceManager.GetString("C56___200000___Name", resourceCulture);
            }
        }

        internal static string C56___200000___SubGroup {
            get {
                return ResourceManager.GetString("C56___200000___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____0___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____0___Name {
            get {
                return ResourceManager.GetString("C56___200008____0___Name", resourceCulture);
            }
        }

        internal static string C56___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____0___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____1___Name {
            get {
                return ResourceManager.GetString("C56___200008____1___Name", resourceCulture);
            }
        }

        internal static string C56___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____10___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____10___Name {
            get {
                return ResourceManager.GetString("C56___200008____10___Name", resourceCulture);
            }
        }

        internal static string C56___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____10___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____11___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____11___Name {
            get {
                return ResourceManager.GetString("C56___200008____11___Name", resourceCulture);
            }
        }

        internal static string C56___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____11___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____12___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____12___Name {
            get {
                return ResourceManager.GetString("C56___200008____12___Name", resourceCulture);
            }
        }

        internal static string C56___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____12___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____13___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____13___Name {
            get {
                return ResourceManager.GetString("C56___200008____13___Name", resourceCulture);
            }
        }

        internal static string C56___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____13___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____14___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____14___Name {
            get {
                return ResourceManager.GetString("C56___200008____14___Name", resourceCulture);
            }
        }

        internal static string C56___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____14___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____15___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____15___Name {
            get {
                return ResourceManager.GetString("C56___200008____15___Name", resourceCulture);
            }
        }

        internal static string C56___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____15___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____16___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____16___Name {
            get {
                return ResourceManager.GetString("C56___200008____16___Name", resourceCulture);
            }
        }

        internal static string C56___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____16___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____2___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____2___Name {
            get {
                return ResourceManager.GetString("C56___200008____2___Name", resourceCulture);
            }
        }

        internal static string C56___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____2___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____24___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____24___Name {
            get {
                return ResourceManager.GetString("C56___200008____24___Name", resourceCulture);
            }
        }

        internal static string C56___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____24___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____25___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____25___Name {
            get {
                return ResourceManager.GetString("C56___200008____25___Name", resourceCulture);
            }
        }

        internal static string C56___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____25___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____3___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____3___Name {
            get {
                return ResourceManager.GetString("C56___200008____3___Name", resourceCulture);
            }
        }

        internal static string C56___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____3___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____31___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____31___Name {
            get {
                return ResourceManager.GetString("C56___200008____31___Name", resourceCulture);
            }
        }

        internal static string C56___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____31___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____4___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____4___Name {
            get {
                return ResourceManager.GetString("C56___200008____4___Name", resourceCulture);
            }
        }

        internal static string C56___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____4___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____5___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____5___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____5___Name {
            get {
                return ResourceManager.GetString("C56___200008____5___Name", resourceCulture);
            }
        }

        internal static string C56___200008____5___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____5___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____6___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____6___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____6___Name {
            get {
                return ResourceManager.GetString("C56___200008____6___Name", resourceCulture);
            }
        }

        internal static string C56___200008____6___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____6___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____7___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____7___Name {
            get {
                return ResourceManager.GetString("C56___200008____7___Name", resourceCulture);
            }
        }

        internal static string C56___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____7___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____8___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____8___Name {
            get {
                return ResourceManager.GetString("C56___200008____8___Name", resourceCulture);
            }
        }

        internal static string C56___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____8___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008____9___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008____9___Name {
            get {
                return ResourceManager.GetString("C56___200008____9___Name", resourceCulture);
            }
        }

        internal static string C56___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008____9___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200008___MainGroup {
            get {
                return ResourceManager.GetString("C56___200008___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200008___Name {
            get {
                return ResourceManager.GetString("C56___200008___Name", resourceCulture);
            }
        }

        internal static string C56___200008___SubGroup {
            get {
                return ResourceManager.GetString("C56___200008___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C56___200009____3___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200009____3___Name {
            get {
                return ResourceManager.GetString("C56___200009____3___Name", resourceCulture);
            }
        }

        internal static string C56___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C56___200009____3___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200009___MainGroup {
            get {
                return ResourceManager.GetString("C56___200009___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200009___Name {
            get {
                return ResourceManager.GetString("C56___200009___Name", resourceCulture);
            }
        }

        internal static string C56___200009___SubGroup {
            get {
                return ResourceManager.GetString("C56___200009___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C56___200010____1___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200010____1___Name {
            get {
                return ResourceManager.GetString("C56___200010____1___Name", resourceCulture);
            }
        }

        internal static string C56___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C56___200010____1___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200010___MainGroup {
            get {
                return ResourceManager.GetString("C56___200010___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200010___Name {
            get {
                return ResourceManager.GetString("C56___200010___Name", resourceCulture);
            }
        }

        internal static string C56___200010___SubGroup {
            get {
                return ResourceManager.GetString("C56___200010___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200168___Description {
            get {
                return ResourceManager.GetString("C56___200168___Description", resourceCulture);
            }
        }

        internal static string C56___200168___MainGroup {
            get {
                return ResourceManager.GetString("C56___200168___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200168___Name {
            get {
                return ResourceManager.GetString("C56___200168___Name", resourceCulture);
            }
        }

        internal static string C56___200168___SubGroup {
            get {
                return ResourceManager.GetString("C56___200168___SubGroup", resourceCulture);
            }
        }

        internal static string C56___200169___Description {
            get {
                return ResourceManager.GetString("C56___200169___Description", resourceCulture);
            }
        }

        internal static string C56___200169___MainGroup {
            get {
                return ResourceManager.GetString("C56___200169___MainGroup", resourceCulture);
            }
        }

        internal static string C56___200169___Name {
            get {
                return ResourceManager.GetString("C56___200169___Name", resourceCulture);
            }
        }

        internal static string C56___200169___SubGroup {
            get {
                return ResourceManager.GetString("C56___200169___SubGroup", resourceCulture);
            }
        }

        internal static string C56___201000___MainGroup {
            get {
                return ResourceManager.GetString("C56___201000___MainGroup", resourceCulture);
            }
        }

        internal static string C56___201000___Name {
            get {
                return ResourceManager.GetString("C56___201000___Name", resourceCulture);
            }
        }

        internal static string C56___201001___MainGroup {
            get {
                return ResourceManager.GetString("C56___201001___MainGroup", resourceCulture);
            }
        }
    }
}
