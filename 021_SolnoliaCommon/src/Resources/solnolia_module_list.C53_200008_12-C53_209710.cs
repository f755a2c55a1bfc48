namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C53___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____13___Name {
            get {
                return ResourceManager.GetString("C53___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____14___Name {
            get {
                return ResourceManager.GetString("C53___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____15___Name {
            get {
                return ResourceManager.GetString("C53___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____16___Name {
            get {
                return ResourceManager.GetString("C53___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____17___Name {
            get {
                return ResourceManager.GetString("C53___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____2___Name {
            get {
                return ResourceManager.GetString("C53___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____24___Name {
            get {
                return ResourceManager.GetString("C53___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____25___Name {
            get {
                return ResourceManager.GetString("C53___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____3___Name {
            get {
                return ResourceManager.GetString("C53___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____31___Name {
            get {
                return ResourceManager.GetString("C53___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____4___Name {
            get {
                return ResourceManager.GetString("C53___200008____4___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____7___Name {
            get {
                return ResourceManager.GetString("C53___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____8___Name {
            get {
                return ResourceManager.GetString("C53___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008____9___Name {
            get {
                return ResourceManager.GetString("C53___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008___MainGroup {
            get {
                return ResourceManager.GetString("C53___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200008___Name {
            get {
                return ResourceManager.GetString("C53___200008___Name", resourceCulture);
            }
        }
        
        internal static string C53___200008___SubGroup {
            get {
                return ResourceManager.GetString("C53___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____0___Name {
            get {
                return ResourceManager.GetString("C53___200009____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____1___Name {
            get {
                return ResourceManager.GetString("C53___200009____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____1___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____10___Name {
            get {
                return ResourceManager.GetString("C53___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____11___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____11___Name {
            get {
                return ResourceManager.GetString("C53___200009____11___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____11___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____12___Name {
            get {
                return ResourceManager.GetString("C53___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____13___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____13___Name {
            get {
                return ResourceManager.GetString("C53___200009____13___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____13___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____14___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____14___Name {
            get {
                return ResourceManager.GetString("C53___200009____14___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____14___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____15___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____15___Name {
            get {
                return ResourceManager.GetString("C53___200009____15___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____15___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____16___Name {
            get {
                return ResourceManager.GetString("C53___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____17___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____17___Name {
            get {
                return ResourceManager.GetString("C53___200009____17___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____17___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____18___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____18___Name {
            get {
                return ResourceManager.GetString("C53___200009____18___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____18___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____19___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____19___Name {
            get {
                return ResourceManager.GetString("C53___200009____19___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____19___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____19___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____2___Name {
            get {
                return ResourceManager.GetString("C53___200009____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____2___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____20___Name {
            get {
                return ResourceManager.GetString("C53___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____21___Name {
            get {
                return ResourceManager.GetString("C53___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____22___Name {
            get {
                return ResourceManager.GetString("C53___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____23___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____23___Name {
            get {
                return ResourceManager.GetString("C53___200009____23___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____23___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____23___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____24___Name {
            get {
                return ResourceManager.GetString("C53___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____25___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____25___Name {
            get {
                return ResourceManager.GetString("C53___200009____25___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____25___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____26___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____26___Name {
            get {
                return ResourceManager.GetString("C53___200009____26___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____26___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____26___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____27___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____27___Name {
            get {
                return ResourceManager.GetString("C53___200009____27___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____27___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____27___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____28___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____28___Name {
            get {
                return ResourceManager.GetString("C53___200009____28___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____28___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____28___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____29___Name {
            get {
                return ResourceManager.GetString("C53___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____3___Name {
            get {
                return ResourceManager.GetString("C53___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____30___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____30___Name {
            get {
                return ResourceManager.GetString("C53___200009____30___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____30___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____31___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____31___Name {
            get {
                return ResourceManager.GetString("C53___200009____31___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____31___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____5___Name {
            get {
                return ResourceManager.GetString("C53___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____6___Description {
            get {
                return ResourceManager.GetString("C53___200009____6___Description", resourceCulture);
            }
        }
        
        internal static string C53___200009____6___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____6___Name {
            get {
                return ResourceManager.GetString("C53___200009____6___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____6___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____7___Name {
            get {
                return ResourceManager.GetString("C53___200009____7___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____7___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____8___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____8___Name {
            get {
                return ResourceManager.GetString("C53___200009____8___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____8___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____9___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009____9___Name {
            get {
                return ResourceManager.GetString("C53___200009____9___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009____9___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009___MainGroup {
            get {
                return ResourceManager.GetString("C53___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200009___Name {
            get {
                return ResourceManager.GetString("C53___200009___Name", resourceCulture);
            }
        }
        
        internal static string C53___200009___SubGroup {
            get {
                return ResourceManager.GetString("C53___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____0___Name {
            get {
                return ResourceManager.GetString("C53___200010____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____1___Name {
            get {
                return ResourceManager.GetString("C53___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____16___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____16___Name {
            get {
                return ResourceManager.GetString("C53___200010____16___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____16___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____17___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____17___Name {
            get {
                return ResourceManager.GetString("C53___200010____17___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____17___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____18___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____18___Name {
            get {
                return ResourceManager.GetString("C53___200010____18___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____18___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____2___Name {
            get {
                return ResourceManager.GetString("C53___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____24___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____24___Name {
            get {
                return ResourceManager.GetString("C53___200010____24___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____24___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____25___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____25___Name {
            get {
                return ResourceManager.GetString("C53___200010____25___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____25___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010____7___Name {
            get {
                return ResourceManager.GetString("C53___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010___MainGroup {
            get {
                return ResourceManager.GetString("C53___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___200010___Name {
            get {
                return ResourceManager.GetString("C53___200010___Name", resourceCulture);
            }
        }
        
        internal static string C53___200010___SubGroup {
            get {
                return ResourceManager.GetString("C53___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700_____0___Name {
            get {
                return ResourceManager.GetString("C53___209700_____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___209700_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C53___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700_____213___Name {
            get {
                return ResourceManager.GetString("C53___209700_____213___Name", resourceCulture);
            }
        }
        
        internal static string C53___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C53___209700_____213___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700___MainGroup {
            get {
                return ResourceManager.GetString("C53___209700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209700___Name {
            get {
                return ResourceManager.GetString("C53___209700___Name", resourceCulture);
            }
        }
        
        internal static string C53___209700___SubGroup {
            get {
                return ResourceManager.GetString("C53___209700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209701___MainGroup {
            get {
                return ResourceManager.GetString("C53___209701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209701___Name {
            get {
                return ResourceManager.GetString("C53___209701___Name", resourceCulture);
            }
        }
        
        internal static string C53___209701___SubGroup {
            get {
                return ResourceManager.GetString("C53___209701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209702___MainGroup {
            get {
                return ResourceManager.GetString("C53___209702___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209702___Name {
            get {
                return ResourceManager.GetString("C53___209702___Name", resourceCulture);
            }
        }
        
        internal static string C53___209702___SubGroup {
            get {
                return ResourceManager.GetString("C53___209702___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209703___MainGroup {
            get {
                return ResourceManager.GetString("C53___209703___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209703___Name {
            get {
                return ResourceManager.GetString("C53___209703___Name", resourceCulture);
            }
        }
        
        internal static string C53___209703___SubGroup {
            get {
                return ResourceManager.GetString("C53___209703___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209704___MainGroup {
            get {
                return ResourceManager.GetString("C53___209704___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209704___Name {
            get {
                return ResourceManager.GetString("C53___209704___Name", resourceCulture);
            }
        }
        
        internal static string C53___209704___SubGroup {
            get {
                return ResourceManager.GetString("C53___209704___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209705___MainGroup {
            get {
                return ResourceManager.GetString("C53___209705___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209705___Name {
            get {
                return ResourceManager.GetString("C53___209705___Name", resourceCulture);
            }
        }
        
        internal static string C53___209705___SubGroup {
            get {
                return ResourceManager.GetString("C53___209705___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209706___MainGroup {
            get {
                return ResourceManager.GetString("C53___209706___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209706___Name {
            get {
                return ResourceManager.GetString("C53___209706___Name", resourceCulture);
            }
        }
        
        internal static string C53___209706___SubGroup {
            get {
                return ResourceManager.GetString("C53___209706___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209707___MainGroup {
            get {
                return ResourceManager.GetString("C53___209707___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209707___Name {
            get {
                return ResourceManager.GetString("C53___209707___Name", resourceCulture);
            }
        }
        
        internal static string C53___209707___SubGroup {
            get {
                return ResourceManager.GetString("C53___209707___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209708___MainGroup {
            get {
                return ResourceManager.GetString("C53___209708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209708___Name {
            get {
                return ResourceManager.GetString("C53___209708___Name", resourceCulture);
            }
        }
        
        internal static string C53___209708___SubGroup {
            get {
                return ResourceManager.GetString("C53___209708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209709___MainGroup {
            get {
                return ResourceManager.GetString("C53___209709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209709___Name {
            get {
                return ResourceManager.GetString("C53___209709___Name", resourceCulture);
            }
        }
        
        internal static string C53___209709___SubGroup {
            get {
                return ResourceManager.GetString("C53___209709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___209710___MainGroup {
            get {
                return ResourceManager.GetString("C53___209710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___209710___Name {
            get {
                return ResourceManager.GetString("C53___209710___Name", resourceCulture);
            }
        }
    }
}
