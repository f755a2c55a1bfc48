namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {

        internal static string C77___600031___SubGroup {
            get {
                return ResourceManager.GetString("C77___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600032___MainGroup {
            get {
                return ResourceManager.GetString("C77___600032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600032___Name {
            get {
                return ResourceManager.GetString("C77___600032___Name", resourceCulture);
            }
        }
        
        internal static string C77___600032___SubGroup {
            get {
                return ResourceManager.GetString("C77___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600033___MainGroup {
            get {
                return ResourceManager.GetString("C77___600033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600033___Name {
            get {
                return ResourceManager.GetString("C77___600033___Name", resourceCulture);
            }
        }
        
        internal static string C77___600033___SubGroup {
            get {
                return ResourceManager.GetString("C77___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600034___MainGroup {
            get {
                return ResourceManager.GetString("C77___600034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600034___Name {
            get {
                return ResourceManager.GetString("C77___600034___Name", resourceCulture);
            }
        }
        
        internal static string C77___600034___SubGroup {
            get {
                return ResourceManager.GetString("C77___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600035___MainGroup {
            get {
                return ResourceManager.GetString("C77___600035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600035___Name {
            get {
                return ResourceManager.GetString("C77___600035___Name", resourceCulture);
            }
        }
        
        internal static string C77___600035___SubGroup {
            get {
                return ResourceManager.GetString("C77___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600036___MainGroup {
            get {
                return ResourceManager.GetString("C77___600036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600036___Name {
            get {
                return ResourceManager.GetString("C77___600036___Name", resourceCulture);
            }
        }
        
        internal static string C77___600036___SubGroup {
            get {
                return ResourceManager.GetString("C77___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600037___MainGroup {
            get {
                return ResourceManager.GetString("C77___600037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600037___Name {
            get {
                return ResourceManager.GetString("C77___600037___Name", resourceCulture);
            }
        }
        
        internal static string C77___600037___SubGroup {
            get {
                return ResourceManager.GetString("C77___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600050___MainGroup {
            get {
                return ResourceManager.GetString("C77___600050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600050___Name {
            get {
                return ResourceManager.GetString("C77___600050___Name", resourceCulture);
            }
        }
        
        internal static string C77___600050___SubGroup {
            get {
                return ResourceManager.GetString("C77___600050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600051___MainGroup {
            get {
                return ResourceManager.GetString("C77___600051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600051___Name {
            get {
                return ResourceManager.GetString("C77___600051___Name", resourceCulture);
            }
        }
        
        internal static string C77___600051___SubGroup {
            get {
                return ResourceManager.GetString("C77___600051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600052___MainGroup {
            get {
                return ResourceManager.GetString("C77___600052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600052___Name {
            get {
                return ResourceManager.GetString("C77___600052___Name", resourceCulture);
            }
        }
        
        internal static string C77___600052___SubGroup {
            get {
                return ResourceManager.GetString("C77___600052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600053___MainGroup {
            get {
                return ResourceManager.GetString("C77___600053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600053___Name {
            get {
                return ResourceManager.GetString("C77___600053___Name", resourceCulture);
            }
        }
        
        internal static string C77___600053___SubGroup {
            get {
                return ResourceManager.GetString("C77___600053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600054___MainGroup {
            get {
                return ResourceManager.GetString("C77___600054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600054___Name {
            get {
                return ResourceManager.GetString("C77___600054___Name", resourceCulture);
            }
        }
        
        internal static string C77___600054___SubGroup {
            get {
                return ResourceManager.GetString("C77___600054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600055___MainGroup {
            get {
                return ResourceManager.GetString("C77___600055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600055___Name {
            get {
                return ResourceManager.GetString("C77___600055___Name", resourceCulture);
            }
        }
        
        internal static string C77___600055___SubGroup {
            get {
                return ResourceManager.GetString("C77___600055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600056___MainGroup {
            get {
                return ResourceManager.GetString("C77___600056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600056___Name {
            get {
                return ResourceManager.GetString("C77___600056___Name", resourceCulture);
            }
        }
        
        internal static string C77___600056___SubGroup {
            get {
                return ResourceManager.GetString("C77___600056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600057___MainGroup {
            get {
                return ResourceManager.GetString("C77___600057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600057___Name {
            get {
                return ResourceManager.GetString("C77___600057___Name", resourceCulture);
            }
        }
        
        internal static string C77___600057___SubGroup {
            get {
                return ResourceManager.GetString("C77___600057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600070___MainGroup {
            get {
                return ResourceManager.GetString("C77___600070___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600070___Name {
            get {
                return ResourceManager.GetString("C77___600070___Name", resourceCulture);
            }
        }
        
        internal static string C77___600070___SubGroup {
            get {
                return ResourceManager.GetString("C77___600070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600071___MainGroup {
            get {
                return ResourceManager.GetString("C77___600071___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600071___Name {
            get {
                return ResourceManager.GetString("C77___600071___Name", resourceCulture);
            }
        }
        
        internal static string C77___600071___SubGroup {
            get {
                return ResourceManager.GetString("C77___600071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600072___MainGroup {
            get {
                return ResourceManager.GetString("C77___600072___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600072___Name {
            get {
                return ResourceManager.GetString("C77___600072___Name", resourceCulture);
            }
        }
        
        internal static string C77___600072___SubGroup {
            get {
                return ResourceManager.GetString("C77___600072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600073___MainGroup {
            get {
                return ResourceManager.GetString("C77___600073___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600073___Name {
            get {
                return ResourceManager.GetString("C77___600073___Name", resourceCulture);
            }
        }
        
        internal static string C77___600073___SubGroup {
            get {
                return ResourceManager.GetString("C77___600073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600074___MainGroup {
            get {
                return ResourceManager.GetString("C77___600074___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600074___Name {
            get {
                return ResourceManager.GetString("C77___600074___Name", resourceCulture);
            }
        }
        
        internal static string C77___600074___SubGroup {
            get {
                return ResourceManager.GetString("C77___600074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600075___MainGroup {
            get {
                return ResourceManager.GetString("C77___600075___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600075___Name {
            get {
                return ResourceManager.GetString("C77___600075___Name", resourceCulture);
            }
        }
        
        internal static string C77___600075___SubGroup {
            get {
                return ResourceManager.GetString("C77___600075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600076___MainGroup {
            get {
                return ResourceManager.GetString("C77___600076___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600076___Name {
            get {
                return ResourceManager.GetString("C77___600076___Name", resourceCulture);
            }
        }
        
        internal static string C77___600076___SubGroup {
            get {
                return ResourceManager.GetString("C77___600076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600077___MainGroup {
            get {
                return ResourceManager.GetString("C77___600077___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600077___Name {
            get {
                return ResourceManager.GetString("C77___600077___Name", resourceCulture);
            }
        }
        
        internal static string C77___600077___SubGroup {
            get {
                return ResourceManager.GetString("C77___600077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600090___MainGroup {
            get {
                return ResourceManager.GetString("C77___600090___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600090___Name {
            get {
                return ResourceManager.GetString("C77___600090___Name", resourceCulture);
            }
        }
        
        internal static string C77___600090___SubGroup {
            get {
                return ResourceManager.GetString("C77___600090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600091___MainGroup {
            get {
                return ResourceManager.GetString("C77___600091___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600091___Name {
            get {
                return ResourceManager.GetString("C77___600091___Name", resourceCulture);
            }
        }
        
        internal static string C77___600091___SubGroup {
            get {
                return ResourceManager.GetString("C77___600091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600092___MainGroup {
            get {
                return ResourceManager.GetString("C77___600092___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600092___Name {
            get {
                return ResourceManager.GetString("C77___600092___Name", resourceCulture);
            }
        }
        
        internal static string C77___600092___SubGroup {
            get {
                return ResourceManager.GetString("C77___600092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600093___MainGroup {
            get {
                return ResourceManager.GetString("C77___600093___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600093___Name {
            get {
                return ResourceManager.GetString("C77___600093___Name", resourceCulture);
            }
        }
        
        internal static string C77___600093___SubGroup {
            get {
                return ResourceManager.GetString("C77___600093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600094___MainGroup {
            get {
                return ResourceManager.GetString("C77___600094___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600094___Name {
            get {
                return ResourceManager.GetString("C77___600094___Name", resourceCulture);
            }
        }
        
        internal static string C77___600094___SubGroup {
            get {
                return ResourceManager.GetString("C77___600094___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600095___MainGroup {
            get {
                return ResourceManager.GetString("C77___600095___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600095___Name {
            get {
                return ResourceManager.GetString("C77___600095___Name", resourceCulture);
            }
        }
        
        internal static string C77___600095___SubGroup {
            get {
                return ResourceManager.GetString("C77___600095___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600096___MainGroup {
            get {
                return ResourceManager.GetString("C77___600096___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600096___Name {
            get {
                return ResourceManager.GetString("C77___600096___Name", resourceCulture);
            }
        }
        
        internal static string C77___600096___SubGroup {
            get {
                return ResourceManager.GetString("C77___600096___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600097___MainGroup {
            get {
                return ResourceManager.GetString("C77___600097___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600097___Name {
            get {
                return ResourceManager.GetString("C77___600097___Name", resourceCulture);
            }
        }
        
        internal static string C77___600097___SubGroup {
            get {
                return ResourceManager.GetString("C77___600097___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600110___MainGroup {
            get {
                return ResourceManager.GetString("C77___600110___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600110___Name {
            get {
                return ResourceManager.GetString("C77___600110___Name", resourceCulture);
            }
        }
        
        internal static string C77___600110___SubGroup {
            get {
                return ResourceManager.GetString("C77___600110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600111___MainGroup {
            get {
                return ResourceManager.GetString("C77___600111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600111___Name {
            get {
                return ResourceManager.GetString("C77___600111___Name", resourceCulture);
            }
        }
        
        internal static string C77___600111___SubGroup {
            get {
                return ResourceManager.GetString("C77___600111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600112___MainGroup {
            get {
                return ResourceManager.GetString("C77___600112___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600112___Name {
            get {
                return ResourceManager.GetString("C77___600112___Name", resourceCulture);
            }
        }
        
        internal static string C77___600112___SubGroup {
            get {
                return ResourceManager.GetString("C77___600112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600113___MainGroup {
            get {
                return ResourceManager.GetString("C77___600113___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600113___Name {
            get {
                return ResourceManager.GetString("C77___600113___Name", resourceCulture);
            }
        }
        
        internal static string C77___600113___SubGroup {
            get {
                return ResourceManager.GetString("C77___600113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600114___MainGroup {
            get {
                return ResourceManager.GetString("C77___600114___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600114___Name {
            get {
                return ResourceManager.GetString("C77___600114___Name", resourceCulture);
            }
        }
        
        internal static string C77___600114___SubGroup {
            get {
                return ResourceManager.GetString("C77___600114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600115___MainGroup {
            get {
                return ResourceManager.GetString("C77___600115___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600115___Name {
            get {
                return ResourceManager.GetString("C77___600115___Name", resourceCulture);
            }
        }
        
        internal static string C77___600115___SubGroup {
            get {
                return ResourceManager.GetString("C77___600115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600116___MainGroup {
            get {
                return ResourceManager.GetString("C77___600116___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600116___Name {
            get {
                return ResourceManager.GetString("C77___600116___Name", resourceCulture);
            }
        }
        
        internal static string C77___600116___SubGroup {
            get {
                return ResourceManager.GetString("C77___600116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600117___MainGroup {
            get {
                return ResourceManager.GetString("C77___600117___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600117___Name {
            get {
                return ResourceManager.GetString("C77___600117___Name", resourceCulture);
            }
        }
        
        internal static string C77___600117___SubGroup {
            get {
                return ResourceManager.GetString("C77___600117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600130___MainGroup {
            get {
                return ResourceManager.GetString("C77___600130___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600130___Name {
            get {
                return ResourceManager.GetString("C77___600130___Name", resourceCulture);
            }
        }
        
        internal static string C77___600130___SubGroup {
            get {
                return ResourceManager.GetString("C77___600130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600131___MainGroup {
            get {
                return ResourceManager.GetString("C77___600131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600131___Name {
            get {
                return ResourceManager.GetString("C77___600131___Name", resourceCulture);
            }
        }
        
        internal static string C77___600131___SubGroup {
            get {
                return ResourceManager.GetString("C77___600131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600132___MainGroup {
            get {
                return ResourceManager.GetString("C77___600132___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600132___Name {
            get {
                return ResourceManager.GetString("C77___600132___Name", resourceCulture);
            }
        }
        
        internal static string C77___600132___SubGroup {
            get {
                return ResourceManager.GetString("C77___600132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600133___MainGroup {
            get {
                return ResourceManager.GetString("C77___600133___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600133___Name {
            get {
                return ResourceManager.GetString("C77___600133___Name", resourceCulture);
            }
        }
        
        internal static string C77___600133___SubGroup {
            get {
                return ResourceManager.GetString("C77___600133___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600134___MainGroup {
            get {
                return ResourceManager.GetString("C77___600134___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600134___Name {
            get {
                return ResourceManager.GetString("C77___600134___Name", resourceCulture);
            }
        }
        
        internal static string C77___600134___SubGroup {
            get {
                return ResourceManager.GetString("C77___600134___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600135___MainGroup {
            get {
                return ResourceManager.GetString("C77___600135___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600135___Name {
            get {
                return ResourceManager.GetString("C77___600135___Name", resourceCulture);
            }
        }
        
        internal static string C77___600135___SubGroup {
            get {
                return ResourceManager.GetString("C77___600135___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600136___MainGroup {
            get {
                return ResourceManager.GetString("C77___600136___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600136___Name {
            get {
                return ResourceManager.GetString("C77___600136___Name", resourceCulture);
            }
        }
        
        internal static string C77___600136___SubGroup {
            get {
                return ResourceManager.GetString("C77___600136___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600137___MainGroup {
            get {
                return ResourceManager.GetString("C77___600137___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600137___Name {
            get {
                return ResourceManager.GetString("C77___600137___Name", resourceCulture);
            }
        }
        
        internal static string C77___600137___SubGroup {
            get {
                return ResourceManager.GetString("C77___600137___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600150___MainGroup {
            get {
                return ResourceManager.GetString("C77___600150___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600150___Name {
            get {
                return ResourceManager.GetString("C77___600150___Name", resourceCulture);
            }
        }
        
        internal static string C77___600150___SubGroup {
            get {
                return ResourceManager.GetString("C77___600150___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600151___MainGroup {
            get {
                return ResourceManager.GetString("C77___600151___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600151___Name {
            get {
                return ResourceManager.GetString("C77___600151___Name", resourceCulture);
            }
        }
        
        internal static string C77___600151___SubGroup {
            get {
                return ResourceManager.GetString("C77___600151___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600152___MainGroup {
            get {
                return ResourceManager.GetString("C77___600152___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600152___Name {
            get {
                return ResourceManager.GetString("C77___600152___Name", resourceCulture);
            }
        }
        
        internal static string C77___600152___SubGroup {
            get {
                return ResourceManager.GetString("C77___600152___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600153___MainGroup {
            get {
                return ResourceManager.GetString("C77___600153___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600153___Name {
            get {
                return ResourceManager.GetString("C77___600153___Name", resourceCulture);
            }
        }
        
        internal static string C77___600153___SubGroup {
            get {
                return ResourceManager.GetString("C77___600153___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600154___MainGroup {
            get {
                return ResourceManager.GetString("C77___600154___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600154___Name {
            get {
                return ResourceManager.GetString("C77___600154___Name", resourceCulture);
            }
        }
        
        internal static string C77___600154___SubGroup {
            get {
                return ResourceManager.GetString("C77___600154___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600155___MainGroup {
            get {
                return ResourceManager.GetString("C77___600155___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600155___Name {
            get {
                return ResourceManager.GetString("C77___600155___Name", resourceCulture);
            }
        }
        
        internal static string C77___600155___SubGroup {
            get {
                return ResourceManager.GetString("C77___600155___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600156___MainGroup {
            get {
                return ResourceManager.GetString("C77___600156___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600156___Name {
            get {
                return ResourceManager.GetString("C77___600156___Name", resourceCulture);
            }
        }
        
        internal static string C77___600156___SubGroup {
            get {
                return ResourceManager.GetString("C77___600156___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600157___MainGroup {
            get {
                return ResourceManager.GetString("C77___600157___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600157___Name {
            get {
                return ResourceManager.GetString("C77___600157___Name", resourceCulture);
            }
        }
        
        internal static string C77___600157___SubGroup {
            get {
                return ResourceManager.GetString("C77___600157___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600170___MainGroup {
            get {
                return ResourceManager.GetString("C77___600170___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600170___Name {
            get {
                return ResourceManager.GetString("C77___600170___Name", resourceCulture);
            }
        }
        
        internal static string C77___600170___SubGroup {
            get {
                return ResourceManager.GetString("C77___600170___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600171___MainGroup {
            get {
                return ResourceManager.GetString("C77___600171___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600171___Name {
            get {
                return ResourceManager.GetString("C77___600171___Name", resourceCulture);
            }
        }
        
        internal static string C77___600171___SubGroup {
            get {
                return ResourceManager.GetString("C77___600171___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600172___MainGroup {
            get {
                return ResourceManager.GetString("C77___600172___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600172___Name {
            get {
                return ResourceManager.GetString("C77___600172___Name", resourceCulture);
            }
        }
        
        internal static string C77___600172___SubGroup {
            get {
                return ResourceManager.GetString("C77___600172___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600173___MainGroup {
            get {
                return ResourceManager.GetString("C77___600173___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600173___Name {
            get {
                return ResourceManager.GetString("C77___600173___Name", resourceCulture);
            }
        }
        
        internal static string C77___600173___SubGroup {
            get {
                return ResourceManager.GetString("C77___600173___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600174___MainGroup {
            get {
                return ResourceManager.GetString("C77___600174___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600174___Name {
            get {
                return ResourceManager.GetString("C77___600174___Name", resourceCulture);
            }
        }
        
        internal static string C77___600174___SubGroup {
            get {
                return ResourceManager.GetString("C77___600174___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600175___MainGroup {
            get {
                return ResourceManager.GetString("C77___600175___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600175___Name {
            get {
                return ResourceManager.GetString("C77___600175___Name", resourceCulture);
            }
        }
        
        internal static string C77___600175___SubGroup {
            get {
                return ResourceManager.GetString("C77___600175___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600176___MainGroup {
            get {
                return ResourceManager.GetString("C77___600176___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600176___Name {
            get {
                return ResourceManager.GetString("C77___600176___Name", resourceCulture);
            }
        }
        
        internal static string C77___600176___SubGroup {
            get {
                return ResourceManager.GetString("C77___600176___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600177___MainGroup {
            get {
                return ResourceManager.GetString("C77___600177___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600177___Name {
            get {
                return ResourceManager.GetString("C77___600177___Name", resourceCulture);
            }
        }
        
        internal static string C77___600177___SubGroup {
            get {
                return ResourceManager.GetString("C77___600177___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600190___MainGroup {
            get {
                return ResourceManager.GetString("C77___600190___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600190___Name {
            get {
                return ResourceManager.GetString("C77___600190___Name", resourceCulture);
            }
        }
        
        internal static string C77___600190___SubGroup {
            get {
                return ResourceManager.GetString("C77___600190___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600191___MainGroup {
            get {
                return ResourceManager.GetString("C77___600191___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600191___Name {
            get {
                return ResourceManager.GetString("C77___600191___Name", resourceCulture);
            }
        }
        
        internal static string C77___600191___SubGroup {
            get {
                return ResourceManager.GetString("C77___600191___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600192___MainGroup {
            get {
                return ResourceManager.GetString("C77___600192___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600192___Name {
            get {
                return ResourceManager.GetString("C77___600192___Name", resourceCulture);
            }
        }
        
        internal static string C77___600192___SubGroup {
            get {
                return ResourceManager.GetString("C77___600192___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600193___MainGroup {
            get {
                return ResourceManager.GetString("C77___600193___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600193___Name {
            get {
                return ResourceManager.GetString("C77___600193___Name", resourceCulture);
            }
        }
        
        internal static string C77___600193___SubGroup {
            get {
                return ResourceManager.GetString("C77___600193___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600194___MainGroup {
            get {
                return ResourceManager.GetString("C77___600194___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600194___Name {
            get {
                return ResourceManager.GetString("C77___600194___Name", resourceCulture);
            }
        }
        
        internal static string C77___600194___SubGroup {
            get {
                return ResourceManager.GetString("C77___600194___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600195___MainGroup {
            get {
                return ResourceManager.GetString("C77___600195___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600195___Name {
            get {
                return ResourceManager.GetString("C77___600195___Name", resourceCulture);
            }
        }
        
        internal static string C77___600195___SubGroup {
            get {
                return ResourceManager.GetString("C77___600195___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600196___MainGroup {
            get {
                return ResourceManager.GetString("C77___600196___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600196___Name {
            get {
                return ResourceManager.GetString("C77___600196___Name", resourceCulture);
            }
        }
        
        internal static string C77___600196___SubGroup {
            get {
                return ResourceManager.GetString("C77___600196___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600197___MainGroup {
            get {
                return ResourceManager.GetString("C77___600197___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600197___Name {
            get {
                return ResourceManager.GetString("C77___600197___Name", resourceCulture);
            }
        }
        
        internal static string C77___600197___SubGroup {
            get {
                return ResourceManager.GetString("C77___600197___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600210___MainGroup {
            get {
                return ResourceManager.GetString("C77___600210___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600210___Name {
            get {
                return ResourceManager.GetString("C77___600210___Name", resourceCulture);
            }
        }
        
        internal static string C77___600210___SubGroup {
            get {
                return ResourceManager.GetString("C77___600210___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600211___MainGroup {
            get {
                return ResourceManager.GetString("C77___600211___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600211___Name {
            get {
                return ResourceManager.GetString("C77___600211___Name", resourceCulture);
            }
        }
        
        internal static string C77___600211___SubGroup {
            get {
                return ResourceManager.GetString("C77___600211___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600212___MainGroup {
            get {
                return ResourceManager.GetString("C77___600212___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600212___Name {
            get {
                return ResourceManager.GetString("C77___600212___Name", resourceCulture);
            }
        }
        
        internal static string C77___600212___SubGroup {
            get {
                return ResourceManager.GetString("C77___600212___SubGroup", resourceCulture);
            }
        }
        
        internal static string C77___600213___MainGroup {
            get {
                return ResourceManager.GetString("C77___600213___MainGroup", resourceCulture);
            }
        }
        
        internal static string C77___600213___Name {
            get {
                return ResourceManager.GetString("C77___600213___Name", resourceCulture);
            }
        }
    }
}
