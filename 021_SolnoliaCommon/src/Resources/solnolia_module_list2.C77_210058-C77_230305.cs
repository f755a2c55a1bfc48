namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    internal partial class solnolia_module_list2 {
        
        internal static string C77___210058___SubGroup {
            get {
                return ResourceManager.GetString("C77___210058___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210060___MainGroup {
            get {
                return ResourceManager.GetString("C77___210060___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210060___Name {
            get {
                return ResourceManager.GetString("C77___210060___Name", resourceCulture);
            }
        }
        
        internal static string C77___210060___SubGroup {
            get {
                return ResourceManager.GetString("C77___210060___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210061___MainGroup {
            get {
                return ResourceManager.GetString("C77___210061___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210061___Name {
            get {
                return ResourceManager.GetString("C77___210061___Name", resourceCulture);
            }
        }
        
        internal static string C77___210061___SubGroup {
            get {
                return ResourceManager.GetString("C77___210061___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210063___MainGroup {
            get {
                return ResourceManager.GetString("C77___210063___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210063___Name {
            get {
                return ResourceManager.GetString("C77___210063___Name", resourceCulture);
            }
        }
        
        internal static string C77___210063___SubGroup {
            get {
                return ResourceManager.GetString("C77___210063___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210064___MainGroup {
            get {
                return ResourceManager.GetString("C77___210064___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210064___Name {
            get {
                return ResourceManager.GetString("C77___210064___Name", resourceCulture);
            }
        }
        
        internal static string C77___210064___SubGroup {
            get {
                return ResourceManager.GetString("C77___210064___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210065___MainGroup {
            get {
                return ResourceManager.GetString("C77___210065___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210065___Name {
            get {
                return ResourceManager.GetString("C77___210065___Name", resourceCulture);
            }
        }
        
        internal static string C77___210065___SubGroup {
            get {
                return ResourceManager.GetString("C77___210065___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210600___Description {
            get {
                return ResourceManager.GetString("C77___210600___Description", resourceCulture);
            }
        }
        
        internal static string C77___210600___MainGroup {
            get {
                return ResourceManager.GetString("C77___210600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210600___Name {
            get {
                return ResourceManager.GetString("C77___210600___Name", resourceCulture);
            }
        }
        
        internal static string C77___210600___SubGroup {
            get {
                return ResourceManager.GetString("C77___210600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210601___Description {
            get {
                return ResourceManager.GetString("C77___210601___Description", resourceCulture);
            }
        }
        
        internal static string C77___210601___MainGroup {
            get {
                return ResourceManager.GetString("C77___210601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210601___Name {
            get {
                return ResourceManager.GetString("C77___210601___Name", resourceCulture);
            }
        }
        
        internal static string C77___210601___SubGroup {
            get {
                return ResourceManager.GetString("C77___210601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210609______1___Description {
            get {
                return ResourceManager.GetString("C77___210609______1___Description", resourceCulture);
            }
        }
        
        internal static string C77___210609______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___210609______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210609______1___Name {
            get {
                return ResourceManager.GetString("C77___210609______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___210609______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___210609______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210609___Description {
            get {
                return ResourceManager.GetString("C77___210609___Description", resourceCulture);
            }
        }
        
        internal static string C77___210609___MainGroup {
            get {
                return ResourceManager.GetString("C77___210609___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210609___Name {
            get {
                return ResourceManager.GetString("C77___210609___Name", resourceCulture);
            }
        }
        
        internal static string C77___210609___SubGroup {
            get {
                return ResourceManager.GetString("C77___210609___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___210610___Description {
            get {
                return ResourceManager.GetString("C77___210610___Description", resourceCulture);
            }
        }
        
        internal static string C77___210610___MainGroup {
            get {
                return ResourceManager.GetString("C77___210610___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___210610___Name {
            get {
                return ResourceManager.GetString("C77___210610___Name", resourceCulture);
            }
        }
        
        internal static string C77___210610___SubGroup {
            get {
                return ResourceManager.GetString("C77___210610___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211010___MainGroup {
            get {
                return ResourceManager.GetString("C77___211010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211010___Name {
            get {
                return ResourceManager.GetString("C77___211010___Name", resourceCulture);
            }
        }
        
        internal static string C77___211010___SubGroup {
            get {
                return ResourceManager.GetString("C77___211010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211011___MainGroup {
            get {
                return ResourceManager.GetString("C77___211011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211011___Name {
            get {
                return ResourceManager.GetString("C77___211011___Name", resourceCulture);
            }
        }
        
        internal static string C77___211011___SubGroup {
            get {
                return ResourceManager.GetString("C77___211011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211012___MainGroup {
            get {
                return ResourceManager.GetString("C77___211012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211012___Name {
            get {
                return ResourceManager.GetString("C77___211012___Name", resourceCulture);
            }
        }
        
        internal static string C77___211012___SubGroup {
            get {
                return ResourceManager.GetString("C77___211012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211013___MainGroup {
            get {
                return ResourceManager.GetString("C77___211013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211013___Name {
            get {
                return ResourceManager.GetString("C77___211013___Name", resourceCulture);
            }
        }
        
        internal static string C77___211013___SubGroup {
            get {
                return ResourceManager.GetString("C77___211013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211014___MainGroup {
            get {
                return ResourceManager.GetString("C77___211014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211014___Name {
            get {
                return ResourceManager.GetString("C77___211014___Name", resourceCulture);
            }
        }
        
        internal static string C77___211014___SubGroup {
            get {
                return ResourceManager.GetString("C77___211014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211015___MainGroup {
            get {
                return ResourceManager.GetString("C77___211015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211015___Name {
            get {
                return ResourceManager.GetString("C77___211015___Name", resourceCulture);
            }
        }
        
        internal static string C77___211015___SubGroup {
            get {
                return ResourceManager.GetString("C77___211015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211016___MainGroup {
            get {
                return ResourceManager.GetString("C77___211016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211016___Name {
            get {
                return ResourceManager.GetString("C77___211016___Name", resourceCulture);
            }
        }
        
        internal static string C77___211016___SubGroup {
            get {
                return ResourceManager.GetString("C77___211016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211017___MainGroup {
            get {
                return ResourceManager.GetString("C77___211017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211017___Name {
            get {
                return ResourceManager.GetString("C77___211017___Name", resourceCulture);
            }
        }
        
        internal static string C77___211017___SubGroup {
            get {
                return ResourceManager.GetString("C77___211017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211018___MainGroup {
            get {
                return ResourceManager.GetString("C77___211018___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211018___Name {
            get {
                return ResourceManager.GetString("C77___211018___Name", resourceCulture);
            }
        }
        
        internal static string C77___211018___SubGroup {
            get {
                return ResourceManager.GetString("C77___211018___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211019___MainGroup {
            get {
                return ResourceManager.GetString("C77___211019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211019___Name {
            get {
                return ResourceManager.GetString("C77___211019___Name", resourceCulture);
            }
        }
        
        internal static string C77___211019___SubGroup {
            get {
                return ResourceManager.GetString("C77___211019___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211020___MainGroup {
            get {
                return ResourceManager.GetString("C77___211020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211020___Name {
            get {
                return ResourceManager.GetString("C77___211020___Name", resourceCulture);
            }
        }
        
        internal static string C77___211020___SubGroup {
            get {
                return ResourceManager.GetString("C77___211020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211021___MainGroup {
            get {
                return ResourceManager.GetString("C77___211021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211021___Name {
            get {
                return ResourceManager.GetString("C77___211021___Name", resourceCulture);
            }
        }
        
        internal static string C77___211021___SubGroup {
            get {
                return ResourceManager.GetString("C77___211021___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211022___MainGroup {
            get {
                return ResourceManager.GetString("C77___211022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211022___Name {
            get {
                return ResourceManager.GetString("C77___211022___Name", resourceCulture);
            }
        }
        
        internal static string C77___211022___SubGroup {
            get {
                return ResourceManager.GetString("C77___211022___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211023___MainGroup {
            get {
                return ResourceManager.GetString("C77___211023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211023___Name {
            get {
                return ResourceManager.GetString("C77___211023___Name", resourceCulture);
            }
        }
        
        internal static string C77___211023___SubGroup {
            get {
                return ResourceManager.GetString("C77___211023___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___211024___MainGroup {
            get {
                return ResourceManager.GetString("C77___211024___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___211024___Name {
            get {
                return ResourceManager.GetString("C77___211024___Name", resourceCulture);
            }
        }
        
        internal static string C77___211024___SubGroup {
            get {
                return ResourceManager.GetString("C77___211024___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212000___MainGroup {
            get {
                return ResourceManager.GetString("C77___212000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212000___Name {
            get {
                return ResourceManager.GetString("C77___212000___Name", resourceCulture);
            }
        }
        
        internal static string C77___212000___SubGroup {
            get {
                return ResourceManager.GetString("C77___212000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___212001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____0___Name {
            get {
                return ResourceManager.GetString("C77___212001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___212001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___212001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___212001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____1___Name {
            get {
                return ResourceManager.GetString("C77___212001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___212001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___212001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___212001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001_____2___Name {
            get {
                return ResourceManager.GetString("C77___212001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___212001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___212001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001___MainGroup {
            get {
                return ResourceManager.GetString("C77___212001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212001___Name {
            get {
                return ResourceManager.GetString("C77___212001___Name", resourceCulture);
            }
        }
        
        internal static string C77___212001___SubGroup {
            get {
                return ResourceManager.GetString("C77___212001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___212002___MainGroup {
            get {
                return ResourceManager.GetString("C77___212002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___212002___Name {
            get {
                return ResourceManager.GetString("C77___212002___Name", resourceCulture);
            }
        }
        
        internal static string C77___212002___SubGroup {
            get {
                return ResourceManager.GetString("C77___212002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230000______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230000______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230000______1___Name {
            get {
                return ResourceManager.GetString("C77___230000______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230000______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230000______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230000___MainGroup {
            get {
                return ResourceManager.GetString("C77___230000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230000___Name {
            get {
                return ResourceManager.GetString("C77___230000___Name", resourceCulture);
            }
        }
        
        internal static string C77___230000___SubGroup {
            get {
                return ResourceManager.GetString("C77___230000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001______1___Name {
            get {
                return ResourceManager.GetString("C77___230001______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____0______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0______1___Name {
            get {
                return ResourceManager.GetString("C77___230001_____0______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____0______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0___Name {
            get {
                return ResourceManager.GetString("C77___230001_____0___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____0___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____1______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1______1___Name {
            get {
                return ResourceManager.GetString("C77___230001_____1______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____1______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1___Name {
            get {
                return ResourceManager.GetString("C77___230001_____1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____2______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2______1___Name {
            get {
                return ResourceManager.GetString("C77___230001_____2______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____2______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2___Name {
            get {
                return ResourceManager.GetString("C77___230001_____2___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001_____2___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001___MainGroup {
            get {
                return ResourceManager.GetString("C77___230001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230001___Name {
            get {
                return ResourceManager.GetString("C77___230001___Name", resourceCulture);
            }
        }
        
        internal static string C77___230001___SubGroup {
            get {
                return ResourceManager.GetString("C77___230001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230002______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230002______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230002______1___Name {
            get {
                return ResourceManager.GetString("C77___230002______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230002______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230002______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230002___MainGroup {
            get {
                return ResourceManager.GetString("C77___230002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230002___Name {
            get {
                return ResourceManager.GetString("C77___230002___Name", resourceCulture);
            }
        }
        
        internal static string C77___230002___SubGroup {
            get {
                return ResourceManager.GetString("C77___230002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230100___MainGroup {
            get {
                return ResourceManager.GetString("C77___230100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230100___Name {
            get {
                return ResourceManager.GetString("C77___230100___Name", resourceCulture);
            }
        }
        
        internal static string C77___230100___SubGroup {
            get {
                return ResourceManager.GetString("C77___230100___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230101___MainGroup {
            get {
                return ResourceManager.GetString("C77___230101___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230101___Name {
            get {
                return ResourceManager.GetString("C77___230101___Name", resourceCulture);
            }
        }
        
        internal static string C77___230101___SubGroup {
            get {
                return ResourceManager.GetString("C77___230101___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230102___MainGroup {
            get {
                return ResourceManager.GetString("C77___230102___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230102___Name {
            get {
                return ResourceManager.GetString("C77___230102___Name", resourceCulture);
            }
        }
        
        internal static string C77___230102___SubGroup {
            get {
                return ResourceManager.GetString("C77___230102___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230103___MainGroup {
            get {
                return ResourceManager.GetString("C77___230103___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230103___Name {
            get {
                return ResourceManager.GetString("C77___230103___Name", resourceCulture);
            }
        }
        
        internal static string C77___230103___SubGroup {
            get {
                return ResourceManager.GetString("C77___230103___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230104___MainGroup {
            get {
                return ResourceManager.GetString("C77___230104___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230104___Name {
            get {
                return ResourceManager.GetString("C77___230104___Name", resourceCulture);
            }
        }
        
        internal static string C77___230104___SubGroup {
            get {
                return ResourceManager.GetString("C77___230104___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230105___MainGroup {
            get {
                return ResourceManager.GetString("C77___230105___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230105___Name {
            get {
                return ResourceManager.GetString("C77___230105___Name", resourceCulture);
            }
        }
        
        internal static string C77___230105___SubGroup {
            get {
                return ResourceManager.GetString("C77___230105___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230106___MainGroup {
            get {
                return ResourceManager.GetString("C77___230106___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230106___Name {
            get {
                return ResourceManager.GetString("C77___230106___Name", resourceCulture);
            }
        }
        
        internal static string C77___230106___SubGroup {
            get {
                return ResourceManager.GetString("C77___230106___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230107___MainGroup {
            get {
                return ResourceManager.GetString("C77___230107___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230107___Name {
            get {
                return ResourceManager.GetString("C77___230107___Name", resourceCulture);
            }
        }
        
        internal static string C77___230107___SubGroup {
            get {
                return ResourceManager.GetString("C77___230107___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230200___MainGroup {
            get {
                return ResourceManager.GetString("C77___230200___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230200___Name {
            get {
                return ResourceManager.GetString("C77___230200___Name", resourceCulture);
            }
        }
        
        internal static string C77___230200___SubGroup {
            get {
                return ResourceManager.GetString("C77___230200___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230201___MainGroup {
            get {
                return ResourceManager.GetString("C77___230201___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230201___Name {
            get {
                return ResourceManager.GetString("C77___230201___Name", resourceCulture);
            }
        }
        
        internal static string C77___230201___SubGroup {
            get {
                return ResourceManager.GetString("C77___230201___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230202___MainGroup {
            get {
                return ResourceManager.GetString("C77___230202___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230202___Name {
            get {
                return ResourceManager.GetString("C77___230202___Name", resourceCulture);
            }
        }
        
        internal static string C77___230202___SubGroup {
            get {
                return ResourceManager.GetString("C77___230202___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230203___MainGroup {
            get {
                return ResourceManager.GetString("C77___230203___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230203___Name {
            get {
                return ResourceManager.GetString("C77___230203___Name", resourceCulture);
            }
        }
        
        internal static string C77___230203___SubGroup {
            get {
                return ResourceManager.GetString("C77___230203___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230204___MainGroup {
            get {
                return ResourceManager.GetString("C77___230204___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230204___Name {
            get {
                return ResourceManager.GetString("C77___230204___Name", resourceCulture);
            }
        }
        
        internal static string C77___230204___SubGroup {
            get {
                return ResourceManager.GetString("C77___230204___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230205___MainGroup {
            get {
                return ResourceManager.GetString("C77___230205___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230205___Name {
            get {
                return ResourceManager.GetString("C77___230205___Name", resourceCulture);
            }
        }
        
        internal static string C77___230205___SubGroup {
            get {
                return ResourceManager.GetString("C77___230205___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230206___MainGroup {
            get {
                return ResourceManager.GetString("C77___230206___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230206___Name {
            get {
                return ResourceManager.GetString("C77___230206___Name", resourceCulture);
            }
        }
        
        internal static string C77___230206___SubGroup {
            get {
                return ResourceManager.GetString("C77___230206___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230207___MainGroup {
            get {
                return ResourceManager.GetString("C77___230207___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230207___Name {
            get {
                return ResourceManager.GetString("C77___230207___Name", resourceCulture);
            }
        }
        
        internal static string C77___230207___SubGroup {
            get {
                return ResourceManager.GetString("C77___230207___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230300______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230300______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230300______1___Name {
            get {
                return ResourceManager.GetString("C77___230300______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230300______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230300______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230300___MainGroup {
            get {
                return ResourceManager.GetString("C77___230300___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230300___Name {
            get {
                return ResourceManager.GetString("C77___230300___Name", resourceCulture);
            }
        }
        
        internal static string C77___230300___SubGroup {
            get {
                return ResourceManager.GetString("C77___230300___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230301______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230301______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230301______1___Name {
            get {
                return ResourceManager.GetString("C77___230301______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230301______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230301______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230301___MainGroup {
            get {
                return ResourceManager.GetString("C77___230301___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230301___Name {
            get {
                return ResourceManager.GetString("C77___230301___Name", resourceCulture);
            }
        }
        
        internal static string C77___230301___SubGroup {
            get {
                return ResourceManager.GetString("C77___230301___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230302______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230302______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230302______1___Name {
            get {
                return ResourceManager.GetString("C77___230302______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230302______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230302______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230302___MainGroup {
            get {
                return ResourceManager.GetString("C77___230302___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230302___Name {
            get {
                return ResourceManager.GetString("C77___230302___Name", resourceCulture);
            }
        }
        
        internal static string C77___230302___SubGroup {
            get {
                return ResourceManager.GetString("C77___230302___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230303______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230303______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230303______1___Name {
            get {
                return ResourceManager.GetString("C77___230303______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230303______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230303______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230303___MainGroup {
            get {
                return ResourceManager.GetString("C77___230303___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230303___Name {
            get {
                return ResourceManager.GetString("C77___230303___Name", resourceCulture);
            }
        }
        
        internal static string C77___230303___SubGroup {
            get {
                return ResourceManager.GetString("C77___230303___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230304______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230304______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230304______1___Name {
            get {
                return ResourceManager.GetString("C77___230304______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230304______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230304______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230304___MainGroup {
            get {
                return ResourceManager.GetString("C77___230304___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230304___Name {
            get {
                return ResourceManager.GetString("C77___230304___Name", resourceCulture);
            }
        }
        
        internal static string C77___230304___SubGroup {
            get {
                return ResourceManager.GetString("C77___230304___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230305______1___MainGroup {
            get {
                return ResourceManager.GetString("C77___230305______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___230305______1___Name {
            get {
                return ResourceManager.GetString("C77___230305______1___Name", resourceCulture);
            }
        }
        
        internal static string C77___230305______1___SubGroup {
            get {
                return ResourceManager.GetString("C77___230305______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___230305___MainGroup {
            get {
                return ResourceManager.GetString("C77___230305___MainGroup", resourceCulture);
            }
        }
    }
}
