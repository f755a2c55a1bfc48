namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list {

        internal static string C53___300000122___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000122___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000122___Name {
            get {
                return ResourceManager.GetString("C53___300000122___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000122___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000122___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000131______1___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000131______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000131______1___Name {
            get {
                return ResourceManager.GetString("C53___300000131______1___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000131______1___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000131______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000131___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000131___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000131___Name {
            get {
                return ResourceManager.GetString("C53___300000131___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000131___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000131___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000140______1___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000140______1___MainGroup", resourceCulture);
            }
        }

        internal static string C53___300000140______1___Name {
            get {
                return ResourceManager.GetString("C53___300000140______1___Name", resourceCulture);
            }
        }

        internal static string C53___300000140______1___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000140______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000140___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000140___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000140___Name {
            get {
                return ResourceManager.GetString("C53___300000140___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000140___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000140___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000149______1___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000149______1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000149______1___Name {
            get {
                return ResourceManager.GetString("C53___300000149______1___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000149______1___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000149______1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000149___MainGroup {
            get {
                return ResourceManager.GetString("C53___300000149___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300000149___Name {
            get {
                return ResourceManager.GetString("C53___300000149___Name", resourceCulture);
            }
        }
        
        internal static string C53___300000149___SubGroup {
            get {
                return ResourceManager.GetString("C53___300000149___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100000___Description {
            get {
                return ResourceManager.GetString("C53___300100000___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100000___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100000___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100000___Name {
            get {
                return ResourceManager.GetString("C53___300100000___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100000___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100000___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100009___Description {
            get {
                return ResourceManager.GetString("C53___300100009___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100009___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100009___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100009___Name {
            get {
                return ResourceManager.GetString("C53___300100009___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100009___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100009___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____0___Description {
            get {
                return ResourceManager.GetString("C53___300100010____0___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____0___Name {
            get {
                return ResourceManager.GetString("C53___300100010____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____1___Description {
            get {
                return ResourceManager.GetString("C53___300100010____1___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____1___Name {
            get {
                return ResourceManager.GetString("C53___300100010____1___Name", resourceCulture);
            }
        }

        internal static string C53___300100010____1___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____1___SubGroup", resourceCulture);
            }
        }

        internal static string C53___300100010____10___Description {
            get {
                return ResourceManager.GetString("C53___300100010____10___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____10___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____10___Name {
            get {
                return ResourceManager.GetString("C53___300100010____10___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____10___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____11___Description {
            get {
                return ResourceManager.GetString("C53___300100010____11___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____11___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____11___Name {
            get {
                return ResourceManager.GetString("C53___300100010____11___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____11___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____2___Description {
            get {
                return ResourceManager.GetString("C53___300100010____2___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____2___Name {
            get {
                return ResourceManager.GetString("C53___300100010____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____2___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____3___Description {
            get {
                return ResourceManager.GetString("C53___300100010____3___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____3___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____3___Name {
            get {
                return ResourceManager.GetString("C53___300100010____3___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____3___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____6___Description {
            get {
                return ResourceManager.GetString("C53___300100010____6___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____6___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____6___Name {
            get {
                return ResourceManager.GetString("C53___300100010____6___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____6___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____6___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____7___Description {
            get {
                return ResourceManager.GetString("C53___300100010____7___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____7___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____7___Name {
            get {
                return ResourceManager.GetString("C53___300100010____7___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____7___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____7___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____8___Description {
            get {
                return ResourceManager.GetString("C53___300100010____8___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____8___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____8___Name {
            get {
                return ResourceManager.GetString("C53___300100010____8___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____8___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____8___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____9___Description {
            get {
                return ResourceManager.GetString("C53___300100010____9___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100010____9___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010____9___Name {
            get {
                return ResourceManager.GetString("C53___300100010____9___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010____9___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010____9___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100010___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100010___Name {
            get {
                return ResourceManager.GetString("C53___300100010___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100010___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100010___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100020_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____0___Name {
            get {
                return ResourceManager.GetString("C53___300100020_____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100020_____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____4___Description {
            get {
                return ResourceManager.GetString("C53___300100020_____4___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____4___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100020_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____4___Name {
            get {
                return ResourceManager.GetString("C53___300100020_____4___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100020_____4___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100020_____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100020___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100020___Name {
            get {
                return ResourceManager.GetString("C53___300100020___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100020___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100020___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100500____0___Description {
            get {
                return ResourceManager.GetString("C53___300100500____0___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100500____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100500____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100500____0___Name {
            get {
                return ResourceManager.GetString("C53___300100500____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100500____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100500____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100500___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100500___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100500___Name {
            get {
                return ResourceManager.GetString("C53___300100500___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100500___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100500___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100501___Description {
            get {
                return ResourceManager.GetString("C53___300100501___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100501___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100501___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100501___Name {
            get {
                return ResourceManager.GetString("C53___300100501___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100501___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100501___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100502___Description {
            get {
                return ResourceManager.GetString("C53___300100502___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100502___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100502___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100502___Name {
            get {
                return ResourceManager.GetString("C53___300100502___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100502___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100502___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100503___Description {
            get {
                return ResourceManager.GetString("C53___300100503___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100503___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100503___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100503___Name {
            get {
                return ResourceManager.GetString("C53___300100503___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100503___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100503___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____0___Description {
            get {
                return ResourceManager.GetString("C53___300100504____0___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____0___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____0___Name {
            get {
                return ResourceManager.GetString("C53___300100504____0___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____0___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____0___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____1___Description {
            get {
                return ResourceManager.GetString("C53___300100504____1___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____1___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____1___Name {
            get {
                return ResourceManager.GetString("C53___300100504____1___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____1___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____1___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____10___Description {
            get {
                return ResourceManager.GetString("C53___300100504____10___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____10___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____10___Name {
            get {
                return ResourceManager.GetString("C53___300100504____10___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____10___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____10___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____11___Description {
            get {
                return ResourceManager.GetString("C53___300100504____11___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____11___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____11___Name {
            get {
                return ResourceManager.GetString("C53___300100504____11___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____11___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____11___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____12___Description {
            get {
                return ResourceManager.GetString("C53___300100504____12___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____12___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____12___Name {
            get {
                return ResourceManager.GetString("C53___300100504____12___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____12___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____12___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____15___Description {
            get {
                return ResourceManager.GetString("C53___300100504____15___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____15___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____15___Name {
            get {
                return ResourceManager.GetString("C53___300100504____15___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____15___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____15___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____2___Description {
            get {
                return ResourceManager.GetString("C53___300100504____2___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____2___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____2___Name {
            get {
                return ResourceManager.GetString("C53___300100504____2___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____2___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____2___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____26___Description {
            get {
                return ResourceManager.GetString("C53___300100504____26___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____26___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____26___Name {
            get {
                return ResourceManager.GetString("C53___300100504____26___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____26___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____26___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____27___Description {
            get {
                return ResourceManager.GetString("C53___300100504____27___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____27___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____27___Name {
            get {
                return ResourceManager.GetString("C53___300100504____27___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____27___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____27___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____28___Description {
            get {
                return ResourceManager.GetString("C53___300100504____28___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____28___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____28___Name {
            get {
                return ResourceManager.GetString("C53___300100504____28___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____28___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____28___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____3___Description {
            get {
                return ResourceManager.GetString("C53___300100504____3___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____3___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____3___Name {
            get {
                return ResourceManager.GetString("C53___300100504____3___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____3___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____3___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____4___Description {
            get {
                return ResourceManager.GetString("C53___300100504____4___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100504____4___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504____4___Name {
            get {
                return ResourceManager.GetString("C53___300100504____4___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504____4___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504____4___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100504___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100504___Name {
            get {
                return ResourceManager.GetString("C53___300100504___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100504___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100504___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100505___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100505___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100505___Name {
            get {
                return ResourceManager.GetString("C53___300100505___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100505___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100505___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100506___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100506___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100506___Name {
            get {
                return ResourceManager.GetString("C53___300100506___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100506___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100506___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100507___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100507___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100507___Name {
            get {
                return ResourceManager.GetString("C53___300100507___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100507___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100507___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100508___Description {
            get {
                return ResourceManager.GetString("C53___300100508___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100508___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100508___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100508___Name {
            get {
                return ResourceManager.GetString("C53___300100508___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100508___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100508___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100509___Description {
            get {
                return ResourceManager.GetString("C53___300100509___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100509___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100509___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100509___Name {
            get {
                return ResourceManager.GetString("C53___300100509___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100509___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100509___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100510___Description {
            get {
                return ResourceManager.GetString("C53___300100510___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100510___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100510___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100510___Name {
            get {
                return ResourceManager.GetString("C53___300100510___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100510___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100510___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100511___Description {
            get {
                return ResourceManager.GetString("C53___300100511___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100511___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100511___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100511___Name {
            get {
                return ResourceManager.GetString("C53___300100511___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100511___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100511___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100512___Description {
            get {
                return ResourceManager.GetString("C53___300100512___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100512___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100512___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100512___Name {
            get {
                return ResourceManager.GetString("C53___300100512___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100512___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100512___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100513___Description {
            get {
                return ResourceManager.GetString("C53___300100513___Description", resourceCulture);
            }
        }
        
        internal static string C53___300100513___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100513___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100513___Name {
            get {
                return ResourceManager.GetString("C53___300100513___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100513___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100513___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100514___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100514___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100514___Name {
            get {
                return ResourceManager.GetString("C53___300100514___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100514___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100514___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100523___MainGroup {
            get {
                return ResourceManager.GetString("C53___300100523___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___300100523___Name {
            get {
                return ResourceManager.GetString("C53___300100523___Name", resourceCulture);
            }
        }
        
        internal static string C53___300100523___SubGroup {
            get {
                return ResourceManager.GetString("C53___300100523___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380001___Description {
            get {
                return ResourceManager.GetString("C53___380001___Description", resourceCulture);
            }
        }
        
        internal static string C53___380001___MainGroup {
            get {
                return ResourceManager.GetString("C53___380001___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380001___Name {
            get {
                return ResourceManager.GetString("C53___380001___Name", resourceCulture);
            }
        }
        
        internal static string C53___380001___SubGroup {
            get {
                return ResourceManager.GetString("C53___380001___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380004___MainGroup {
            get {
                return ResourceManager.GetString("C53___380004___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380004___Name {
            get {
                return ResourceManager.GetString("C53___380004___Name", resourceCulture);
            }
        }
        
        internal static string C53___380004___SubGroup {
            get {
                return ResourceManager.GetString("C53___380004___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380005___MainGroup {
            get {
                return ResourceManager.GetString("C53___380005___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380005___Name {
            get {
                return ResourceManager.GetString("C53___380005___Name", resourceCulture);
            }
        }
        
        internal static string C53___380005___SubGroup {
            get {
                return ResourceManager.GetString("C53___380005___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380006___MainGroup {
            get {
                return ResourceManager.GetString("C53___380006___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380006___Name {
            get {
                return ResourceManager.GetString("C53___380006___Name", resourceCulture);
            }
        }
        
        internal static string C53___380006___SubGroup {
            get {
                return ResourceManager.GetString("C53___380006___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380029___MainGroup {
            get {
                return ResourceManager.GetString("C53___380029___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380029___Name {
            get {
                return ResourceManager.GetString("C53___380029___Name", resourceCulture);
            }
        }
        
        internal static string C53___380029___SubGroup {
            get {
                return ResourceManager.GetString("C53___380029___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380030___MainGroup {
            get {
                return ResourceManager.GetString("C53___380030___MainGroup", resourceCulture);
            }
        }
        
        internal static string C53___380030___Name {
            get {
                return ResourceManager.GetString("C53___380030___Name", resourceCulture);
            }
        }
        
        internal static string C53___380030___SubGroup {
            get {
                return ResourceManager.GetString("C53___380030___SubGroup", resourceCulture);
            }
        }
        
        internal static string C53___380031___MainGroup {
            get {
                return ResourceManager.GetString("C53___380031___MainGroup", resourceCulture);
            }
        }
    }
}
