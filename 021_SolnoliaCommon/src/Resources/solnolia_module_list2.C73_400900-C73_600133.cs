namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list2 {

        internal static string C73___400900___Name {
            get {
                return ResourceManager.GetString("C73___400900___Name", resourceCulture);
            }
        }
        
        internal static string C73___400901___MainGroup {
            get {
                return ResourceManager.GetString("C73___400901___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400901___Name {
            get {
                return ResourceManager.GetString("C73___400901___Name", resourceCulture);
            }
        }
        
        internal static string C73___400902___MainGroup {
            get {
                return ResourceManager.GetString("C73___400902___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400902___Name {
            get {
                return ResourceManager.GetString("C73___400902___Name", resourceCulture);
            }
        }
        
        internal static string C73___400903___MainGroup {
            get {
                return ResourceManager.GetString("C73___400903___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400903___Name {
            get {
                return ResourceManager.GetString("C73___400903___Name", resourceCulture);
            }
        }
        
        internal static string C73___400904___MainGroup {
            get {
                return ResourceManager.GetString("C73___400904___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400904___Name {
            get {
                return ResourceManager.GetString("C73___400904___Name", resourceCulture);
            }
        }
        
        internal static string C73___400909___MainGroup {
            get {
                return ResourceManager.GetString("C73___400909___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400909___Name {
            get {
                return ResourceManager.GetString("C73___400909___Name", resourceCulture);
            }
        }
        
        internal static string C73___400910___MainGroup {
            get {
                return ResourceManager.GetString("C73___400910___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400910___Name {
            get {
                return ResourceManager.GetString("C73___400910___Name", resourceCulture);
            }
        }
        
        internal static string C73___400911___MainGroup {
            get {
                return ResourceManager.GetString("C73___400911___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400911___Name {
            get {
                return ResourceManager.GetString("C73___400911___Name", resourceCulture);
            }
        }
        
        internal static string C73___400912___MainGroup {
            get {
                return ResourceManager.GetString("C73___400912___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400912___Name {
            get {
                return ResourceManager.GetString("C73___400912___Name", resourceCulture);
            }
        }
        
        internal static string C73___400913___MainGroup {
            get {
                return ResourceManager.GetString("C73___400913___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400913___Name {
            get {
                return ResourceManager.GetString("C73___400913___Name", resourceCulture);
            }
        }
        
        internal static string C73___400914___MainGroup {
            get {
                return ResourceManager.GetString("C73___400914___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400914___Name {
            get {
                return ResourceManager.GetString("C73___400914___Name", resourceCulture);
            }
        }
        
        internal static string C73___400919___MainGroup {
            get {
                return ResourceManager.GetString("C73___400919___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400919___Name {
            get {
                return ResourceManager.GetString("C73___400919___Name", resourceCulture);
            }
        }
        
        internal static string C73___400950___MainGroup {
            get {
                return ResourceManager.GetString("C73___400950___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400950___Name {
            get {
                return ResourceManager.GetString("C73___400950___Name", resourceCulture);
            }
        }
        
        internal static string C73___400951___MainGroup {
            get {
                return ResourceManager.GetString("C73___400951___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400951___Name {
            get {
                return ResourceManager.GetString("C73___400951___Name", resourceCulture);
            }
        }
        
        internal static string C73___400952___MainGroup {
            get {
                return ResourceManager.GetString("C73___400952___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400952___Name {
            get {
                return ResourceManager.GetString("C73___400952___Name", resourceCulture);
            }
        }
        
        internal static string C73___400953___MainGroup {
            get {
                return ResourceManager.GetString("C73___400953___MainGroup", resourceCulture);
            }
        }

        internal static string C73___400953___Name {
            get {
                return ResourceManager.GetString("C73___400953___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002000___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002000___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002000___Name {
            get {
                return ResourceManager.GetString("C73___500002000___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002002___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002002___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002002___Name {
            get {
                return ResourceManager.GetString("C73___500002002___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002008___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002008___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002008___Name {
            get {
                return ResourceManager.GetString("C73___500002008___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002009___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002009___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002009___Name {
            get {
                return ResourceManager.GetString("C73___500002009___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002011___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002011___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002011___Name {
            get {
                return ResourceManager.GetString("C73___500002011___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002012___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002012___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002012___Name {
            get {
                return ResourceManager.GetString("C73___500002012___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002013___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002013___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002013___Name {
            get {
                return ResourceManager.GetString("C73___500002013___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002015___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002015___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002015___Name {
            get {
                return ResourceManager.GetString("C73___500002015___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002016___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002016___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002016___Name {
            get {
                return ResourceManager.GetString("C73___500002016___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002017___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002017___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002017___Name {
            get {
                return ResourceManager.GetString("C73___500002017___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002018___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002018___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002018___Name {
            get {
                return ResourceManager.GetString("C73___500002018___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002019___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002019___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002019___Name {
            get {
                return ResourceManager.GetString("C73___500002019___Name", resourceCulture);
            }
        }
        
        internal static string C73___500002020___MainGroup {
            get {
                return ResourceManager.GetString("C73___500002020___MainGroup", resourceCulture);
            }
        }

        internal static string C73___500002020___Name {
            get {
                return ResourceManager.GetString("C73___500002020___Name", resourceCulture);
            }
        }
        
        internal static string C73___600000___MainGroup {
            get {
                return ResourceManager.GetString("C73___600000___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600000___Name {
            get {
                return ResourceManager.GetString("C73___600000___Name", resourceCulture);
            }
        }
        
        internal static string C73___600000___SubGroup {
            get {
                return ResourceManager.GetString("C73___600000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600001___MainGroup {
            get {
                return ResourceManager.GetString("C73___600001___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600001___Name {
            get {
                return ResourceManager.GetString("C73___600001___Name", resourceCulture);
            }
        }
        
        internal static string C73___600001___SubGroup {
            get {
                return ResourceManager.GetString("C73___600001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600002___MainGroup {
            get {
                return ResourceManager.GetString("C73___600002___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600002___Name {
            get {
                return ResourceManager.GetString("C73___600002___Name", resourceCulture);
            }
        }
        
        internal static string C73___600002___SubGroup {
            get {
                return ResourceManager.GetString("C73___600002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600003___MainGroup {
            get {
                return ResourceManager.GetString("C73___600003___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600003___Name {
            get {
                return ResourceManager.GetString("C73___600003___Name", resourceCulture);
            }
        }
        
        internal static string C73___600003___SubGroup {
            get {
                return ResourceManager.GetString("C73___600003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600010___MainGroup {
            get {
                return ResourceManager.GetString("C73___600010___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600010___Name {
            get {
                return ResourceManager.GetString("C73___600010___Name", resourceCulture);
            }
        }
        
        internal static string C73___600010___SubGroup {
            get {
                return ResourceManager.GetString("C73___600010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600011___MainGroup {
            get {
                return ResourceManager.GetString("C73___600011___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600011___Name {
            get {
                return ResourceManager.GetString("C73___600011___Name", resourceCulture);
            }
        }
        
        internal static string C73___600011___SubGroup {
            get {
                return ResourceManager.GetString("C73___600011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600012___MainGroup {
            get {
                return ResourceManager.GetString("C73___600012___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600012___Name {
            get {
                return ResourceManager.GetString("C73___600012___Name", resourceCulture);
            }
        }
        
        internal static string C73___600012___SubGroup {
            get {
                return ResourceManager.GetString("C73___600012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600013___MainGroup {
            get {
                return ResourceManager.GetString("C73___600013___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600013___Name {
            get {
                return ResourceManager.GetString("C73___600013___Name", resourceCulture);
            }
        }
        
        internal static string C73___600013___SubGroup {
            get {
                return ResourceManager.GetString("C73___600013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600014___MainGroup {
            get {
                return ResourceManager.GetString("C73___600014___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600014___Name {
            get {
                return ResourceManager.GetString("C73___600014___Name", resourceCulture);
            }
        }
        
        internal static string C73___600014___SubGroup {
            get {
                return ResourceManager.GetString("C73___600014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600015___MainGroup {
            get {
                return ResourceManager.GetString("C73___600015___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600015___Name {
            get {
                return ResourceManager.GetString("C73___600015___Name", resourceCulture);
            }
        }
        
        internal static string C73___600015___SubGroup {
            get {
                return ResourceManager.GetString("C73___600015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600016___MainGroup {
            get {
                return ResourceManager.GetString("C73___600016___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600016___Name {
            get {
                return ResourceManager.GetString("C73___600016___Name", resourceCulture);
            }
        }
        
        internal static string C73___600016___SubGroup {
            get {
                return ResourceManager.GetString("C73___600016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600017___MainGroup {
            get {
                return ResourceManager.GetString("C73___600017___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600017___Name {
            get {
                return ResourceManager.GetString("C73___600017___Name", resourceCulture);
            }
        }
        
        internal static string C73___600017___SubGroup {
            get {
                return ResourceManager.GetString("C73___600017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600030___MainGroup {
            get {
                return ResourceManager.GetString("C73___600030___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600030___Name {
            get {
                return ResourceManager.GetString("C73___600030___Name", resourceCulture);
            }
        }
        
        internal static string C73___600030___SubGroup {
            get {
                return ResourceManager.GetString("C73___600030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600031___MainGroup {
            get {
                return ResourceManager.GetString("C73___600031___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600031___Name {
            get {
                return ResourceManager.GetString("C73___600031___Name", resourceCulture);
            }
        }
        
        internal static string C73___600031___SubGroup {
            get {
                return ResourceManager.GetString("C73___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600032___MainGroup {
            get {
                return ResourceManager.GetString("C73___600032___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600032___Name {
            get {
                return ResourceManager.GetString("C73___600032___Name", resourceCulture);
            }
        }
        
        internal static string C73___600032___SubGroup {
            get {
                return ResourceManager.GetString("C73___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600033___MainGroup {
            get {
                return ResourceManager.GetString("C73___600033___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600033___Name {
            get {
                return ResourceManager.GetString("C73___600033___Name", resourceCulture);
            }
        }
        
        internal static string C73___600033___SubGroup {
            get {
                return ResourceManager.GetString("C73___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600034___MainGroup {
            get {
                return ResourceManager.GetString("C73___600034___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600034___Name {
            get {
                return ResourceManager.GetString("C73___600034___Name", resourceCulture);
            }
        }
        
        internal static string C73___600034___SubGroup {
            get {
                return ResourceManager.GetString("C73___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600035___MainGroup {
            get {
                return ResourceManager.GetString("C73___600035___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600035___Name {
            get {
                return ResourceManager.GetString("C73___600035___Name", resourceCulture);
            }
        }
        
        internal static string C73___600035___SubGroup {
            get {
                return ResourceManager.GetString("C73___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600036___MainGroup {
            get {
                return ResourceManager.GetString("C73___600036___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600036___Name {
            get {
                return ResourceManager.GetString("C73___600036___Name", resourceCulture);
            }
        }
        
        internal static string C73___600036___SubGroup {
            get {
                return ResourceManager.GetString("C73___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600037___MainGroup {
            get {
                return ResourceManager.GetString("C73___600037___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600037___Name {
            get {
                return ResourceManager.GetString("C73___600037___Name", resourceCulture);
            }
        }
        
        internal static string C73___600037___SubGroup {
            get {
                return ResourceManager.GetString("C73___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600050___MainGroup {
            get {
                return ResourceManager.GetString("C73___600050___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600050___Name {
            get {
                return ResourceManager.GetString("C73___600050___Name", resourceCulture);
            }
        }
        
        internal static string C73___600050___SubGroup {
            get {
                return ResourceManager.GetString("C73___600050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600051___MainGroup {
            get {
                return ResourceManager.GetString("C73___600051___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600051___Name {
            get {
                return ResourceManager.GetString("C73___600051___Name", resourceCulture);
            }
        }
        
        internal static string C73___600051___SubGroup {
            get {
                return ResourceManager.GetString("C73___600051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600052___MainGroup {
            get {
                return ResourceManager.GetString("C73___600052___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600052___Name {
            get {
                return ResourceManager.GetString("C73___600052___Name", resourceCulture);
            }
        }
        
        internal static string C73___600052___SubGroup {
            get {
                return ResourceManager.GetString("C73___600052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600053___MainGroup {
            get {
                return ResourceManager.GetString("C73___600053___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600053___Name {
            get {
                return ResourceManager.GetString("C73___600053___Name", resourceCulture);
            }
        }
        
        internal static string C73___600053___SubGroup {
            get {
                return ResourceManager.GetString("C73___600053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600054___MainGroup {
            get {
                return ResourceManager.GetString("C73___600054___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600054___Name {
            get {
                return ResourceManager.GetString("C73___600054___Name", resourceCulture);
            }
        }
        
        internal static string C73___600054___SubGroup {
            get {
                return ResourceManager.GetString("C73___600054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600055___MainGroup {
            get {
                return ResourceManager.GetString("C73___600055___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600055___Name {
            get {
                return ResourceManager.GetString("C73___600055___Name", resourceCulture);
            }
        }
        
        internal static string C73___600055___SubGroup {
            get {
                return ResourceManager.GetString("C73___600055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600056___MainGroup {
            get {
                return ResourceManager.GetString("C73___600056___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600056___Name {
            get {
                return ResourceManager.GetString("C73___600056___Name", resourceCulture);
            }
        }
        
        internal static string C73___600056___SubGroup {
            get {
                return ResourceManager.GetString("C73___600056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600057___MainGroup {
            get {
                return ResourceManager.GetString("C73___600057___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600057___Name {
            get {
                return ResourceManager.GetString("C73___600057___Name", resourceCulture);
            }
        }
        
        internal static string C73___600057___SubGroup {
            get {
                return ResourceManager.GetString("C73___600057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600070___MainGroup {
            get {
                return ResourceManager.GetString("C73___600070___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600070___Name {
            get {
                return ResourceManager.GetString("C73___600070___Name", resourceCulture);
            }
        }
        
        internal static string C73___600070___SubGroup {
            get {
                return ResourceManager.GetString("C73___600070___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600071___MainGroup {
            get {
                return ResourceManager.GetString("C73___600071___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600071___Name {
            get {
                return ResourceManager.GetString("C73___600071___Name", resourceCulture);
            }
        }
        
        internal static string C73___600071___SubGroup {
            get {
                return ResourceManager.GetString("C73___600071___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600072___MainGroup {
            get {
                return ResourceManager.GetString("C73___600072___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600072___Name {
            get {
                return ResourceManager.GetString("C73___600072___Name", resourceCulture);
            }
        }
        
        internal static string C73___600072___SubGroup {
            get {
                return ResourceManager.GetString("C73___600072___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600073___MainGroup {
            get {
                return ResourceManager.GetString("C73___600073___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600073___Name {
            get {
                return ResourceManager.GetString("C73___600073___Name", resourceCulture);
            }
        }
        
        internal static string C73___600073___SubGroup {
            get {
                return ResourceManager.GetString("C73___600073___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600074___MainGroup {
            get {
                return ResourceManager.GetString("C73___600074___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600074___Name {
            get {
                return ResourceManager.GetString("C73___600074___Name", resourceCulture);
            }
        }
        
        internal static string C73___600074___SubGroup {
            get {
                return ResourceManager.GetString("C73___600074___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600075___MainGroup {
            get {
                return ResourceManager.GetString("C73___600075___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600075___Name {
            get {
                return ResourceManager.GetString("C73___600075___Name", resourceCulture);
            }
        }
        
        internal static string C73___600075___SubGroup {
            get {
                return ResourceManager.GetString("C73___600075___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600076___MainGroup {
            get {
                return ResourceManager.GetString("C73___600076___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600076___Name {
            get {
                return ResourceManager.GetString("C73___600076___Name", resourceCulture);
            }
        }
        
        internal static string C73___600076___SubGroup {
            get {
                return ResourceManager.GetString("C73___600076___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600077___MainGroup {
            get {
                return ResourceManager.GetString("C73___600077___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600077___Name {
            get {
                return ResourceManager.GetString("C73___600077___Name", resourceCulture);
            }
        }
        
        internal static string C73___600077___SubGroup {
            get {
                return ResourceManager.GetString("C73___600077___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600090___MainGroup {
            get {
                return ResourceManager.GetString("C73___600090___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600090___Name {
            get {
                return ResourceManager.GetString("C73___600090___Name", resourceCulture);
            }
        }
        
        internal static string C73___600090___SubGroup {
            get {
                return ResourceManager.GetString("C73___600090___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600091___MainGroup {
            get {
                return ResourceManager.GetString("C73___600091___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600091___Name {
            get {
                return ResourceManager.GetString("C73___600091___Name", resourceCulture);
            }
        }
        
        internal static string C73___600091___SubGroup {
            get {
                return ResourceManager.GetString("C73___600091___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600092___MainGroup {
            get {
                return ResourceManager.GetString("C73___600092___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600092___Name {
            get {
                return ResourceManager.GetString("C73___600092___Name", resourceCulture);
            }
        }
        
        internal static string C73___600092___SubGroup {
            get {
                return ResourceManager.GetString("C73___600092___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600093___MainGroup {
            get {
                return ResourceManager.GetString("C73___600093___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600093___Name {
            get {
                return ResourceManager.GetString("C73___600093___Name", resourceCulture);
            }
        }
        
        internal static string C73___600093___SubGroup {
            get {
                return ResourceManager.GetString("C73___600093___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600094___MainGroup {
            get {
                return ResourceManager.GetString("C73___600094___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600094___Name {
            get {
                return ResourceManager.GetString("C73___600094___Name", resourceCulture);
            }
        }
        
        internal static string C73___600094___SubGroup {
            get {
                return ResourceManager.GetString("C73___600094___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600095___MainGroup {
            get {
                return ResourceManager.GetString("C73___600095___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600095___Name {
            get {
                return ResourceManager.GetString("C73___600095___Name", resourceCulture);
            }
        }
        
        internal static string C73___600095___SubGroup {
            get {
                return ResourceManager.GetString("C73___600095___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600096___MainGroup {
            get {
                return ResourceManager.GetString("C73___600096___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600096___Name {
            get {
                return ResourceManager.GetString("C73___600096___Name", resourceCulture);
            }
        }
        
        internal static string C73___600096___SubGroup {
            get {
                return ResourceManager.GetString("C73___600096___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600097___MainGroup {
            get {
                return ResourceManager.GetString("C73___600097___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600097___Name {
            get {
                return ResourceManager.GetString("C73___600097___Name", resourceCulture);
            }
        }
        
        internal static string C73___600097___SubGroup {
            get {
                return ResourceManager.GetString("C73___600097___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600110___MainGroup {
            get {
                return ResourceManager.GetString("C73___600110___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600110___Name {
            get {
                return ResourceManager.GetString("C73___600110___Name", resourceCulture);
            }
        }
        
        internal static string C73___600110___SubGroup {
            get {
                return ResourceManager.GetString("C73___600110___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600111___MainGroup {
            get {
                return ResourceManager.GetString("C73___600111___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600111___Name {
            get {
                return ResourceManager.GetString("C73___600111___Name", resourceCulture);
            }
        }
        
        internal static string C73___600111___SubGroup {
            get {
                return ResourceManager.GetString("C73___600111___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600112___MainGroup {
            get {
                return ResourceManager.GetString("C73___600112___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600112___Name {
            get {
                return ResourceManager.GetString("C73___600112___Name", resourceCulture);
            }
        }
        
        internal static string C73___600112___SubGroup {
            get {
                return ResourceManager.GetString("C73___600112___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600113___MainGroup {
            get {
                return ResourceManager.GetString("C73___600113___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600113___Name {
            get {
                return ResourceManager.GetString("C73___600113___Name", resourceCulture);
            }
        }
        
        internal static string C73___600113___SubGroup {
            get {
                return ResourceManager.GetString("C73___600113___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600114___MainGroup {
            get {
                return ResourceManager.GetString("C73___600114___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600114___Name {
            get {
                return ResourceManager.GetString("C73___600114___Name", resourceCulture);
            }
        }
        
        internal static string C73___600114___SubGroup {
            get {
                return ResourceManager.GetString("C73___600114___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600115___MainGroup {
            get {
                return ResourceManager.GetString("C73___600115___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600115___Name {
            get {
                return ResourceManager.GetString("C73___600115___Name", resourceCulture);
            }
        }
        
        internal static string C73___600115___SubGroup {
            get {
                return ResourceManager.GetString("C73___600115___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600116___MainGroup {
            get {
                return ResourceManager.GetString("C73___600116___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600116___Name {
            get {
                return ResourceManager.GetString("C73___600116___Name", resourceCulture);
            }
        }
        
        internal static string C73___600116___SubGroup {
            get {
                return ResourceManager.GetString("C73___600116___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600117___MainGroup {
            get {
                return ResourceManager.GetString("C73___600117___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600117___Name {
            get {
                return ResourceManager.GetString("C73___600117___Name", resourceCulture);
            }
        }
        
        internal static string C73___600117___SubGroup {
            get {
                return ResourceManager.GetString("C73___600117___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600130___MainGroup {
            get {
                return ResourceManager.GetString("C73___600130___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600130___Name {
            get {
                return ResourceManager.GetString("C73___600130___Name", resourceCulture);
            }
        }
        
        internal static string C73___600130___SubGroup {
            get {
                return ResourceManager.GetString("C73___600130___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600131___MainGroup {
            get {
                return ResourceManager.GetString("C73___600131___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600131___Name {
            get {
                return ResourceManager.GetString("C73___600131___Name", resourceCulture);
            }
        }
        
        internal static string C73___600131___SubGroup {
            get {
                return ResourceManager.GetString("C73___600131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600132___MainGroup {
            get {
                return ResourceManager.GetString("C73___600132___MainGroup", resourceCulture);
            }
        }

        internal static string C73___600132___Name {
            get {
                return ResourceManager.GetString("C73___600132___Name", resourceCulture);
            }
        }
        
        internal static string C73___600132___SubGroup {
            get {
                return ResourceManager.GetString("C73___600132___SubGroup", resourceCulture);
            }
        }
        
        internal static string C73___600133___MainGroup {
            get {
                return ResourceManager.GetString("C73___600133___MainGroup", resourceCulture);
            }
        }
    }
}
