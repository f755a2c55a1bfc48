namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string C66___200002029___Description {
            get {
                return ResourceManager.GetString("C66___200002029___Description", resourceCulture);
            }
        }
        
        internal static string C66___200002029___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002029___Name {
            get {
                return ResourceManager.GetString("C66___200002029___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002032___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002032___Name {
            get {
                return ResourceManager.GetString("C66___200002032___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002039___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002039___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002039___Name {
            get {
                return ResourceManager.GetString("C66___200002039___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002039___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002039___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002070___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002070___Name {
            get {
                return ResourceManager.GetString("C66___200002070___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002070___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002071___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002071___Name {
            get {
                return ResourceManager.GetString("C66___200002071___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002071___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002072___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002072___Name {
            get {
                return ResourceManager.GetString("C66___200002072___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002072___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002073___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002073___Name {
            get {
                return ResourceManager.GetString("C66___200002073___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002073___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002074___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002074___Name {
            get {
                return ResourceManager.GetString("C66___200002074___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002074___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077____2___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002077____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077____2___Name {
            get {
                return ResourceManager.GetString("C66___200002077____2___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002077____3___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002077____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077____3___Name {
            get {
                return ResourceManager.GetString("C66___200002077____3___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002077____4___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002077____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077____4___Name {
            get {
                return ResourceManager.GetString("C66___200002077____4___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002077____6___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002077____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077____6___Name {
            get {
                return ResourceManager.GetString("C66___200002077____6___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002077___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002077___Name {
            get {
                return ResourceManager.GetString("C66___200002077___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002080___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002080___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002080___Name {
            get {
                return ResourceManager.GetString("C66___200002080___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002080___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002080___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002085___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002085___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002085___Name {
            get {
                return ResourceManager.GetString("C66___200002085___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002085___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002085___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002086___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002086___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002086___Name {
            get {
                return ResourceManager.GetString("C66___200002086___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002086___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002086___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002087___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002087___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002087___Name {
            get {
                return ResourceManager.GetString("C66___200002087___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002087___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002087___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002088___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002088___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002088___Name {
            get {
                return ResourceManager.GetString("C66___200002088___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002088___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002088___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002760___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002760___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002760___Name {
            get {
                return ResourceManager.GetString("C66___200002760___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002761___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002761___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002761___Name {
            get {
                return ResourceManager.GetString("C66___200002761___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002761___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002761___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002762___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002762___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002762___Name {
            get {
                return ResourceManager.GetString("C66___200002762___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002762___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002762___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002763___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002763___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002763___Name {
            get {
                return ResourceManager.GetString("C66___200002763___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002764___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002764___Name {
            get {
                return ResourceManager.GetString("C66___200002764___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002765___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002765___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002765___Name {
            get {
                return ResourceManager.GetString("C66___200002765___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002821___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002821___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002821___Name {
            get {
                return ResourceManager.GetString("C66___200002821___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002821___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002821___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002824___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002824___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002824___Name {
            get {
                return ResourceManager.GetString("C66___200002824___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002824___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002824___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002825___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002825___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002825___Name {
            get {
                return ResourceManager.GetString("C66___200002825___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002825___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002825___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002826___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002826___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002826___Name {
            get {
                return ResourceManager.GetString("C66___200002826___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002826___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002826___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002827___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002827___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002827___Name {
            get {
                return ResourceManager.GetString("C66___200002827___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002827___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002827___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002828___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002828___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002828___Name {
            get {
                return ResourceManager.GetString("C66___200002828___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002828___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002828___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002995___MainGroup {
            get {
                return ResourceManager.GetString("C66___200002995___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200002995___Name {
            get {
                return ResourceManager.GetString("C66___200002995___Name", resourceCulture);
            }
        }
        
        internal static string C66___200002995___SubGroup {
            get {
                return ResourceManager.GetString("C66___200002995___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____0___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____0___Name {
            get {
                return ResourceManager.GetString("C66___200008____0___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____0___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____1___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____1___Name {
            get {
                return ResourceManager.GetString("C66___200008____1___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____1___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____10___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____10___Name {
            get {
                return ResourceManager.GetString("C66___200008____10___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____10___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____11___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____11___Name {
            get {
                return ResourceManager.GetString("C66___200008____11___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____11___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____12___Name {
            get {
                return ResourceManager.GetString("C66___200008____12___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____13___Name {
            get {
                return ResourceManager.GetString("C66___200008____13___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____13___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____14___Name {
            get {
                return ResourceManager.GetString("C66___200008____14___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____14___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____15___Name {
            get {
                return ResourceManager.GetString("C66___200008____15___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____16___Name {
            get {
                return ResourceManager.GetString("C66___200008____16___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____17___Name {
            get {
                return ResourceManager.GetString("C66___200008____17___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____17___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____2___Name {
            get {
                return ResourceManager.GetString("C66___200008____2___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____24___Name {
            get {
                return ResourceManager.GetString("C66___200008____24___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____25___Name {
            get {
                return ResourceManager.GetString("C66___200008____25___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____25___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____3___Name {
            get {
                return ResourceManager.GetString("C66___200008____3___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____31___Name {
            get {
                return ResourceManager.GetString("C66___200008____31___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____31___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____7___Name {
            get {
                return ResourceManager.GetString("C66___200008____7___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____8___Name {
            get {
                return ResourceManager.GetString("C66___200008____8___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008____9___Name {
            get {
                return ResourceManager.GetString("C66___200008____9___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008___MainGroup {
            get {
                return ResourceManager.GetString("C66___200008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200008___Name {
            get {
                return ResourceManager.GetString("C66___200008___Name", resourceCulture);
            }
        }
        
        internal static string C66___200008___SubGroup {
            get {
                return ResourceManager.GetString("C66___200008___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____10___Name {
            get {
                return ResourceManager.GetString("C66___200009____10___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____12___Name {
            get {
                return ResourceManager.GetString("C66___200009____12___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____16___Name {
            get {
                return ResourceManager.GetString("C66___200009____16___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____16___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____20___Name {
            get {
                return ResourceManager.GetString("C66___200009____20___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____20___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____21___Name {
            get {
                return ResourceManager.GetString("C66___200009____21___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____21___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____22___Name {
            get {
                return ResourceManager.GetString("C66___200009____22___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____22___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____24___Name {
            get {
                return ResourceManager.GetString("C66___200009____24___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____24___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____29___Name {
            get {
                return ResourceManager.GetString("C66___200009____29___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____29___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____3___Name {
            get {
                return ResourceManager.GetString("C66___200009____3___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009____5___Name {
            get {
                return ResourceManager.GetString("C66___200009____5___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009___MainGroup {
            get {
                return ResourceManager.GetString("C66___200009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200009___Name {
            get {
                return ResourceManager.GetString("C66___200009___Name", resourceCulture);
            }
        }
        
        internal static string C66___200009___SubGroup {
            get {
                return ResourceManager.GetString("C66___200009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C66___200010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____1___Name {
            get {
                return ResourceManager.GetString("C66___200010____1___Name", resourceCulture);
            }
        }
        
        internal static string C66___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C66___200010____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C66___200010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____2___Name {
            get {
                return ResourceManager.GetString("C66___200010____2___Name", resourceCulture);
            }
        }
        
        internal static string C66___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C66___200010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C66___200010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010____7___Name {
            get {
                return ResourceManager.GetString("C66___200010____7___Name", resourceCulture);
            }
        }
        
        internal static string C66___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C66___200010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010___MainGroup {
            get {
                return ResourceManager.GetString("C66___200010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200010___Name {
            get {
                return ResourceManager.GetString("C66___200010___Name", resourceCulture);
            }
        }
        
        internal static string C66___200010___SubGroup {
            get {
                return ResourceManager.GetString("C66___200010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200051___MainGroup {
            get {
                return ResourceManager.GetString("C66___200051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200051___Name {
            get {
                return ResourceManager.GetString("C66___200051___Name", resourceCulture);
            }
        }
        
        internal static string C66___200051___SubGroup {
            get {
                return ResourceManager.GetString("C66___200051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200061___MainGroup {
            get {
                return ResourceManager.GetString("C66___200061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200061___Name {
            get {
                return ResourceManager.GetString("C66___200061___Name", resourceCulture);
            }
        }
        
        internal static string C66___200061___SubGroup {
            get {
                return ResourceManager.GetString("C66___200061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200168___Description {
            get {
                return ResourceManager.GetString("C66___200168___Description", resourceCulture);
            }
        }
        
        internal static string C66___200168___MainGroup {
            get {
                return ResourceManager.GetString("C66___200168___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200168___Name {
            get {
                return ResourceManager.GetString("C66___200168___Name", resourceCulture);
            }
        }
        
        internal static string C66___200168___SubGroup {
            get {
                return ResourceManager.GetString("C66___200168___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200169___Description {
            get {
                return ResourceManager.GetString("C66___200169___Description", resourceCulture);
            }
        }
        
        internal static string C66___200169___MainGroup {
            get {
                return ResourceManager.GetString("C66___200169___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200169___Name {
            get {
                return ResourceManager.GetString("C66___200169___Name", resourceCulture);
            }
        }
        
        internal static string C66___200169___SubGroup {
            get {
                return ResourceManager.GetString("C66___200169___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___200170___Description {
            get {
                return ResourceManager.GetString("C66___200170___Description", resourceCulture);
            }
        }
        
        internal static string C66___200170___MainGroup {
            get {
                return ResourceManager.GetString("C66___200170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___200170___Name {
            get {
                return ResourceManager.GetString("C66___200170___Name", resourceCulture);
            }
        }
        
        internal static string C66___200170___SubGroup {
            get {
                return ResourceManager.GetString("C66___200170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___201000___MainGroup {
            get {
                return ResourceManager.GetString("C66___201000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___201000___Name {
            get {
                return ResourceManager.GetString("C66___201000___Name", resourceCulture);
            }
        }
        
        internal static string C66___201000___SubGroup {
            get {
                return ResourceManager.GetString("C66___201000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___201001___MainGroup {
            get {
                return ResourceManager.GetString("C66___201001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___201001___Name {
            get {
                return ResourceManager.GetString("C66___201001___Name", resourceCulture);
            }
        }
        
        internal static string C66___201001___SubGroup {
            get {
                return ResourceManager.GetString("C66___201001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___201002___MainGroup {
            get {
                return ResourceManager.GetString("C66___201002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C66___201002___Name {
            get {
                return ResourceManager.GetString("C66___201002___Name", resourceCulture);
            }
        }
        
        internal static string C66___201002___SubGroup {
            get {
                return ResourceManager.GetString("C66___201002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C66___201003___MainGroup {
            get {
                return ResourceManager.GetString("C66___201003___MainGroup", resourceCulture);
            }
        }
    }
}
