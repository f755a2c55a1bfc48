namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {
        
        internal static string C24___400002____7___Name {
            get {
                return ResourceManager.GetString("C24___400002____7___Name", resourceCulture);
            }
        }
        
        internal static string C24___400002___MainGroup {
            get {
                return ResourceManager.GetString("C24___400002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400002___Name {
            get {
                return ResourceManager.GetString("C24___400002___Name", resourceCulture);
            }
        }
        
        internal static string C24___400019___MainGroup {
            get {
                return ResourceManager.GetString("C24___400019___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400019___Name {
            get {
                return ResourceManager.GetString("C24___400019___Name", resourceCulture);
            }
        }
        
        internal static string C24___400020___MainGroup {
            get {
                return ResourceManager.GetString("C24___400020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400020___Name {
            get {
                return ResourceManager.GetString("C24___400020___Name", resourceCulture);
            }
        }
        
        internal static string C24___400021___MainGroup {
            get {
                return ResourceManager.GetString("C24___400021___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400021___Name {
            get {
                return ResourceManager.GetString("C24___400021___Name", resourceCulture);
            }
        }
        
        internal static string C24___400022___MainGroup {
            get {
                return ResourceManager.GetString("C24___400022___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400022___Name {
            get {
                return ResourceManager.GetString("C24___400022___Name", resourceCulture);
            }
        }
        
        internal static string C24___400023___MainGroup {
            get {
                return ResourceManager.GetString("C24___400023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400023___Name {
            get {
                return ResourceManager.GetString("C24___400023___Name", resourceCulture);
            }
        }
        
        internal static string C24___400030___MainGroup {
            get {
                return ResourceManager.GetString("C24___400030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400030___Name {
            get {
                return ResourceManager.GetString("C24___400030___Name", resourceCulture);
            }
        }
        
        internal static string C24___400100___MainGroup {
            get {
                return ResourceManager.GetString("C24___400100___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400100___Name {
            get {
                return ResourceManager.GetString("C24___400100___Name", resourceCulture);
            }
        }
        
        internal static string C24___400400___MainGroup {
            get {
                return ResourceManager.GetString("C24___400400___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400400___Name {
            get {
                return ResourceManager.GetString("C24___400400___Name", resourceCulture);
            }
        }
        
        internal static string C24___400900___MainGroup {
            get {
                return ResourceManager.GetString("C24___400900___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400900___Name {
            get {
                return ResourceManager.GetString("C24___400900___Name", resourceCulture);
            }
        }
        
        internal static string C24___400901___MainGroup {
            get {
                return ResourceManager.GetString("C24___400901___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400901___Name {
            get {
                return ResourceManager.GetString("C24___400901___Name", resourceCulture);
            }
        }
        
        internal static string C24___400902___MainGroup {
            get {
                return ResourceManager.GetString("C24___400902___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400902___Name {
            get {
                return ResourceManager.GetString("C24___400902___Name", resourceCulture);
            }
        }
        
        internal static string C24___400903___MainGroup {
            get {
                return ResourceManager.GetString("C24___400903___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400903___Name {
            get {
                return ResourceManager.GetString("C24___400903___Name", resourceCulture);
            }
        }
        
        internal static string C24___400904___MainGroup {
            get {
                return ResourceManager.GetString("C24___400904___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400904___Name {
            get {
                return ResourceManager.GetString("C24___400904___Name", resourceCulture);
            }
        }
        
        internal static string C24___400909___MainGroup {
            get {
                return ResourceManager.GetString("C24___400909___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400909___Name {
            get {
                return ResourceManager.GetString("C24___400909___Name", resourceCulture);
            }
        }
        
        internal static string C24___400910___MainGroup {
            get {
                return ResourceManager.GetString("C24___400910___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400910___Name {
            get {
                return ResourceManager.GetString("C24___400910___Name", resourceCulture);
            }
        }
        
        internal static string C24___400911___MainGroup {
            get {
                return ResourceManager.GetString("C24___400911___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400911___Name {
            get {
                return ResourceManager.GetString("C24___400911___Name", resourceCulture);
            }
        }
        
        internal static string C24___400912___MainGroup {
            get {
                return ResourceManager.GetString("C24___400912___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400912___Name {
            get {
                return ResourceManager.GetString("C24___400912___Name", resourceCulture);
            }
        }
        
        internal static string C24___400913___MainGroup {
            get {
                return ResourceManager.GetString("C24___400913___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400913___Name {
            get {
                return ResourceManager.GetString("C24___400913___Name", resourceCulture);
            }
        }
        
        internal static string C24___400914___MainGroup {
            get {
                return ResourceManager.GetString("C24___400914___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400914___Name {
            get {
                return ResourceManager.GetString("C24___400914___Name", resourceCulture);
            }
        }
        
        internal static string C24___400919___MainGroup {
            get {
                return ResourceManager.GetString("C24___400919___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400919___Name {
            get {
                return ResourceManager.GetString("C24___400919___Name", resourceCulture);
            }
        }
        
        internal static string C24___400950___MainGroup {
            get {
                return ResourceManager.GetString("C24___400950___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400950___Name {
            get {
                return ResourceManager.GetString("C24___400950___Name", resourceCulture);
            }
        }
        
        internal static string C24___400951___MainGroup {
            get {
                return ResourceManager.GetString("C24___400951___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400951___Name {
            get {
                return ResourceManager.GetString("C24___400951___Name", resourceCulture);
            }
        }
        
        internal static string C24___400952___MainGroup {
            get {
                return ResourceManager.GetString("C24___400952___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400952___Name {
            get {
                return ResourceManager.GetString("C24___400952___Name", resourceCulture);
            }
        }
        
        internal static string C24___400953___MainGroup {
            get {
                return ResourceManager.GetString("C24___400953___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___400953___Name {
            get {
                return ResourceManager.GetString("C24___400953___Name", resourceCulture);
            }
        }
        
        internal static string C24___600000___MainGroup {
            get {
                return ResourceManager.GetString("C24___600000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600000___Name {
            get {
                return ResourceManager.GetString("C24___600000___Name", resourceCulture);
            }
        }
        
        internal static string C24___600000___SubGroup {
            get {
                return ResourceManager.GetString("C24___600000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600001___MainGroup {
            get {
                return ResourceManager.GetString("C24___600001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600001___Name {
            get {
                return ResourceManager.GetString("C24___600001___Name", resourceCulture);
            }
        }
        
        internal static string C24___600001___SubGroup {
            get {
                return ResourceManager.GetString("C24___600001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600002___MainGroup {
            get {
                return ResourceManager.GetString("C24___600002___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600002___Name {
            get {
                return ResourceManager.GetString("C24___600002___Name", resourceCulture);
            }
        }
        
        internal static string C24___600002___SubGroup {
            get {
                return ResourceManager.GetString("C24___600002___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600003___MainGroup {
            get {
                return ResourceManager.GetString("C24___600003___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600003___Name {
            get {
                return ResourceManager.GetString("C24___600003___Name", resourceCulture);
            }
        }
        
        internal static string C24___600003___SubGroup {
            get {
                return ResourceManager.GetString("C24___600003___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600010___MainGroup {
            get {
                return ResourceManager.GetString("C24___600010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600010___Name {
            get {
                return ResourceManager.GetString("C24___600010___Name", resourceCulture);
            }
        }
        
        internal static string C24___600010___SubGroup {
            get {
                return ResourceManager.GetString("C24___600010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600011___MainGroup {
            get {
                return ResourceManager.GetString("C24___600011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600011___Name {
            get {
                return ResourceManager.GetString("C24___600011___Name", resourceCulture);
            }
        }
        
        internal static string C24___600011___SubGroup {
            get {
                return ResourceManager.GetString("C24___600011___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600012___MainGroup {
            get {
                return ResourceManager.GetString("C24___600012___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600012___Name {
            get {
                return ResourceManager.GetString("C24___600012___Name", resourceCulture);
            }
        }
        
        internal static string C24___600012___SubGroup {
            get {
                return ResourceManager.GetString("C24___600012___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600013___MainGroup {
            get {
                return ResourceManager.GetString("C24___600013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600013___Name {
            get {
                return ResourceManager.GetString("C24___600013___Name", resourceCulture);
            }
        }
        
        internal static string C24___600013___SubGroup {
            get {
                return ResourceManager.GetString("C24___600013___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600014___MainGroup {
            get {
                return ResourceManager.GetString("C24___600014___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600014___Name {
            get {
                return ResourceManager.GetString("C24___600014___Name", resourceCulture);
            }
        }
        
        internal static string C24___600014___SubGroup {
            get {
                return ResourceManager.GetString("C24___600014___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600015___MainGroup {
            get {
                return ResourceManager.GetString("C24___600015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600015___Name {
            get {
                return ResourceManager.GetString("C24___600015___Name", resourceCulture);
            }
        }
        
        internal static string C24___600015___SubGroup {
            get {
                return ResourceManager.GetString("C24___600015___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600016___MainGroup {
            get {
                return ResourceManager.GetString("C24___600016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600016___Name {
            get {
                return ResourceManager.GetString("C24___600016___Name", resourceCulture);
            }
        }
        
        internal static string C24___600016___SubGroup {
            get {
                return ResourceManager.GetString("C24___600016___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600017___MainGroup {
            get {
                return ResourceManager.GetString("C24___600017___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600017___Name {
            get {
                return ResourceManager.GetString("C24___600017___Name", resourceCulture);
            }
        }
        
        internal static string C24___600017___SubGroup {
            get {
                return ResourceManager.GetString("C24___600017___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600030___MainGroup {
            get {
                return ResourceManager.GetString("C24___600030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600030___Name {
            get {
                return ResourceManager.GetString("C24___600030___Name", resourceCulture);
            }
        }
        
        internal static string C24___600030___SubGroup {
            get {
                return ResourceManager.GetString("C24___600030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600031___MainGroup {
            get {
                return ResourceManager.GetString("C24___600031___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600031___Name {
            get {
                return ResourceManager.GetString("C24___600031___Name", resourceCulture);
            }
        }
        
        internal static string C24___600031___SubGroup {
            get {
                return ResourceManager.GetString("C24___600031___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600032___MainGroup {
            get {
                return ResourceManager.GetString("C24___600032___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600032___Name {
            get {
                return ResourceManager.GetString("C24___600032___Name", resourceCulture);
            }
        }
        
        internal static string C24___600032___SubGroup {
            get {
                return ResourceManager.GetString("C24___600032___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600033___MainGroup {
            get {
                return ResourceManager.GetString("C24___600033___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600033___Name {
            get {
                return ResourceManager.GetString("C24___600033___Name", resourceCulture);
            }
        }
        
        internal static string C24___600033___SubGroup {
            get {
                return ResourceManager.GetString("C24___600033___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600034___MainGroup {
            get {
                return ResourceManager.GetString("C24___600034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600034___Name {
            get {
                return ResourceManager.GetString("C24___600034___Name", resourceCulture);
            }
        }
        
        internal static string C24___600034___SubGroup {
            get {
                return ResourceManager.GetString("C24___600034___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600035___MainGroup {
            get {
                return ResourceManager.GetString("C24___600035___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600035___Name {
            get {
                return ResourceManager.GetString("C24___600035___Name", resourceCulture);
            }
        }
        
        internal static string C24___600035___SubGroup {
            get {
                return ResourceManager.GetString("C24___600035___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600036___MainGroup {
            get {
                return ResourceManager.GetString("C24___600036___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600036___Name {
            get {
                return ResourceManager.GetString("C24___600036___Name", resourceCulture);
            }
        }
        
        internal static string C24___600036___SubGroup {
            get {
                return ResourceManager.GetString("C24___600036___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600037___MainGroup {
            get {
                return ResourceManager.GetString("C24___600037___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600037___Name {
            get {
                return ResourceManager.GetString("C24___600037___Name", resourceCulture);
            }
        }
        
        internal static string C24___600037___SubGroup {
            get {
                return ResourceManager.GetString("C24___600037___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600050___MainGroup {
            get {
                return ResourceManager.GetString("C24___600050___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600050___Name {
            get {
                return ResourceManager.GetString("C24___600050___Name", resourceCulture);
            }
        }
        
        internal static string C24___600050___SubGroup {
            get {
                return ResourceManager.GetString("C24___600050___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600051___MainGroup {
            get {
                return ResourceManager.GetString("C24___600051___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600051___Name {
            get {
                return ResourceManager.GetString("C24___600051___Name", resourceCulture);
            }
        }
        
        internal static string C24___600051___SubGroup {
            get {
                return ResourceManager.GetString("C24___600051___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600052___MainGroup {
            get {
                return ResourceManager.GetString("C24___600052___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600052___Name {
            get {
                return ResourceManager.GetString("C24___600052___Name", resourceCulture);
            }
        }
        
        internal static string C24___600052___SubGroup {
            get {
                return ResourceManager.GetString("C24___600052___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600053___MainGroup {
            get {
                return ResourceManager.GetString("C24___600053___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600053___Name {
            get {
                return ResourceManager.GetString("C24___600053___Name", resourceCulture);
            }
        }
        
        internal static string C24___600053___SubGroup {
            get {
                return ResourceManager.GetString("C24___600053___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600054___MainGroup {
            get {
                return ResourceManager.GetString("C24___600054___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600054___Name {
            get {
                return ResourceManager.GetString("C24___600054___Name", resourceCulture);
            }
        }
        
        internal static string C24___600054___SubGroup {
            get {
                return ResourceManager.GetString("C24___600054___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600055___MainGroup {
            get {
                return ResourceManager.GetString("C24___600055___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600055___Name {
            get {
                return ResourceManager.GetString("C24___600055___Name", resourceCulture);
            }
        }
        
        internal static string C24___600055___SubGroup {
            get {
                return ResourceManager.GetString("C24___600055___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600056___MainGroup {
            get {
                return ResourceManager.GetString("C24___600056___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600056___Name {
            get {
                return ResourceManager.GetString("C24___600056___Name", resourceCulture);
            }
        }
        
        internal static string C24___600056___SubGroup {
            get {
                return ResourceManager.GetString("C24___600056___SubGroup", resourceCulture);
            }
        }
        
        internal static string C24___600057___MainGroup {
            get {
                return ResourceManager.GetString("C24___600057___MainGroup", resourceCulture);
            }
        }
        
        internal static string C24___600057___Name {
            get {
                return ResourceManager.GetString("C24___600057___Name", resourceCulture);
            }
        }
        
        internal static string C24___600057___SubGroup {
            get {
                return ResourceManager.GetString("C24___600057___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100000000____15___MainGroup {
            get {
                return ResourceManager.GetString("C25___100000000____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100000000____15___Name {
            get {
                return ResourceManager.GetString("C25___100000000____15___Name", resourceCulture);
            }
        }
        
        internal static string C25___100000000___MainGroup {
            get {
                return ResourceManager.GetString("C25___100000000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100000000___Name {
            get {
                return ResourceManager.GetString("C25___100000000___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002000___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002000___Name {
            get {
                return ResourceManager.GetString("C25___100002000___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002008____16___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002008____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002008____16___Name {
            get {
                return ResourceManager.GetString("C25___100002008____16___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002008____3___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002008____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002008____3___Name {
            get {
                return ResourceManager.GetString("C25___100002008____3___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002008___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002008___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002008___Name {
            get {
                return ResourceManager.GetString("C25___100002008___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002011___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002011___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002011___Name {
            get {
                return ResourceManager.GetString("C25___100002011___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002013___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002013___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002013___Name {
            get {
                return ResourceManager.GetString("C25___100002013___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002015___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002015___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002015___Name {
            get {
                return ResourceManager.GetString("C25___100002015___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002016___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002016___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002016___Name {
            get {
                return ResourceManager.GetString("C25___100002016___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002023______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002023_____-1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002023______1___Name {
            get {
                return ResourceManager.GetString("C25___100002023_____-1___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002023___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002023___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002023___Name {
            get {
                return ResourceManager.GetString("C25___100002023___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002034___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002034___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002034___Name {
            get {
                return ResourceManager.GetString("C25___100002034___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002111___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002111___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002111___Name {
            get {
                return ResourceManager.GetString("C25___100002111___Name", resourceCulture);
            }
        }
        
        internal static string C25___100002764___MainGroup {
            get {
                return ResourceManager.GetString("C25___100002764___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100002764___Name {
            get {
                return ResourceManager.GetString("C25___100002764___Name", resourceCulture);
            }
        }
        
        internal static string C25___100500___Description {
            get {
                return ResourceManager.GetString("C25___100500___Description", resourceCulture);
            }
        }
        
        internal static string C25___100500___MainGroup {
            get {
                return ResourceManager.GetString("C25___100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100500___Name {
            get {
                return ResourceManager.GetString("C25___100500___Name", resourceCulture);
            }
        }
        
        internal static string C25___100500___SubGroup {
            get {
                return ResourceManager.GetString("C25___100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100501___Description {
            get {
                return ResourceManager.GetString("C25___100501___Description", resourceCulture);
            }
        }
        
        internal static string C25___100501___MainGroup {
            get {
                return ResourceManager.GetString("C25___100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100501___Name {
            get {
                return ResourceManager.GetString("C25___100501___Name", resourceCulture);
            }
        }
        
        internal static string C25___100501___SubGroup {
            get {
                return ResourceManager.GetString("C25___100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100600___MainGroup {
            get {
                return ResourceManager.GetString("C25___100600___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100600___Name {
            get {
                return ResourceManager.GetString("C25___100600___Name", resourceCulture);
            }
        }
        
        internal static string C25___100600___SubGroup {
            get {
                return ResourceManager.GetString("C25___100600___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100601___MainGroup {
            get {
                return ResourceManager.GetString("C25___100601___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100601___Name {
            get {
                return ResourceManager.GetString("C25___100601___Name", resourceCulture);
            }
        }
        
        internal static string C25___100601___SubGroup {
            get {
                return ResourceManager.GetString("C25___100601___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100602___MainGroup {
            get {
                return ResourceManager.GetString("C25___100602___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100602___Name {
            get {
                return ResourceManager.GetString("C25___100602___Name", resourceCulture);
            }
        }
        
        internal static string C25___100602___SubGroup {
            get {
                return ResourceManager.GetString("C25___100602___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100613___MainGroup {
            get {
                return ResourceManager.GetString("C25___100613___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100613___Name {
            get {
                return ResourceManager.GetString("C25___100613___Name", resourceCulture);
            }
        }
        
        internal static string C25___100613___SubGroup {
            get {
                return ResourceManager.GetString("C25___100613___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100614___MainGroup {
            get {
                return ResourceManager.GetString("C25___100614___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100614___Name {
            get {
                return ResourceManager.GetString("C25___100614___Name", resourceCulture);
            }
        }
        
        internal static string C25___100614___SubGroup {
            get {
                return ResourceManager.GetString("C25___100614___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100700___MainGroup {
            get {
                return ResourceManager.GetString("C25___100700___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100700___Name {
            get {
                return ResourceManager.GetString("C25___100700___Name", resourceCulture);
            }
        }
        
        internal static string C25___100700___SubGroup {
            get {
                return ResourceManager.GetString("C25___100700___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100701___MainGroup {
            get {
                return ResourceManager.GetString("C25___100701___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100701___Name {
            get {
                return ResourceManager.GetString("C25___100701___Name", resourceCulture);
            }
        }
        
        internal static string C25___100701___SubGroup {
            get {
                return ResourceManager.GetString("C25___100701___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100708___MainGroup {
            get {
                return ResourceManager.GetString("C25___100708___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100708___Name {
            get {
                return ResourceManager.GetString("C25___100708___Name", resourceCulture);
            }
        }
        
        internal static string C25___100708___SubGroup {
            get {
                return ResourceManager.GetString("C25___100708___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100709___MainGroup {
            get {
                return ResourceManager.GetString("C25___100709___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100709___Name {
            get {
                return ResourceManager.GetString("C25___100709___Name", resourceCulture);
            }
        }
        
        internal static string C25___100709___SubGroup {
            get {
                return ResourceManager.GetString("C25___100709___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100710___MainGroup {
            get {
                return ResourceManager.GetString("C25___100710___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100710___Name {
            get {
                return ResourceManager.GetString("C25___100710___Name", resourceCulture);
            }
        }
        
        internal static string C25___100710___SubGroup {
            get {
                return ResourceManager.GetString("C25___100710___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100711___MainGroup {
            get {
                return ResourceManager.GetString("C25___100711___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100711___Name {
            get {
                return ResourceManager.GetString("C25___100711___Name", resourceCulture);
            }
        }
        
        internal static string C25___100711___SubGroup {
            get {
                return ResourceManager.GetString("C25___100711___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100712___MainGroup {
            get {
                return ResourceManager.GetString("C25___100712___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100712___Name {
            get {
                return ResourceManager.GetString("C25___100712___Name", resourceCulture);
            }
        }
        
        internal static string C25___100712___SubGroup {
            get {
                return ResourceManager.GetString("C25___100712___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100800___MainGroup {
            get {
                return ResourceManager.GetString("C25___100800___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100800___Name {
            get {
                return ResourceManager.GetString("C25___100800___Name", resourceCulture);
            }
        }
        
        internal static string C25___100800___SubGroup {
            get {
                return ResourceManager.GetString("C25___100800___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100801______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___100801______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100801______1___Name {
            get {
                return ResourceManager.GetString("C25___100801______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___100801______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___100801______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100801___Description {
            get {
                return ResourceManager.GetString("C25___100801___Description", resourceCulture);
            }
        }
        
        internal static string C25___100801___MainGroup {
            get {
                return ResourceManager.GetString("C25___100801___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100801___Name {
            get {
                return ResourceManager.GetString("C25___100801___Name", resourceCulture);
            }
        }
        
        internal static string C25___100801___SubGroup {
            get {
                return ResourceManager.GetString("C25___100801___SubGroup", resourceCulture);
            }
        }
        
        internal static string C25___100802______1___MainGroup {
            get {
                return ResourceManager.GetString("C25___100802______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C25___100802______1___Name {
            get {
                return ResourceManager.GetString("C25___100802______1___Name", resourceCulture);
            }
        }
        
        internal static string C25___100802______1___SubGroup {
            get {
                return ResourceManager.GetString("C25___100802______1___SubGroup", resourceCulture);
            }
        }
    }
}
