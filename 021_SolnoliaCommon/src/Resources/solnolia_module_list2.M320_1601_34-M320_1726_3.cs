namespace Solnolia.Common.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列の検索などを行います。
    /// </summary>
    internal partial class solnolia_module_list2 {
        
        internal static string M320___1601_____34___Name {
            get {
                return ResourceManager.GetString("M320___1601_____34___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____35___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____35___Name {
            get {
                return ResourceManager.GetString("M320___1601_____35___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____36___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____36___Name {
            get {
                return ResourceManager.GetString("M320___1601_____36___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____37___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____37___Name {
            get {
                return ResourceManager.GetString("M320___1601_____37___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____38___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____38___Name {
            get {
                return ResourceManager.GetString("M320___1601_____38___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____39___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____39___Name {
            get {
                return ResourceManager.GetString("M320___1601_____39___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____40___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____40___Name {
            get {
                return ResourceManager.GetString("M320___1601_____40___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____41___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____41___Name {
            get {
                return ResourceManager.GetString("M320___1601_____41___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____50___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____50___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____50___Name {
            get {
                return ResourceManager.GetString("M320___1601_____50___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____51___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____51___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____51___Name {
            get {
                return ResourceManager.GetString("M320___1601_____51___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____60___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____60___Name {
            get {
                return ResourceManager.GetString("M320___1601_____60___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____61___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____61___Name {
            get {
                return ResourceManager.GetString("M320___1601_____61___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____70___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____70___Name {
            get {
                return ResourceManager.GetString("M320___1601_____70___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____71___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____71___Name {
            get {
                return ResourceManager.GetString("M320___1601_____71___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601_____72___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601_____72___Name {
            get {
                return ResourceManager.GetString("M320___1601_____72___Name", resourceCulture);
            }
        }
        
        internal static string M320___1601___MainGroup {
            get {
                return ResourceManager.GetString("M320___1601___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1601___Name {
            get {
                return ResourceManager.GetString("M320___1601___Name", resourceCulture);
            }
        }
        
        internal static string M320___1603___MainGroup {
            get {
                return ResourceManager.GetString("M320___1603___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1603___Name {
            get {
                return ResourceManager.GetString("M320___1603___Name", resourceCulture);
            }
        }
        
        internal static string M320___1604___MainGroup {
            get {
                return ResourceManager.GetString("M320___1604___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1604___Name {
            get {
                return ResourceManager.GetString("M320___1604___Name", resourceCulture);
            }
        }
        
        internal static string M320___1605___MainGroup {
            get {
                return ResourceManager.GetString("M320___1605___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1605___Name {
            get {
                return ResourceManager.GetString("M320___1605___Name", resourceCulture);
            }
        }
        
        internal static string M320___1606___MainGroup {
            get {
                return ResourceManager.GetString("M320___1606___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1606___Name {
            get {
                return ResourceManager.GetString("M320___1606___Name", resourceCulture);
            }
        }
        
        internal static string M320___1607___MainGroup {
            get {
                return ResourceManager.GetString("M320___1607___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1607___Name {
            get {
                return ResourceManager.GetString("M320___1607___Name", resourceCulture);
            }
        }
        
        internal static string M320___1608___MainGroup {
            get {
                return ResourceManager.GetString("M320___1608___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1608___Name {
            get {
                return ResourceManager.GetString("M320___1608___Name", resourceCulture);
            }
        }
        
        internal static string M320___1609___MainGroup {
            get {
                return ResourceManager.GetString("M320___1609___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1609___Name {
            get {
                return ResourceManager.GetString("M320___1609___Name", resourceCulture);
            }
        }
        
        internal static string M320___1620___MainGroup {
            get {
                return ResourceManager.GetString("M320___1620___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1620___Name {
            get {
                return ResourceManager.GetString("M320___1620___Name", resourceCulture);
            }
        }
        
        internal static string M320___1621___MainGroup {
            get {
                return ResourceManager.GetString("M320___1621___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1621___Name {
            get {
                return ResourceManager.GetString("M320___1621___Name", resourceCulture);
            }
        }
        
        internal static string M320___1623___MainGroup {
            get {
                return ResourceManager.GetString("M320___1623___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1623___Name {
            get {
                return ResourceManager.GetString("M320___1623___Name", resourceCulture);
            }
        }
        
        internal static string M320___1626____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1626____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1626____0___Name {
            get {
                return ResourceManager.GetString("M320___1626____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1626____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1626____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1626____1___Name {
            get {
                return ResourceManager.GetString("M320___1626____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1626____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1626____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1626____2___Name {
            get {
                return ResourceManager.GetString("M320___1626____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1626____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1626____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1626____3___Name {
            get {
                return ResourceManager.GetString("M320___1626____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1626___MainGroup {
            get {
                return ResourceManager.GetString("M320___1626___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1626___Name {
            get {
                return ResourceManager.GetString("M320___1626___Name", resourceCulture);
            }
        }
        
        internal static string M320___1627____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1627____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1627____0___Name {
            get {
                return ResourceManager.GetString("M320___1627____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1627____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1627____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1627____1___Name {
            get {
                return ResourceManager.GetString("M320___1627____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1627____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1627____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1627____2___Name {
            get {
                return ResourceManager.GetString("M320___1627____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1627____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1627____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1627____3___Name {
            get {
                return ResourceManager.GetString("M320___1627____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1627___MainGroup {
            get {
                return ResourceManager.GetString("M320___1627___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1627___Name {
            get {
                return ResourceManager.GetString("M320___1627___Name", resourceCulture);
            }
        }
        
        internal static string M320___1628____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1628____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1628____0___Name {
            get {
                return ResourceManager.GetString("M320___1628____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1628____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1628____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1628____1___Name {
            get {
                return ResourceManager.GetString("M320___1628____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1628____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1628____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1628____2___Name {
            get {
                return ResourceManager.GetString("M320___1628____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1628____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1628____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1628____3___Name {
            get {
                return ResourceManager.GetString("M320___1628____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1628___MainGroup {
            get {
                return ResourceManager.GetString("M320___1628___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1628___Name {
            get {
                return ResourceManager.GetString("M320___1628___Name", resourceCulture);
            }
        }
        
        internal static string M320___1629____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1629____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1629____0___Name {
            get {
                return ResourceManager.GetString("M320___1629____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1629____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1629____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1629____1___Name {
            get {
                return ResourceManager.GetString("M320___1629____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1629____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1629____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1629____2___Name {
            get {
                return ResourceManager.GetString("M320___1629____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1629____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1629____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1629____3___Name {
            get {
                return ResourceManager.GetString("M320___1629____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1629___MainGroup {
            get {
                return ResourceManager.GetString("M320___1629___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1629___Name {
            get {
                return ResourceManager.GetString("M320___1629___Name", resourceCulture);
            }
        }
        
        internal static string M320___1632____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1632____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1632____0___Name {
            get {
                return ResourceManager.GetString("M320___1632____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1632____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1632____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1632____1___Name {
            get {
                return ResourceManager.GetString("M320___1632____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1632____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1632____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1632____2___Name {
            get {
                return ResourceManager.GetString("M320___1632____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1632____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1632____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1632____3___Name {
            get {
                return ResourceManager.GetString("M320___1632____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1632___MainGroup {
            get {
                return ResourceManager.GetString("M320___1632___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1632___Name {
            get {
                return ResourceManager.GetString("M320___1632___Name", resourceCulture);
            }
        }
        
        internal static string M320___1633____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1633____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1633____0___Name {
            get {
                return ResourceManager.GetString("M320___1633____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1633____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1633____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1633____1___Name {
            get {
                return ResourceManager.GetString("M320___1633____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1633____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1633____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1633____2___Name {
            get {
                return ResourceManager.GetString("M320___1633____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1633____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1633____3___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1633____3___Name {
            get {
                return ResourceManager.GetString("M320___1633____3___Name", resourceCulture);
            }
        }
        
        internal static string M320___1633___MainGroup {
            get {
                return ResourceManager.GetString("M320___1633___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1633___Name {
            get {
                return ResourceManager.GetString("M320___1633___Name", resourceCulture);
            }
        }
        
        internal static string M320___1640___MainGroup {
            get {
                return ResourceManager.GetString("M320___1640___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1640___Name {
            get {
                return ResourceManager.GetString("M320___1640___Name", resourceCulture);
            }
        }
        
        internal static string M320___1641___MainGroup {
            get {
                return ResourceManager.GetString("M320___1641___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1641___Name {
            get {
                return ResourceManager.GetString("M320___1641___Name", resourceCulture);
            }
        }
        
        internal static string M320___1642___MainGroup {
            get {
                return ResourceManager.GetString("M320___1642___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1642___Name {
            get {
                return ResourceManager.GetString("M320___1642___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____10___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____10___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____10___Name {
            get {
                return ResourceManager.GetString("M320___1700____10___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____14___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____14___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____14___Name {
            get {
                return ResourceManager.GetString("M320___1700____14___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____15___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____15___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____15___Name {
            get {
                return ResourceManager.GetString("M320___1700____15___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____16___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____16___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____16___Name {
            get {
                return ResourceManager.GetString("M320___1700____16___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____19___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____19___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____19___Name {
            get {
                return ResourceManager.GetString("M320___1700____19___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____20___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____20___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____20___Name {
            get {
                return ResourceManager.GetString("M320___1700____20___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____24___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____24___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____24___Name {
            get {
                return ResourceManager.GetString("M320___1700____24___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____25___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____25___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____25___Name {
            get {
                return ResourceManager.GetString("M320___1700____25___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____26___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____26___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____26___Name {
            get {
                return ResourceManager.GetString("M320___1700____26___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____27___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____27___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____27___Name {
            get {
                return ResourceManager.GetString("M320___1700____27___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____28___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____28___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____28___Name {
            get {
                return ResourceManager.GetString("M320___1700____28___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____29___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____29___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____29___Name {
            get {
                return ResourceManager.GetString("M320___1700____29___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____8___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____8___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____8___Name {
            get {
                return ResourceManager.GetString("M320___1700____8___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700____9___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700____9___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700____9___Name {
            get {
                return ResourceManager.GetString("M320___1700____9___Name", resourceCulture);
            }
        }
        
        internal static string M320___1700___MainGroup {
            get {
                return ResourceManager.GetString("M320___1700___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1700___Name {
            get {
                return ResourceManager.GetString("M320___1700___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____30___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____30___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____30___Name {
            get {
                return ResourceManager.GetString("M320___1701_____30___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____31___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____31___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____31___Name {
            get {
                return ResourceManager.GetString("M320___1701_____31___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____32___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____32___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____32___Name {
            get {
                return ResourceManager.GetString("M320___1701_____32___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____33___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____33___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____33___Name {
            get {
                return ResourceManager.GetString("M320___1701_____33___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____34___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____34___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____34___Name {
            get {
                return ResourceManager.GetString("M320___1701_____34___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____35___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____35___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____35___Name {
            get {
                return ResourceManager.GetString("M320___1701_____35___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____36___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____36___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____36___Name {
            get {
                return ResourceManager.GetString("M320___1701_____36___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____37___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____37___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____37___Name {
            get {
                return ResourceManager.GetString("M320___1701_____37___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____38___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____38___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____38___Name {
            get {
                return ResourceManager.GetString("M320___1701_____38___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____39___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____39___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____39___Name {
            get {
                return ResourceManager.GetString("M320___1701_____39___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____40___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____40___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____40___Name {
            get {
                return ResourceManager.GetString("M320___1701_____40___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____41___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____41___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____41___Name {
            get {
                return ResourceManager.GetString("M320___1701_____41___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____50___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____50___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____50___Name {
            get {
                return ResourceManager.GetString("M320___1701_____50___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____51___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____51___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____51___Name {
            get {
                return ResourceManager.GetString("M320___1701_____51___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____60___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____60___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____60___Name {
            get {
                return ResourceManager.GetString("M320___1701_____60___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____61___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____61___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____61___Name {
            get {
                return ResourceManager.GetString("M320___1701_____61___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____70___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____70___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____70___Name {
            get {
                return ResourceManager.GetString("M320___1701_____70___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____71___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____71___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____71___Name {
            get {
                return ResourceManager.GetString("M320___1701_____71___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701_____72___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701_____72___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701_____72___Name {
            get {
                return ResourceManager.GetString("M320___1701_____72___Name", resourceCulture);
            }
        }
        
        internal static string M320___1701___MainGroup {
            get {
                return ResourceManager.GetString("M320___1701___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1701___Name {
            get {
                return ResourceManager.GetString("M320___1701___Name", resourceCulture);
            }
        }
        
        internal static string M320___1703___MainGroup {
            get {
                return ResourceManager.GetString("M320___1703___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1703___Name {
            get {
                return ResourceManager.GetString("M320___1703___Name", resourceCulture);
            }
        }
        
        internal static string M320___1704___MainGroup {
            get {
                return ResourceManager.GetString("M320___1704___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1704___Name {
            get {
                return ResourceManager.GetString("M320___1704___Name", resourceCulture);
            }
        }
        
        internal static string M320___1705___MainGroup {
            get {
                return ResourceManager.GetString("M320___1705___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1705___Name {
            get {
                return ResourceManager.GetString("M320___1705___Name", resourceCulture);
            }
        }
        
        internal static string M320___1706___MainGroup {
            get {
                return ResourceManager.GetString("M320___1706___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1706___Name {
            get {
                return ResourceManager.GetString("M320___1706___Name", resourceCulture);
            }
        }
        
        internal static string M320___1707___MainGroup {
            get {
                return ResourceManager.GetString("M320___1707___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1707___Name {
            get {
                return ResourceManager.GetString("M320___1707___Name", resourceCulture);
            }
        }
        
        internal static string M320___1708___MainGroup {
            get {
                return ResourceManager.GetString("M320___1708___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1708___Name {
            get {
                return ResourceManager.GetString("M320___1708___Name", resourceCulture);
            }
        }
        
        internal static string M320___1709___MainGroup {
            get {
                return ResourceManager.GetString("M320___1709___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1709___Name {
            get {
                return ResourceManager.GetString("M320___1709___Name", resourceCulture);
            }
        }
        
        internal static string M320___1720___MainGroup {
            get {
                return ResourceManager.GetString("M320___1720___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1720___Name {
            get {
                return ResourceManager.GetString("M320___1720___Name", resourceCulture);
            }
        }
        
        internal static string M320___1721___MainGroup {
            get {
                return ResourceManager.GetString("M320___1721___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1721___Name {
            get {
                return ResourceManager.GetString("M320___1721___Name", resourceCulture);
            }
        }
        
        internal static string M320___1723___MainGroup {
            get {
                return ResourceManager.GetString("M320___1723___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1723___Name {
            get {
                return ResourceManager.GetString("M320___1723___Name", resourceCulture);
            }
        }
        
        internal static string M320___1726____0___MainGroup {
            get {
                return ResourceManager.GetString("M320___1726____0___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1726____0___Name {
            get {
                return ResourceManager.GetString("M320___1726____0___Name", resourceCulture);
            }
        }
        
        internal static string M320___1726____1___MainGroup {
            get {
                return ResourceManager.GetString("M320___1726____1___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1726____1___Name {
            get {
                return ResourceManager.GetString("M320___1726____1___Name", resourceCulture);
            }
        }
        
        internal static string M320___1726____2___MainGroup {
            get {
                return ResourceManager.GetString("M320___1726____2___MainGroup", resourceCulture);
            }
        }
        
        internal static string M320___1726____2___Name {
            get {
                return ResourceManager.GetString("M320___1726____2___Name", resourceCulture);
            }
        }
        
        internal static string M320___1726____3___MainGroup {
            get {
                return ResourceManager.GetString("M320___1726____3___MainGroup", resourceCulture);
            }
        }
    }
}
