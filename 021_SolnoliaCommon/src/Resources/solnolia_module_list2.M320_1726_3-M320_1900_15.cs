namespace Solnolia.Common.Resources {
    internal partial class solnolia_module_list2 {
        
        internal static string M320___1726____3___Name {
            get {
                return ResourceManager.GetString("M320___1726____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1726___MainGroup {
            get {
                return ResourceManager.GetString("M320___1726___MainGroup", resourceCulture);
            }
        }

        internal static string M320___1726___Name {
            get {
                return ResourceManager.GetString("M320___1726___Name", resourceCulture);
            }
        }
        
        internal static string M320___1727____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1727____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1727____0___Name {
            get {
                return ResourceManager.GetString("M320___1727____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1727____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1727____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1727____1___Name {
            get {
                return ResourceManager.GetString("M320___1727____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1727____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1727____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1727____2___Name {
            get {
                return ResourceManager.GetString("M320___1727____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1727____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1727____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1727____3___Name {
            get {
                return ResourceManager.GetString("M320___1727____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1727___MainGroup {
            get {
                return ResourceManager.GetString("M320___1727___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1727___Name {
            get {
                return ResourceManager.GetString("M320___1727___Name", resourceCulture);
            }
        }
        
        internal static string M320___1728____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1728____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1728____0___Name {
            get {
                return ResourceManager.GetString("M320___1728____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1728____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1728____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1728____1___Name {
            get {
                return ResourceManager.GetString("M320___1728____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1728____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1728____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1728____2___Name {
            get {
                return ResourceManager.GetString("M320___1728____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1728____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1728____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1728____3___Name {
            get {
                return ResourceManager.GetString("M320___1728____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1728___MainGroup {
            get {
                return ResourceManager.GetString("M320___1728___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1728___Name {
            get {
                return ResourceManager.GetString("M320___1728___Name", resourceCulture);
            }
        }
        
        internal static string M320___1729____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1729____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1729____0___Name {
            get {
                return ResourceManager.GetString("M320___1729____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1729____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1729____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1729____1___Name {
            get {
                return ResourceManager.GetString("M320___1729____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1729____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1729____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1729____2___Name {
            get {
                return ResourceManager.GetString("M320___1729____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1729____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1729____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1729____3___Name {
            get {
                return ResourceManager.GetString("M320___1729____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1729___MainGroup {
            get {
                return ResourceManager.GetString("M320___1729___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1729___Name {
            get {
                return ResourceManager.GetString("M320___1729___Name", resourceCulture);
            }
        }
        
        internal static string M320___1732____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1732____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1732____0___Name {
            get {
                return ResourceManager.GetString("M320___1732____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1732____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1732____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1732____1___Name {
            get {
                return ResourceManager.GetString("M320___1732____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1732____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1732____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1732____2___Name {
            get {
                return ResourceManager.GetString("M320___1732____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1732____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1732____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1732____3___Name {
            get {
                return ResourceManager.GetString("M320___1732____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1732___MainGroup {
            get {
                return ResourceManager.GetString("M320___1732___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1732___Name {
            get {
                return ResourceManager.GetString("M320___1732___Name", resourceCulture);
            }
        }
        
        internal static string M320___1733____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1733____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1733____0___Name {
            get {
                return ResourceManager.GetString("M320___1733____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1733____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1733____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1733____1___Name {
            get {
                return ResourceManager.GetString("M320___1733____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1733____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1733____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1733____2___Name {
            get {
                return ResourceManager.GetString("M320___1733____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1733____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1733____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1733____3___Name {
            get {
                return ResourceManager.GetString("M320___1733____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1733___MainGroup {
            get {
                return ResourceManager.GetString("M320___1733___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1733___Name {
            get {
                return ResourceManager.GetString("M320___1733___Name", resourceCulture);
            }
        }
        
        internal static string M320___1740___MainGroup {
            get {
                return ResourceManager.GetString("M320___1740___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1740___Name {
            get {
                return ResourceManager.GetString("M320___1740___Name", resourceCulture);
            }
        }
        
        internal static string M320___1741___MainGroup {
            get {
                return ResourceManager.GetString("M320___1741___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1741___Name {
            get {
                return ResourceManager.GetString("M320___1741___Name", resourceCulture);
            }
        }
        
        internal static string M320___1742___MainGroup {
            get {
                return ResourceManager.GetString("M320___1742___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1742___Name {
            get {
                return ResourceManager.GetString("M320___1742___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____10___Name {
            get {
                return ResourceManager.GetString("M320___1800____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____14___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____14___Name {
            get {
                return ResourceManager.GetString("M320___1800____14___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____15___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____15___Name {
            get {
                return ResourceManager.GetString("M320___1800____15___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____16___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____16___Name {
            get {
                return ResourceManager.GetString("M320___1800____16___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____19___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____19___Name {
            get {
                return ResourceManager.GetString("M320___1800____19___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____20___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____20___Name {
            get {
                return ResourceManager.GetString("M320___1800____20___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____24___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____24___Name {
            get {
                return ResourceManager.GetString("M320___1800____24___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____25___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____25___Name {
            get {
                return ResourceManager.GetString("M320___1800____25___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____26___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____26___Name {
            get {
                return ResourceManager.GetString("M320___1800____26___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____27___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____27___Name {
            get {
                return ResourceManager.GetString("M320___1800____27___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____28___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____28___Name {
            get {
                return ResourceManager.GetString("M320___1800____28___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____29___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____29___Name {
            get {
                return ResourceManager.GetString("M320___1800____29___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____8___Name {
            get {
                return ResourceManager.GetString("M320___1800____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800____9___Name {
            get {
                return ResourceManager.GetString("M320___1800____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___1800___MainGroup {
            get {
                return ResourceManager.GetString("M320___1800___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1800___Name {
            get {
                return ResourceManager.GetString("M320___1800___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____30___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____30___Name {
            get {
                return ResourceManager.GetString("M320___1801_____30___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____31___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____31___Name {
            get {
                return ResourceManager.GetString("M320___1801_____31___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____32___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____32___Name {
            get {
                return ResourceManager.GetString("M320___1801_____32___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____33___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____33___Name {
            get {
                return ResourceManager.GetString("M320___1801_____33___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____34___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____34___Name {
            get {
                return ResourceManager.GetString("M320___1801_____34___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____35___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____35___Name {
            get {
                return ResourceManager.GetString("M320___1801_____35___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____36___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____36___Name {
            get {
                return ResourceManager.GetString("M320___1801_____36___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____37___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____37___Name {
            get {
                return ResourceManager.GetString("M320___1801_____37___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____38___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____38___Name {
            get {
                return ResourceManager.GetString("M320___1801_____38___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____39___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____39___Name {
            get {
                return ResourceManager.GetString("M320___1801_____39___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____40___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____40___Name {
            get {
                return ResourceManager.GetString("M320___1801_____40___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____41___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____41___Name {
            get {
                return ResourceManager.GetString("M320___1801_____41___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____60___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____60___Name {
            get {
                return ResourceManager.GetString("M320___1801_____60___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____61___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____61___Name {
            get {
                return ResourceManager.GetString("M320___1801_____61___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____70___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____70___Name {
            get {
                return ResourceManager.GetString("M320___1801_____70___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____71___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____71___Name {
            get {
                return ResourceManager.GetString("M320___1801_____71___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801_____72___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801_____72___Name {
            get {
                return ResourceManager.GetString("M320___1801_____72___Name", resourceCulture);
            }
        }
        
        internal static string M320___1801___MainGroup {
            get {
                return ResourceManager.GetString("M320___1801___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1801___Name {
            get {
                return ResourceManager.GetString("M320___1801___Name", resourceCulture);
            }
        }
        
        internal static string M320___1803___MainGroup {
            get {
                return ResourceManager.GetString("M320___1803___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1803___Name {
            get {
                return ResourceManager.GetString("M320___1803___Name", resourceCulture);
            }
        }
        
        internal static string M320___1804___MainGroup {
            get {
                return ResourceManager.GetString("M320___1804___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1804___Name {
            get {
                return ResourceManager.GetString("M320___1804___Name", resourceCulture);
            }
        }
        
        internal static string M320___1805___MainGroup {
            get {
                return ResourceManager.GetString("M320___1805___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1805___Name {
            get {
                return ResourceManager.GetString("M320___1805___Name", resourceCulture);
            }
        }
        
        internal static string M320___1806___MainGroup {
            get {
                return ResourceManager.GetString("M320___1806___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1806___Name {
            get {
                return ResourceManager.GetString("M320___1806___Name", resourceCulture);
            }
        }
        
        internal static string M320___1808___MainGroup {
            get {
                return ResourceManager.GetString("M320___1808___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1808___Name {
            get {
                return ResourceManager.GetString("M320___1808___Name", resourceCulture);
            }
        }
        
        internal static string M320___1809___MainGroup {
            get {
                return ResourceManager.GetString("M320___1809___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1809___Name {
            get {
                return ResourceManager.GetString("M320___1809___Name", resourceCulture);
            }
        }
        
        internal static string M320___1820___MainGroup {
            get {
                return ResourceManager.GetString("M320___1820___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1820___Name {
            get {
                return ResourceManager.GetString("M320___1820___Name", resourceCulture);
            }
        }
        
        internal static string M320___1821___MainGroup {
            get {
                return ResourceManager.GetString("M320___1821___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1821___Name {
            get {
                return ResourceManager.GetString("M320___1821___Name", resourceCulture);
            }
        }
        
        internal static string M320___1823___MainGroup {
            get {
                return ResourceManager.GetString("M320___1823___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1823___Name {
            get {
                return ResourceManager.GetString("M320___1823___Name", resourceCulture);
            }
        }
        
        internal static string M320___1826____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1826____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1826____0___Name {
            get {
                return ResourceManager.GetString("M320___1826____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1826____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1826____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1826____1___Name {
            get {
                return ResourceManager.GetString("M320___1826____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1826____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1826____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1826____2___Name {
            get {
                return ResourceManager.GetString("M320___1826____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1826____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1826____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1826____3___Name {
            get {
                return ResourceManager.GetString("M320___1826____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1826___MainGroup {
            get {
                return ResourceManager.GetString("M320___1826___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1826___Name {
            get {
                return ResourceManager.GetString("M320___1826___Name", resourceCulture);
            }
        }
        
        internal static string M320___1827____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1827____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1827____0___Name {
            get {
                return ResourceManager.GetString("M320___1827____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1827____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1827____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1827____1___Name {
            get {
                return ResourceManager.GetString("M320___1827____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1827____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1827____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1827____2___Name {
            get {
                return ResourceManager.GetString("M320___1827____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1827____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1827____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1827____3___Name {
            get {
                return ResourceManager.GetString("M320___1827____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1827___MainGroup {
            get {
                return ResourceManager.GetString("M320___1827___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1827___Name {
            get {
                return ResourceManager.GetString("M320___1827___Name", resourceCulture);
            }
        }
        
        internal static string M320___1828____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1828____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1828____0___Name {
            get {
                return ResourceManager.GetString("M320___1828____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1828____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1828____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1828____1___Name {
            get {
                return ResourceManager.GetString("M320___1828____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1828____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1828____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1828____2___Name {
            get {
                return ResourceManager.GetString("M320___1828____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1828____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1828____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1828____3___Name {
            get {
                return ResourceManager.GetString("M320___1828____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1828___MainGroup {
            get {
                return ResourceManager.GetString("M320___1828___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1828___Name {
            get {
                return ResourceManager.GetString("M320___1828___Name", resourceCulture);
            }
        }
        
        internal static string M320___1829____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1829____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1829____0___Name {
            get {
                return ResourceManager.GetString("M320___1829____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1829____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1829____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1829____1___Name {
            get {
                return ResourceManager.GetString("M320___1829____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1829____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1829____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1829____2___Name {
            get {
                return ResourceManager.GetString("M320___1829____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1829____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1829____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1829____3___Name {
            get {
                return ResourceManager.GetString("M320___1829____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1829___MainGroup {
            get {
                return ResourceManager.GetString("M320___1829___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1829___Name {
            get {
                return ResourceManager.GetString("M320___1829___Name", resourceCulture);
            }
        }
        
        internal static string M320___1830____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1830____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1830____0___Name {
            get {
                return ResourceManager.GetString("M320___1830____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1830____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1830____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1830____1___Name {
            get {
                return ResourceManager.GetString("M320___1830____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1830____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1830____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1830____2___Name {
            get {
                return ResourceManager.GetString("M320___1830____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1830____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1830____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1830____3___Name {
            get {
                return ResourceManager.GetString("M320___1830____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1830___MainGroup {
            get {
                return ResourceManager.GetString("M320___1830___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1830___Name {
            get {
                return ResourceManager.GetString("M320___1830___Name", resourceCulture);
            }
        }
        
        internal static string M320___1831____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1831____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1831____0___Name {
            get {
                return ResourceManager.GetString("M320___1831____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1831____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1831____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1831____1___Name {
            get {
                return ResourceManager.GetString("M320___1831____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1831____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1831____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1831____2___Name {
            get {
                return ResourceManager.GetString("M320___1831____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1831____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1831____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1831____3___Name {
            get {
                return ResourceManager.GetString("M320___1831____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1831___MainGroup {
            get {
                return ResourceManager.GetString("M320___1831___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1831___Name {
            get {
                return ResourceManager.GetString("M320___1831___Name", resourceCulture);
            }
        }
        
        internal static string M320___1840___MainGroup {
            get {
                return ResourceManager.GetString("M320___1840___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1840___Name {
            get {
                return ResourceManager.GetString("M320___1840___Name", resourceCulture);
            }
        }
        
        internal static string M320___1841___MainGroup {
            get {
                return ResourceManager.GetString("M320___1841___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1841___Name {
            get {
                return ResourceManager.GetString("M320___1841___Name", resourceCulture);
            }
        }
        
        internal static string M320___1842___MainGroup {
            get {
                return ResourceManager.GetString("M320___1842___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1842___Name {
            get {
                return ResourceManager.GetString("M320___1842___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____10___Name {
            get {
                return ResourceManager.GetString("M320___1900____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____14___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1900____14___Name {
            get {
                return ResourceManager.GetString("M320___1900____14___Name", resourceCulture);
            }
        }
        
        internal static string M320___1900____15___MainGroup {
            get {
                return ResourceManager.GetString("M320___1900____15___MainGroup", resourceCulture);
            }
        }
    }
}
