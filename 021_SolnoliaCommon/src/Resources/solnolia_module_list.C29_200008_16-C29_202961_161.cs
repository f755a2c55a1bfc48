namespace Solnolia.Common.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    internal partial class solnolia_module_list {

        internal static string C29___200008____16___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____16___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____17___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____17___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____17___Name {
            get {
				return ResourceManager.GetString("C29___200008____17___Name", resourceCulture);
            }
        }

        internal static string C29___200008____17___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____17___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____2___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____2___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____2___Name {
            get {
				return ResourceManager.GetString("C29___200008____2___Name", resourceCulture);
            }
        }

        internal static string C29___200008____2___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____2___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____24___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____24___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____24___Name {
            get {
				return ResourceManager.GetString("C29___200008____24___Name", resourceCulture);
            }
        }

        internal static string C29___200008____24___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____24___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____25___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____25___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____25___Name {
            get {
				return ResourceManager.GetString("C29___200008____25___Name", resourceCulture);
            }
        }

        internal static string C29___200008____25___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____25___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____3___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____3___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____3___Name {
            get {
				return ResourceManager.GetString("C29___200008____3___Name", resourceCulture);
            }
        }

        internal static string C29___200008____3___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____3___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____31___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____31___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____31___Name {
            get {
				return ResourceManager.GetString("C29___200008____31___Name", resourceCulture);
            }
        }

        internal static string C29___200008____31___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____31___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____4___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____4___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____4___Name {
            get {
				return ResourceManager.GetString("C29___200008____4___Name", resourceCulture);
            }
        }

        internal static string C29___200008____4___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____4___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____7___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____7___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____7___Name {
            get {
				return ResourceManager.GetString("C29___200008____7___Name", resourceCulture);
            }
        }

        internal static string C29___200008____7___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____7___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____8___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____8___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____8___Name {
            get {
				return ResourceManager.GetString("C29___200008____8___Name", resourceCulture);
            }
        }

        internal static string C29___200008____8___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____8___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008____9___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008____9___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008____9___Name {
            get {
				return ResourceManager.GetString("C29___200008____9___Name", resourceCulture);
            }
        }

        internal static string C29___200008____9___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008____9___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200008___MainGroup {
            get {
				return ResourceManager.GetString("C29___200008___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200008___Name {
            get {
				return ResourceManager.GetString("C29___200008___Name", resourceCulture);
            }
        }

        internal static string C29___200008___SubGroup {
            get {
				return ResourceManager.GetString("C29___200008___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____0___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____0___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____0___Name {
            get {
				return ResourceManager.GetString("C29___200009____0___Name", resourceCulture);
            }
        }

        internal static string C29___200009____0___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____0___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____1___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____1___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____1___Name {
            get {
				return ResourceManager.GetString("C29___200009____1___Name", resourceCulture);
            }
        }

        internal static string C29___200009____1___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____1___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____10___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____10___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____10___Name {
            get {
				return ResourceManager.GetString("C29___200009____10___Name", resourceCulture);
            }
        }

        internal static string C29___200009____10___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____10___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____11___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____11___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____11___Name {
            get {
				return ResourceManager.GetString("C29___200009____11___Name", resourceCulture);
            }
        }

        internal static string C29___200009____11___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____11___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____12___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____12___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____12___Name {
            get {
				return ResourceManager.GetString("C29___200009____12___Name", resourceCulture);
            }
        }

        internal static string C29___200009____12___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____12___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____13___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____13___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____13___Name {
            get {
				return ResourceManager.GetString("C29___200009____13___Name", resourceCulture);
            }
        }

        internal static string C29___200009____13___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____13___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____14___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____14___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____14___Name {
            get {
				return ResourceManager.GetString("C29___200009____14___Name", resourceCulture);
            }
        }

        internal static string C29___200009____14___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____14___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____15___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____15___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____15___Name {
            get {
				return ResourceManager.GetString("C29___200009____15___Name", resourceCulture);
            }
        }

        internal static string C29___200009____15___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____15___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____16___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____16___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____16___Name {
            get {
				return ResourceManager.GetString("C29___200009____16___Name", resourceCulture);
            }
        }

        internal static string C29___200009____16___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____16___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____17___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____17___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____17___Name {
            get {
				return ResourceManager.GetString("C29___200009____17___Name", resourceCulture);
            }
        }

        internal static string C29___200009____17___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____17___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____18___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____18___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____18___Name {
            get {
				return ResourceManager.GetString("C29___200009____18___Name", resourceCulture);
            }
        }

        internal static string C29___200009____18___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____18___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____19___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____19___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____19___Name {
            get {
				return ResourceManager.GetString("C29___200009____19___Name", resourceCulture);
            }
        }

        internal static string C29___200009____19___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____19___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____2___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____2___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____2___Name {
            get {
				return ResourceManager.GetString("C29___200009____2___Name", resourceCulture);
            }
        }

        internal static string C29___200009____2___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____2___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____20___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____20___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____20___Name {
            get {
				return ResourceManager.GetString("C29___200009____20___Name", resourceCulture);
            }
        }

        internal static string C29___200009____20___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____20___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____21___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____21___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____21___Name {
            get {
				return ResourceManager.GetString("C29___200009____21___Name", resourceCulture);
            }
        }

        internal static string C29___200009____21___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____21___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____22___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____22___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____22___Name {
            get {
				return ResourceManager.GetString("C29___200009____22___Name", resourceCulture);
            }
        }

        internal static string C29___200009____22___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____22___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____23___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____23___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____23___Name {
            get {
				return ResourceManager.GetString("C29___200009____23___Name", resourceCulture);
            }
        }

        internal static string C29___200009____23___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____23___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____24___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____24___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____24___Name {
            get {
				return ResourceManager.GetString("C29___200009____24___Name", resourceCulture);
            }
        }

        internal static string C29___200009____24___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____24___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____25___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____25___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____25___Name {
            get {
				return ResourceManager.GetString("C29___200009____25___Name", resourceCulture);
            }
        }

        internal static string C29___200009____25___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____25___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____26___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____26___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____26___Name {
            get {
				return ResourceManager.GetString("C29___200009____26___Name", resourceCulture);
            }
        }

        internal static string C29___200009____26___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____26___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____27___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____27___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____27___Name {
            get {
				return ResourceManager.GetString("C29___200009____27___Name", resourceCulture);
            }
        }

        internal static string C29___200009____27___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____27___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____28___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____28___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____28___Name {
            get {
				return ResourceManager.GetString("C29___200009____28___Name", resourceCulture);
            }
        }

        internal static string C29___200009____28___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____28___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____29___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____29___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____29___Name {
            get {
				return ResourceManager.GetString("C29___200009____29___Name", resourceCulture);
            }
        }

        internal static string C29___200009____29___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____29___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____3___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____3___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____3___Name {
            get {
				return ResourceManager.GetString("C29___200009____3___Name", resourceCulture);
            }
        }

        internal static string C29___200009____3___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____3___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____30___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____30___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____30___Name {
            get {
				return ResourceManager.GetString("C29___200009____30___Name", resourceCulture);
            }
        }

        internal static string C29___200009____30___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____30___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____31___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____31___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____31___Name {
            get {
				return ResourceManager.GetString("C29___200009____31___Name", resourceCulture);
            }
        }

        internal static string C29___200009____31___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____31___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____5___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____5___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____5___Name {
            get {
				return ResourceManager.GetString("C29___200009____5___Name", resourceCulture);
            }
        }

        internal static string C29___200009____5___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____5___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____6___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____6___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____6___Name {
            get {
				return ResourceManager.GetString("C29___200009____6___Name", resourceCulture);
            }
        }

        internal static string C29___200009____6___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____6___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____7___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____7___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____7___Name {
            get {
				return ResourceManager.GetString("C29___200009____7___Name", resourceCulture);
            }
        }

        internal static string C29___200009____7___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____7___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____8___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____8___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____8___Name {
            get {
				return ResourceManager.GetString("C29___200009____8___Name", resourceCulture);
            }
        }

        internal static string C29___200009____8___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____8___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009____9___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009____9___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009____9___Name {
            get {
				return ResourceManager.GetString("C29___200009____9___Name", resourceCulture);
            }
        }

        internal static string C29___200009____9___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009____9___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200009___MainGroup {
            get {
				return ResourceManager.GetString("C29___200009___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200009___Name {
            get {
				return ResourceManager.GetString("C29___200009___Name", resourceCulture);
            }
        }

        internal static string C29___200009___SubGroup {
            get {
				return ResourceManager.GetString("C29___200009___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____0___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____0___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____0___Name {
            get {
				return ResourceManager.GetString("C29___200010____0___Name", resourceCulture);
            }
        }

        internal static string C29___200010____0___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____0___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____1___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____1___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____1___Name {
            get {
				return ResourceManager.GetString("C29___200010____1___Name", resourceCulture);
            }
        }

        internal static string C29___200010____1___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____1___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____16___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____16___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____16___Name {
            get {
				return ResourceManager.GetString("C29___200010____16___Name", resourceCulture);
            }
        }

        internal static string C29___200010____16___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____16___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____17___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____17___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____17___Name {
            get {
				return ResourceManager.GetString("C29___200010____17___Name", resourceCulture);
            }
        }

        internal static string C29___200010____17___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____17___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____18___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____18___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____18___Name {
            get {
				return ResourceManager.GetString("C29___200010____18___Name", resourceCulture);
            }
        }

        internal static string C29___200010____18___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____18___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____2___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____2___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____2___Name {
            get {
				return ResourceManager.GetString("C29___200010____2___Name", resourceCulture);
            }
        }

        internal static string C29___200010____2___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____2___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____24___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____24___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____24___Name {
            get {
				return ResourceManager.GetString("C29___200010____24___Name", resourceCulture);
            }
        }

        internal static string C29___200010____24___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____24___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____25___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____25___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____25___Name {
            get {
				return ResourceManager.GetString("C29___200010____25___Name", resourceCulture);
            }
        }

        internal static string C29___200010____25___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____25___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010____7___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010____7___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010____7___Name {
            get {
				return ResourceManager.GetString("C29___200010____7___Name", resourceCulture);
            }
        }

        internal static string C29___200010____7___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010____7___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200010___MainGroup {
            get {
				return ResourceManager.GetString("C29___200010___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200010___Name {
            get {
				return ResourceManager.GetString("C29___200010___Name", resourceCulture);
            }
        }

        internal static string C29___200010___SubGroup {
            get {
				return ResourceManager.GetString("C29___200010___SubGroup", resourceCulture);
            }
        }

        internal static string C29___200168___Description {
            get {
				return ResourceManager.GetString("C29___200168___Description", resourceCulture);
            }
        }

        internal static string C29___200168___MainGroup {
            get {
				return ResourceManager.GetString("C29___200168___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200168___Name {
            get {
				return ResourceManager.GetString("C29___200168___Name", resourceCulture);
            }
        }

        internal static string C29___200169___Description {
            get {
				return ResourceManager.GetString("C29___200169___Description", resourceCulture);
            }
        }

        internal static string C29___200169___MainGroup {
            get {
				return ResourceManager.GetString("C29___200169___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200169___Name {
            get {
				return ResourceManager.GetString("C29___200169___Name", resourceCulture);
            }
        }

        internal static string C29___200170___Description {
            get {
				return ResourceManager.GetString("C29___200170___Description", resourceCulture);
            }
        }

        internal static string C29___200170___MainGroup {
            get {
				return ResourceManager.GetString("C29___200170___MainGroup", resourceCulture);
            }
        }

        internal static string C29___200170___Name {
            get {
				return ResourceManager.GetString("C29___200170___Name", resourceCulture);
            }
        }

        internal static string C29___202930____0___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____0___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____0___Name {
            get {
				return ResourceManager.GetString("C29___202930____0___Name", resourceCulture);
            }
        }

        internal static string C29___202930____1___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____1___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____1___Name {
            get {
				return ResourceManager.GetString("C29___202930____1___Name", resourceCulture);
            }
        }

        internal static string C29___202930____2___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____2___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____2___Name {
            get {
				return ResourceManager.GetString("C29___202930____2___Name", resourceCulture);
            }
        }

        internal static string C29___202930____3___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____3___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____3___Name {
            get {
				return ResourceManager.GetString("C29___202930____3___Name", resourceCulture);
            }
        }

        internal static string C29___202930____4___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____4___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____4___Name {
            get {
				return ResourceManager.GetString("C29___202930____4___Name", resourceCulture);
            }
        }

        internal static string C29___202930____5___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____5___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____5___Name {
            get {
				return ResourceManager.GetString("C29___202930____5___Name", resourceCulture);
            }
        }

        internal static string C29___202930____7___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930____7___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930____7___Name {
            get {
				return ResourceManager.GetString("C29___202930____7___Name", resourceCulture);
            }
        }

        internal static string C29___202930___MainGroup {
            get {
				return ResourceManager.GetString("C29___202930___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202930___Name {
            get {
				return ResourceManager.GetString("C29___202930___Name", resourceCulture);
            }
        }

        internal static string C29___202936______999720373___Description {
            get {
				return ResourceManager.GetString("C29___202936_____-999720373___Description", resourceCulture);
            }
        }

        internal static string C29___202936______999720373___MainGroup {
            get {
				return ResourceManager.GetString("C29___202936_____-999720373___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202936______999720373___Name {
            get {
				return ResourceManager.GetString("C29___202936_____-999720373___Name", resourceCulture);
            }
        }

        internal static string C29___202936_____0___MainGroup {
            get {
				return ResourceManager.GetString("C29___202936_____0___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202936_____0___Name {
            get {
				return ResourceManager.GetString("C29___202936_____0___Name", resourceCulture);
            }
        }

        internal static string C29___202936___MainGroup {
            get {
				return ResourceManager.GetString("C29___202936___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202936___Name {
            get {
				return ResourceManager.GetString("C29___202936___Name", resourceCulture);
            }
        }

        internal static string C29___202960_____0___MainGroup {
            get {
				return ResourceManager.GetString("C29___202960_____0___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202960_____0___Name {
            get {
				return ResourceManager.GetString("C29___202960_____0___Name", resourceCulture);
            }
        }

        internal static string C29___202960_____1112502132___MainGroup {
            get {
				return ResourceManager.GetString("C29___202960_____1112502132___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202960_____1112502132___Name {
            get {
				return ResourceManager.GetString("C29___202960_____1112502132___Name", resourceCulture);
            }
        }

        internal static string C29___202960___MainGroup {
            get {
				return ResourceManager.GetString("C29___202960___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202960___Name {
            get {
				return ResourceManager.GetString("C29___202960___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____102___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____102___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____102___Name {
            get {
				return ResourceManager.GetString("C29___202961_____102___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____104___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____104___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____104___Name {
            get {
				return ResourceManager.GetString("C29___202961_____104___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____122___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____122___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____122___Name {
            get {
				return ResourceManager.GetString("C29___202961_____122___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____123___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____123___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____123___Name {
            get {
				return ResourceManager.GetString("C29___202961_____123___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____160___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____160___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____160___Name {
            get {
				return ResourceManager.GetString("C29___202961_____160___Name", resourceCulture);
            }
        }

        internal static string C29___202961_____161___MainGroup {
            get {
				return ResourceManager.GetString("C29___202961_____161___MainGroup", resourceCulture);
            }
        }

        internal static string C29___202961_____161___Name {
            get {
				return ResourceManager.GetString("C29___202961_____161___Name", resourceCulture);
            }
        }
    }
}
