namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {

        internal static string C76___401000___MainGroup {
            get {
                return ResourceManager.GetString("C76___401000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C76___401000___Name {
            get {
                return ResourceManager.GetString("C76___401000___Name", resourceCulture);
            }
        }

        internal static string C76___401001_____0___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001_____0___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001_____0___Name {
            get {
                return ResourceManager.GetString("C76___401001_____0___Name", resourceCulture);
            }
        }

        internal static string C76___401001_____127___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001_____127___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001_____127___Name {
            get {
                return ResourceManager.GetString("C76___401001_____127___Name", resourceCulture);
            }
        }

        internal static string C76___401001_____255___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001_____255___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001_____255___Name {
            get {
                return ResourceManager.GetString("C76___401001_____255___Name", resourceCulture);
            }
        }

        internal static string C76___401001_____4___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001_____4___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001_____4___Name {
            get {
                return ResourceManager.GetString("C76___401001_____4___Name", resourceCulture);
            }
        }

        internal static string C76___401001_____5___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001_____5___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001_____5___Name {
            get {
                return ResourceManager.GetString("C76___401001_____5___Name", resourceCulture);
            }
        }

        internal static string C76___401001___MainGroup {
            get {
                return ResourceManager.GetString("C76___401001___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401001___Name {
            get {
                return ResourceManager.GetString("C76___401001___Name", resourceCulture);
            }
        }

        internal static string C76___401002____0___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____0___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____0___Name {
            get {
                return ResourceManager.GetString("C76___401002____0___Name", resourceCulture);
            }
        }

        internal static string C76___401002____1___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____1___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____1___Name {
            get {
                return ResourceManager.GetString("C76___401002____1___Name", resourceCulture);
            }
        }

        internal static string C76___401002____2___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____2___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____2___Name {
            get {
                return ResourceManager.GetString("C76___401002____2___Name", resourceCulture);
            }
        }

        internal static string C76___401002____3___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____3___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____3___Name {
            get {
                return ResourceManager.GetString("C76___401002____3___Name", resourceCulture);
            }
        }

        internal static string C76___401002____4___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____4___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____4___Name {
            get {
                return ResourceManager.GetString("C76___401002____4___Name", resourceCulture);
            }
        }

        internal static string C76___401002____5___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____5___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____5___Name {
            get {
                return ResourceManager.GetString("C76___401002____5___Name", resourceCulture);
            }
        }

        internal static string C76___401002____7___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002____7___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002____7___Name {
            get {
                return ResourceManager.GetString("C76___401002____7___Name", resourceCulture);
            }
        }

        internal static string C76___401002___MainGroup {
            get {
                return ResourceManager.GetString("C76___401002___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401002___Name {
            get {
                return ResourceManager.GetString("C76___401002___Name", resourceCulture);
            }
        }

        internal static string C76___401019___MainGroup {
            get {
                return ResourceManager.GetString("C76___401019___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401019___Name {
            get {
                return ResourceManager.GetString("C76___401019___Name", resourceCulture);
            }
        }

        internal static string C76___401020___MainGroup {
            get {
                return ResourceManager.GetString("C76___401020___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401020___Name {
            get {
                return ResourceManager.GetString("C76___401020___Name", resourceCulture);
            }
        }

        internal static string C76___401021___MainGroup {
            get {
                return ResourceManager.GetString("C76___401021___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401021___Name {
            get {
                return ResourceManager.GetString("C76___401021___Name", resourceCulture);
            }
        }

        internal static string C76___401022___MainGroup {
            get {
                return ResourceManager.GetString("C76___401022___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401022___Name {
            get {
                return ResourceManager.GetString("C76___401022___Name", resourceCulture);
            }
        }

        internal static string C76___401023___MainGroup {
            get {
                return ResourceManager.GetString("C76___401023___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401023___Name {
            get {
                return ResourceManager.GetString("C76___401023___Name", resourceCulture);
            }
        }

        internal static string C76___401030___MainGroup {
            get {
                return ResourceManager.GetString("C76___401030___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401030___Name {
            get {
                return ResourceManager.GetString("C76___401030___Name", resourceCulture);
            }
        }

        internal static string C76___401100___MainGroup {
            get {
                return ResourceManager.GetString("C76___401100___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401100___Name {
            get {
                return ResourceManager.GetString("C76___401100___Name", resourceCulture);
            }
        }

        internal static string C76___401400___MainGroup {
            get {
                return ResourceManager.GetString("C76___401400___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401400___Name {
            get {
                return ResourceManager.GetString("C76___401400___Name", resourceCulture);
            }
        }

        internal static string C76___401900___MainGroup {
            get {
                return ResourceManager.GetString("C76___401900___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401900___Name {
            get {
                return ResourceManager.GetString("C76___401900___Name", resourceCulture);
            }
        }

        internal static string C76___401901___MainGroup {
            get {
                return ResourceManager.GetString("C76___401901___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401901___Name {
            get {
                return ResourceManager.GetString("C76___401901___Name", resourceCulture);
            }
        }

        internal static string C76___401902___MainGroup {
            get {
                return ResourceManager.GetString("C76___401902___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401902___Name {
            get {
                return ResourceManager.GetString("C76___401902___Name", resourceCulture);
            }
        }

        internal static string C76___401903___MainGroup {
            get {
                return ResourceManager.GetString("C76___401903___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401903___Name {
            get {
                return ResourceManager.GetString("C76___401903___Name", resourceCulture);
            }
        }

        internal static string C76___401904___MainGroup {
            get {
                return ResourceManager.GetString("C76___401904___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401904___Name {
            get {
                return ResourceManager.GetString("C76___401904___Name", resourceCulture);
            }
        }

        internal static string C76___401909___MainGroup {
            get {
                return ResourceManager.GetString("C76___401909___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401909___Name {
            get {
                return ResourceManager.GetString("C76___401909___Name", resourceCulture);
            }
        }

        internal static string C76___401910___MainGroup {
            get {
                return ResourceManager.GetString("C76___401910___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401910___Name {
            get {
                return ResourceManager.GetString("C76___401910___Name", resourceCulture);
            }
        }

        internal static string C76___401911___MainGroup {
            get {
                return ResourceManager.GetString("C76___401911___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401911___Name {
            get {
                return ResourceManager.GetString("C76___401911___Name", resourceCulture);
            }
        }

        internal static string C76___401912___MainGroup {
            get {
                return ResourceManager.GetString("C76___401912___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401912___Name {
            get {
                return ResourceManager.GetString("C76___401912___Name", resourceCulture);
            }
        }

        internal static string C76___401913___MainGroup {
            get {
                return ResourceManager.GetString("C76___401913___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401913___Name {
            get {
                return ResourceManager.GetString("C76___401913___Name", resourceCulture);
            }
        }

        internal static string C76___401914___MainGroup {
            get {
                return ResourceManager.GetString("C76___401914___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401914___Name {
            get {
                return ResourceManager.GetString("C76___401914___Name", resourceCulture);
            }
        }

        internal static string C76___401919___MainGroup {
            get {
                return ResourceManager.GetString("C76___401919___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401919___Name {
            get {
                return ResourceManager.GetString("C76___401919___Name", resourceCulture);
            }
        }

        internal static string C76___401950___MainGroup {
            get {
                return ResourceManager.GetString("C76___401950___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401950___Name {
            get {
                return ResourceManager.GetString("C76___401950___Name", resourceCulture);
            }
        }

        internal static string C76___401951___MainGroup {
            get {
                return ResourceManager.GetString("C76___401951___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401951___Name {
            get {
                return ResourceManager.GetString("C76___401951___Name", resourceCulture);
            }
        }

        internal static string C76___401952___MainGroup {
            get {
                return ResourceManager.GetString("C76___401952___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401952___Name {
            get {
                return ResourceManager.GetString("C76___401952___Name", resourceCulture);
            }
        }

        internal static string C76___401953___MainGroup {
            get {
                return ResourceManager.GetString("C76___401953___MainGroup", resourceCulture);
            }
        }

        internal static string C76___401953___Name {
            get {
                return ResourceManager.GetString("C76___401953___Name", resourceCulture);
            }
        }

        internal static string C76___600000___MainGroup {
            get {
                return ResourceManager.GetString("C76___600000___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600000___Name {
            get {
                return ResourceManager.GetString("C76___600000___Name", resourceCulture);
            }
        }

        internal static string C76___600000___SubGroup {
            get {
                return ResourceManager.GetString("C76___600000___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600001___MainGroup {
            get {
                return ResourceManager.GetString("C76___600001___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600001___Name {
            get {
                return ResourceManager.GetString("C76___600001___Name", resourceCulture);
            }
        }

        internal static string C76___600001___SubGroup {
            get {
                return ResourceManager.GetString("C76___600001___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600002___MainGroup {
            get {
                return ResourceManager.GetString("C76___600002___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600002___Name {
            get {
                return ResourceManager.GetString("C76___600002___Name", resourceCulture);
            }
        }

        internal static string C76___600002___SubGroup {
            get {
                return ResourceManager.GetString("C76___600002___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600003___MainGroup {
            get {
                return ResourceManager.GetString("C76___600003___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600003___Name {
            get {
                return ResourceManager.GetString("C76___600003___Name", resourceCulture);
            }
        }

        internal static string C76___600003___SubGroup {
            get {
                return ResourceManager.GetString("C76___600003___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600010___MainGroup {
            get {
                return ResourceManager.GetString("C76___600010___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600010___Name {
            get {
                return ResourceManager.GetString("C76___600010___Name", resourceCulture);
            }
        }

        internal static string C76___600010___SubGroup {
            get {
                return ResourceManager.GetString("C76___600010___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600011___MainGroup {
            get {
                return ResourceManager.GetString("C76___600011___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600011___Name {
            get {
                return ResourceManager.GetString("C76___600011___Name", resourceCulture);
            }
        }

        internal static string C76___600011___SubGroup {
            get {
                return ResourceManager.GetString("C76___600011___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600012___MainGroup {
            get {
                return ResourceManager.GetString("C76___600012___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600012___Name {
            get {
                return ResourceManager.GetString("C76___600012___Name", resourceCulture);
            }
        }

        internal static string C76___600012___SubGroup {
            get {
                return ResourceManager.GetString("C76___600012___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600013___MainGroup {
            get {
                return ResourceManager.GetString("C76___600013___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600013___Name {
            get {
                return ResourceManager.GetString("C76___600013___Name", resourceCulture);
            }
        }

        internal static string C76___600013___SubGroup {
            get {
                return ResourceManager.GetString("C76___600013___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600014___MainGroup {
            get {
                return ResourceManager.GetString("C76___600014___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600014___Name {
            get {
                return ResourceManager.GetString("C76___600014___Name", resourceCulture);
            }
        }

        internal static string C76___600014___SubGroup {
            get {
                return ResourceManager.GetString("C76___600014___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600015___MainGroup {
            get {
                return ResourceManager.GetString("C76___600015___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600015___Name {
            get {
                return ResourceManager.GetString("C76___600015___Name", resourceCulture);
            }
        }

        internal static string C76___600015___SubGroup {
            get {
                return ResourceManager.GetString("C76___600015___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600016___MainGroup {
            get {
                return ResourceManager.GetString("C76___600016___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600016___Name {
            get {
                return ResourceManager.GetString("C76___600016___Name", resourceCulture);
            }
        }

        internal static string C76___600016___SubGroup {
            get {
                return ResourceManager.GetString("C76___600016___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600017___MainGroup {
            get {
                return ResourceManager.GetString("C76___600017___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600017___Name {
            get {
                return ResourceManager.GetString("C76___600017___Name", resourceCulture);
            }
        }

        internal static string C76___600017___SubGroup {
            get {
                return ResourceManager.GetString("C76___600017___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600030___MainGroup {
            get {
                return ResourceManager.GetString("C76___600030___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600030___Name {
            get {
                return ResourceManager.GetString("C76___600030___Name", resourceCulture);
            }
        }

        internal static string C76___600030___SubGroup {
            get {
                return ResourceManager.GetString("C76___600030___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600031___MainGroup {
            get {
                return ResourceManager.GetString("C76___600031___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600031___Name {
            get {
                return ResourceManager.GetString("C76___600031___Name", resourceCulture);
            }
        }

        internal static string C76___600031___SubGroup {
            get {
                return ResourceManager.GetString("C76___600031___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600032___MainGroup {
            get {
                return ResourceManager.GetString("C76___600032___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600032___Name {
            get {
                return ResourceManager.GetString("C76___600032___Name", resourceCulture);
            }
        }

        internal static string C76___600032___SubGroup {
            get {
                return ResourceManager.GetString("C76___600032___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600033___MainGroup {
            get {
                return ResourceManager.GetString("C76___600033___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600033___Name {
            get {
                return ResourceManager.GetString("C76___600033___Name", resourceCulture);
            }
        }

        internal static string C76___600033___SubGroup {
            get {
                return ResourceManager.GetString("C76___600033___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600034___MainGroup {
            get {
                return ResourceManager.GetString("C76___600034___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600034___Name {
            get {
                return ResourceManager.GetString("C76___600034___Name", resourceCulture);
            }
        }

        internal static string C76___600034___SubGroup {
            get {
                return ResourceManager.GetString("C76___600034___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600035___MainGroup {
            get {
                return ResourceManager.GetString("C76___600035___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600035___Name {
            get {
                return ResourceManager.GetString("C76___600035___Name", resourceCulture);
            }
        }

        internal static string C76___600035___SubGroup {
            get {
                return ResourceManager.GetString("C76___600035___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600036___MainGroup {
            get {
                return ResourceManager.GetString("C76___600036___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600036___Name {
            get {
                return ResourceManager.GetString("C76___600036___Name", resourceCulture);
            }
        }

        internal static string C76___600036___SubGroup {
            get {
                return ResourceManager.GetString("C76___600036___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600037___MainGroup {
            get {
                return ResourceManager.GetString("C76___600037___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600037___Name {
            get {
                return ResourceManager.GetString("C76___600037___Name", resourceCulture);
            }
        }

        internal static string C76___600037___SubGroup {
            get {
                return ResourceManager.GetString("C76___600037___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600050___MainGroup {
            get {
                return ResourceManager.GetString("C76___600050___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600050___Name {
            get {
                return ResourceManager.GetString("C76___600050___Name", resourceCulture);
            }
        }

        internal static string C76___600050___SubGroup {
            get {
                return ResourceManager.GetString("C76___600050___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600051___MainGroup {
            get {
                return ResourceManager.GetString("C76___600051___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600051___Name {
            get {
                return ResourceManager.GetString("C76___600051___Name", resourceCulture);
            }
        }

        internal static string C76___600051___SubGroup {
            get {
                return ResourceManager.GetString("C76___600051___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600052___MainGroup {
            get {
                return ResourceManager.GetString("C76___600052___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600052___Name {
            get {
                return ResourceManager.GetString("C76___600052___Name", resourceCulture);
            }
        }

        internal static string C76___600052___SubGroup {
            get {
                return ResourceManager.GetString("C76___600052___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600053___MainGroup {
            get {
                return ResourceManager.GetString("C76___600053___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600053___Name {
            get {
                return ResourceManager.GetString("C76___600053___Name", resourceCulture);
            }
        }

        internal static string C76___600053___SubGroup {
            get {
                return ResourceManager.GetString("C76___600053___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600054___MainGroup {
            get {
                return ResourceManager.GetString("C76___600054___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600054___Name {
            get {
                return ResourceManager.GetString("C76___600054___Name", resourceCulture);
            }
        }

        internal static string C76___600054___SubGroup {
            get {
                return ResourceManager.GetString("C76___600054___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600055___MainGroup {
            get {
                return ResourceManager.GetString("C76___600055___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600055___Name {
            get {
                return ResourceManager.GetString("C76___600055___Name", resourceCulture);
            }
        }

        internal static string C76___600055___SubGroup {
            get {
                return ResourceManager.GetString("C76___600055___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600056___MainGroup {
            get {
                return ResourceManager.GetString("C76___600056___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600056___Name {
            get {
                return ResourceManager.GetString("C76___600056___Name", resourceCulture);
            }
        }

        internal static string C76___600056___SubGroup {
            get {
                return ResourceManager.GetString("C76___600056___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600057___MainGroup {
            get {
                return ResourceManager.GetString("C76___600057___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600057___Name {
            get {
                return ResourceManager.GetString("C76___600057___Name", resourceCulture);
            }
        }

        internal static string C76___600057___SubGroup {
            get {
                return ResourceManager.GetString("C76___600057___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600070___MainGroup {
            get {
                return ResourceManager.GetString("C76___600070___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600070___Name {
            get {
                return ResourceManager.GetString("C76___600070___Name", resourceCulture);
            }
        }

        internal static string C76___600070___SubGroup {
            get {
                return ResourceManager.GetString("C76___600070___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600071___MainGroup {
            get {
                return ResourceManager.GetString("C76___600071___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600071___Name {
            get {
                return ResourceManager.GetString("C76___600071___Name", resourceCulture);
            }
        }

        internal static string C76___600071___SubGroup {
            get {
                return ResourceManager.GetString("C76___600071___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600072___MainGroup {
            get {
                return ResourceManager.GetString("C76___600072___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600072___Name {
            get {
                return ResourceManager.GetString("C76___600072___Name", resourceCulture);
            }
        }

        internal static string C76___600072___SubGroup {
            get {
                return ResourceManager.GetString("C76___600072___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600073___MainGroup {
            get {
                return ResourceManager.GetString("C76___600073___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600073___Name {
            get {
                return ResourceManager.GetString("C76___600073___Name", resourceCulture);
            }
        }

        internal static string C76___600073___SubGroup {
            get {
                return ResourceManager.GetString("C76___600073___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600074___MainGroup {
            get {
                return ResourceManager.GetString("C76___600074___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600074___Name {
            get {
                return ResourceManager.GetString("C76___600074___Name", resourceCulture);
            }
        }

        internal static string C76___600074___SubGroup {
            get {
                return ResourceManager.GetString("C76___600074___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600075___MainGroup {
            get {
                return ResourceManager.GetString("C76___600075___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600075___Name {
            get {
                return ResourceManager.GetString("C76___600075___Name", resourceCulture);
            }
        }

        internal static string C76___600075___SubGroup {
            get {
                return ResourceManager.GetString("C76___600075___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600076___MainGroup {
            get {
                return ResourceManager.GetString("C76___600076___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600076___Name {
            get {
                return ResourceManager.GetString("C76___600076___Name", resourceCulture);
            }
        }

        internal static string C76___600076___SubGroup {
            get {
                return ResourceManager.GetString("C76___600076___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600077___MainGroup {
            get {
                return ResourceManager.GetString("C76___600077___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600077___Name {
            get {
                return ResourceManager.GetString("C76___600077___Name", resourceCulture);
            }
        }

        internal static string C76___600077___SubGroup {
            get {
                return ResourceManager.GetString("C76___600077___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600090___MainGroup {
            get {
                return ResourceManager.GetString("C76___600090___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600090___Name {
            get {
                return ResourceManager.GetString("C76___600090___Name", resourceCulture);
            }
        }

        internal static string C76___600090___SubGroup {
            get {
                return ResourceManager.GetString("C76___600090___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600091___MainGroup {
            get {
                return ResourceManager.GetString("C76___600091___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600091___Name {
            get {
                return ResourceManager.GetString("C76___600091___Name", resourceCulture);
            }
        }

        internal static string C76___600091___SubGroup {
            get {
                return ResourceManager.GetString("C76___600091___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600092___MainGroup {
            get {
                return ResourceManager.GetString("C76___600092___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600092___Name {
            get {
                return ResourceManager.GetString("C76___600092___Name", resourceCulture);
            }
        }

        internal static string C76___600092___SubGroup {
            get {
                return ResourceManager.GetString("C76___600092___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600093___MainGroup {
            get {
                return ResourceManager.GetString("C76___600093___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600093___Name {
            get {
                return ResourceManager.GetString("C76___600093___Name", resourceCulture);
            }
        }

        internal static string C76___600093___SubGroup {
            get {
                return ResourceManager.GetString("C76___600093___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600094___MainGroup {
            get {
                return ResourceManager.GetString("C76___600094___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600094___Name {
            get {
                return ResourceManager.GetString("C76___600094___Name", resourceCulture);
            }
        }

        internal static string C76___600094___SubGroup {
            get {
                return ResourceManager.GetString("C76___600094___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600095___MainGroup {
            get {
                return ResourceManager.GetString("C76___600095___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600095___Name {
            get {
                return ResourceManager.GetString("C76___600095___Name", resourceCulture);
            }
        }

        internal static string C76___600095___SubGroup {
            get {
                return ResourceManager.GetString("C76___600095___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600096___MainGroup {
            get {
                return ResourceManager.GetString("C76___600096___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600096___Name {
            get {
                return ResourceManager.GetString("C76___600096___Name", resourceCulture);
            }
        }

        internal static string C76___600096___SubGroup {
            get {
                return ResourceManager.GetString("C76___600096___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600097___MainGroup {
            get {
                return ResourceManager.GetString("C76___600097___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600097___Name {
            get {
                return ResourceManager.GetString("C76___600097___Name", resourceCulture);
            }
        }

        internal static string C76___600097___SubGroup {
            get {
                return ResourceManager.GetString("C76___600097___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600110___MainGroup {
            get {
                return ResourceManager.GetString("C76___600110___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600110___Name {
            get {
                return ResourceManager.GetString("C76___600110___Name", resourceCulture);
            }
        }

        internal static string C76___600110___SubGroup {
            get {
                return ResourceManager.GetString("C76___600110___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600111___MainGroup {
            get {
                return ResourceManager.GetString("C76___600111___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600111___Name {
            get {
                return ResourceManager.GetString("C76___600111___Name", resourceCulture);
            }
        }

        internal static string C76___600111___SubGroup {
            get {
                return ResourceManager.GetString("C76___600111___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600112___MainGroup {
            get {
                return ResourceManager.GetString("C76___600112___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600112___Name {
            get {
                return ResourceManager.GetString("C76___600112___Name", resourceCulture);
            }
        }

        internal static string C76___600112___SubGroup {
            get {
                return ResourceManager.GetString("C76___600112___SubGroup", resourceCulture);
            }
        }

        internal static string C76___600113___MainGroup {
            get {
                return ResourceManager.GetString("C76___600113___MainGroup", resourceCulture);
            }
        }

        internal static string C76___600113___Name {
            get {
                return ResourceManager.GetString("C76___600113___Name", resourceCulture);
            }
        }

        internal static string C76___600113___SubGroup {
            get {
                return ResourceManager.GetString("C76___600113___SubGroup", resourceCulture);
            }
        }
    }
}
