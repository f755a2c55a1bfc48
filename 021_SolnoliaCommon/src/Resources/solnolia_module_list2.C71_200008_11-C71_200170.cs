namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C71___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____12______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____12______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____12___Name {
            get {
                return ResourceManager.GetString("C71___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____13______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____13______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____13______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____13______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____13______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____13______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____13___Name {
            get {
                return ResourceManager.GetString("C71___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____14______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____14______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____14______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____14______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____14______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____14______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____14___Name {
            get {
                return ResourceManager.GetString("C71___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____15______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____15______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____15______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____15______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____15______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____15______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____15___Name {
            get {
                return ResourceManager.GetString("C71___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____16______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____16______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____16___Name {
            get {
                return ResourceManager.GetString("C71___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____17______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____17______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____17______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____17______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____17______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____17______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____17___Name {
            get {
                return ResourceManager.GetString("C71___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____2___Name {
            get {
                return ResourceManager.GetString("C71___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____24______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____24______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____24______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____24______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____24______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____24______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____24___Name {
            get {
                return ResourceManager.GetString("C71___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____25______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____25______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____25______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____25______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____25______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____25______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____25___Name {
            get {
                return ResourceManager.GetString("C71___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____3______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____3______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____3___Name {
            get {
                return ResourceManager.GetString("C71___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____31______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____31______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____31______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____31______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____31______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____31______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____31___Name {
            get {
                return ResourceManager.GetString("C71___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____4___Name {
            get {
                return ResourceManager.GetString("C71___200008____4___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____7______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____7______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____7______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____7______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____7______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____7______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____7___Name {
            get {
                return ResourceManager.GetString("C71___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____8______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____8______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____8______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____8______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____8______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____8______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____8___Name {
            get {
                return ResourceManager.GetString("C71___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____9______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____9______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____9______1___Name {
            get {
                return ResourceManager.GetString("C71___200008____9______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____9______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____9______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008____9___Name {
            get {
                return ResourceManager.GetString("C71___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008___MainGroup {
            get {
                return ResourceManager.GetString("C71___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200008___Name {
            get {
                return ResourceManager.GetString("C71___200008___Name", resourceCulture);
            }
        }
        
        internal static string C71___200008___SubGroup {
            get {
                return ResourceManager.GetString("C71___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009______1___Name {
            get {
                return ResourceManager.GetString("C71___200009______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____10______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____10______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____10______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____10______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____10______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____10______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____10___Name {
            get {
                return ResourceManager.GetString("C71___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____12______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____12______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____12______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____12______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____12______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____12______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____12___Name {
            get {
                return ResourceManager.GetString("C71___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____16______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____16______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____16______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____16______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____16______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____16______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____16___Name {
            get {
                return ResourceManager.GetString("C71___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____20______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____20______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____20______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____20______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____20______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____20______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____20___Name {
            get {
                return ResourceManager.GetString("C71___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____21______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____21______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____21______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____21______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____21______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____21______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____21___Name {
            get {
                return ResourceManager.GetString("C71___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____22______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____22______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____22______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____22______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____22______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____22______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____22___Name {
            get {
                return ResourceManager.GetString("C71___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____24___Name {
            get {
                return ResourceManager.GetString("C71___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____25___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____25___Name {
            get {
                return ResourceManager.GetString("C71___200009____25___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____25___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____26___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____26___Name {
            get {
                return ResourceManager.GetString("C71___200009____26___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____26___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____26___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____29___Name {
            get {
                return ResourceManager.GetString("C71___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____3______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____3______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____3______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____3______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____3______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____3______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____3___Name {
            get {
                return ResourceManager.GetString("C71___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____5______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____5______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____5______1___Name {
            get {
                return ResourceManager.GetString("C71___200009____5______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____5______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____5______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009____5___Name {
            get {
                return ResourceManager.GetString("C71___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009___MainGroup {
            get {
                return ResourceManager.GetString("C71___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200009___Name {
            get {
                return ResourceManager.GetString("C71___200009___Name", resourceCulture);
            }
        }
        
        internal static string C71___200009___SubGroup {
            get {
                return ResourceManager.GetString("C71___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010______1___Name {
            get {
                return ResourceManager.GetString("C71___200010______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____1______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010____1______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____1______1___Name {
            get {
                return ResourceManager.GetString("C71___200010____1______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010____1______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010____1______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____1___Name {
            get {
                return ResourceManager.GetString("C71___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____2___Name {
            get {
                return ResourceManager.GetString("C71___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____7______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010____7______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____7______1___Name {
            get {
                return ResourceManager.GetString("C71___200010____7______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010____7______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010____7______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010____7___Name {
            get {
                return ResourceManager.GetString("C71___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010___MainGroup {
            get {
                return ResourceManager.GetString("C71___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200010___Name {
            get {
                return ResourceManager.GetString("C71___200010___Name", resourceCulture);
            }
        }
        
        internal static string C71___200010___SubGroup {
            get {
                return ResourceManager.GetString("C71___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200011______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200011______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200011______1___Name {
            get {
                return ResourceManager.GetString("C71___200011______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200011______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200011______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200011___MainGroup {
            get {
                return ResourceManager.GetString("C71___200011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200011___Name {
            get {
                return ResourceManager.GetString("C71___200011___Name", resourceCulture);
            }
        }
        
        internal static string C71___200011___SubGroup {
            get {
                return ResourceManager.GetString("C71___200011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200012______1___MainGroup {
            get {
                return ResourceManager.GetString("C71___200012______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200012______1___Name {
            get {
                return ResourceManager.GetString("C71___200012______1___Name", resourceCulture);
            }
        }
        
        internal static string C71___200012______1___SubGroup {
            get {
                return ResourceManager.GetString("C71___200012______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200012___MainGroup {
            get {
                return ResourceManager.GetString("C71___200012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200012___Name {
            get {
                return ResourceManager.GetString("C71___200012___Name", resourceCulture);
            }
        }
        
        internal static string C71___200012___SubGroup {
            get {
                return ResourceManager.GetString("C71___200012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200051___MainGroup {
            get {
                return ResourceManager.GetString("C71___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200051___Name {
            get {
                return ResourceManager.GetString("C71___200051___Name", resourceCulture);
            }
        }
        
        internal static string C71___200051___SubGroup {
            get {
                return ResourceManager.GetString("C71___200051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200061___Description {
            get {
                return ResourceManager.GetString("C71___200061___Description", resourceCulture);
            }
        }
        
        internal static string C71___200061___MainGroup {
            get {
                return ResourceManager.GetString("C71___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200061___Name {
            get {
                return ResourceManager.GetString("C71___200061___Name", resourceCulture);
            }
        }
        
        internal static string C71___200061___SubGroup {
            get {
                return ResourceManager.GetString("C71___200061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200168___Description {
            get {
                return ResourceManager.GetString("C71___200168___Description", resourceCulture);
            }
        }
        
        internal static string C71___200168___MainGroup {
            get {
                return ResourceManager.GetString("C71___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200168___Name {
            get {
                return ResourceManager.GetString("C71___200168___Name", resourceCulture);
            }
        }
        
        internal static string C71___200168___SubGroup {
            get {
                return ResourceManager.GetString("C71___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200169___Description {
            get {
                return ResourceManager.GetString("C71___200169___Description", resourceCulture);
            }
        }
        
        internal static string C71___200169___MainGroup {
            get {
                return ResourceManager.GetString("C71___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200169___Name {
            get {
                return ResourceManager.GetString("C71___200169___Name", resourceCulture);
            }
        }
        
        internal static string C71___200169___SubGroup {
            get {
                return ResourceManager.GetString("C71___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C71___200170___Description {
            get {
                return ResourceManager.GetString("C71___200170___Description", resourceCulture);
            }
        }
        
        internal static string C71___200170___MainGroup {
            get {
                return ResourceManager.GetString("C71___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C71___200170___Name {
            get {
                return ResourceManager.GetString("C71___200170___Name", resourceCulture);
            }
        }
        
        internal static string C71___200170___SubGroup {
            get {
                return ResourceManager.GetString("C71___200170___SubGroup", resourceCulture);
            }
        }
    }
}
