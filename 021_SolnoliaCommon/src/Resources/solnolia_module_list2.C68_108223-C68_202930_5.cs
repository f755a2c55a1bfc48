namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C68___108223___MainGroup {
            get {
                return ResourceManager.GetString("C68___108223___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108223___Name {
            get {
                return ResourceManager.GetString("C68___108223___Name", resourceCulture);
            }
        }
        
        internal static string C68___108223___SubGroup {
            get {
                return ResourceManager.GetString("C68___108223___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___108224___MainGroup {
            get {
                return ResourceManager.GetString("C68___108224___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108224___Name {
            get {
                return ResourceManager.GetString("C68___108224___Name", resourceCulture);
            }
        }
        
        internal static string C68___108224___SubGroup {
            get {
                return ResourceManager.GetString("C68___108224___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___108225___MainGroup {
            get {
                return ResourceManager.GetString("C68___108225___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108225___Name {
            get {
                return ResourceManager.GetString("C68___108225___Name", resourceCulture);
            }
        }
        
        internal static string C68___108225___SubGroup {
            get {
                return ResourceManager.GetString("C68___108225___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___108226___MainGroup {
            get {
                return ResourceManager.GetString("C68___108226___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108226___Name {
            get {
                return ResourceManager.GetString("C68___108226___Name", resourceCulture);
            }
        }
        
        internal static string C68___108226___SubGroup {
            get {
                return ResourceManager.GetString("C68___108226___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___108227___MainGroup {
            get {
                return ResourceManager.GetString("C68___108227___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___108227___Name {
            get {
                return ResourceManager.GetString("C68___108227___Name", resourceCulture);
            }
        }
        
        internal static string C68___108227___SubGroup {
            get {
                return ResourceManager.GetString("C68___108227___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___109000____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___109000____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___109000____0___Name {
            get {
                return ResourceManager.GetString("C68___109000____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___109000____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___109000____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___109000____1___Name {
            get {
                return ResourceManager.GetString("C68___109000____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___109000___Description {
            get {
                return ResourceManager.GetString("C68___109000___Description", resourceCulture);
            }
        }
        
        internal static string C68___109000___MainGroup {
            get {
                return ResourceManager.GetString("C68___109000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___109000___Name {
            get {
                return ResourceManager.GetString("C68___109000___Name", resourceCulture);
            }
        }
        
        internal static string C68___109002___MainGroup {
            get {
                return ResourceManager.GetString("C68___109002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___109002___Name {
            get {
                return ResourceManager.GetString("C68___109002___Name", resourceCulture);
            }
        }
        
        internal static string C68___109003___MainGroup {
            get {
                return ResourceManager.GetString("C68___109003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___109003___Name {
            get {
                return ResourceManager.GetString("C68___109003___Name", resourceCulture);
            }
        }
        
        internal static string C68___1200002011___MainGroup {
            get {
                return ResourceManager.GetString("C68___1200002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___1200002011___Name {
            get {
                return ResourceManager.GetString("C68___1200002011___Name", resourceCulture);
            }
        }
        
        internal static string C68___1200002011___SubGroup {
            get {
                return ResourceManager.GetString("C68___1200002011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___1200002111___MainGroup {
            get {
                return ResourceManager.GetString("C68___1200002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___1200002111___Name {
            get {
                return ResourceManager.GetString("C68___1200002111___Name", resourceCulture);
            }
        }
        
        internal static string C68___1200002111___SubGroup {
            get {
                return ResourceManager.GetString("C68___1200002111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200000___Description {
            get {
                return ResourceManager.GetString("C68___200000___Description", resourceCulture);
            }
        }
        
        internal static string C68___200000___MainGroup {
            get {
                return ResourceManager.GetString("C68___200000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200000___Name {
            get {
                return ResourceManager.GetString("C68___200000___Name", resourceCulture);
            }
        }
        
        internal static string C68___200000___SubGroup {
            get {
                return ResourceManager.GetString("C68___200000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____0___Name {
            get {
                return ResourceManager.GetString("C68___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____1___Name {
            get {
                return ResourceManager.GetString("C68___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____10___Name {
            get {
                return ResourceManager.GetString("C68___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____11___Name {
            get {
                return ResourceManager.GetString("C68___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____12___Name {
            get {
                return ResourceManager.GetString("C68___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____13___Name {
            get {
                return ResourceManager.GetString("C68___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____14___Name {
            get {
                return ResourceManager.GetString("C68___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____15___Name {
            get {
                return ResourceManager.GetString("C68___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____16___Name {
            get {
                return ResourceManager.GetString("C68___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____17___Name {
            get {
                return ResourceManager.GetString("C68___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____24___Name {
            get {
                return ResourceManager.GetString("C68___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____25___Name {
            get {
                return ResourceManager.GetString("C68___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____3___Name {
            get {
                return ResourceManager.GetString("C68___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____31___Name {
            get {
                return ResourceManager.GetString("C68___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____7___Name {
            get {
                return ResourceManager.GetString("C68___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____8___Name {
            get {
                return ResourceManager.GetString("C68___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008____9___Name {
            get {
                return ResourceManager.GetString("C68___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008___MainGroup {
            get {
                return ResourceManager.GetString("C68___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200008___Name {
            get {
                return ResourceManager.GetString("C68___200008___Name", resourceCulture);
            }
        }
        
        internal static string C68___200008___SubGroup {
            get {
                return ResourceManager.GetString("C68___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____1___Name {
            get {
                return ResourceManager.GetString("C68___200009____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____10___Name {
            get {
                return ResourceManager.GetString("C68___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____12___Name {
            get {
                return ResourceManager.GetString("C68___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____16___Name {
            get {
                return ResourceManager.GetString("C68___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____2___Name {
            get {
                return ResourceManager.GetString("C68___200009____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____20___Name {
            get {
                return ResourceManager.GetString("C68___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____21___Name {
            get {
                return ResourceManager.GetString("C68___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____22___Name {
            get {
                return ResourceManager.GetString("C68___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____24___Name {
            get {
                return ResourceManager.GetString("C68___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____29___Name {
            get {
                return ResourceManager.GetString("C68___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____3___Name {
            get {
                return ResourceManager.GetString("C68___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____30___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____30___Name {
            get {
                return ResourceManager.GetString("C68___200009____30___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____30___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____30___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009____5___Name {
            get {
                return ResourceManager.GetString("C68___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009___MainGroup {
            get {
                return ResourceManager.GetString("C68___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200009___Name {
            get {
                return ResourceManager.GetString("C68___200009___Name", resourceCulture);
            }
        }
        
        internal static string C68___200009___SubGroup {
            get {
                return ResourceManager.GetString("C68___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____1___Name {
            get {
                return ResourceManager.GetString("C68___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____16___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____16___Name {
            get {
                return ResourceManager.GetString("C68___200010____16___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____16___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____17___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____17___Name {
            get {
                return ResourceManager.GetString("C68___200010____17___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____17___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____18___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____18___Name {
            get {
                return ResourceManager.GetString("C68___200010____18___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____18___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____18___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____2___Name {
            get {
                return ResourceManager.GetString("C68___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010____7___Name {
            get {
                return ResourceManager.GetString("C68___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010___MainGroup {
            get {
                return ResourceManager.GetString("C68___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200010___Name {
            get {
                return ResourceManager.GetString("C68___200010___Name", resourceCulture);
            }
        }
        
        internal static string C68___200010___SubGroup {
            get {
                return ResourceManager.GetString("C68___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200011___MainGroup {
            get {
                return ResourceManager.GetString("C68___200011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200011___Name {
            get {
                return ResourceManager.GetString("C68___200011___Name", resourceCulture);
            }
        }
        
        internal static string C68___200011___SubGroup {
            get {
                return ResourceManager.GetString("C68___200011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200012___MainGroup {
            get {
                return ResourceManager.GetString("C68___200012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200012___Name {
            get {
                return ResourceManager.GetString("C68___200012___Name", resourceCulture);
            }
        }
        
        internal static string C68___200012___SubGroup {
            get {
                return ResourceManager.GetString("C68___200012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200051___MainGroup {
            get {
                return ResourceManager.GetString("C68___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200051___Name {
            get {
                return ResourceManager.GetString("C68___200051___Name", resourceCulture);
            }
        }
        
        internal static string C68___200051___SubGroup {
            get {
                return ResourceManager.GetString("C68___200051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200061___Description {
            get {
                return ResourceManager.GetString("C68___200061___Description", resourceCulture);
            }
        }
        
        internal static string C68___200061___MainGroup {
            get {
                return ResourceManager.GetString("C68___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200061___Name {
            get {
                return ResourceManager.GetString("C68___200061___Name", resourceCulture);
            }
        }
        
        internal static string C68___200061___SubGroup {
            get {
                return ResourceManager.GetString("C68___200061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200168___Description {
            get {
                return ResourceManager.GetString("C68___200168___Description", resourceCulture);
            }
        }
        
        internal static string C68___200168___MainGroup {
            get {
                return ResourceManager.GetString("C68___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200168___Name {
            get {
                return ResourceManager.GetString("C68___200168___Name", resourceCulture);
            }
        }
        
        internal static string C68___200168___SubGroup {
            get {
                return ResourceManager.GetString("C68___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200169___Description {
            get {
                return ResourceManager.GetString("C68___200169___Description", resourceCulture);
            }
        }
        
        internal static string C68___200169___MainGroup {
            get {
                return ResourceManager.GetString("C68___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200169___Name {
            get {
                return ResourceManager.GetString("C68___200169___Name", resourceCulture);
            }
        }
        
        internal static string C68___200169___SubGroup {
            get {
                return ResourceManager.GetString("C68___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___200170___Description {
            get {
                return ResourceManager.GetString("C68___200170___Description", resourceCulture);
            }
        }
        
        internal static string C68___200170___MainGroup {
            get {
                return ResourceManager.GetString("C68___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___200170___Name {
            get {
                return ResourceManager.GetString("C68___200170___Name", resourceCulture);
            }
        }
        
        internal static string C68___200170___SubGroup {
            get {
                return ResourceManager.GetString("C68___200170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201000___MainGroup {
            get {
                return ResourceManager.GetString("C68___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201000___Name {
            get {
                return ResourceManager.GetString("C68___201000___Name", resourceCulture);
            }
        }
        
        internal static string C68___201000___SubGroup {
            get {
                return ResourceManager.GetString("C68___201000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201001___MainGroup {
            get {
                return ResourceManager.GetString("C68___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201001___Name {
            get {
                return ResourceManager.GetString("C68___201001___Name", resourceCulture);
            }
        }
        
        internal static string C68___201001___SubGroup {
            get {
                return ResourceManager.GetString("C68___201001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201002___MainGroup {
            get {
                return ResourceManager.GetString("C68___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201002___Name {
            get {
                return ResourceManager.GetString("C68___201002___Name", resourceCulture);
            }
        }
        
        internal static string C68___201002___SubGroup {
            get {
                return ResourceManager.GetString("C68___201002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201003___MainGroup {
            get {
                return ResourceManager.GetString("C68___201003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201003___Name {
            get {
                return ResourceManager.GetString("C68___201003___Name", resourceCulture);
            }
        }
        
        internal static string C68___201003___SubGroup {
            get {
                return ResourceManager.GetString("C68___201003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201004___MainGroup {
            get {
                return ResourceManager.GetString("C68___201004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201004___Name {
            get {
                return ResourceManager.GetString("C68___201004___Name", resourceCulture);
            }
        }
        
        internal static string C68___201004___SubGroup {
            get {
                return ResourceManager.GetString("C68___201004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___201005___MainGroup {
            get {
                return ResourceManager.GetString("C68___201005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___201005___Name {
            get {
                return ResourceManager.GetString("C68___201005___Name", resourceCulture);
            }
        }
        
        internal static string C68___201005___SubGroup {
            get {
                return ResourceManager.GetString("C68___201005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____0___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____0___Name {
            get {
                return ResourceManager.GetString("C68___202930____0___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____0___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____1___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____1___Name {
            get {
                return ResourceManager.GetString("C68___202930____1___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____1___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____2___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____2___Name {
            get {
                return ResourceManager.GetString("C68___202930____2___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____2___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____3___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____3___Name {
            get {
                return ResourceManager.GetString("C68___202930____3___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____3___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____4___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____4___Name {
            get {
                return ResourceManager.GetString("C68___202930____4___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____4___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____5___MainGroup {
            get {
                return ResourceManager.GetString("C68___202930____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C68___202930____5___Name {
            get {
                return ResourceManager.GetString("C68___202930____5___Name", resourceCulture);
            }
        }
        
        internal static string C68___202930____5___SubGroup {
            get {
                return ResourceManager.GetString("C68___202930____5___SubGroup", resourceCulture);
            }
        }
    }
}
