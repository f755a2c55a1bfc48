namespace Solnolia.Common.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class solnolia_module_list {
        
        /// <summary>
        ///   Returns the string value for C55___200008____12___MainGroup.
        /// </summary>
        internal static string C55___200008____12___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____12___Name.
        /// </summary>
        internal static string C55___200008____12___Name {
            get {
                return ResourceManager.GetString("C55___200008____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____12___SubGroup.
        /// </summary>
        internal static string C55___200008____12___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____13___MainGroup.
        /// </summary>
        internal static string C55___200008____13___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____13___Name.
        /// </summary>
        internal static string C55___200008____13___Name {
            get {
                return ResourceManager.GetString("C55___200008____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____13___SubGroup.
        /// </summary>
        internal static string C55___200008____13___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____14___MainGroup.
        /// </summary>
        internal static string C55___200008____14___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____14___Name.
        /// </summary>
        internal static string C55___200008____14___Name {
            get {
                return ResourceManager.GetString("C55___200008____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____14___SubGroup.
        /// </summary>
        internal static string C55___200008____14___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____15___MainGroup.
        /// </summary>
        internal static string C55___200008____15___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____15___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____15___Name.
        /// </summary>
        internal static string C55___200008____15___Name {
            get {
                return ResourceManager.GetString("C55___200008____15___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____15___SubGroup.
        /// </summary>
        internal static string C55___200008____15___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____16___MainGroup.
        /// </summary>
        internal static string C55___200008____16___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____16___Name.
        /// </summary>
        internal static string C55___200008____16___Name {
            get {
                return ResourceManager.GetString("C55___200008____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____16___SubGroup.
        /// </summary>
        internal static string C55___200008____16___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____17___MainGroup.
        /// </summary>
        internal static string C55___200008____17___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____17___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____17___Name.
        /// </summary>
        internal static string C55___200008____17___Name {
            get {
                return ResourceManager.GetString("C55___200008____17___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____17___SubGroup.
        /// </summary>
        internal static string C55___200008____17___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____2___MainGroup.
        /// </summary>
        internal static string C55___200008____2___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____2___Name.
        /// </summary>
        internal static string C55___200008____2___Name {
            get {
                return ResourceManager.GetString("C55___200008____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____2___SubGroup.
        /// </summary>
        internal static string C55___200008____2___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____24___MainGroup.
        /// </summary>
        internal static string C55___200008____24___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____24___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____24___Name.
        /// </summary>
        internal static string C55___200008____24___Name {
            get {
                return ResourceManager.GetString("C55___200008____24___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____24___SubGroup.
        /// </summary>
        internal static string C55___200008____24___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____25___MainGroup.
        /// </summary>
        internal static string C55___200008____25___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____25___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____25___Name.
        /// </summary>
        internal static string C55___200008____25___Name {
            get {
                return ResourceManager.GetString("C55___200008____25___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____25___SubGroup.
        /// </summary>
        internal static string C55___200008____25___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____3___MainGroup.
        /// </summary>
        internal static string C55___200008____3___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____3___Name.
        /// </summary>
        internal static string C55___200008____3___Name {
            get {
                return ResourceManager.GetString("C55___200008____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____3___SubGroup.
        /// </summary>
        internal static string C55___200008____3___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____31___MainGroup.
        /// </summary>
        internal static string C55___200008____31___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____31___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____31___Name.
        /// </summary>
        internal static string C55___200008____31___Name {
            get {
                return ResourceManager.GetString("C55___200008____31___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____31___SubGroup.
        /// </summary>
        internal static string C55___200008____31___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____4___MainGroup.
        /// </summary>
        internal static string C55___200008____4___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____4___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____4___Name.
        /// </summary>
        internal static string C55___200008____4___Name {
            get {
                return ResourceManager.GetString("C55___200008____4___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____4___SubGroup.
        /// </summary>
        internal static string C55___200008____4___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____4___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____5___MainGroup.
        /// </summary>
        internal static string C55___200008____5___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____5___Name.
        /// </summary>
        internal static string C55___200008____5___Name {
            get {
                return ResourceManager.GetString("C55___200008____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____5___SubGroup.
        /// </summary>
        internal static string C55___200008____5___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____6___MainGroup.
        /// </summary>
        internal static string C55___200008____6___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____6___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____6___Name.
        /// </summary>
        internal static string C55___200008____6___Name {
            get {
                return ResourceManager.GetString("C55___200008____6___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____6___SubGroup.
        /// </summary>
        internal static string C55___200008____6___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____6___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____7___MainGroup.
        /// </summary>
        internal static string C55___200008____7___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____7___Name.
        /// </summary>
        internal static string C55___200008____7___Name {
            get {
                return ResourceManager.GetString("C55___200008____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____7___SubGroup.
        /// </summary>
        internal static string C55___200008____7___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____8___MainGroup.
        /// </summary>
        internal static string C55___200008____8___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____8___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____8___Name.
        /// </summary>
        internal static string C55___200008____8___Name {
            get {
                return ResourceManager.GetString("C55___200008____8___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____8___SubGroup.
        /// </summary>
        internal static string C55___200008____8___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____9___MainGroup.
        /// </summary>
        internal static string C55___200008____9___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008____9___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____9___Name.
        /// </summary>
        internal static string C55___200008____9___Name {
            get {
                return ResourceManager.GetString("C55___200008____9___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008____9___SubGroup.
        /// </summary>
        internal static string C55___200008____9___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008___MainGroup.
        /// </summary>
        internal static string C55___200008___MainGroup {
            get {
                return ResourceManager.GetString("C55___200008___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008___Name.
        /// </summary>
        internal static string C55___200008___Name {
            get {
                return ResourceManager.GetString("C55___200008___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200008___SubGroup.
        /// </summary>
        internal static string C55___200008___SubGroup {
            get {
                return ResourceManager.GetString("C55___200008___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____0___MainGroup.
        /// </summary>
        internal static string C55___200009____0___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____0___Name.
        /// </summary>
        internal static string C55___200009____0___Name {
            get {
                return ResourceManager.GetString("C55___200009____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____0___SubGroup.
        /// </summary>
        internal static string C55___200009____0___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____1___MainGroup.
        /// </summary>
        internal static string C55___200009____1___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____1___Name.
        /// </summary>
        internal static string C55___200009____1___Name {
            get {
                return ResourceManager.GetString("C55___200009____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____1___SubGroup.
        /// </summary>
        internal static string C55___200009____1___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____10___MainGroup.
        /// </summary>
        internal static string C55___200009____10___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____10___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____10___Name.
        /// </summary>
        internal static string C55___200009____10___Name {
            get {
                return ResourceManager.GetString("C55___200009____10___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____10___SubGroup.
        /// </summary>
        internal static string C55___200009____10___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____10___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____11___MainGroup.
        /// </summary>
        internal static string C55___200009____11___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____11___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____11___Name.
        /// </summary>
        internal static string C55___200009____11___Name {
            get {
                return ResourceManager.GetString("C55___200009____11___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____11___SubGroup.
        /// </summary>
        internal static string C55___200009____11___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____11___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____12___MainGroup.
        /// </summary>
        internal static string C55___200009____12___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____12___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____12___Name.
        /// </summary>
        internal static string C55___200009____12___Name {
            get {
                return ResourceManager.GetString("C55___200009____12___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____12___SubGroup.
        /// </summary>
        internal static string C55___200009____12___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____12___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____13___MainGroup.
        /// </summary>
        internal static string C55___200009____13___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____13___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____13___Name.
        /// </summary>
        internal static string C55___200009____13___Name {
            get {
                return ResourceManager.GetString("C55___200009____13___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____13___SubGroup.
        /// </summary>
        internal static string C55___200009____13___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____13___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____14___MainGroup.
        /// </summary>
        internal static string C55___200009____14___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____14___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____14___Name.
        /// </summary>
        internal static string C55___200009____14___Name {
            get {
                return ResourceManager.GetString("C55___200009____14___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____14___SubGroup.
        /// </summary>
        internal static string C55___200009____14___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____14___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____15___MainGroup.
        /// </summary>
        internal static string C55___200009____15___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____15___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____15___Name.
        /// </summary>
        internal static string C55___200009____15___Name {
            get {
                return ResourceManager.GetString("C55___200009____15___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____15___SubGroup.
        /// </summary>
        internal static string C55___200009____15___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____15___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____16___MainGroup.
        /// </summary>
        internal static string C55___200009____16___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____16___Name.
        /// </summary>
        internal static string C55___200009____16___Name {
            get {
                return ResourceManager.GetString("C55___200009____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____16___SubGroup.
        /// </summary>
        internal static string C55___200009____16___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____17___MainGroup.
        /// </summary>
        internal static string C55___200009____17___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____17___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____17___Name.
        /// </summary>
        internal static string C55___200009____17___Name {
            get {
                return ResourceManager.GetString("C55___200009____17___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____17___SubGroup.
        /// </summary>
        internal static string C55___200009____17___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____18___MainGroup.
        /// </summary>
        internal static string C55___200009____18___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____18___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____18___Name.
        /// </summary>
        internal static string C55___200009____18___Name {
            get {
                return ResourceManager.GetString("C55___200009____18___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____18___SubGroup.
        /// </summary>
        internal static string C55___200009____18___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____18___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____19___MainGroup.
        /// </summary>
        internal static string C55___200009____19___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____19___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____19___Name.
        /// </summary>
        internal static string C55___200009____19___Name {
            get {
                return ResourceManager.GetString("C55___200009____19___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____19___SubGroup.
        /// </summary>
        internal static string C55___200009____19___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____19___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____2___MainGroup.
        /// </summary>
        internal static string C55___200009____2___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____2___Name.
        /// </summary>
        internal static string C55___200009____2___Name {
            get {
                return ResourceManager.GetString("C55___200009____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____2___SubGroup.
        /// </summary>
        internal static string C55___200009____2___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____20___MainGroup.
        /// </summary>
        internal static string C55___200009____20___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____20___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____20___Name.
        /// </summary>
        internal static string C55___200009____20___Name {
            get {
                return ResourceManager.GetString("C55___200009____20___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____20___SubGroup.
        /// </summary>
        internal static string C55___200009____20___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____20___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____21___MainGroup.
        /// </summary>
        internal static string C55___200009____21___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____21___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____21___Name.
        /// </summary>
        internal static string C55___200009____21___Name {
            get {
                return ResourceManager.GetString("C55___200009____21___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____21___SubGroup.
        /// </summary>
        internal static string C55___200009____21___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____21___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____22___MainGroup.
        /// </summary>
        internal static string C55___200009____22___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____22___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____22___Name.
        /// </summary>
        internal static string C55___200009____22___Name {
            get {
                return ResourceManager.GetString("C55___200009____22___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____22___SubGroup.
        /// </summary>
        internal static string C55___200009____22___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____22___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____23___MainGroup.
        /// </summary>
        internal static string C55___200009____23___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____23___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____23___Name.
        /// </summary>
        internal static string C55___200009____23___Name {
            get {
                return ResourceManager.GetString("C55___200009____23___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____23___SubGroup.
        /// </summary>
        internal static string C55___200009____23___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____23___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____24___MainGroup.
        /// </summary>
        internal static string C55___200009____24___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____24___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____24___Name.
        /// </summary>
        internal static string C55___200009____24___Name {
            get {
                return ResourceManager.GetString("C55___200009____24___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____24___SubGroup.
        /// </summary>
        internal static string C55___200009____24___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____25___MainGroup.
        /// </summary>
        internal static string C55___200009____25___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____25___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____25___Name.
        /// </summary>
        internal static string C55___200009____25___Name {
            get {
                return ResourceManager.GetString("C55___200009____25___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____25___SubGroup.
        /// </summary>
        internal static string C55___200009____25___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____26___MainGroup.
        /// </summary>
        internal static string C55___200009____26___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____26___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____26___Name.
        /// </summary>
        internal static string C55___200009____26___Name {
            get {
                return ResourceManager.GetString("C55___200009____26___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____26___SubGroup.
        /// </summary>
        internal static string C55___200009____26___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____26___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____27___MainGroup.
        /// </summary>
        internal static string C55___200009____27___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____27___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____27___Name.
        /// </summary>
        internal static string C55___200009____27___Name {
            get {
                return ResourceManager.GetString("C55___200009____27___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____27___SubGroup.
        /// </summary>
        internal static string C55___200009____27___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____27___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____28___MainGroup.
        /// </summary>
        internal static string C55___200009____28___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____28___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____28___Name.
        /// </summary>
        internal static string C55___200009____28___Name {
            get {
                return ResourceManager.GetString("C55___200009____28___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____28___SubGroup.
        /// </summary>
        internal static string C55___200009____28___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____28___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____29___MainGroup.
        /// </summary>
        internal static string C55___200009____29___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____29___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____29___Name.
        /// </summary>
        internal static string C55___200009____29___Name {
            get {
                return ResourceManager.GetString("C55___200009____29___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____29___SubGroup.
        /// </summary>
        internal static string C55___200009____29___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____29___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____3___MainGroup.
        /// </summary>
        internal static string C55___200009____3___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____3___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____3___Name.
        /// </summary>
        internal static string C55___200009____3___Name {
            get {
                return ResourceManager.GetString("C55___200009____3___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____3___SubGroup.
        /// </summary>
        internal static string C55___200009____3___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____3___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____30___MainGroup.
        /// </summary>
        internal static string C55___200009____30___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____30___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____30___Name.
        /// </summary>
        internal static string C55___200009____30___Name {
            get {
                return ResourceManager.GetString("C55___200009____30___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____30___SubGroup.
        /// </summary>
        internal static string C55___200009____30___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____30___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____31___MainGroup.
        /// </summary>
        internal static string C55___200009____31___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____31___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____31___Name.
        /// </summary>
        internal static string C55___200009____31___Name {
            get {
                return ResourceManager.GetString("C55___200009____31___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____31___SubGroup.
        /// </summary>
        internal static string C55___200009____31___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____31___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____5___MainGroup.
        /// </summary>
        internal static string C55___200009____5___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____5___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____5___Name.
        /// </summary>
        internal static string C55___200009____5___Name {
            get {
                return ResourceManager.GetString("C55___200009____5___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____5___SubGroup.
        /// </summary>
        internal static string C55___200009____5___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____5___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____6___MainGroup.
        /// </summary>
        internal static string C55___200009____6___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____6___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____6___Name.
        /// </summary>
        internal static string C55___200009____6___Name {
            get {
                return ResourceManager.GetString("C55___200009____6___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____6___SubGroup.
        /// </summary>
        internal static string C55___200009____6___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____6___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____7___MainGroup.
        /// </summary>
        internal static string C55___200009____7___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____7___Name.
        /// </summary>
        internal static string C55___200009____7___Name {
            get {
                return ResourceManager.GetString("C55___200009____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____7___SubGroup.
        /// </summary>
        internal static string C55___200009____7___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____8___MainGroup.
        /// </summary>
        internal static string C55___200009____8___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____8___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____8___Name.
        /// </summary>
        internal static string C55___200009____8___Name {
            get {
                return ResourceManager.GetString("C55___200009____8___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____8___SubGroup.
        /// </summary>
        internal static string C55___200009____8___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____8___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____9___MainGroup.
        /// </summary>
        internal static string C55___200009____9___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009____9___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____9___Name.
        /// </summary>
        internal static string C55___200009____9___Name {
            get {
                return ResourceManager.GetString("C55___200009____9___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009____9___SubGroup.
        /// </summary>
        internal static string C55___200009____9___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009____9___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009___MainGroup.
        /// </summary>
        internal static string C55___200009___MainGroup {
            get {
                return ResourceManager.GetString("C55___200009___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009___Name.
        /// </summary>
        internal static string C55___200009___Name {
            get {
                return ResourceManager.GetString("C55___200009___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200009___SubGroup.
        /// </summary>
        internal static string C55___200009___SubGroup {
            get {
                return ResourceManager.GetString("C55___200009___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____0___MainGroup.
        /// </summary>
        internal static string C55___200010____0___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____0___Name.
        /// </summary>
        internal static string C55___200010____0___Name {
            get {
                return ResourceManager.GetString("C55___200010____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____0___SubGroup.
        /// </summary>
        internal static string C55___200010____0___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____1___MainGroup.
        /// </summary>
        internal static string C55___200010____1___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____1___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____1___Name.
        /// </summary>
        internal static string C55___200010____1___Name {
            get {
                return ResourceManager.GetString("C55___200010____1___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____1___SubGroup.
        /// </summary>
        internal static string C55___200010____1___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____1___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____16___MainGroup.
        /// </summary>
        internal static string C55___200010____16___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____16___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____16___Name.
        /// </summary>
        internal static string C55___200010____16___Name {
            get {
                return ResourceManager.GetString("C55___200010____16___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____16___SubGroup.
        /// </summary>
        internal static string C55___200010____16___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____16___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____17___MainGroup.
        /// </summary>
        internal static string C55___200010____17___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____17___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____17___Name.
        /// </summary>
        internal static string C55___200010____17___Name {
            get {
                return ResourceManager.GetString("C55___200010____17___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____17___SubGroup.
        /// </summary>
        internal static string C55___200010____17___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____17___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____18___MainGroup.
        /// </summary>
        internal static string C55___200010____18___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____18___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____18___Name.
        /// </summary>
        internal static string C55___200010____18___Name {
            get {
                return ResourceManager.GetString("C55___200010____18___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____18___SubGroup.
        /// </summary>
        internal static string C55___200010____18___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____18___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____2___MainGroup.
        /// </summary>
        internal static string C55___200010____2___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____2___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____2___Name.
        /// </summary>
        internal static string C55___200010____2___Name {
            get {
                return ResourceManager.GetString("C55___200010____2___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____2___SubGroup.
        /// </summary>
        internal static string C55___200010____2___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____2___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____24___MainGroup.
        /// </summary>
        internal static string C55___200010____24___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____24___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____24___Name.
        /// </summary>
        internal static string C55___200010____24___Name {
            get {
                return ResourceManager.GetString("C55___200010____24___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____24___SubGroup.
        /// </summary>
        internal static string C55___200010____24___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____24___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____25___MainGroup.
        /// </summary>
        internal static string C55___200010____25___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____25___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____25___Name.
        /// </summary>
        internal static string C55___200010____25___Name {
            get {
                return ResourceManager.GetString("C55___200010____25___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____25___SubGroup.
        /// </summary>
        internal static string C55___200010____25___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____25___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____7___MainGroup.
        /// </summary>
        internal static string C55___200010____7___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010____7___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____7___Name.
        /// </summary>
        internal static string C55___200010____7___Name {
            get {
                return ResourceManager.GetString("C55___200010____7___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010____7___SubGroup.
        /// </summary>
        internal static string C55___200010____7___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010____7___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010___MainGroup.
        /// </summary>
        internal static string C55___200010___MainGroup {
            get {
                return ResourceManager.GetString("C55___200010___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010___Name.
        /// </summary>
        internal static string C55___200010___Name {
            get {
                return ResourceManager.GetString("C55___200010___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___200010___SubGroup.
        /// </summary>
        internal static string C55___200010___SubGroup {
            get {
                return ResourceManager.GetString("C55___200010___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201000___MainGroup.
        /// </summary>
        internal static string C55___201000___MainGroup {
            get {
                return ResourceManager.GetString("C55___201000___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201000___Name.
        /// </summary>
        internal static string C55___201000___Name {
            get {
                return ResourceManager.GetString("C55___201000___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201001___MainGroup.
        /// </summary>
        internal static string C55___201001___MainGroup {
            get {
                return ResourceManager.GetString("C55___201001___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201001___Name.
        /// </summary>
        internal static string C55___201001___Name {
            get {
                return ResourceManager.GetString("C55___201001___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201002___MainGroup.
        /// </summary>
        internal static string C55___201002___MainGroup {
            get {
                return ResourceManager.GetString("C55___201002___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201002___Name.
        /// </summary>
        internal static string C55___201002___Name {
            get {
                return ResourceManager.GetString("C55___201002___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201003___Description.
        /// </summary>
        internal static string C55___201003___Description {
            get {
                return ResourceManager.GetString("C55___201003___Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201003___MainGroup.
        /// </summary>
        internal static string C55___201003___MainGroup {
            get {
                return ResourceManager.GetString("C55___201003___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201003___Name.
        /// </summary>
        internal static string C55___201003___Name {
            get {
                return ResourceManager.GetString("C55___201003___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201004___MainGroup.
        /// </summary>
        internal static string C55___201004___MainGroup {
            get {
                return ResourceManager.GetString("C55___201004___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201004___Name.
        /// </summary>
        internal static string C55___201004___Name {
            get {
                return ResourceManager.GetString("C55___201004___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201005___MainGroup.
        /// </summary>
        internal static string C55___201005___MainGroup {
            get {
                return ResourceManager.GetString("C55___201005___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___201005___Name.
        /// </summary>
        internal static string C55___201005___Name {
            get {
                return ResourceManager.GetString("C55___201005___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____0___MainGroup.
        /// </summary>
        internal static string C55___209700_____0___MainGroup {
            get {
                return ResourceManager.GetString("C55___209700_____0___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____0___Name.
        /// </summary>
        internal static string C55___209700_____0___Name {
            get {
                return ResourceManager.GetString("C55___209700_____0___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____0___SubGroup.
        /// </summary>
        internal static string C55___209700_____0___SubGroup {
            get {
                return ResourceManager.GetString("C55___209700_____0___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____213___MainGroup.
        /// </summary>
        internal static string C55___209700_____213___MainGroup {
            get {
                return ResourceManager.GetString("C55___209700_____213___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____213___Name.
        /// </summary>
        internal static string C55___209700_____213___Name {
            get {
                return ResourceManager.GetString("C55___209700_____213___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700_____213___SubGroup.
        /// </summary>
        internal static string C55___209700_____213___SubGroup {
            get {
                return ResourceManager.GetString("C55___209700_____213___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700___MainGroup.
        /// </summary>
        internal static string C55___209700___MainGroup {
            get {
                return ResourceManager.GetString("C55___209700___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700___Name.
        /// </summary>
        internal static string C55___209700___Name {
            get {
                return ResourceManager.GetString("C55___209700___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209700___SubGroup.
        /// </summary>
        internal static string C55___209700___SubGroup {
            get {
                return ResourceManager.GetString("C55___209700___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209701___MainGroup.
        /// </summary>
        internal static string C55___209701___MainGroup {
            get {
                return ResourceManager.GetString("C55___209701___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209701___Name.
        /// </summary>
        internal static string C55___209701___Name {
            get {
                return ResourceManager.GetString("C55___209701___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209701___SubGroup.
        /// </summary>
        internal static string C55___209701___SubGroup {
            get {
                return ResourceManager.GetString("C55___209701___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209702___MainGroup.
        /// </summary>
        internal static string C55___209702___MainGroup {
            get {
                return ResourceManager.GetString("C55___209702___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209702___Name.
        /// </summary>
        internal static string C55___209702___Name {
            get {
                return ResourceManager.GetString("C55___209702___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209702___SubGroup.
        /// </summary>
        internal static string C55___209702___SubGroup {
            get {
                return ResourceManager.GetString("C55___209702___SubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209703___MainGroup.
        /// </summary>
        internal static string C55___209703___MainGroup {
            get {
                return ResourceManager.GetString("C55___209703___MainGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209703___Name.
        /// </summary>
        internal static string C55___209703___Name {
            get {
                return ResourceManager.GetString("C55___209703___Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string value for C55___209703___SubGroup.
        /// </summary>
        internal static string C55___209703___SubGroup {
            get {
                return ResourceManager.GetString("C55___209703___SubGroup", resourceCulture);
            }
        }
    }
}
