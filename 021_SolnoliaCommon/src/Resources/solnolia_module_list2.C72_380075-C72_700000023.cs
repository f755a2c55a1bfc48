namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C72___380075___Name {
            get {
                return ResourceManager.GetString("C72___380075___Name", resourceCulture);
            }
        }
        
        internal static string C72___380075___SubGroup {
            get {
                return ResourceManager.GetString("C72___380075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380076___MainGroup {
            get {
                return ResourceManager.GetString("C72___380076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380076___Name {
            get {
                return ResourceManager.GetString("C72___380076___Name", resourceCulture);
            }
        }
        
        internal static string C72___380076___SubGroup {
            get {
                return ResourceManager.GetString("C72___380076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380077___MainGroup {
            get {
                return ResourceManager.GetString("C72___380077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380077___Name {
            get {
                return ResourceManager.GetString("C72___380077___Name", resourceCulture);
            }
        }
        
        internal static string C72___380077___SubGroup {
            get {
                return ResourceManager.GetString("C72___380077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380078___MainGroup {
            get {
                return ResourceManager.GetString("C72___380078___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380078___Name {
            get {
                return ResourceManager.GetString("C72___380078___Name", resourceCulture);
            }
        }
        
        internal static string C72___380078___SubGroup {
            get {
                return ResourceManager.GetString("C72___380078___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380079___MainGroup {
            get {
                return ResourceManager.GetString("C72___380079___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380079___Name {
            get {
                return ResourceManager.GetString("C72___380079___Name", resourceCulture);
            }
        }
        
        internal static string C72___380079___SubGroup {
            get {
                return ResourceManager.GetString("C72___380079___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380080___MainGroup {
            get {
                return ResourceManager.GetString("C72___380080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380080___Name {
            get {
                return ResourceManager.GetString("C72___380080___Name", resourceCulture);
            }
        }
        
        internal static string C72___380080___SubGroup {
            get {
                return ResourceManager.GetString("C72___380080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380081___MainGroup {
            get {
                return ResourceManager.GetString("C72___380081___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380081___Name {
            get {
                return ResourceManager.GetString("C72___380081___Name", resourceCulture);
            }
        }
        
        internal static string C72___380081___SubGroup {
            get {
                return ResourceManager.GetString("C72___380081___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380082___MainGroup {
            get {
                return ResourceManager.GetString("C72___380082___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380082___Name {
            get {
                return ResourceManager.GetString("C72___380082___Name", resourceCulture);
            }
        }
        
        internal static string C72___380082___SubGroup {
            get {
                return ResourceManager.GetString("C72___380082___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380083___MainGroup {
            get {
                return ResourceManager.GetString("C72___380083___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380083___Name {
            get {
                return ResourceManager.GetString("C72___380083___Name", resourceCulture);
            }
        }
        
        internal static string C72___380083___SubGroup {
            get {
                return ResourceManager.GetString("C72___380083___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380084______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___380084______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380084______1___Name {
            get {
                return ResourceManager.GetString("C72___380084______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___380084______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___380084______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380084___MainGroup {
            get {
                return ResourceManager.GetString("C72___380084___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380084___Name {
            get {
                return ResourceManager.GetString("C72___380084___Name", resourceCulture);
            }
        }
        
        internal static string C72___380084___SubGroup {
            get {
                return ResourceManager.GetString("C72___380084___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380085______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___380085______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380085______1___Name {
            get {
                return ResourceManager.GetString("C72___380085______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___380085______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___380085______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380085___MainGroup {
            get {
                return ResourceManager.GetString("C72___380085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380085___Name {
            get {
                return ResourceManager.GetString("C72___380085___Name", resourceCulture);
            }
        }
        
        internal static string C72___380085___SubGroup {
            get {
                return ResourceManager.GetString("C72___380085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380086______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___380086______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380086______1___Name {
            get {
                return ResourceManager.GetString("C72___380086______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___380086______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___380086______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380086___MainGroup {
            get {
                return ResourceManager.GetString("C72___380086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380086___Name {
            get {
                return ResourceManager.GetString("C72___380086___Name", resourceCulture);
            }
        }
        
        internal static string C72___380086___SubGroup {
            get {
                return ResourceManager.GetString("C72___380086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380087______1___MainGroup {
            get {
                return ResourceManager.GetString("C72___380087______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380087______1___Name {
            get {
                return ResourceManager.GetString("C72___380087______1___Name", resourceCulture);
            }
        }
        
        internal static string C72___380087______1___SubGroup {
            get {
                return ResourceManager.GetString("C72___380087______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380087___MainGroup {
            get {
                return ResourceManager.GetString("C72___380087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380087___Name {
            get {
                return ResourceManager.GetString("C72___380087___Name", resourceCulture);
            }
        }
        
        internal static string C72___380087___SubGroup {
            get {
                return ResourceManager.GetString("C72___380087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380088___MainGroup {
            get {
                return ResourceManager.GetString("C72___380088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380088___Name {
            get {
                return ResourceManager.GetString("C72___380088___Name", resourceCulture);
            }
        }
        
        internal static string C72___380088___SubGroup {
            get {
                return ResourceManager.GetString("C72___380088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380089___MainGroup {
            get {
                return ResourceManager.GetString("C72___380089___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380089___Name {
            get {
                return ResourceManager.GetString("C72___380089___Name", resourceCulture);
            }
        }
        
        internal static string C72___380089___SubGroup {
            get {
                return ResourceManager.GetString("C72___380089___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380090___MainGroup {
            get {
                return ResourceManager.GetString("C72___380090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380090___Name {
            get {
                return ResourceManager.GetString("C72___380090___Name", resourceCulture);
            }
        }
        
        internal static string C72___380090___SubGroup {
            get {
                return ResourceManager.GetString("C72___380090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380091___MainGroup {
            get {
                return ResourceManager.GetString("C72___380091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380091___Name {
            get {
                return ResourceManager.GetString("C72___380091___Name", resourceCulture);
            }
        }
        
        internal static string C72___380091___SubGroup {
            get {
                return ResourceManager.GetString("C72___380091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380092___MainGroup {
            get {
                return ResourceManager.GetString("C72___380092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380092___Name {
            get {
                return ResourceManager.GetString("C72___380092___Name", resourceCulture);
            }
        }
        
        internal static string C72___380092___SubGroup {
            get {
                return ResourceManager.GetString("C72___380092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___380093___MainGroup {
            get {
                return ResourceManager.GetString("C72___380093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___380093___Name {
            get {
                return ResourceManager.GetString("C72___380093___Name", resourceCulture);
            }
        }
        
        internal static string C72___380093___SubGroup {
            get {
                return ResourceManager.GetString("C72___380093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____0___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____0___Name {
            get {
                return ResourceManager.GetString("C72___700000000____0___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____0___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____1___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____1___Name {
            get {
                return ResourceManager.GetString("C72___700000000____1___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____1___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____10___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____10___Name {
            get {
                return ResourceManager.GetString("C72___700000000____10___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____10___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____11___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____11___Name {
            get {
                return ResourceManager.GetString("C72___700000000____11___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____11___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____12___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____12___Name {
            get {
                return ResourceManager.GetString("C72___700000000____12___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____12___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____13___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____13___Name {
            get {
                return ResourceManager.GetString("C72___700000000____13___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____13___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____14___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____14___Name {
            get {
                return ResourceManager.GetString("C72___700000000____14___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____14___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____15___Name {
            get {
                return ResourceManager.GetString("C72___700000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____15___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____16___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____16___Name {
            get {
                return ResourceManager.GetString("C72___700000000____16___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____16___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____17___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____17___Name {
            get {
                return ResourceManager.GetString("C72___700000000____17___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____17___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____18___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____18___Name {
            get {
                return ResourceManager.GetString("C72___700000000____18___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____18___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____19___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____19___Name {
            get {
                return ResourceManager.GetString("C72___700000000____19___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____19___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____2___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____2___Name {
            get {
                return ResourceManager.GetString("C72___700000000____2___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____2___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____20___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____20___Name {
            get {
                return ResourceManager.GetString("C72___700000000____20___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____20___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____21___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____21___Name {
            get {
                return ResourceManager.GetString("C72___700000000____21___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____21___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____22___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____22___Name {
            get {
                return ResourceManager.GetString("C72___700000000____22___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____22___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____23___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____23___Name {
            get {
                return ResourceManager.GetString("C72___700000000____23___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____23___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____24___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____24___Name {
            get {
                return ResourceManager.GetString("C72___700000000____24___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____24___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____25___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____25___Name {
            get {
                return ResourceManager.GetString("C72___700000000____25___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____25___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____26___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____26___Name {
            get {
                return ResourceManager.GetString("C72___700000000____26___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____26___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____26___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____27___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____27___Name {
            get {
                return ResourceManager.GetString("C72___700000000____27___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____27___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____27___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____28___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____28___Name {
            get {
                return ResourceManager.GetString("C72___700000000____28___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____28___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____28___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____29___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____29___Name {
            get {
                return ResourceManager.GetString("C72___700000000____29___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____29___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____3___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____3___Name {
            get {
                return ResourceManager.GetString("C72___700000000____3___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____3___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____30___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____30___Name {
            get {
                return ResourceManager.GetString("C72___700000000____30___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____30___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____4___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____4___Name {
            get {
                return ResourceManager.GetString("C72___700000000____4___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____4___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____5___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____5___Name {
            get {
                return ResourceManager.GetString("C72___700000000____5___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____5___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____6___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____6___Name {
            get {
                return ResourceManager.GetString("C72___700000000____6___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____6___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____7___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____7___Name {
            get {
                return ResourceManager.GetString("C72___700000000____7___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____7___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____8___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____8___Name {
            get {
                return ResourceManager.GetString("C72___700000000____8___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____8___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____9___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000____9___Name {
            get {
                return ResourceManager.GetString("C72___700000000____9___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000____9___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000000___Name {
            get {
                return ResourceManager.GetString("C72___700000000___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000000___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000001___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000001___Name {
            get {
                return ResourceManager.GetString("C72___700000001___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000001___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000002___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000002___Name {
            get {
                return ResourceManager.GetString("C72___700000002___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000002___SubGroup {
            get {
                return ResourceManager.GetString("C72___700000002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000003___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000003___Name {
            get {
                return ResourceManager.GetString("C72___700000003___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000004___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000004___Name {
            get {
                return ResourceManager.GetString("C72___700000004___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000005___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000005___Name {
            get {
                return ResourceManager.GetString("C72___700000005___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000006___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000006___Name {
            get {
                return ResourceManager.GetString("C72___700000006___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000007___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000007___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000007___Name {
            get {
                return ResourceManager.GetString("C72___700000007___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000008___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000008___Name {
            get {
                return ResourceManager.GetString("C72___700000008___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000009___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000009___Name {
            get {
                return ResourceManager.GetString("C72___700000009___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000010___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000010___Name {
            get {
                return ResourceManager.GetString("C72___700000010___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000011___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000011___Name {
            get {
                return ResourceManager.GetString("C72___700000011___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000012___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000012___Name {
            get {
                return ResourceManager.GetString("C72___700000012___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000013___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000013___Name {
            get {
                return ResourceManager.GetString("C72___700000013___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000014___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000014___Name {
            get {
                return ResourceManager.GetString("C72___700000014___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000015___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000015___Name {
            get {
                return ResourceManager.GetString("C72___700000015___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000016___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000016___Name {
            get {
                return ResourceManager.GetString("C72___700000016___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000017___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000017___Name {
            get {
                return ResourceManager.GetString("C72___700000017___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000018___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000018___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000018___Name {
            get {
                return ResourceManager.GetString("C72___700000018___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000019___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000019___Name {
            get {
                return ResourceManager.GetString("C72___700000019___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000020___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000020___Name {
            get {
                return ResourceManager.GetString("C72___700000020___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000021___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000021___Name {
            get {
                return ResourceManager.GetString("C72___700000021___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000022___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C72___700000022___Name {
            get {
                return ResourceManager.GetString("C72___700000022___Name", resourceCulture);
            }
        }
        
        internal static string C72___700000023___MainGroup {
            get {
                return ResourceManager.GetString("C72___700000023___MainGroup", resourceCulture);
            }
        }
    }
}
