namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M320___512____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___512____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___512____1___Name {
            get {
                return ResourceManager.GetString("M320___512____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___512____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___512____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___512____2___Name {
            get {
                return ResourceManager.GetString("M320___512____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___512____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___512____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___512____3___Name {
            get {
                return ResourceManager.GetString("M320___512____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___512___MainGroup {
            get {
                return ResourceManager.GetString("M320___512___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___512___Name {
            get {
                return ResourceManager.GetString("M320___512___Name", resourceCulture);
            }
        }
        
        internal static string M320___769___Description {
            get {
                return ResourceManager.GetString("M320___769___Description", resourceCulture);
            }
        }
        
        internal static string M320___769___MainGroup {
            get {
                return ResourceManager.GetString("M320___769___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___769___Name {
            get {
                return ResourceManager.GetString("M320___769___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____1___Name {
            get {
                return ResourceManager.GetString("M320___800_____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____10___Name {
            get {
                return ResourceManager.GetString("M320___800_____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____2___Name {
            get {
                return ResourceManager.GetString("M320___800_____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____3___Name {
            get {
                return ResourceManager.GetString("M320___800_____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____4___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____4___Name {
            get {
                return ResourceManager.GetString("M320___800_____4___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____5___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____5___Name {
            get {
                return ResourceManager.GetString("M320___800_____5___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____6___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____6___Name {
            get {
                return ResourceManager.GetString("M320___800_____6___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____7___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____7___Name {
            get {
                return ResourceManager.GetString("M320___800_____7___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____8___Name {
            get {
                return ResourceManager.GetString("M320___800_____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___800_____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___800_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800_____9___Name {
            get {
                return ResourceManager.GetString("M320___800_____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___800___Description {
            get {
                return ResourceManager.GetString("M320___800___Description", resourceCulture);
            }
        }
        
        internal static string M320___800___MainGroup {
            get {
                return ResourceManager.GetString("M320___800___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___800___Name {
            get {
                return ResourceManager.GetString("M320___800___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____1___Name {
            get {
                return ResourceManager.GetString("M320___801_____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____10___Name {
            get {
                return ResourceManager.GetString("M320___801_____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____2___Name {
            get {
                return ResourceManager.GetString("M320___801_____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____3___Name {
            get {
                return ResourceManager.GetString("M320___801_____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____4___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____4___Name {
            get {
                return ResourceManager.GetString("M320___801_____4___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____5___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____5___Name {
            get {
                return ResourceManager.GetString("M320___801_____5___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____6___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____6___Name {
            get {
                return ResourceManager.GetString("M320___801_____6___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____7___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____7___Name {
            get {
                return ResourceManager.GetString("M320___801_____7___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____8___Name {
            get {
                return ResourceManager.GetString("M320___801_____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___801_____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___801_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801_____9___Name {
            get {
                return ResourceManager.GetString("M320___801_____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___801___Description {
            get {
                return ResourceManager.GetString("M320___801___Description", resourceCulture);
            }
        }
        
        internal static string M320___801___MainGroup {
            get {
                return ResourceManager.GetString("M320___801___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___801___Name {
            get {
                return ResourceManager.GetString("M320___801___Name", resourceCulture);
            }
        }
        
        internal static string M320___9___Description {
            get {
                return ResourceManager.GetString("M320___9___Description", resourceCulture);
            }
        }
        
        internal static string M320___9___MainGroup {
            get {
                return ResourceManager.GetString("M320___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___9___Name {
            get {
                return ResourceManager.GetString("M320___9___Name", resourceCulture);
            }
        }
        
        internal static string M320___900____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___900____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___900____1___Name {
            get {
                return ResourceManager.GetString("M320___900____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___900____1___SubGroup {
            get {
                return ResourceManager.GetString("M320___900____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___900____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___900____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___900____2___Name {
            get {
                return ResourceManager.GetString("M320___900____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___900____2___SubGroup {
            get {
                return ResourceManager.GetString("M320___900____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___900____4___MainGroup {
            get {
                return ResourceManager.GetString("M320___900____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___900____4___Name {
            get {
                return ResourceManager.GetString("M320___900____4___Name", resourceCulture);
            }
        }
        
        internal static string M320___900____4___SubGroup {
            get {
                return ResourceManager.GetString("M320___900____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___900___MainGroup {
            get {
                return ResourceManager.GetString("M320___900___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___900___Name {
            get {
                return ResourceManager.GetString("M320___900___Name", resourceCulture);
            }
        }
        
        internal static string M320___900___SubGroup {
            get {
                return ResourceManager.GetString("M320___900___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___901_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____2___Name {
            get {
                return ResourceManager.GetString("M320___901_____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___901_____2___SubGroup {
            get {
                return ResourceManager.GetString("M320___901_____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___901_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____3___Name {
            get {
                return ResourceManager.GetString("M320___901_____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___901_____3___SubGroup {
            get {
                return ResourceManager.GetString("M320___901_____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____4___MainGroup {
            get {
                return ResourceManager.GetString("M320___901_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___901_____4___Name {
            get {
                return ResourceManager.GetString("M320___901_____4___Name", resourceCulture);
            }
        }
        
        internal static string M320___901_____4___SubGroup {
            get {
                return ResourceManager.GetString("M320___901_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___901___MainGroup {
            get {
                return ResourceManager.GetString("M320___901___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___901___Name {
            get {
                return ResourceManager.GetString("M320___901___Name", resourceCulture);
            }
        }
        
        internal static string M320___901___SubGroup {
            get {
                return ResourceManager.GetString("M320___901___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____0___Name {
            get {
                return ResourceManager.GetString("M320___902_____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____0___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____5___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____5___Name {
            get {
                return ResourceManager.GetString("M320___902_____5___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____5___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____5___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____6___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____6___Name {
            get {
                return ResourceManager.GetString("M320___902_____6___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____6___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____7___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____7___Name {
            get {
                return ResourceManager.GetString("M320___902_____7___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____7___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____8___Name {
            get {
                return ResourceManager.GetString("M320___902_____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____8___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___902_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902_____9___Name {
            get {
                return ResourceManager.GetString("M320___902_____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___902_____9___SubGroup {
            get {
                return ResourceManager.GetString("M320___902_____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___902___MainGroup {
            get {
                return ResourceManager.GetString("M320___902___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___902___Name {
            get {
                return ResourceManager.GetString("M320___902___Name", resourceCulture);
            }
        }
        
        internal static string M320___902___SubGroup {
            get {
                return ResourceManager.GetString("M320___902___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___903___MainGroup {
            get {
                return ResourceManager.GetString("M320___903___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___903___Name {
            get {
                return ResourceManager.GetString("M320___903___Name", resourceCulture);
            }
        }
        
        internal static string M320___903___SubGroup {
            get {
                return ResourceManager.GetString("M320___903___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___904___MainGroup {
            get {
                return ResourceManager.GetString("M320___904___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___904___Name {
            get {
                return ResourceManager.GetString("M320___904___Name", resourceCulture);
            }
        }
        
        internal static string M320___904___SubGroup {
            get {
                return ResourceManager.GetString("M320___904___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___905___MainGroup {
            get {
                return ResourceManager.GetString("M320___905___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___905___Name {
            get {
                return ResourceManager.GetString("M320___905___Name", resourceCulture);
            }
        }
        
        internal static string M320___905___SubGroup {
            get {
                return ResourceManager.GetString("M320___905___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___910___MainGroup {
            get {
                return ResourceManager.GetString("M320___910___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___910___Name {
            get {
                return ResourceManager.GetString("M320___910___Name", resourceCulture);
            }
        }
        
        internal static string M320___910___SubGroup {
            get {
                return ResourceManager.GetString("M320___910___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___911___MainGroup {
            get {
                return ResourceManager.GetString("M320___911___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___911___Name {
            get {
                return ResourceManager.GetString("M320___911___Name", resourceCulture);
            }
        }
        
        internal static string M320___911___SubGroup {
            get {
                return ResourceManager.GetString("M320___911___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___912___MainGroup {
            get {
                return ResourceManager.GetString("M320___912___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___912___Name {
            get {
                return ResourceManager.GetString("M320___912___Name", resourceCulture);
            }
        }
        
        internal static string M320___912___SubGroup {
            get {
                return ResourceManager.GetString("M320___912___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___913___MainGroup {
            get {
                return ResourceManager.GetString("M320___913___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___913___Name {
            get {
                return ResourceManager.GetString("M320___913___Name", resourceCulture);
            }
        }
        
        internal static string M320___913___SubGroup {
            get {
                return ResourceManager.GetString("M320___913___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___914___MainGroup {
            get {
                return ResourceManager.GetString("M320___914___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___914___Name {
            get {
                return ResourceManager.GetString("M320___914___Name", resourceCulture);
            }
        }
        
        internal static string M320___914___SubGroup {
            get {
                return ResourceManager.GetString("M320___914___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___915___MainGroup {
            get {
                return ResourceManager.GetString("M320___915___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___915___Name {
            get {
                return ResourceManager.GetString("M320___915___Name", resourceCulture);
            }
        }
        
        internal static string M320___915___SubGroup {
            get {
                return ResourceManager.GetString("M320___915___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___916___MainGroup {
            get {
                return ResourceManager.GetString("M320___916___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___916___Name {
            get {
                return ResourceManager.GetString("M320___916___Name", resourceCulture);
            }
        }
        
        internal static string M320___916___SubGroup {
            get {
                return ResourceManager.GetString("M320___916___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___917___MainGroup {
            get {
                return ResourceManager.GetString("M320___917___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___917___Name {
            get {
                return ResourceManager.GetString("M320___917___Name", resourceCulture);
            }
        }
        
        internal static string M320___917___SubGroup {
            get {
                return ResourceManager.GetString("M320___917___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___918___MainGroup {
            get {
                return ResourceManager.GetString("M320___918___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___918___Name {
            get {
                return ResourceManager.GetString("M320___918___Name", resourceCulture);
            }
        }
        
        internal static string M320___918___SubGroup {
            get {
                return ResourceManager.GetString("M320___918___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___919___MainGroup {
            get {
                return ResourceManager.GetString("M320___919___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___919___Name {
            get {
                return ResourceManager.GetString("M320___919___Name", resourceCulture);
            }
        }
        
        internal static string M320___919___SubGroup {
            get {
                return ResourceManager.GetString("M320___919___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___920___MainGroup {
            get {
                return ResourceManager.GetString("M320___920___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___920___Name {
            get {
                return ResourceManager.GetString("M320___920___Name", resourceCulture);
            }
        }
        
        internal static string M320___920___SubGroup {
            get {
                return ResourceManager.GetString("M320___920___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___921___MainGroup {
            get {
                return ResourceManager.GetString("M320___921___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___921___Name {
            get {
                return ResourceManager.GetString("M320___921___Name", resourceCulture);
            }
        }
        
        internal static string M320___921___SubGroup {
            get {
                return ResourceManager.GetString("M320___921___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___922___MainGroup {
            get {
                return ResourceManager.GetString("M320___922___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___922___Name {
            get {
                return ResourceManager.GetString("M320___922___Name", resourceCulture);
            }
        }
        
        internal static string M320___922___SubGroup {
            get {
                return ResourceManager.GetString("M320___922___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___923___MainGroup {
            get {
                return ResourceManager.GetString("M320___923___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___923___Name {
            get {
                return ResourceManager.GetString("M320___923___Name", resourceCulture);
            }
        }
        
        internal static string M320___923___SubGroup {
            get {
                return ResourceManager.GetString("M320___923___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___924___MainGroup {
            get {
                return ResourceManager.GetString("M320___924___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___924___Name {
            get {
                return ResourceManager.GetString("M320___924___Name", resourceCulture);
            }
        }
        
        internal static string M320___924___SubGroup {
            get {
                return ResourceManager.GetString("M320___924___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___925___MainGroup {
            get {
                return ResourceManager.GetString("M320___925___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___925___Name {
            get {
                return ResourceManager.GetString("M320___925___Name", resourceCulture);
            }
        }
        
        internal static string M320___925___SubGroup {
            get {
                return ResourceManager.GetString("M320___925___SubGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____0___Name {
            get {
                return ResourceManager.GetString("M320___950____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___950____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____1___Name {
            get {
                return ResourceManager.GetString("M320___950____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___950____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____2___Name {
            get {
                return ResourceManager.GetString("M320___950____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___950____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____3___Name {
            get {
                return ResourceManager.GetString("M320___950____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___950____6___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____6___Name {
            get {
                return ResourceManager.GetString("M320___950____6___Name", resourceCulture);
            }
        }
        
        internal static string M320___950____7___MainGroup {
            get {
                return ResourceManager.GetString("M320___950____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950____7___Name {
            get {
                return ResourceManager.GetString("M320___950____7___Name", resourceCulture);
            }
        }
        
        internal static string M320___950___MainGroup {
            get {
                return ResourceManager.GetString("M320___950___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___950___Name {
            get {
                return ResourceManager.GetString("M320___950___Name", resourceCulture);
            }
        }
        
        internal static string M320___951_____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___951_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___951_____0___Name {
            get {
                return ResourceManager.GetString("M320___951_____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___951_____30___MainGroup {
            get {
                return ResourceManager.GetString("M320___951_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___951_____30___Name {
            get {
                return ResourceManager.GetString("M320___951_____30___Name", resourceCulture);
            }
        }
        
        internal static string M320___951_____31___MainGroup {
            get {
                return ResourceManager.GetString("M320___951_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___951_____31___Name {
            get {
                return ResourceManager.GetString("M320___951_____31___Name", resourceCulture);
            }
        }
        
        internal static string M320___951___MainGroup {
            get {
                return ResourceManager.GetString("M320___951___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___951___Name {
            get {
                return ResourceManager.GetString("M320___951___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____1___Name {
            get {
                return ResourceManager.GetString("M320___952_____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____10___Name {
            get {
                return ResourceManager.GetString("M320___952_____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____2___Name {
            get {
                return ResourceManager.GetString("M320___952_____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____3___Name {
            get {
                return ResourceManager.GetString("M320___952_____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____4___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____4___Name {
            get {
                return ResourceManager.GetString("M320___952_____4___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____5___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____5___Name {
            get {
                return ResourceManager.GetString("M320___952_____5___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____6___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____6___Name {
            get {
                return ResourceManager.GetString("M320___952_____6___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____7___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____7___Name {
            get {
                return ResourceManager.GetString("M320___952_____7___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____8___Name {
            get {
                return ResourceManager.GetString("M320___952_____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___952_____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___952_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952_____9___Name {
            get {
                return ResourceManager.GetString("M320___952_____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___952___MainGroup {
            get {
                return ResourceManager.GetString("M320___952___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___952___Name {
            get {
                return ResourceManager.GetString("M320___952___Name", resourceCulture);
            }
        }
        
        internal static string M320___960___MainGroup {
            get {
                return ResourceManager.GetString("M320___960___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___960___Name {
            get {
                return ResourceManager.GetString("M320___960___Name", resourceCulture);
            }
        }
        
        internal static string M320___9600___MainGroup {
            get {
                return ResourceManager.GetString("M320___9600___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___9600___Name {
            get {
                return ResourceManager.GetString("M320___9600___Name", resourceCulture);
            }
        }
        
        internal static string M320___961___MainGroup {
            get {
                return ResourceManager.GetString("M320___961___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___961___Name {
            get {
                return ResourceManager.GetString("M320___961___Name", resourceCulture);
            }
        }
        
        internal static string M320___962___MainGroup {
            get {
                return ResourceManager.GetString("M320___962___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___962___Name {
            get {
                return ResourceManager.GetString("M320___962___Name", resourceCulture);
            }
        }
        
        internal static string M320___963___MainGroup {
            get {
                return ResourceManager.GetString("M320___963___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___963___Name {
            get {
                return ResourceManager.GetString("M320___963___Name", resourceCulture);
            }
        }
        
        internal static string M320___964___MainGroup {
            get {
                return ResourceManager.GetString("M320___964___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___964___Name {
            get {
                return ResourceManager.GetString("M320___964___Name", resourceCulture);
            }
        }
        
        internal static string M320___965___MainGroup {
            get {
                return ResourceManager.GetString("M320___965___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___965___Name {
            get {
                return ResourceManager.GetString("M320___965___Name", resourceCulture);
            }
        }
        
        internal static string M320___966___MainGroup {
            get {
                return ResourceManager.GetString("M320___966___MainGroup", resourceCulture);
            }
        }
    }
}
