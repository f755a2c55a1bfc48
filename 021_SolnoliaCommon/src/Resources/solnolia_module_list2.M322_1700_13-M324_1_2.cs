namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M322___1700____13___Name {
            get {
                return ResourceManager.GetString("M322___1700____13___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____14___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700____14___Name {
            get {
                return ResourceManager.GetString("M322___1700____14___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____26___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700____26___Name {
            get {
                return ResourceManager.GetString("M322___1700____26___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700____4___Name {
            get {
                return ResourceManager.GetString("M322___1700____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1700___MainGroup {
            get {
                return ResourceManager.GetString("M322___1700___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1700___Name {
            get {
                return ResourceManager.GetString("M322___1700___Name", resourceCulture);
            }
        }
        
        internal static string M322___1701_____10___MainGroup {
            get {
                return ResourceManager.GetString("M322___1701_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1701_____10___Name {
            get {
                return ResourceManager.GetString("M322___1701_____10___Name", resourceCulture);
            }
        }
        
        internal static string M322___1701_____9___MainGroup {
            get {
                return ResourceManager.GetString("M322___1701_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1701_____9___Name {
            get {
                return ResourceManager.GetString("M322___1701_____9___Name", resourceCulture);
            }
        }
        
        internal static string M322___1701___MainGroup {
            get {
                return ResourceManager.GetString("M322___1701___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1701___Name {
            get {
                return ResourceManager.GetString("M322___1701___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____115200___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____115200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____115200___Name {
            get {
                return ResourceManager.GetString("M322___1702_____115200___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____19200___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____19200___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____19200___Name {
            get {
                return ResourceManager.GetString("M322___1702_____19200___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____2400___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____2400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____2400___Name {
            get {
                return ResourceManager.GetString("M322___1702_____2400___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____38400___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____38400___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____38400___Name {
            get {
                return ResourceManager.GetString("M322___1702_____38400___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____4800___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____4800___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____4800___Name {
            get {
                return ResourceManager.GetString("M322___1702_____4800___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____57600___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____57600___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____57600___Name {
            get {
                return ResourceManager.GetString("M322___1702_____57600___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702_____9600___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702_____9600___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702_____9600___Name {
            get {
                return ResourceManager.GetString("M322___1702_____9600___Name", resourceCulture);
            }
        }
        
        internal static string M322___1702___MainGroup {
            get {
                return ResourceManager.GetString("M322___1702___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1702___Name {
            get {
                return ResourceManager.GetString("M322___1702___Name", resourceCulture);
            }
        }
        
        internal static string M322___1703_____7___MainGroup {
            get {
                return ResourceManager.GetString("M322___1703_____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1703_____7___Name {
            get {
                return ResourceManager.GetString("M322___1703_____7___Name", resourceCulture);
            }
        }
        
        internal static string M322___1703_____8___MainGroup {
            get {
                return ResourceManager.GetString("M322___1703_____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1703_____8___Name {
            get {
                return ResourceManager.GetString("M322___1703_____8___Name", resourceCulture);
            }
        }
        
        internal static string M322___1703___MainGroup {
            get {
                return ResourceManager.GetString("M322___1703___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1703___Name {
            get {
                return ResourceManager.GetString("M322___1703___Name", resourceCulture);
            }
        }
        
        internal static string M322___1704_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1704_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1704_____1___Name {
            get {
                return ResourceManager.GetString("M322___1704_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1704_____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___1704_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1704_____2___Name {
            get {
                return ResourceManager.GetString("M322___1704_____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___1704___MainGroup {
            get {
                return ResourceManager.GetString("M322___1704___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1704___Name {
            get {
                return ResourceManager.GetString("M322___1704___Name", resourceCulture);
            }
        }

        internal static string M322___1705_____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___1705_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1705_____0___Name {
            get {
                return ResourceManager.GetString("M322___1705_____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___1705_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1705_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1705_____1___Name {
            get {
                return ResourceManager.GetString("M322___1705_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1705_____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___1705_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1705_____2___Name {
            get {
                return ResourceManager.GetString("M322___1705_____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___1705___MainGroup {
            get {
                return ResourceManager.GetString("M322___1705___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1705___Name {
            get {
                return ResourceManager.GetString("M322___1705___Name", resourceCulture);
            }
        }
        
        internal static string M322___1706_____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___1706_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1706_____0___Name {
            get {
                return ResourceManager.GetString("M322___1706_____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___1706_____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___1706_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1706_____3___Name {
            get {
                return ResourceManager.GetString("M322___1706_____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___1706___MainGroup {
            get {
                return ResourceManager.GetString("M322___1706___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1706___Name {
            get {
                return ResourceManager.GetString("M322___1706___Name", resourceCulture);
            }
        }
        
        internal static string M322___1710___MainGroup {
            get {
                return ResourceManager.GetString("M322___1710___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1710___Name {
            get {
                return ResourceManager.GetString("M322___1710___Name", resourceCulture);
            }
        }
        
        internal static string M322___1711___MainGroup {
            get {
                return ResourceManager.GetString("M322___1711___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1711___Name {
            get {
                return ResourceManager.GetString("M322___1711___Name", resourceCulture);
            }
        }
        
        internal static string M322___1712___MainGroup {
            get {
                return ResourceManager.GetString("M322___1712___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1712___Name {
            get {
                return ResourceManager.GetString("M322___1712___Name", resourceCulture);
            }
        }

        internal static string M322___1714___MainGroup {
            get {
                return ResourceManager.GetString("M322___1714___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1714___Name {
            get {
                return ResourceManager.GetString("M322___1714___Name", resourceCulture);
            }
        }
        
        internal static string M322___1719___MainGroup {
            get {
                return ResourceManager.GetString("M322___1719___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1719___Name {
            get {
                return ResourceManager.GetString("M322___1719___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____0___Name {
            get {
                return ResourceManager.GetString("M322___1800____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____1___Name {
            get {
                return ResourceManager.GetString("M322___1800____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____10___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____10___Name {
            get {
                return ResourceManager.GetString("M322___1800____10___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____11___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____11___Name {
            get {
                return ResourceManager.GetString("M322___1800____11___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____12___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____12___Name {
            get {
                return ResourceManager.GetString("M322___1800____12___Name", resourceCulture);
            }
        }

        internal static string M322___1800____16___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____16___Name {
            get {
                return ResourceManager.GetString("M322___1800____16___Name", resourceCulture);
            }
        }

        internal static string M322___1800____17___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____17___Name {
            get {
                return ResourceManager.GetString("M322___1800____17___Name", resourceCulture);
            }
        }

        internal static string M322___1800____18___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____18___Name {
            get {
                return ResourceManager.GetString("M322___1800____18___Name", resourceCulture);
            }
        }

        internal static string M322___1800____19___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____19___Name {
            get {
                return ResourceManager.GetString("M322___1800____19___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____2___Name {
            get {
                return ResourceManager.GetString("M322___1800____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____20___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____20___Name {
            get {
                return ResourceManager.GetString("M322___1800____20___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____21___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____21___Name {
            get {
                return ResourceManager.GetString("M322___1800____21___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____3___Name {
            get {
                return ResourceManager.GetString("M322___1800____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____4___Name {
            get {
                return ResourceManager.GetString("M322___1800____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____5___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____5___Name {
            get {
                return ResourceManager.GetString("M322___1800____5___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____6___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____6___Name {
            get {
                return ResourceManager.GetString("M322___1800____6___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____7___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____7___Name {
            get {
                return ResourceManager.GetString("M322___1800____7___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____8___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____8___Name {
            get {
                return ResourceManager.GetString("M322___1800____8___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800____9___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800____9___Name {
            get {
                return ResourceManager.GetString("M322___1800____9___Name", resourceCulture);
            }
        }
        
        internal static string M322___1800___MainGroup {
            get {
                return ResourceManager.GetString("M322___1800___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1800___Name {
            get {
                return ResourceManager.GetString("M322___1800___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____0___Name {
            get {
                return ResourceManager.GetString("M322___1801_____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____1___Name {
            get {
                return ResourceManager.GetString("M322___1801_____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____10___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____10___Name {
            get {
                return ResourceManager.GetString("M322___1801_____10___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____11___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____11___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____11___Name {
            get {
                return ResourceManager.GetString("M322___1801_____11___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____12___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____12___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____12___Name {
            get {
                return ResourceManager.GetString("M322___1801_____12___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____17___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____17___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____17___Name {
            get {
                return ResourceManager.GetString("M322___1801_____17___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____18___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____18___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____18___Name {
            get {
                return ResourceManager.GetString("M322___1801_____18___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____19___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____19___Name {
            get {
                return ResourceManager.GetString("M322___1801_____19___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____2___Name {
            get {
                return ResourceManager.GetString("M322___1801_____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____22___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____22___Name {
            get {
                return ResourceManager.GetString("M322___1801_____22___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____23___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____23___Name {
            get {
                return ResourceManager.GetString("M322___1801_____23___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____3___Name {
            get {
                return ResourceManager.GetString("M322___1801_____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____4___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____4___Name {
            get {
                return ResourceManager.GetString("M322___1801_____4___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____5___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____5___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____5___Name {
            get {
                return ResourceManager.GetString("M322___1801_____5___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____56___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____56___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____56___Name {
            get {
                return ResourceManager.GetString("M322___1801_____56___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____57___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____57___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____57___Name {
            get {
                return ResourceManager.GetString("M322___1801_____57___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801_____9___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801_____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801_____9___Name {
            get {
                return ResourceManager.GetString("M322___1801_____9___Name", resourceCulture);
            }
        }
        
        internal static string M322___1801___MainGroup {
            get {
                return ResourceManager.GetString("M322___1801___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1801___Name {
            get {
                return ResourceManager.GetString("M322___1801___Name", resourceCulture);
            }
        }
        
        internal static string M322___1802___MainGroup {
            get {
                return ResourceManager.GetString("M322___1802___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1802___Name {
            get {
                return ResourceManager.GetString("M322___1802___Name", resourceCulture);
            }
        }
        
        internal static string M322___1809___MainGroup {
            get {
                return ResourceManager.GetString("M322___1809___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___1809___Name {
            get {
                return ResourceManager.GetString("M322___1809___Name", resourceCulture);
            }
        }
        
        internal static string M322___256____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___256____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___256____0___Name {
            get {
                return ResourceManager.GetString("M322___256____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___256____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___256____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___256____1___Name {
            get {
                return ResourceManager.GetString("M322___256____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___256____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___256____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___256____2___Name {
            get {
                return ResourceManager.GetString("M322___256____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___256____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___256____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___256____3___Name {
            get {
                return ResourceManager.GetString("M322___256____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___256___MainGroup {
            get {
                return ResourceManager.GetString("M322___256___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___256___Name {
            get {
                return ResourceManager.GetString("M322___256___Name", resourceCulture);
            }
        }
        
        internal static string M322___512____0___MainGroup {
            get {
                return ResourceManager.GetString("M322___512____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___512____0___Name {
            get {
                return ResourceManager.GetString("M322___512____0___Name", resourceCulture);
            }
        }
        
        internal static string M322___512____1___MainGroup {
            get {
                return ResourceManager.GetString("M322___512____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___512____1___Name {
            get {
                return ResourceManager.GetString("M322___512____1___Name", resourceCulture);
            }
        }
        
        internal static string M322___512____2___MainGroup {
            get {
                return ResourceManager.GetString("M322___512____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___512____2___Name {
            get {
                return ResourceManager.GetString("M322___512____2___Name", resourceCulture);
            }
        }
        
        internal static string M322___512____3___MainGroup {
            get {
                return ResourceManager.GetString("M322___512____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___512____3___Name {
            get {
                return ResourceManager.GetString("M322___512____3___Name", resourceCulture);
            }
        }
        
        internal static string M322___512___MainGroup {
            get {
                return ResourceManager.GetString("M322___512___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___512___Name {
            get {
                return ResourceManager.GetString("M322___512___Name", resourceCulture);
            }
        }
        
        internal static string M322___80___Description {
            get {
                return ResourceManager.GetString("M322___80___Description", resourceCulture);
            }
        }
        
        internal static string M322___80___MainGroup {
            get {
                return ResourceManager.GetString("M322___80___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___80___Name {
            get {
                return ResourceManager.GetString("M322___80___Name", resourceCulture);
            }
        }
        
        internal static string M322___9___Description {
            get {
                return ResourceManager.GetString("M322___9___Description", resourceCulture);
            }
        }
        
        internal static string M322___9___MainGroup {
            get {
                return ResourceManager.GetString("M322___9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9___Name {
            get {
                return ResourceManager.GetString("M322___9___Name", resourceCulture);
            }
        }
        
        internal static string M322___9740___MainGroup {
            get {
                return ResourceManager.GetString("M322___9740___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9740___Name {
            get {
                return ResourceManager.GetString("M322___9740___Name", resourceCulture);
            }
        }
        
        internal static string M322___9741___MainGroup {
            get {
                return ResourceManager.GetString("M322___9741___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9741___Name {
            get {
                return ResourceManager.GetString("M322___9741___Name", resourceCulture);
            }
        }
        
        internal static string M322___9742___MainGroup {
            get {
                return ResourceManager.GetString("M322___9742___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9742___Name {
            get {
                return ResourceManager.GetString("M322___9742___Name", resourceCulture);
            }
        }
        
        internal static string M322___9743___MainGroup {
            get {
                return ResourceManager.GetString("M322___9743___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9743___Name {
            get {
                return ResourceManager.GetString("M322___9743___Name", resourceCulture);
            }
        }
        
        internal static string M322___9744___MainGroup {
            get {
                return ResourceManager.GetString("M322___9744___MainGroup", resourceCulture);
            }
        }
        
        internal static string M322___9744___Name {
            get {
                return ResourceManager.GetString("M322___9744___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____0___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____0___Name {
            get {
                return ResourceManager.GetString("M324___0____0___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____16___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____16___Name {
            get {
                return ResourceManager.GetString("M324___0____16___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____19___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____19___Name {
            get {
                return ResourceManager.GetString("M324___0____19___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____20___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____20___Name {
            get {
                return ResourceManager.GetString("M324___0____20___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____21___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____21___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____21___Name {
            get {
                return ResourceManager.GetString("M324___0____21___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____22___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____22___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____22___Name {
            get {
                return ResourceManager.GetString("M324___0____22___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____23___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____23___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____23___Name {
            get {
                return ResourceManager.GetString("M324___0____23___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____24___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____24___Name {
            get {
                return ResourceManager.GetString("M324___0____24___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____30___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____30___Name {
            get {
                return ResourceManager.GetString("M324___0____30___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____31___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____31___Name {
            get {
                return ResourceManager.GetString("M324___0____31___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____4___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____4___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____4___Name {
            get {
                return ResourceManager.GetString("M324___0____4___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____6___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____6___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____6___Name {
            get {
                return ResourceManager.GetString("M324___0____6___Name", resourceCulture);
            }
        }
        
        internal static string M324___0____7___MainGroup {
            get {
                return ResourceManager.GetString("M324___0____7___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0____7___Name {
            get {
                return ResourceManager.GetString("M324___0____7___Name", resourceCulture);
            }
        }
        
        internal static string M324___0___Description {
            get {
                return ResourceManager.GetString("M324___0___Description", resourceCulture);
            }
        }
        
        internal static string M324___0___MainGroup {
            get {
                return ResourceManager.GetString("M324___0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___0___Name {
            get {
                return ResourceManager.GetString("M324___0___Name", resourceCulture);
            }
        }
        
        internal static string M324___1_____1___MainGroup {
            get {
                return ResourceManager.GetString("M324___1_____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M324___1_____2___MainGroup {
            get {
                return ResourceManager.GetString("M324___1_____2___MainGroup", resourceCulture);
            }
        }
    }
}
