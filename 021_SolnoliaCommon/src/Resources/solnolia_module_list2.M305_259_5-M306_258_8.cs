namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M305___259_____5___Name {
            get {
                return ResourceManager.GetString("M305___259_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____6___Name {
            get {
                return ResourceManager.GetString("M305___259_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____7___Name {
            get {
                return ResourceManager.GetString("M305___259_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____8___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____8___Name {
            get {
                return ResourceManager.GetString("M305___259_____8___Name", resourceCulture);
            }
        }
        
        internal static string M305___259_____9___MainGroup {
            get {
                return ResourceManager.GetString("M305___259_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259_____9___Name {
            get {
                return ResourceManager.GetString("M305___259_____9___Name", resourceCulture);
            }
        }
        
        internal static string M305___259___Description {
            get {
                return ResourceManager.GetString("M305___259___Description", resourceCulture);
            }
        }
        
        internal static string M305___259___MainGroup {
            get {
                return ResourceManager.GetString("M305___259___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___259___Name {
            get {
                return ResourceManager.GetString("M305___259___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____0___Name {
            get {
                return ResourceManager.GetString("M305___262____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____1___Name {
            get {
                return ResourceManager.GetString("M305___262____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____10___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____10___Name {
            get {
                return ResourceManager.GetString("M305___262____10___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____11___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____11___Name {
            get {
                return ResourceManager.GetString("M305___262____11___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____12___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____12___Name {
            get {
                return ResourceManager.GetString("M305___262____12___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____13___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____13___Name {
            get {
                return ResourceManager.GetString("M305___262____13___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____14___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____14___Name {
            get {
                return ResourceManager.GetString("M305___262____14___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____15___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____15___Name {
            get {
                return ResourceManager.GetString("M305___262____15___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____2___Name {
            get {
                return ResourceManager.GetString("M305___262____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____3___Name {
            get {
                return ResourceManager.GetString("M305___262____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____4___Name {
            get {
                return ResourceManager.GetString("M305___262____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____5___Name {
            get {
                return ResourceManager.GetString("M305___262____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____6___Name {
            get {
                return ResourceManager.GetString("M305___262____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____7___Name {
            get {
                return ResourceManager.GetString("M305___262____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____8___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____8___Name {
            get {
                return ResourceManager.GetString("M305___262____8___Name", resourceCulture);
            }
        }
        
        internal static string M305___262____9___MainGroup {
            get {
                return ResourceManager.GetString("M305___262____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262____9___Name {
            get {
                return ResourceManager.GetString("M305___262____9___Name", resourceCulture);
            }
        }
        
        internal static string M305___262___Description {
            get {
                return ResourceManager.GetString("M305___262___Description", resourceCulture);
            }
        }
        
        internal static string M305___262___MainGroup {
            get {
                return ResourceManager.GetString("M305___262___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___262___Name {
            get {
                return ResourceManager.GetString("M305___262___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____0___Name {
            get {
                return ResourceManager.GetString("M305___263_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____1___Name {
            get {
                return ResourceManager.GetString("M305___263_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____2___Name {
            get {
                return ResourceManager.GetString("M305___263_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____3___Name {
            get {
                return ResourceManager.GetString("M305___263_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____4___Name {
            get {
                return ResourceManager.GetString("M305___263_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____5___Name {
            get {
                return ResourceManager.GetString("M305___263_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____6___Name {
            get {
                return ResourceManager.GetString("M305___263_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___263_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___263_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263_____7___Name {
            get {
                return ResourceManager.GetString("M305___263_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___263___Description {
            get {
                return ResourceManager.GetString("M305___263___Description", resourceCulture);
            }
        }
        
        internal static string M305___263___MainGroup {
            get {
                return ResourceManager.GetString("M305___263___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___263___Name {
            get {
                return ResourceManager.GetString("M305___263___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____0___Name {
            get {
                return ResourceManager.GetString("M305___264_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____1___Name {
            get {
                return ResourceManager.GetString("M305___264_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____2___Name {
            get {
                return ResourceManager.GetString("M305___264_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____3___Name {
            get {
                return ResourceManager.GetString("M305___264_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____4___Name {
            get {
                return ResourceManager.GetString("M305___264_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____5___Name {
            get {
                return ResourceManager.GetString("M305___264_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____6___Name {
            get {
                return ResourceManager.GetString("M305___264_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___264_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___264_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264_____7___Name {
            get {
                return ResourceManager.GetString("M305___264_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___264___Description {
            get {
                return ResourceManager.GetString("M305___264___Description", resourceCulture);
            }
        }
        
        internal static string M305___264___MainGroup {
            get {
                return ResourceManager.GetString("M305___264___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___264___Name {
            get {
                return ResourceManager.GetString("M305___264___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____0___Name {
            get {
                return ResourceManager.GetString("M305___265_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____1___Name {
            get {
                return ResourceManager.GetString("M305___265_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____2___Name {
            get {
                return ResourceManager.GetString("M305___265_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____3___Name {
            get {
                return ResourceManager.GetString("M305___265_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____4___Name {
            get {
                return ResourceManager.GetString("M305___265_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____5___Name {
            get {
                return ResourceManager.GetString("M305___265_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____6___Name {
            get {
                return ResourceManager.GetString("M305___265_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___265_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___265_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265_____7___Name {
            get {
                return ResourceManager.GetString("M305___265_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___265___Description {
            get {
                return ResourceManager.GetString("M305___265___Description", resourceCulture);
            }
        }
        
        internal static string M305___265___MainGroup {
            get {
                return ResourceManager.GetString("M305___265___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___265___Name {
            get {
                return ResourceManager.GetString("M305___265___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____0___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____0___Name {
            get {
                return ResourceManager.GetString("M305___266_____0___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____1___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____1___Name {
            get {
                return ResourceManager.GetString("M305___266_____1___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____2___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____2___Name {
            get {
                return ResourceManager.GetString("M305___266_____2___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____3___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____3___Name {
            get {
                return ResourceManager.GetString("M305___266_____3___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____4___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____4___Name {
            get {
                return ResourceManager.GetString("M305___266_____4___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____5___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____5___Name {
            get {
                return ResourceManager.GetString("M305___266_____5___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____6___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____6___Name {
            get {
                return ResourceManager.GetString("M305___266_____6___Name", resourceCulture);
            }
        }
        
        internal static string M305___266_____7___MainGroup {
            get {
                return ResourceManager.GetString("M305___266_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266_____7___Name {
            get {
                return ResourceManager.GetString("M305___266_____7___Name", resourceCulture);
            }
        }
        
        internal static string M305___266___Description {
            get {
                return ResourceManager.GetString("M305___266___Description", resourceCulture);
            }
        }
        
        internal static string M305___266___MainGroup {
            get {
                return ResourceManager.GetString("M305___266___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___266___Name {
            get {
                return ResourceManager.GetString("M305___266___Name", resourceCulture);
            }
        }
        
        internal static string M305___9___Description {
            get {
                return ResourceManager.GetString("M305___9___Description", resourceCulture);
            }
        }
        
        internal static string M305___9___MainGroup {
            get {
                return ResourceManager.GetString("M305___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M305___9___Name {
            get {
                return ResourceManager.GetString("M305___9___Name", resourceCulture);
            }
        }
        
        internal static string M306___0____0___MainGroup {
            get {
                return ResourceManager.GetString("M306___0____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___0____0___Name {
            get {
                return ResourceManager.GetString("M306___0____0___Name", resourceCulture);
            }
        }
        
        internal static string M306___0____1___MainGroup {
            get {
                return ResourceManager.GetString("M306___0____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___0____1___Name {
            get {
                return ResourceManager.GetString("M306___0____1___Name", resourceCulture);
            }
        }
        
        internal static string M306___0____2___MainGroup {
            get {
                return ResourceManager.GetString("M306___0____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___0____2___Name {
            get {
                return ResourceManager.GetString("M306___0____2___Name", resourceCulture);
            }
        }
        
        internal static string M306___0___Description {
            get {
                return ResourceManager.GetString("M306___0___Description", resourceCulture);
            }
        }
        
        internal static string M306___0___MainGroup {
            get {
                return ResourceManager.GetString("M306___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___0___Name {
            get {
                return ResourceManager.GetString("M306___0___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____0___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____0___Name {
            get {
                return ResourceManager.GetString("M306___2____0___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____1___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____1___Name {
            get {
                return ResourceManager.GetString("M306___2____1___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____10___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____10___Name {
            get {
                return ResourceManager.GetString("M306___2____10___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____11___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____11___Name {
            get {
                return ResourceManager.GetString("M306___2____11___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____12___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____12___Name {
            get {
                return ResourceManager.GetString("M306___2____12___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____13___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____13___Name {
            get {
                return ResourceManager.GetString("M306___2____13___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____14___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____14___Name {
            get {
                return ResourceManager.GetString("M306___2____14___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____15___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____15___Name {
            get {
                return ResourceManager.GetString("M306___2____15___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____2___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____2___Name {
            get {
                return ResourceManager.GetString("M306___2____2___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____3___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____3___Name {
            get {
                return ResourceManager.GetString("M306___2____3___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____4___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____4___Name {
            get {
                return ResourceManager.GetString("M306___2____4___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____5___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____5___Name {
            get {
                return ResourceManager.GetString("M306___2____5___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____6___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____6___Name {
            get {
                return ResourceManager.GetString("M306___2____6___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____7___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____7___Name {
            get {
                return ResourceManager.GetString("M306___2____7___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____8___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____8___Name {
            get {
                return ResourceManager.GetString("M306___2____8___Name", resourceCulture);
            }
        }
        
        internal static string M306___2____9___MainGroup {
            get {
                return ResourceManager.GetString("M306___2____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2____9___Name {
            get {
                return ResourceManager.GetString("M306___2____9___Name", resourceCulture);
            }
        }
        
        internal static string M306___2___MainGroup {
            get {
                return ResourceManager.GetString("M306___2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___2___Name {
            get {
                return ResourceManager.GetString("M306___2___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____0___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____0___Name {
            get {
                return ResourceManager.GetString("M306___257____0___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____1___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____1___Name {
            get {
                return ResourceManager.GetString("M306___257____1___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____2___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____2___Name {
            get {
                return ResourceManager.GetString("M306___257____2___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____3___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____3___Name {
            get {
                return ResourceManager.GetString("M306___257____3___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____4___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____4___Name {
            get {
                return ResourceManager.GetString("M306___257____4___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____5___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____5___Name {
            get {
                return ResourceManager.GetString("M306___257____5___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____6___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____6___Name {
            get {
                return ResourceManager.GetString("M306___257____6___Name", resourceCulture);
            }
        }
        
        internal static string M306___257____7___MainGroup {
            get {
                return ResourceManager.GetString("M306___257____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257____7___Name {
            get {
                return ResourceManager.GetString("M306___257____7___Name", resourceCulture);
            }
        }
        
        internal static string M306___257___Description {
            get {
                return ResourceManager.GetString("M306___257___Description", resourceCulture);
            }
        }
        
        internal static string M306___257___MainGroup {
            get {
                return ResourceManager.GetString("M306___257___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___257___Name {
            get {
                return ResourceManager.GetString("M306___257___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____0___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____0___Name {
            get {
                return ResourceManager.GetString("M306___258_____0___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____1___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____1___Name {
            get {
                return ResourceManager.GetString("M306___258_____1___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____10___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____10___Name {
            get {
                return ResourceManager.GetString("M306___258_____10___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____11___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____11___Name {
            get {
                return ResourceManager.GetString("M306___258_____11___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____12___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____12___Name {
            get {
                return ResourceManager.GetString("M306___258_____12___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____13___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____13___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____13___Name {
            get {
                return ResourceManager.GetString("M306___258_____13___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____14___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____14___Name {
            get {
                return ResourceManager.GetString("M306___258_____14___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____15___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____15___Name {
            get {
                return ResourceManager.GetString("M306___258_____15___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____2___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____2___Name {
            get {
                return ResourceManager.GetString("M306___258_____2___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____3___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____3___Name {
            get {
                return ResourceManager.GetString("M306___258_____3___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____4___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____4___Name {
            get {
                return ResourceManager.GetString("M306___258_____4___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____5___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____5___Name {
            get {
                return ResourceManager.GetString("M306___258_____5___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____6___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____6___Name {
            get {
                return ResourceManager.GetString("M306___258_____6___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____7___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____7___Name {
            get {
                return ResourceManager.GetString("M306___258_____7___Name", resourceCulture);
            }
        }
        
        internal static string M306___258_____8___MainGroup {
            get {
                return ResourceManager.GetString("M306___258_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M306___258_____8___Name {
            get {
                return ResourceManager.GetString("M306___258_____8___Name", resourceCulture);
            }
        }
    }
}
